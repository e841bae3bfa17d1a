using System;
using System.ComponentModel;
using System.ComponentModel.Design;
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

		/// <summary>
		/// A designer's site: the services of a design surface's host.
		/// </summary>
		sealed class DesignSite : ISite
		{
			public readonly DesignSurface Surface = new DesignSurface();
			public IComponent Component { get; set; }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) { return Surface.GetService(serviceType); }
		}

		/// <summary>
		/// Runs the control's builder in a designer, pressing the named button of its modal form
		/// (none: closes it). Tells whether the builder reported a change, which it must also have
		/// announced and committed.
		/// </summary>
		static bool EditInDesigner(System.Web.UI.Control control, string strButton)
		{
			DesignSite site = new DesignSite();
			control.Site = site;
			bool bChanged = false, bClosed = false;
			((IComponentChangeService)site.GetService(typeof(IComponentChangeService))).ComponentChanged += delegate { bChanged = true; };
			bool bCommit = false;
			((IDesignerHost)site.GetService(typeof(IDesignerHost))).TransactionClosed += (s, e) => bCommit = e.TransactionCommitted;
			EventHandler press = null;
			press = delegate
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (form == null)
					return;
				Application.Idle -= press;
				bClosed = true;
				if (strButton == null)
					form.Close();
				else
					((Button)form.Controls.Find(strButton, true).Single()).PerformClick();
			};
			Application.Idle += press;
			ComponentEditor editor = (ComponentEditor)TypeDescriptor.GetEditor(control, typeof(ComponentEditor));
			bool bResult = editor.EditComponent(control);
			Assert.True(bClosed);
			Assert.Empty(Application.OpenForms.Cast<Form>());
			Assert.Equal(bResult, bChanged);
			Assert.Equal(bResult, bCommit);
			return bResult;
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

			Assert.True(EditInDesigner(control, "Ok"));
			Assert.False(EditInDesigner(control, "Cancle"));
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

			Assert.True(EditInDesigner(control, "Ok"));
			Assert.False(EditInDesigner(control, "Cancle"));
		}

		[Fact]
		public void PriviLiaActiveXBuilderOpensItsForm()
		{
			PriviLiaActiveX.PriviLiaActiveX control = new PriviLiaActiveX.PriviLiaActiveX();
			Assert.IsType<PriviLiaActiveX.PriviLiaComponentEditor>(TypeDescriptor.GetEditor(control, typeof(ComponentEditor)));
			// The form is modal: the edit ends when it closes, and the empty form changes nothing.
			Assert.False(EditInDesigner(control, null));
		}
	}
}
