/*
 * Designer for DaldaVoU that adds two context-menu verbs, accepts only DaldaVoU components, allows
 * resizing and draws the control on the design surface. To draw, it asks the control for its
 * report HTML, which reloads the template from the current properties. When no HTML comes back, it
 * shows a text panel instead, with the control ID, the template name and the last error.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace PriviLia.DaldaVo
{
    //设置默认属性及属性打开编辑页面
    internal class PriviLiaDesigner : ControlDesigner
    {
        /// <summary>
        /// Built once in the constructor and returned unchanged by Verbs, so both commands appear
        /// for every instance.
        /// </summary>
        private System.ComponentModel.Design.DesignerVerbCollection m_DesignerVerbs = null;

        public PriviLiaDesigner():base()
        {
            this.m_DesignerVerbs = null;
            m_DesignerVerbs = new System.ComponentModel.Design.DesignerVerbCollection();
            //添加属性编辑器【操作】
            m_DesignerVerbs.Add(new System.ComponentModel.Design.DesignerVerb("ATGrid属性设计器", new System.EventHandler(this.OnFirstItemSelected)));
            m_DesignerVerbs.Add(new System.ComponentModel.Design.DesignerVerb("昂利万软件", new System.EventHandler(this.OnSecondItemSelected)));
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                return m_DesignerVerbs;
            }
        }

        private void OnFirstItemSelected(object sender, System.EventArgs args)
        {
            PriviLiaComponentEditor objEditor = new PriviLiaComponentEditor();
            // The single-argument call reaches the editor's three-argument override with no owner
            // window, and its result is ignored.
            objEditor.EditComponent(this.Component);
        }

        /// <summary>
        /// Shows a fixed text message box and changes nothing on the control.
        /// </summary>
        private void OnSecondItemSelected(object sender, System.EventArgs args)
        {
            // Display a message box indicating that this context menu
            // item was chosen.

            System.Windows.Forms.MessageBox.Show("济南昂利万软件开发有限公司　\r 电话：0000-00000000");
        }


        public override void Initialize(IComponent component)
        {
            // Only DaldaVoU is accepted, so the cast in GetDesignTimeHtml cannot fail.
            if (!(component is DaldaVoU))
            {
                throw new ArgumentException("Component must be PriviLia control.", "component");
            }
            base.Initialize(component);
        }



        public override string GetDesignTimeHtml() 
        { 
            DaldaVoU objControl = (DaldaVoU)Component;			
            
            // The outer div is sized from the control's Width and Height and has a dotted blue
            // border, so the control stays visible even when the report yields no HTML.
            string strControlDesHtml = "<div style='border-width: 1px; border-style: dotted; border-color: blue; ";
            
            strControlDesHtml    += "width:"  + objControl.Width 
                + "; height: " + objControl.Height + "'>";

            string strColor = objControl.ToHtmlColor(objControl.BackColor);
  
            // This is read before GetReportHtml runs below, so the message reflects the state left
            // by the last property change rather than by the reload in this call.
            string strError = objControl.GetLastError();

            strControlDesHtml = strControlDesHtml 
                + "<table border=0 cellpadding=3 cellspacing=0 width=100% height=100% bgcolor='" + strColor + "'>";

            strControlDesHtml += "<tr><td valign=middle align=center style='font-size: 16px;'>";
						
            // GetReportHtml runs OnPropertyChanged, so with DesignPreview on, every redraw reopens
            // and re-reads the template.
            string strHtml = objControl.GetReportHtml();

            // Empty HTML can mean no file name, preview turned off, a failed open or no report
            // object. The panel then names the control and shows either the template or a
            // missing-template notice, plus any error.
            if(strHtml == null || strHtml == "")
            {
                string strHint = "";
                strHint = "<font color=red>"+ "PriviLia WEB服务器报表组件设计状态" + "</font>";
                strControlDesHtml                          
                    = strControlDesHtml
                    + "【<b>" + objControl.ID + "</b>】<br>" 
                    + strHint;
                if(objControl.Filename != null && objControl.Filename != "")
                {
                    strControlDesHtml = strControlDesHtml 
                        +"<br>" + "模板：" + objControl.Filename;
                }
                else
                {
                    strControlDesHtml += "<br><b>没有指定报表模板！</b>";
                }

                if(strError != null && strError != "")
                {
                    strControlDesHtml = strControlDesHtml
                        + "<br><b>" +  strError + "</b>";
                }
            }
            else
            {
                strControlDesHtml
                    += strHtml;
            }

            strControlDesHtml += "</td></tr></table></div>";

            return strControlDesHtml;

        } 

		public override bool AllowResize
		{
			get
			{		
				// Lets the control be resized on the design surface; the new Width and Height size
				// the outer div on the next redraw.
				return true;
			}
		}

    }
}
