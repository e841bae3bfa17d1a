/*
 * Renders a design-time placeholder for a PriviLiaActiveX control and adds two context-menu verbs.
 * GetDesignTimeHtml builds a dotted-border box sized to the control's Width and Height and filled
 * with its BackColor as a hex color. The box shows the control ID, a mode label, the template file
 * and the data source. Initialize rejects any other component type, which the cast in
 * GetDesignTimeHtml relies on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;
using System.Drawing;


namespace PriviLia.PriviLiaActiveX
{
	/// <summary>
	/// Designer that draws a placeholder for PriviLiaActiveX and adds two context-menu verbs.
	/// </summary>
	internal class PriviLiaDesigner : ControlDesigner
	{
		private DesignerVerbCollection m_DesignerVerbs;


		public PriviLiaDesigner()
		{
			m_DesignerVerbs = null;
			// Create some verbs to put on the context menu
		    m_DesignerVerbs = new DesignerVerbCollection();
			// The verb list is built once per designer, and Verbs returns this same collection
			// every time.
			m_DesignerVerbs.Add(new DesignerVerb("ATGrid属性设计器", new EventHandler(OnFirstItemSelected))); 
		    m_DesignerVerbs.Add(new DesignerVerb("昂利万软件", new EventHandler(OnSecondItemSelected))); 

			

		}
		
		public override string GetDesignTimeHtml()
		{
			//定义ATGrid页面显示缺省的代码
			PriviLiaActiveX pPriviLiaEX = (PriviLiaActiveX)this.Component;
			string strHTML = "";

			strHTML = "<div style='border-width: 1px; border-style: dotted; border-color: blue; " ;
			strHTML += "width:" + pPriviLiaEX.Width + "; height: " + pPriviLiaEX.Height + "'>";

			// Each color byte becomes two hex digits, high nibble first, then low nibble: for R =
			// 200, 200 >> 4 = 12 gives 'C' and 200 & 15 = 8 gives '8', so "C8".
			char[] HEX_DIGITS ={'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
			char cR1, cR2, cG1, cG2, cB1, cB2;
	
			cR1 = HEX_DIGITS[(pPriviLiaEX.BackColor.R >> 4)];
			cR2 = HEX_DIGITS[(pPriviLiaEX.BackColor.R & 15)];
			string color_R = cR1.ToString() + cR2.ToString() ;
			cG1 = HEX_DIGITS[(pPriviLiaEX.BackColor.G >> 4)];
			cG2 = HEX_DIGITS[(pPriviLiaEX.BackColor.G & 15)];
			string color_G = cG1.ToString() + cG2.ToString();

			cB1 = HEX_DIGITS[(pPriviLiaEX.BackColor.B >> 4)];
			cB2 = HEX_DIGITS[(pPriviLiaEX.BackColor.B & 15)];
			string color_B = cB1.ToString() + cB2.ToString();

			string rgb = "#" + color_R + color_G + color_B;
			// Color.Empty has zero channels and would otherwise render as #000000, so an unset
			// color falls back to white.
			if (pPriviLiaEX.BackColor == Color.Empty)
			{
				rgb = "#FFFFFF";
			}
			if (pPriviLiaEX.BackColor.ToString() == "" )
			{
				rgb = "#FFFFFF";
			}
			
			strHTML += "<table border=0 cellpadding=3 cellspacing=0 width=100% height=100% bgcolor='" + rgb + "'>";
			strHTML	+= "<tr><td valign=middle align=center style='font-size: 16px;'>";
			string strAPIType; 
			strAPIType = "";
			// ETChart picks which of the two red status labels is shown.
			if (pPriviLiaEX.ETChart)
			{
				strAPIType = "<font color=red>ATGrid作为图表控件设计状态</font>"; 
			}
			else
			{
				strAPIType = "<font color=red>ATGrid报表控件设计状态</font>";
			}
			strHTML += "【<b>" + pPriviLiaEX.ID + "</b>】<br>" + strAPIType ;

			// For both the template and the data source, a null or empty value shows a bold
			// warning line instead of the value.
			if (pPriviLiaEX.FileName != null && pPriviLiaEX.FileName != "" )
			{
				strHTML += "<br>模板：" + pPriviLiaEX.FileName; 
			}
			else 
			{
				strHTML += "<br><b>没有指定报表模板！</b>";
			}
		
			if (pPriviLiaEX.DataSource != null && pPriviLiaEX.DataSource != "" )
			{
				strHTML += "<br>数据源：" + pPriviLiaEX.DataSource; 
			}
			else 
			{
				strHTML += "<br><b>没有指定数据源！</b>";
			}
			strHTML += "</td></tr></table></div>";
			return strHTML;
		}

		public override bool AllowResize
		{
			get
			{
				return true;
			}
		}

	
		public override DesignerVerbCollection Verbs
		{
			get { return m_DesignerVerbs; }
		}


		private void OnFirstItemSelected(object sender, System.EventArgs e) 
		{
	
			PriviLiaComponentEditor myEditor = new PriviLiaComponentEditor();

			// The one-argument overload reaches the three-argument EditComponent through the base
			// classes, with no owner window.
			myEditor.EditComponent(this.Component);

		}

	
		private void OnSecondItemSelected(object sender, System.EventArgs args) 
		{
			// Display the vendor information.
			MessageBox.Show("济南昂利万软件开发有限公司　\r 电话：000-00000000" );

		}


		public override void Initialize(IComponent component) 
		{
			// VeifyInitializeArgument
			if (!(component is PriviLiaActiveX)) 
			{
				throw new ArgumentException("Component must be PriviLia control.", "component");
			}
			base.Initialize(component);
		}
	}
}
