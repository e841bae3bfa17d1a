/*
 * Supplies design-surface behaviour for DaldaVoUI and refuses any other component in Initialize.
 * Its two context-menu verbs either open PriviLiaComponentEditor or show a fixed message box. The
 * design-time HTML is a dotted box sized from the control, coloured from its BackColor, and filled
 * with the control's cached report HTML. When that cache is empty, the box shows a status summary
 * instead. Resizing is allowed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Windows.Forms;

namespace PriviLiaDesignUI
{
	/// <summary>
	/// PriviLiaDesigner 类演示如何通过继承 ControlDesigner 类为自定义控件提供设计时行为
	/// </summary>
	internal class PriviLiaDesigner : ControlDesigner
	{
		/// <summary>
		/// Built once in the constructor and returned unchanged by Verbs on every request.
		/// </summary>
		private DesignerVerbCollection	m_DesignerVerbs;
	
		public PriviLiaDesigner()
		{
			m_DesignerVerbs = null;
			m_DesignerVerbs = new DesignerVerbCollection();
			// Each verb pairs a menu caption with its handler. The first opens the property dialog
			// and the second shows a message.
			m_DesignerVerbs.Add( new DesignerVerb( "ATGrid属性设计器", new EventHandler( OnFirstItemSelected ) )	);
			m_DesignerVerbs.Add( new DesignerVerb( "昂利万软件", new EventHandler( OnSecondItemSelected ) ) );
		}

		public override DesignerVerbCollection Verbs
		{ 
			get 
			{
				return m_DesignerVerbs; 
			} 
		}

		private void OnFirstItemSelected( object sender, EventArgs e )
		{
			PriviLiaComponentEditor editor = new PriviLiaComponentEditor();
			// The one-argument overload ends in PriviLiaComponentEditor's three-argument
			// EditComponent with no context and no owner window. Its result is ignored here.
			editor.EditComponent( Component );
		}

		private void OnSecondItemSelected( object sender, EventArgs args )
		{
			MessageBox.Show( "济南昂利万软件开发有限公司　\r 电话：0000-00000000" );
		}

		/// <summary>
		/// 此控件设计器使用的组件必须为 PriviLia 类型
		/// </summary>
		public override void Initialize( System.ComponentModel.IComponent component )
		{
			// Rejecting other types before base.Initialize keeps the casts to DaldaVoUI in
			// this designer valid.
			if ( !( component is DaldaVoUI ) )
				throw new ArgumentException( "Component must be PriviLia control.", "component" );

			base.Initialize( component );
		}

		public override string GetDesignTimeHtml()
		{
			DaldaVoUI objDaldaVo = ( DaldaVoUI ) Component;
			// Width and Height are Unit values written as text. For example, a width of 300px
			// gives "width:300px", and an unset Unit leaves the value blank.
			string strHtml = "<div style='border-width: 1px; border-style: dotted; border-color: blue; " +
				"width:" + objDaldaVo.Width + "; height: " + objDaldaVo.Height + "'>";
			string strBackColor = objDaldaVo.ToHtmlColor( objDaldaVo.BackColor );
			
			strHtml += "<table border=0 cellpadding=3 cellspacing=0 width=100% height=100% bgcolor='" + strBackColor + "'>";
			strHtml += "<tr><td valign=middle align=center style='font-size: 16px;'>";

			// An empty cache means preview is off or no template was loaded. The placeholder then
			// shows the ID, chart or report mode from ETChart, and the template and data source or
			// a warning for each that is missing.
			string strHtmlTable = objDaldaVo.GetReportHtml( );
			if ( strHtmlTable == null || strHtmlTable == "")
			{
				string strInfo = "";
				if ( objDaldaVo.ETChart )
					strInfo = "<font color=red>ATGrid作为图表控件设计状态</font>";
				else
					strInfo = "<font color=red>ATGrid报表控件设计状态</font>";
				strHtml += "【<b>" + objDaldaVo.ID + "</b>】<br>" + strInfo;
				if ( objDaldaVo.Filename != null && objDaldaVo.Filename != "" )
					strHtml += "<br>模板：" + objDaldaVo.Filename;
				else
					strHtml += "<br><b>没有指定报表模板！</b>";
				if( objDaldaVo.DataSource != null && objDaldaVo.DataSource != "" )
					strHtml += "<br>数据源：" + objDaldaVo.DataSource;
				else				
					strHtml += "<br><b>没有指定数据源！</b>";
			}
			else
				strHtml += strHtmlTable;

			// Closes the cell, row, table and div opened above, in both branches.
			strHtml += "</td></tr></table></div>";
			return strHtml;
		}

		public override bool AllowResize
		{
			// Returning true lets the design surface offer resize handles, and the new size flows
			// into the width and height used by GetDesignTimeHtml.
			get
			{
				// 返回 true 表示允许调整控件的大小，反之则返回 false 
				return true;

			}
		}

	}
}
