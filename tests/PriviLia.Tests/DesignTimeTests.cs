using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PriviLia.Tests
{
	/// <summary>
	/// Each control's property builder, found as a designer host finds it. Needs a display
	/// (xvfb-run).
	/// </summary>
	public class DesignTimeTests : IDisposable
	{
		readonly TestSite m_site = new TestSite();

		public void Dispose()
		{
			m_site.Dispose();
		}

		static string[] ListedSets(Form form)
		{
			form.Show();
			try
			{
				ListBox list = (ListBox)form.Controls.Find("ListETSet", true).Single();
				return list.Items.Cast<string>().ToArray();
			}
			finally
			{
				form.Close();
			}
		}

		static readonly string[] TemplateSets = { "AliasSet.AliasSet1", "ETSet.Orders", "ETSet.Items" };

		[Fact]
		public void DaldaVoUBuilderListsTheTemplatesSets()
		{
			DaldaVo.DaldaVoU control = new DaldaVo.DaldaVoU();
			Assert.IsType<DaldaVo.PriviLiaComponentEditor>(TypeDescriptor.GetEditor(control, typeof(ComponentEditor)));
			Assert.Empty(ListedSets(new DaldaVo.PriviLiaComponentEditorForm(control)));
			control.Filename = "report.xml";
			Assert.Equal(TemplateSets, ListedSets(new DaldaVo.PriviLiaComponentEditorForm(control)));
		}

		[Fact]
		public void DaldaVoUIBuilderListsTheTemplatesSets()
		{
			PriviLiaDesignUI.DaldaVoUI control = new PriviLiaDesignUI.DaldaVoUI();
			Assert.IsType<PriviLiaDesignUI.PriviLiaComponentEditor>(TypeDescriptor.GetEditor(control, typeof(ComponentEditor)));
			Assert.Empty(ListedSets(new PriviLiaDesignUI.PriviLiaComponentEditorForm(control)));
			control.Filename = "report.xml";
			Assert.Equal(TemplateSets, ListedSets(new PriviLiaDesignUI.PriviLiaComponentEditorForm(control)));
			control.Filename = "missing.xml";
			Assert.Empty(ListedSets(new PriviLiaDesignUI.PriviLiaComponentEditorForm(control)));
		}

		[Fact]
		public void PriviLiaActiveXBuilderOpensItsForm()
		{
			PriviLiaActiveX.PriviLiaActiveX control = new PriviLiaActiveX.PriviLiaActiveX();
			ComponentEditor editor = (ComponentEditor)TypeDescriptor.GetEditor(control, typeof(ComponentEditor));
			Assert.False(editor.EditComponent(control));
			Form form = Application.OpenForms.OfType<PriviLiaActiveX.PriviLiaComponentEditorForm>().Single();
			Assert.True(form.Visible);
			form.Close();
		}
	}
}
