//PriviLia WEB报表控件
using System;
using System.Data;
using System.Data.OleDb;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;			//可打印区域的尺寸
using System.Drawing.Design;
using System.Collections;		//添加ArrayList
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;         
using System.ComponentModel.Design;     

namespace PriviLia.DaldaVo
{
    /// <summary>
    /// Web control that shows one report template as an HTML table. It holds one DaldaVo for
    /// its lifetime. If creating it fails, the error is kept and every member that needs it returns
    /// early.
    /// </summary>
    [
    ToolboxData("<{0}:DaldaVoU runat=server></{0}:DaldaVoU>"),		// 在工具箱中显示时的HTML
    ToolboxBitmapAttribute(typeof(DaldaVoU), "DaldaVoU.bmp"),			// 工具箱图标，控件 BMP 文件的的路径
    DesignerAttribute(typeof(PriviLiaDesigner)),					//指定设计的方法
    EditorAttribute(typeof(PriviLiaComponentEditor),typeof(System.ComponentModel.ComponentEditor))						//编辑器
    ]		
    public class DaldaVoU : WebControl
    {               
        /// <summary>
        /// Template path as set in the designer or markup. OnPropertyChanged turns it into a full
        /// URL only in design mode, and OpenDoc chooses a loader by its prefix.
        /// </summary>
        string m_strFilename = "";         //模板文件全路径
        /// <summary>
        /// Holds the exception text if the report object can't be created, and a message with the
        /// file name whenever opening the template fails. It is read through GetLastError and shown
        /// on the design surface.
        /// </summary>
        string m_strLastError = "";        //错误信息
        /// <summary>
        /// Table HTML cached by the last OnPropertyChanged. It stays empty when there is no file
        /// name, when DesignPreview is off, or when opening fails.
        /// </summary>
        string m_strReportHtml = "";       //报表内容
        string m_strReportStyle = "";      //报表显示风格
        string m_strDataSource = "";       //数据源连接串
        string m_strCursorUrl = "";        //光标URL路径
        /// <summary>
        /// Backs the overridden BackColor, so the value never reaches the base control's style.
        /// Render and OnPropertyChanged pass it to the report as a hex string from ToHtmlColor.
        /// </summary>
        Color   m_clrBgColor = Color.White;//报表区域的背景色
        
        bool m_bETChart = false;           //图表是否要显示
        bool m_bBorder3D = true;           //是否显示3D边界
        bool m_bReadOnly = false;          //是否只读状态
        
        bool m_bDesignPreview = true;      //设计状态是否显示报表数据
        bool m_bAutoSize = true;           //自动调区域大小
        bool m_bDataPreview = false;       //数据库报表是否预览模式
        
        //ADO.NET用到的内容
        DataSet m_dsDatasource = null;     //DataSet
        ArrayList m_DataSourceEXs = null;
        
        
        //报表对象
        DaldaVo m_objRpt = null;
        
        
        protected OleDbConnection m_dbConn = null;         //数据库连接
        
        
        string m_strReportAlign = "";      //ATGrid报表的显示位置
        string m_strTitle = "";            //输出的Html
        string m_strTableId = "";          //输出的Html
        


        //构造函数
        public DaldaVoU():base(HtmlTextWriterTag.Span)		{
            m_dbConn = null;
            try
            {
                // If this throws, m_objRpt stays null, and the members below check for that and
                // return early with nothing, false or an empty result.
                m_objRpt = new DaldaVo();
            }            
            catch(System.Exception e)
            {
                m_strLastError = e.Message;
            }
        }

        ~DaldaVoU() 
        {
            // The finalizer only drops the reference and does not call Close; closing is left to
            // Dispose or OnUnload.
            m_objRpt = null;    
        }
        public override void Dispose() 
        {
		    base.Dispose();
            
            
            // The reference is cleared after Close, and OnUnload does the same, so whichever runs
            // first closes the report and the other skips it.
            if(m_objRpt != null)
            {
                m_objRpt.Close();
                m_objRpt = null;
            }

            // The report has already been closed above, so the finalizer has nothing left to do.
            System.GC.SuppressFinalize(this);
        }



        protected override void AddAttributesToRender(HtmlTextWriter writer) {
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer) {
                     
            base.RenderContents(writer);
        }

        protected override void OnInit(EventArgs e){
            base.OnInit(e);
        }
        protected override void OnLoad(EventArgs e){
            base.OnLoad (e);
        }
        protected override void OnUnload(EventArgs e) {
            base.OnUnload(e);
            // After unload the report object is gone, so a later Render writes nothing and OpenDoc
            // returns false.
            if(m_objRpt != null)
            {
                m_objRpt.Close();
                m_objRpt = null;
            }
        }


        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("ATGrid报表控件用到的报表模板的路径URL，可以是绝对路径，也可以是相对路径")]
        [EditorAttribute(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValueAttribute("")]
        public String Filename {
            get {
                return(m_strFilename);
            }
            // Every property setter calls OnPropertyChanged, so the preview is rebuilt as soon as
            // a value changes in the designer.
            set {
                m_strFilename = value;
                
                this.OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("设计状态是否预览报表式样")]
        public bool DesignPreview {
            get {
                return(m_bDesignPreview);
            }
            set {
                m_bDesignPreview = value;
                
                this.OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("ATGrid报表控件的窗口显示风格")]
        public string ReportStyle {
            get {
                return(m_strReportStyle);
            }
            set {
                m_strReportStyle = value;
                
                OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DefaultValueAttribute("#FFFFFF")]
        [DescriptionAttribute("ATGrid报表控件的背景颜色")]
        public override Color BackColor {
            get {
                return(m_clrBgColor);
            }
            set {
                m_clrBgColor = value;
                OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("ATGrid报表控件是否只读模式")]
        public bool ReadOnly {
            get {
                return(m_bReadOnly);
            }
            set {
                m_bReadOnly = value;
                
                OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("ATGrid报表控件显示时的光标URL")]
        public string Cursor {
            get {
                return(m_strCursorUrl);
            }
            set {
                m_strCursorUrl = value;
                OnPropertyChanged();
            }
        }
       
        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("报表的显示位置")]
        public string ReportAlign 
        {
            get 
            {
                return m_strReportAlign;
            }
            set 
            {
                m_strReportAlign = value;
                OnPropertyChanged();
            }
        }

        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("输出页面的title")]
        public string Title 
        {
            get 
            {
                return m_strTitle;
            }
            set 
            {
                m_strTitle = value;
                OnPropertyChanged();
            }
        }
        
        [CategoryAttribute("DaldaVo")]
        [BindableAttribute(true)]
        [DescriptionAttribute("输出页面html中的table标签的Id")]
        public string TableId 
        {
            get 
            {
                return m_strTableId;
            }
            set 
            {
                m_strTableId = value;
                OnPropertyChanged();
            }
        }

        
        protected override void Render(HtmlTextWriter output)  
        { 
            
            String strHtml = "";
            
            // Nothing at all is written, not even the outer span, when the report object couldn't
            // be created or was closed on unload.
            if(m_objRpt == null)
            {
                return ;
            }
            // The request context and display settings are pushed to the report on every render,
            // just before the HTML is generated, so values changed after load still take effect.
            m_objRpt.SetPageContext(this.Context);
            string strColor = ToHtmlColor(this.BackColor);
            m_objRpt.BgColor = strColor;

            m_objRpt.TableId = this.TableId;
            m_objRpt.Title = this.Title;

            string strTableStyle = "";
          
            // Flattens the control's inline style into CSS text. For example, keys width and color
            // with values 100px and red give "width:100px;color:red;", which the report applies to
            // its table.
            foreach(string key in this.Style.Keys) 
            {
                strTableStyle = strTableStyle + key + ":" + this.Style[key] + ";";
            }

            m_objRpt.TableStyle = strTableStyle;
            
            // Only the report's HTML is written. base.Render isn't called, so the span tag chosen
            // in the constructor and the control's own attributes never appear in the output.
            strHtml = m_objRpt.GetData("html.table");

            output.Write(strHtml);
        
        }
        public string GetReportHtml()
        {
            // Reloads before returning, so the designer gets HTML built from the current property
            // values. With DesignPreview off the result is an empty string.
            OnPropertyChanged();
            return m_strReportHtml;
        }

        public string ToHtmlColor(System.Drawing.Color color)
        {
            // Each channel byte is split into its high and low nibble, and each nibble is looked
            // up in this table. For R=255, G=128, B=0 that gives F,F then 8,0 then 0,0, so the
            // result is "#FF8000".
            char[] hexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

            char ch0 = hexDigits[color.R >> 4];
            char ch1 = hexDigits[color.R & 0xF];
            string s = ch0.ToString() + ch1.ToString();

            ch0 = hexDigits[color.G >> 4];
            ch1 = hexDigits[color.G & 0xF];
            string sg = ch0.ToString() + ch1.ToString();

            ch0 = hexDigits[color.B >> 4];
            ch1 = hexDigits[color.B & 0xF];
            string sb = ch0.ToString() + ch1.ToString();

            string clr = "#" + s + sg + sb;

            // Color.Empty has all channels zero and would otherwise come out as black, so it is
            // forced to white.
            if(color == System.Drawing.Color.Empty || color.ToString() == "")
            {
                clr = "#FFFFFF";
            }

            return clr;
        }

        /// <summary>
        /// Resolves a template path for design time. Empty input, http/https URLs and drive-letter
        /// paths such as "C:\..." or "C:/..." come back unchanged, as does any path when there is
        /// no page or no document service; other paths are joined to the URL of the page being
        /// edited.
        /// </summary>
        private string GetFileUrlFullPath(string strFilepath)
        {
            if( this.Page == null )
            {
                return strFilepath;
            }

            if(strFilepath == null || strFilepath == "")
            {
                return strFilepath;
            }

            if( String.Compare(strFilepath , 0 , "http://:" , 0,7,true) == 0 ||
                String.Compare(strFilepath , 0 , "https://:" , 0,8,true) == 0 )
            {
                return strFilepath;
            }
            
            // Checks characters 1 and 2 for ":\" or ":/", which is how a drive-letter path starts.
            if( String.Compare(strFilepath , 1 , ":\\" , 0,2,true) == 0 ||
                String.Compare(strFilepath , 1 , ":/" , 0,2,true) == 0 )
            {
                return strFilepath;
            }

            
		    IWebFormsDocumentService objDocumentService = (IWebFormsDocumentService)(Page.Site.GetService(typeof(IWebFormsDocumentService)));
		    if (objDocumentService == null) 
            {
			    return strFilepath;
		    }
		    string strDocumentUrl = objDocumentService.DocumentUrl;
		
		    Uri objDocumentUrlBase = new Uri(strDocumentUrl, true);
		
            string strPrefix = strFilepath.Substring(0,1);
		
            if( String.Compare(strPrefix,"/",true) == 0 ||
                String.Compare(strPrefix,"\\",true) == 0 )
            {
                string strDocUrl = strDocumentUrl;
                int iPos = strDocumentUrl.IndexOf("/",8);
                if(iPos != -1)
                {
                    strDocUrl = strDocumentUrl.Substring(0,iPos);
                }
			
                strFilepath = strDocUrl + strFilepath;
            }
            else
            {
                string strDocUrl = strDocumentUrl;
                int iPos = strDocumentUrl.LastIndexOf("/");
                if(iPos != -1)
                {
                    strDocUrl = strDocumentUrl.Substring(0,iPos+1);
                }
			
                strFilepath = strDocUrl + strFilepath;
            }           
		
            return strFilepath;
        }

        //在属性改变后要做的工作
        private void OnPropertyChanged()
        { 
            // Without a report object nothing is reloaded, and GetReportHtml returns whatever was
            // cached before.
            if(m_objRpt == null)
            {
               return;
            }
            
            if(this.Filename == null || this.Filename == "")
            {
                m_strReportHtml = "";
                return;
            }

            string strFilename = Filename;
            
            // Only in the designer is the path made absolute against the edited page; at run time
            // the name goes to the report as written.
            if( base.Site != null && base.Site.DesignMode )
            {
                
                strFilename = GetFileUrlFullPath(this.Filename);
            }

            //打开报表文件
            m_strLastError = "";
            // With preview on, the template is closed and reopened on every call, so changes to
            // the file show on each redraw, and its table HTML is cached for the designer.
            if(m_bDesignPreview)
            {
                m_objRpt.Close();
                if (this.OpenDoc(strFilename))
                {
                    //设置显示背景颜色
                    string strColor = ToHtmlColor(this.BackColor);
                    m_objRpt.BgColor = strColor;
                    
                    m_strReportHtml = m_objRpt.GetData("html.table");
                }
                else
                {
                    m_strReportHtml = "";
                    m_strLastError = "打开文件【" + this.Filename + "】出现错误！";
                }
            }
            else 
            {
                // With preview off, the template is reopened only when the name differs from the
                // one the report already holds, and no HTML is cached.
                string strOldFname = m_objRpt.FileName;
                if(strOldFname != strFilename)
                {
                    if(!this.OpenDoc(strFilename))
                    {
                        m_strLastError = "打开文件【" + this.Filename + "】出现错误！";
                    }
                } 
                m_strReportHtml = "";
            }
        }

        public DaldaVo GetPriviLiaObj()
        {           
            return m_objRpt;
        }

        public DaldaVo GetDaldaVo()
        {
            return this.GetPriviLiaObj();
        }

        
        public bool OpenDoc(string strFileName)
        {
            if(m_objRpt == null)
            {
                return false;
            }
            
            // Uses the same prefix test as GetFileUrlFullPath: http and https addresses go through
            // OpenDocEx, and anything else is opened by the report as a file path.
            if( String.Compare(strFileName , 0 , "http://:" , 0,7,true) == 0 ||
                String.Compare(strFileName , 0 , "https://:" , 0,8,true) == 0 )
            {
                return OpenDocEx(strFileName);
            }

            return m_objRpt.OpenDoc(strFileName);
        }
		//打开http://的文件
		public bool OpenDocEx(string strVFilepath)
		{
            if(m_objRpt == null)
            {
                return false;
            }
			// Hands the address to the report object's own loader for web addresses; it returns
			// false only when the object is missing.
			return m_objRpt.OpenDocEx(strVFilepath);
		}


        public string GetLastError()
        {
            return m_strLastError;
        }
    }

    //控件初始化事件        
    public delegate void ControlInitEventHandler( System.Web.UI.Control LoadedSkin );
}
