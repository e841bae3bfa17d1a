/*
 * Emits the HTML object tag that hosts a client-side report component, with param tags built from
 * this web control's properties, and can embed bound data as XML beside it. Data is registered
 * through BindETSet, BindAliasSet and SetAliasValue, which append DataSourceItem entries to one
 * shared list. Render (page rendering) or ResponseObjHtml (direct writing) then writes the markup.
 * When binding is switched on by DataBind or SetDataBind(true), they also write a hidden textarea
 * and a script that loads that XML into the object. ResponseXmlData turns the list into XML,
 * sending ETSet items to writers that emit every row and all other items to writers that emit only
 * the first row. Most failures return false or leave a message for GetLastError instead of
 * throwing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.Windows.Forms.Design;

namespace PriviLia.PriviLiaActiveX
{
	/// <summary>
	/// 名称：PriviLia 报表插件 .Net 组件
	/// </summary>
	[
	DefaultProperty("DataSourceList"),
	ToolboxData("<{0}:PriviLiaActiveX runat=server></{0}:PriviLiaActiveX>"),
	ToolboxBitmap(typeof(PriviLiaActiveX), "PriviLiaActiveX.bmp"),
	Designer(typeof(PriviLiaDesigner)),
	ParseChildren(true, "DataSourceList"),
	Editor(typeof(PriviLiaComponentEditor),typeof( ComponentEditor))
	]
	public class PriviLiaActiveX : WebControl
	{
		#region 成员变量
		/// <summary>
		/// Page taken from HttpContext.Current.Handler and cached. SetupServer, ResponseObjHtml()
		/// and ResponseXmlData() fill it only when they need the current request.
		/// </summary>
		private Page page;
		/// <summary>
		/// Response the XML writers send their output to. ResponseXmlData(HttpResponse) overwrites
		/// it with its argument, so after a call it points at whatever writer was used last;
		/// GetXmlDataString saves and restores it around its temporary writer.
		/// </summary>
		private HttpResponse Response;
		private HttpServerUtility Server;

		/// <summary>
		/// Holds the most recent error text. It starts as a fixed "no error" message and is only
		/// overwritten by later failures, never reset, so a stale message can outlive a later
		/// successful call.
		/// </summary>
		private string m_strLastErr;

		/// <summary>
		/// Raw template path as set by the caller. The file name part is URL-encoded only at output
		/// time, by UrlToUTF8.
		/// </summary>
		private string m_strFileName;
		private string m_strWindowStyle;
		private string m_strDataSource;
		private string m_strCursor;

		/// <summary>
		/// Border3D, Ruler and ETChart are written as lowercase true/false literals. ScrollV,
		/// ScrollH and ReadOnly go through bool.ToString and appear as True or False in the param
		/// values.
		/// </summary>
		private bool m_bRuler;
		private bool m_bETChart;
		private bool m_bBorder3D;
		/// <summary>
		/// Read only by ResponseObjHtml(HttpResponse), which then writes absolute positioning from
		/// the Style TOP and LEFT entries. Render ignores this flag and writes every Style entry
		/// instead.
		/// </summary>
		private bool m_bAbsolute;
		private bool m_bScrollV;
		private bool m_bScrollH;
		private bool m_bReadOnly;

		/// <summary>
		/// Inline license text. At output it takes precedence over m_strLicenseVFilepath, which is
		/// written only when this is null or whitespace.
		/// </summary>
		private string m_strLicense;
		private string m_strLicenseVFilepath;

		/// <summary>
		/// Decides whether the hidden XML textarea and the loader script follow the object tag.
		/// DataBind and SetDataBind(true) turn it on.
		/// </summary>
		private bool m_bIsBindData;

		/// <summary>
		/// Queue of DataSourceItem entries in the order they were bound. It stays null until the
		/// first bind, RemoveAllDataBind sets it back to null, and ResponseXmlData writes only an
		/// empty root element while it is null.
		/// </summary>
		private System.Collections.ArrayList m_arrDataSourceList;

		/// <summary>
		/// These four strings are inserted raw into the output: the object style text goes into the
		/// style attribute, the object property text goes among the object tag's attributes, the
		/// PriviLia style goes onto the XML root element, and the alias style goes onto every
		/// AliasData element.
		/// </summary>
		private string m_strObjectStyle;
		private string m_strObjectProperty;
		private string m_strPriviLiaStyle;
		private string m_strAliasSetStyle;

		/// <summary>
		/// Per-ETSet style strings keyed by the lowercased set name, so lookups ignore case.
		/// </summary>
		private Hashtable m_mapETSetStyle;

		/// <summary>
		/// Default download location for the component. The CODEBASE attribute is written only
		/// while this value is non-blank, so setting it to an empty string omits the attribute.
		/// </summary>
		private string m_strCodebase = "http://downloads.example/PriviLia/PriviLia.cab#version=1,1,6,50426";
		#endregion

		#region 保护方法
		#region 初始化、构造函数
		/// <summary>
		/// Leaves Response and Server null. They are resolved later from the current request by
		/// SetupServer or the response methods.
		/// </summary>
		public PriviLiaActiveX()
		{
			InitPriviLia();
		}
	    
		/// <summary>
		/// InitPriviLia must run first because it nulls Response and Server. Assigning the
		/// arguments afterwards is what keeps them.
		/// </summary>
		public PriviLiaActiveX(HttpServerUtility WebServer,
			HttpResponse Resp)
		{
			InitPriviLia();
			
			Response = Resp;
			Server = WebServer;
		}

		/// <summary>
		/// Sets every field to its default. It does not touch the data source list, which stays
		/// null, or m_strCodebase, which keeps its field initializer value. The Border3D and
		/// scrollbar flags start true and the other flags start false.
		/// </summary>
		private void InitPriviLia()
		{
			Response = null;
			Server = null;
			
			page = null;
			
			m_strFileName = "";
			
			m_strWindowStyle = "";
			m_strDataSource = "";
			m_strCursor = "";
			
			m_strLastErr = "无错误";
			
			m_bRuler = false;		// 默认的属性	
			m_bETChart = false;		// 默认的属性
			m_bBorder3D = true;		// 默认的属性
			m_bAbsolute = false;	// 默认的属性
			m_bScrollV = true;		// 默认的属性
			m_bScrollH = true;		// 默认的属性
			m_bReadOnly = false;		// 默认的属性

			m_strLicense = "";
			m_strLicenseVFilepath = "";

			m_bIsBindData = false;		// 默认情况下不可直接数据绑定

			// Repeats the m_bIsBindData reset through the public setter, so both paths leave
			// binding off.
			SetDataBind(false);

			m_strObjectStyle = "";
			m_strObjectProperty = "";
			m_strPriviLiaStyle = "";
			m_strAliasSetStyle = "";
			
			m_mapETSetStyle = new Hashtable();
		}
		
		#endregion
		
		#region 内部方法
		/// <summary>
		/// Returns true at once when Server is already known. Otherwise it takes the page from the
		/// current handler and copies its Response and Server, returning false when no page is
		/// available or reading them throws; the exception text becomes the last error.
		/// </summary>
		private bool SetupServer()
		{
			if (Server != null)
			{
				return true;
			}
			
			if (page == null)
			{
				page = (Page)HttpContext.Current.Handler;
			}
			
			if (page == null)
			{
				return false;
			}
			
			try
			{
				Response = page.Response;
				Server = page.Server;
			}
			catch (Exception e)
			{
				m_strLastErr = e.Message;
				
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Resolves Server on first use. When that is impossible the path comes back unchanged
		/// rather than failing the render.
		/// </summary>
		private string UrlToUTF8(string strVFilepath)
		{
			if (Server == null && !SetupServer())
			{
				return strVFilepath;
			}
			
			return UrlToUTF8(Server, strVFilepath);
		}
		
		/// <summary>
		/// Only the segment after the last '/' is encoded; the folder part is kept as written.
		/// Null, empty, or slash-less paths and a missing server object return the input unchanged,
		/// and an exception during encoding also returns the unencoded path and records the
		/// message.
		/// </summary>
		private string UrlToUTF8(HttpServerUtility WebServer, string strVFilepath)
		{
			if (strVFilepath == null || strVFilepath == "")
			{
				return strVFilepath;
			}
			
			if (WebServer == null)
			{
				return strVFilepath;
			}
			
			int idxLastSlash = strVFilepath.LastIndexOf('/');
			if (idxLastSlash == -1)
			{
				return strVFilepath;
			}
			
			try
			{
				// Worked split for "/r/a b.et": the last slash is at index 2 and the length is 9,
				// so the short name is Substring(3, 6) = "a b.et" and the head is "/r/".
				string strShortname = strVFilepath.Substring(
					idxLastSlash + 1, strVFilepath.Length - idxLastSlash - 1);
				string strHeadpath= strVFilepath.Substring(
					0, idxLastSlash + 1);
				
				// UrlEncode turns spaces into '+', which is then rewritten as "%20". For example,
				// "a b.et" becomes "a+b.et" and then "a%20b.et", giving "/r/a%20b.et".
				strShortname = Server.UrlEncode(strShortname).Replace("+", "%20");
			
				strVFilepath = strHeadpath + strShortname;
			}
			catch(Exception e)
			{
				m_strLastErr = e.Message;
				
				return strVFilepath;
			}
			
			return strVFilepath;
		}
			
		#endregion
		#endregion



		/// <summary>
		/// Returns the text stored by the most recent failure that recorded one, or the initial
		/// message if none has.
		/// </summary>
		public string GetLastError()
		{
			return m_strLastErr;
		}
		
		#region 属性定义
		
		/// <summary>
		/// Exposed as the default property for parsed child content. It returns null until
		/// something has been bound.
		/// </summary>
		public System.Collections.ArrayList DataSourceList
		{
			get
			{
				return m_arrDataSourceList;
			}
		}
	
		/// <summary>
		/// Creates the list on first use and appends without checking for duplicates. Binding the
		/// same name twice therefore yields two blocks in the XML, in binding order.
		/// </summary>
		private void AddDataSourceItem(DataSourceItem item)
		{
			if (m_arrDataSourceList == null)
			{
				m_arrDataSourceList = new System.Collections.ArrayList();
			}
			
			m_arrDataSourceList.Add(item);
		}

		/// <summary>
		/// Stored as given; Render and ResponseObjHtml encode only the file name part when writing
		/// the filename param.
		/// </summary>
		[
		EditorAttribute(typeof(FileNameEditor), typeof(UITypeEditor)),
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("ATGrid报表控件用到的报表模板的路径URL，可以是绝对路径，也可以是相对路径"),
		]
		public string FileName
		{
			get
			{
				return m_strFileName;
			}
			set
			{
				m_strFileName = value;
			}
		}

		[
		Bindable(true),
		Description("ATGrid报表控件的窗口显示风格"),
		]
		public string WindowStyle
		{
			get
			{
				return m_strWindowStyle;
			}
			set
			{
				m_strWindowStyle = value;
			}
		}

		[
		Bindable(true),
		Description("xxx.et报表模板用到的数据源URL，此数据源URL主要输出XML数据"),
		]
		public string DataSource
		{
			get
			{
				return m_strDataSource;
			}
			set
			{
				m_strDataSource = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件显示时的光标URL"),
		]
		public string Cursor
		{
			get
			{
				return m_strCursor;
			}
			set
			{
				m_strCursor = value;
			}
		}
		
		/// <summary>
		/// Written as the CODEBASE attribute of the object tag only while non-blank.
		/// </summary>
		[
		Bindable(true),
		Description("控件ATGrid.cab所在位置和版本号，便于最终使用用户第一次下载安装控件"),
		]
		public string CodeBase
		{
			get
			{
				return m_strCodebase;
			}
			set
			{
				m_strCodebase = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否显示标尺，便于调整行高度和列宽度"),
		]
		public bool Ruler
		{
			get
			{
				return m_bRuler;
			}
			set
			{
				m_bRuler = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否作为ETChart图表控件（柱状图、曲线图、饼图）使用"),
		]
		public bool ETChart
		{
			get
			{
				return m_bETChart;
			}
			set
			{
				m_bETChart = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否3D边框效果显示"),
		]
		public bool Border3D
		{
			get
			{
				return m_bBorder3D;
			}
			set
			{
				m_bBorder3D = value;
			}
		}

		[
		Bindable(true),
		Description("ATGrid报表控件的位置是否用绝对位置显示"),
		]
		public bool Absolute
		{
			get
			{
				return m_bAbsolute;
			}
			set
			{
				m_bAbsolute = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否显示垂直滚动条"),
		]
		public bool ScrollV
		{
			get
			{
				return m_bScrollV;
			}
			set
			{
				m_bScrollV = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否显示水平滚动条"),
		]
		public bool ScrollH
		{
			get
			{
				return m_bScrollH;
			}
			set
			{
				m_bScrollH = value;
			}
		}
		
		[
		Bindable(true),
		Description("ATGrid报表控件是否只读模式"),
		]
		public bool ReadOnly
		{
			get
			{
				return m_bReadOnly;
			}
			set
			{
				m_bReadOnly = value;
			}
		}

		/// <summary>
		/// When both this and LicFile are set, only the Lic param is written.
		/// </summary>
		[
		Bindable(true),
		Description("ATGrid授权文件字符串"),
		]
		public string Lic
		{
			get
			{
				return m_strLicense;
			}
			set
			{
				m_strLicense = value;
			}
		}

		/// <summary>
		/// Used only when Lic is null or whitespace.
		/// </summary>
		[
		Bindable(true),
		Description("ATGrid授权文件虚拟路径"),
		]
		public string LicFile
		{
			get
			{
				return m_strLicenseVFilepath;
			}
			set
			{
				m_strLicenseVFilepath = value;
			}
		}
		#endregion

		#region SetDataBind 设置是否使用了数据绑定
		// 设置是否使用了自动的数据绑定
		public void SetDataBind(bool value)
		{
			// Direct switch for embedding the XML data. It has the same effect on output as
			// DataBind's flag but does not run base data binding.
			m_bIsBindData = value;
		}
		

		// 承接重载标准数据绑定方法
		public override void DataBind()
		{
			// Base binding runs first, then the flag is set, so any call to DataBind makes the
			// next render embed the XML data and script.
			base.DataBind();
			m_bIsBindData = true;
		}
		#endregion
		
		#region 绑定数据
		// 移除所有绑定的数据
		public void RemoveAllDataBind()
		{
			// Drops every bound item but leaves the binding flag and all stored styles in place. A
			// later render with binding still on embeds a root element with no data blocks.
			m_arrDataSourceList = null;
		}
		#endregion

		#region 设置样式
		// 每次只能设置一个样式字符串
		public bool SetObjectStyle(string strStyle)
		{
			// Replaces any earlier value rather than appending, and always reports success. The
			// text is written verbatim inside the object's style attribute after the Style
			// entries.
			m_strObjectStyle = strStyle;
			
			return true;
		}
		
		public string GetObjectStyle()
		{
			return m_strObjectStyle;
		}

		/// <summary>
		/// The text is written verbatim among the object tag's attributes, after width, height and
		/// CODEBASE, each of which ends with a space. It must therefore be in attribute syntax,
		/// such as border='0'.
		/// </summary>
		public bool SetObjectProperty(string strProperty)
		{
			m_strObjectProperty = strProperty;
			
			return true;
		}
		
		public string GetObjectProperty()
		{
			return m_strObjectProperty;
		}


		// 每次只能设置一个样式字符串
		public bool SetPriviLiaStyle(string strStyle)
		{
			// Becomes the style attribute of the XML root element. An empty value leaves the
			// attribute off.
			m_strPriviLiaStyle = strStyle;
			
			return true;
		}
		
		public string GetPriviLiaStyle()
		{
			return m_strPriviLiaStyle;
		}
		
		// 每次只能设置一个样式字符串
		public bool SetAliasSetStyle(string strStyle)
		{
			// One style shared by every AliasData block, whatever its name. ETSet blocks use the
			// per-name map instead.
			m_strAliasSetStyle = strStyle;
			
			return true;
		}
		
		public string GetAliasSetStyle()
		{
			return m_strAliasSetStyle;
		}
		
		// 每次只能设置一个样式字符串
		public bool SetETSetStyle(string strETSetName, string strStyle)
		{
			// Rejects a null or empty name. The key is lowercased, so "Sales" and "SALES" address
			// one entry and the later call's style replaces the earlier one.
			if (strETSetName == null || strETSetName == "")
			{
				return false;
			}
			
			if (m_mapETSetStyle == null)
			{
				m_mapETSetStyle = new Hashtable();
			}
			
			string strKey = strETSetName;
			strKey = strKey.ToLower();
			
			if (!m_mapETSetStyle.ContainsKey(strKey))
			{
				m_mapETSetStyle.Add(strKey, strStyle);
			}
			else
			{
				m_mapETSetStyle[strKey] = strStyle;
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns null for an empty name or an unknown key. Because the ETSet writers pass their
		/// set name here, the lookup also ignores the case of names given to BindETSet.
		/// </summary>
		public string GetETSetStyle(string strETSetName)
		{
			if (strETSetName == null || strETSetName == "")
			{
				return null;
			}
			
			if (m_mapETSetStyle == null)
			{
				return null;
			} 
			
			string strKey = strETSetName;
			strKey = strKey.ToLower();
			
			if (!m_mapETSetStyle.ContainsKey(strKey))
			{
				return null;
			}
			
			string strRetval = m_mapETSetStyle[strKey].ToString();
	
			return strRetval;
		}
		#endregion
		
		#region 响应HTML
		/// <summary>
		/// Called during page rendering. An unset ID defaults to "PriviLia1", and that ID also
		/// names the hidden textarea and the script variable, so it must stay stable between those
		/// writes.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (this.ID == null || this.ID == "")
			{
				this.ID = "PriviLia1";
			}
			
			writer.Write("<object classid='clsid:D0CB6A0C-E656-4BF4-BD2D-6AE5EC183D7C' id='" +
				this.ID.ToString() + "' ");
			
			writer.Write(" style=\"");
			// Every entry of the control's Style collection is written as "key:value; " before the
			// custom object style text. For example, a Style of color=red gives style="color:red;
			// ".
			foreach (object key in this.Style.Keys)
			{
				writer.Write (key.ToString() + ":" +
					this.Style[key.ToString()].ToString() + "; ");
			}
			if (m_strObjectStyle != null && m_strObjectStyle != "")
			{
				writer.Write( m_strObjectStyle);
			}
			writer.Write("\"  ");

			// Unit.ToString gives values such as "300px". An unset Width or Height produces an
			// empty attribute value.
			writer.Write(" width='" + this.Width.ToString() +
				"' height='" + this.Height.ToString() + "' ");
			if (m_strCodebase != null && m_strCodebase.Trim() != "")
			{
				writer.Write("CODEBASE='" + m_strCodebase + "' ");
			}
			if (m_strObjectProperty != null && m_strObjectProperty != "")
			{
				writer.Write(m_strObjectProperty);
			}
			writer.Write(">\r\n");
			
			if (m_bBorder3D)
			{
				writer.Write("<param name='Border3D' value='true'>\r\n");
			}
			else
			{
				writer.Write("<param name='Border3D' value='false'>\r\n");
			}
			
			if (m_bRuler)
			{
				writer.Write("<param name='Ruler' value='true'>\r\n");
			}
			else
			{
				writer.Write("<param name='Ruler' value='false'>\r\n");
			}
			
			if (m_bETChart) 
			{
				writer.Write("<param name='ETChart' value='true'>\r\n");
			}
			else
			{
				writer.Write("<param name='ETChart' value='false'>\r\n");
			}
			
			// Only the last path segment is percent-encoded here. A template path that ends up
			// empty writes no filename param at all.
			string strFileName = UrlToUTF8(m_strFileName);
			if (strFileName != null && strFileName != "")
			{
				writer.Write("<param name='filename' value='" + strFileName + "'>\r\n");
			}
			
			writer.Write("<param name='ScrollV' value='" + m_bScrollV.ToString()+ "'>\r\n");
			writer.Write("<param name='ScrollH' value='" + m_bScrollH.ToString()+ "'>\r\n");
			writer.Write("<param name='ReadOnly' value='" + m_bReadOnly.ToString() + "'>\r\n");
			
			if (m_strCursor != null && m_strCursor.Trim() != "") 
			{
				writer.Write("<param name='Cursor' value='" + m_strCursor + "'>\r\n");
			}
			
			if (m_strWindowStyle != null && m_strWindowStyle.Trim() != "")
			{
				writer.Write("<param name='WindowStyle' value='" + m_strWindowStyle + "'>\r\n");
			}
			
			if (m_strDataSource != null && m_strDataSource.Trim() != "")
			{
					writer.Write("<param name='DataSource' value='" + m_strDataSource + "'>\r\n");
			}

			// 兼容.net的ColorTranslator.ToHtml(this.BackColor)方法转化的颜色
			char[] hexDigits = {'0','1','2','3','4','5','6','7','8','9','A',
								  'B','C','D','E','F'};
			
			char digitHigh;
			char digitLow;
			string strHex;

			// Each channel is split into a high nibble (value >> 4) and a low nibble (value &
			// 0xF), and each nibble indexes the digit table. For example, R=255, G=128, B=0 gives
			// F,F then 8,0 then 0,0, so the value is "#FF8000". Alpha is ignored.
			digitHigh = hexDigits[BackColor.R >> 4];
			digitLow = hexDigits[BackColor.R & 0xF];
			strHex = digitHigh.ToString() + digitLow;
			
			digitHigh = hexDigits[BackColor.G >> 4];
			digitLow = hexDigits[BackColor.G & 0xF];
			strHex += digitHigh.ToString() + digitLow;

			digitHigh = hexDigits[BackColor.B >> 4];
			digitLow = hexDigits[BackColor.B & 0xF];
			strHex += digitHigh.ToString() + digitLow;
			
			string strColor = "#" + strHex;
			// Color.Empty has zero channels and would otherwise come out as "#000000". An unset
			// background is sent as white instead.
			if (this.BackColor == System.Drawing.Color.Empty
				|| this.BackColor.ToString() == null
				|| this.BackColor.ToString().Trim() == "")
			{
				strColor = "#FFFFFF";
			}
			writer.Write("<param name='BackColor' value='" + strColor + "'>\r\n");
			
			writer.Write("<param name='ReadOnly' value='" + m_bReadOnly.ToString() + "'>\r\n");
		
			if (m_strCursor != null && m_strCursor.Trim() != "")
			{
				writer.Write("<param name='Cursor' value='" + m_strCursor + "'>\r\n");
			}


			// The else-if makes the two license params mutually exclusive, with Lic preferred.
			if (m_strLicense != null && m_strLicense.Trim() != "")
			{
				writer.Write("<param name='Lic' value='" + m_strLicense + "'>\r\n");
			}
			else if (m_strLicenseVFilepath != null && m_strLicenseVFilepath.Trim() != "")
			{
				writer.Write("<param name='LicFile' value='" + m_strLicenseVFilepath + "'>\r\n");
			}
			
			writer.Write("</object>\r\n");
			
			// The XML goes into a hidden textarea with id "__<ID>_Xml_Data__", for example
			// "__PriviLia1_Xml_Data__". HtmlEncode keeps the markup as plain text, and the browser
			// returns it decoded through the textarea's value. The textarea is written before the
			// script so the inline script can find it when it runs.
			if (m_bIsBindData)
			{
				string strDataControlId = "__" + this.ID.ToString() +
					"_Xml_Data__";

				writer.Write("<textarea id='" + strDataControlId +
					"' style='display:none;'>\r\n");

				writer.Write(HttpUtility.HtmlEncode(GetXmlDataString()));

				writer.Write("</textarea>\r\n");

				// 解析后运行的JavaScript脚本
				writer.Write(GetJavaScript());
			}
		}
		
		// 生成XML绑定数据源的文本，供嵌入页面时编码输出
		private string GetXmlDataString()
		{
			// ResponseXmlData writes into whatever HttpResponse it is given and overwrites the
			// Response field with it. The method therefore points it at a temporary response over
			// a StringWriter and restores the old field afterwards. The returned string includes
			// the XML declaration and the root element.
			HttpResponse respOld = Response;
			StringWriter sw = new StringWriter();
			ResponseXmlData(new HttpResponse(sw));
			Response = respOld;
			return sw.ToString();
		}

		/// <summary>
		/// Builds an inline script that declares a global variable named after the control ID,
		/// passes the textarea's value to the object's ImportXML, and then calls Redraw. For ID
		/// "R1" it runs R1.ImportXML(document.getElementById("__R1_Xml_Data__").value). The ID must
		/// therefore also be a valid script identifier.
		/// </summary>
		private string GetJavaScript()
		{
			string strRetAll = "<script language='javascript'> \r\n";
			string strScript = "";
			
			strScript = "var " + this.ID.ToString() + " = document.getElementById(\"" +
				this.ID.ToString() + "\") \r\n";

			strScript += this.ID.ToString() + ".ImportXML(document.getElementById(\"__" +
				this.ID.ToString() + "_Xml_Data__\").value); \r\n";
				
			strScript += this.ID.ToString() + ".Redraw(); \r\n";
			
			string strRetEnd = "</script>\r\n";
			
			return (strRetAll + strScript + strRetEnd);
		}
		
		// 响应整个Object ActiveX控件的部分
		public void ResponseObjHtml()
		{
			if (Response == null)
			{
				page = (Page)HttpContext.Current.Handler;
				
				if (page == null)
				{
					return;
				}
			
				Response = page.Response;
			}
			
			if (Response == null)
			{
				return;
			}

			ResponseObjHtml(Response);
		}
		
		// 响应整个Object ActiveX控件的部分
		public void ResponseObjHtml(HttpResponse Resp)
		{
			if (Resp == null)
			{
				m_strLastErr = "Err 10002 未获得Page对象";
				
				return;
			}
			if (this.ID == null || this.ID == "")
			{
				this.ID = "PriviLia1";
			}
			
			Resp.Write("<object classid='clsid:D0CB6A0C-E656-4BF4-BD2D-6AE5EC183D7C' id='" +
				this.ID.ToString() + "' ");
			
			Resp.Write(" style=\"");
			// With Absolute set and Style TOP "10px" and LEFT "20px", the style begins "POSITION:
			// absolute; TOP:10px;LEFT:20px; ". A missing key leaves its value empty.
			if (m_bAbsolute)
			{
				Resp.Write("POSITION: absolute; TOP:" + this.Style["TOP"] +
					";LEFT:" + this.Style["LEFT"] + "; ");
			}
			if (m_strObjectStyle != null && m_strObjectStyle != "")
			{
				Resp.Write(m_strObjectStyle);
			}
			Resp.Write("\"  ");

			Resp.Write(" width='" + this.Width.ToString() +
				"' height='" + this.Height.ToString() + "' ");
			if (m_strCodebase != null && m_strCodebase.Trim() != "")
			{
				Resp.Write("CODEBASE='" + m_strCodebase + "' ");
			}
			if (m_strObjectProperty != null && m_strObjectProperty != "")
			{
				Resp.Write(m_strObjectProperty);
			}
			Resp.Write(">\r\n");
			
			if (m_bBorder3D)
			{
				Resp.Write("<param name='Border3D' value='true'>\r\n");
			}
			else
			{
				Resp.Write("<param name='Border3D' value='false'>\r\n");
			}
			
			if (m_bRuler)
			{
				Resp.Write("<param name='Ruler' value='true'>\r\n");
			}
			else
			{
				Resp.Write("<param name='Ruler' value='false'>\r\n");
			}
			
			if (m_bETChart) 
			{
				Resp.Write("<param name='ETChart' value='true'>\r\n");
			}
			else
			{
				Resp.Write("<param name='ETChart' value='false'>\r\n");
			}
			
			// Same partial URL encoding as in Render. A path with no slash is passed through as
			// given.
			string strFileName = UrlToUTF8(m_strFileName);
			
			if (strFileName != null && strFileName != "")
			{
				Resp.Write("<param name='filename' value='" + strFileName + "'>\r\n");
			}
			
			Resp.Write("<param name='ScrollV' value='" + m_bScrollV.ToString()+ "'>\r\n");
			Resp.Write("<param name='ScrollH' value='" + m_bScrollH.ToString()+ "'>\r\n");
			Resp.Write("<param name='ReadOnly' value='" + m_bReadOnly.ToString() + "'>\r\n");
			
			if (m_strCursor != null && m_strCursor.Trim() != "") 
			{
				Resp.Write("<param name='Cursor' value='" + m_strCursor + "'>\r\n");
			}
			
			if (m_strWindowStyle != null && m_strWindowStyle.Trim() != "")
			{
				Resp.Write("<param name='WindowStyle' value='" + m_strWindowStyle + "'>\r\n");
			}
			
			if (m_strDataSource != null && m_strDataSource.Trim() != "")
			{
					Resp.Write("<param name='DataSource' value='" + m_strDataSource + "'>\r\n");
			}

			// 兼容.net的ColorTranslator.ToHtml(this.BackColor)方法转化的颜色
			char[] hexDigits = {'0','1','2','3','4','5','6','7','8','9','A',
								  'B','C','D','E','F'};
			
			char digitHigh;
			char digitLow;
			string strHex;

			// Same nibble-to-hex conversion as in Render. For example, a BackColor of R=16, G=32,
			// B=255 gives "#1020FF".
			digitHigh = hexDigits[BackColor.R >> 4];
			digitLow = hexDigits[BackColor.R & 0xF];
			strHex = digitHigh.ToString() + digitLow;
			
			digitHigh = hexDigits[BackColor.G >> 4];
			digitLow = hexDigits[BackColor.G & 0xF];
			strHex += digitHigh.ToString() + digitLow;

			digitHigh = hexDigits[BackColor.B >> 4];
			digitLow = hexDigits[BackColor.B & 0xF];
			strHex += digitHigh.ToString() + digitLow;
			
			string strColor = "#" + strHex;
			if (this.BackColor == System.Drawing.Color.Empty
				|| this.BackColor.ToString() == null
				|| this.BackColor.ToString().Trim() == "")
			{
				strColor = "#FFFFFF";
			}
			Resp.Write("<param name='BackColor' value='" + strColor + "'>\r\n");
			
			Resp.Write("<param name='ScrollV' value='" + m_bScrollV.ToString()+ "'>\r\n");
			Resp.Write("<param name='ScrollH' value='" + m_bScrollH.ToString()+ "'>\r\n");
			Resp.Write("<param name='ReadOnly' value='" + m_bReadOnly.ToString() + "'>\r\n");
		
			if (m_strCursor != null && m_strCursor.Trim() != "")
			{
				Resp.Write("<param name='Cursor' value='" + m_strCursor + "'>\r\n");
			}
			
			// Lic wins over LicFile here too, so at most one license param is written.
			if (m_strLicense != null && m_strLicense.Trim() != "")
			{
				Resp.Write("<param name='Lic' value='" + m_strLicense + "'>\r\n");
			}
			else if (m_strLicenseVFilepath != null && m_strLicenseVFilepath.Trim() != "")
			{
				Resp.Write("<param name='LicFile' value='" + m_strLicenseVFilepath + "'>\r\n");
			}
			
			Resp.Write("</object>\r\n");

			// Writes the hidden textarea and script only when binding is on. Any data reader in
			// the list is consumed and closed while the XML is built here.
			if (m_bIsBindData)
			{
				string strDataControlId = "__" + this.ID.ToString() +
					"_Xml_Data__";

				Resp.Write("<textarea id='" + strDataControlId +
					"' style='display:none;'>\r\n");

				Resp.Write(HttpUtility.HtmlEncode(GetXmlDataString()));
				// After GetXmlDataString restores the previous field, this makes the response just
				// written to the one held for later calls.
				Response = Resp;

				Resp.Write("</textarea>\r\n");

				// 解析后运行的JavaScript脚本
				Resp.Write(GetJavaScript());
			}
		}

		// 响应XML绑定数据源文件的数据部分
		public void ResponseXmlData()
		{
			page = (Page)HttpContext.Current.Handler;

			if (page == null)
			{
				return;
			}

			Response = page.Response;
			
			ResponseXmlData(page.Response);
		}
		
		// 响应XML绑定数据源文件的数据部分
		public void ResponseXmlData(HttpResponse Resp)
		{

			Response = Resp;
			if (Resp == null)
			{
				m_strLastErr = "Err 10002 未获得Page对象";
				
				return;
			}
			// The declaration always names gb2312, whatever encoding the underlying writer
			// actually uses.
			Resp.Write("<?xml version='1.0' encoding='gb2312'?>\r\n");
			
			string strStyle = GetPriviLiaStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			// The root element CalneNor carries the PriviLia style when one is set. Every data
			// block below is written inside it, in binding order.
			Resp.Write("<CalneNor" + strStyle + ">\r\n");
			
			if (m_arrDataSourceList == null)
			{
				Resp.Write("</CalneNor>\r\n");
				m_strLastErr = "数据源绑定列表为null";
				return;
			}
			
			// Items that are null, or that lack a Type or DataSource, are skipped silently. Type
			// "ETSet", compared ignoring case, selects the row-set writers; any other type string
			// goes to the alias writers, which emit only the first row. The writers' boolean
			// results are not checked, and a writer that returns false has written nothing.
			foreach (DataSourceItem item in m_arrDataSourceList)
			{
				if (item == null || item.Type == null || 
					item.DataSource == null || item.DataSource.GetType() == null)
				{
					continue;
				}
				
				// A null field map means every column is written under its own name. Otherwise
				// each map entry selects and renames one column.
				if (item.GetFields() == null)
				{
					if (String.Compare(item.Type, "ETSet", true) == 0)
					{
						if (item.DataSource is DataSet)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((DataSet)item.DataSource), Response);
						}
						else if (item.DataSource is DataTable)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((DataTable)item.DataSource), Response);
						}
						else if (item.DataSource is DataView)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
							((DataView)item.DataSource), Response);
						}
						else if (item.DataSource.GetType().Name == "OleDbDataReader")
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									(OleDbDataReader)item.DataSource, Response);
						}
						else if (item.DataSource.GetType().Name == "SqlDataReader")
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((SqlDataReader)item.DataSource), Response);

						}
						else
						{
							m_strLastErr = "无绑定字段，ResponseETSetDataXML方法中没有此数据源类型";
						}
					}
					else
					{
						if (item.DataSource is DataSet)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataSet)item.DataSource), Response);
						}
						else if (item.DataSource is DataTable)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataTable)item.DataSource), Response);
						}
						else if (item.DataSource is DataView)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataView)item.DataSource), Response);
						}
						else if (item.DataSource.GetType().Name == "OleDbDataReader")
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((OleDbDataReader)item.DataSource), Response);
						}
						else if (item.DataSource.GetType().Name == "SqlDataReader")
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((SqlDataReader)item.DataSource), Response);
						}
						else if (item.DataSource.GetType().Name == "String[]")
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((String[])item.DataSource), Response);
						}
						else
						{
							m_strLastErr = "无绑定字段，ResponseAliasSetDataXML方法中没有此数据源类型";
						}
					}
				}
				else
				{
					if (String.Compare(item.Type, "ETSet", true) == 0)
					{
						if (item.DataSource is DataSet)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((DataSet)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource is DataTable)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((DataTable)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource is DataView)
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((DataView)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource.GetType().Name == "OleDbDataReader")
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									(OleDbDataReader)item.DataSource, item.GetFields(), Response);
						}
						else if (item.DataSource.GetType().Name == "SqlDataReader")
						{
							this.ResponseETSetDataXML(item.Name.ToString(),
									((SqlDataReader)item.DataSource), item.GetFields(), Response);

						}
						else
						{
							m_strLastErr = "带绑定字段，ResponseETSetDataXML方法中没有此数据源类型";
						}
						
					}
					else
					{
						if (item.DataSource is DataSet)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataSet)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource is DataTable)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataTable)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource is DataView)
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((DataView)item.DataSource), item.GetFields(),
									Response);
						}
						else if (item.DataSource.GetType().Name == "OleDbDataReader")
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									(OleDbDataReader)item.DataSource, item.GetFields(), Response);
						}
						else if (item.DataSource.GetType().Name == "SqlDataReader")
						{
							this.ResponseAliasSetDataXML(item.Name.ToString(),
									((SqlDataReader)item.DataSource), item.GetFields(), Response);
						}
						else
						{
							m_strLastErr = "带绑定字段， ResponseAliasSetDataXML方法中没有此数据源类型";
						}
					}
				}
				
			}
			
			Resp.Write("</CalneNor>\r\n");
		}

		/// <summary>
		/// An empty view or a missing name returns false before anything is written.
		/// DataView.ToTable builds a new table from the rows the view exposes, in its sort and
		/// filter, which then goes to the table writer.
		/// </summary>
		private bool ResponseETSetDataXML(string name, DataView dataview,
			HttpResponse Response)
		{
			if (Response == null || dataview == null || name == null || name == "")
			{
				return false;
			}

			if (dataview.Count <= 0)
			{
				return false;
			}

			DataTable rsList;
			rsList = dataview.ToTable();

			if (rsList == null)
			{
				return false;
			}

			return this.ResponseETSetDataXML(name, rsList, Response);
		}

		/// <summary>
		/// The field map must contain at least one entry. The view is flattened to a table and
		/// handed to the mapped table writer.
		/// </summary>
		private bool ResponseETSetDataXML(string name, DataView dataview,
			string[] fieldList, HttpResponse Response)
		{
			if (Response == null || dataview == null ||
				name == null || name == "" || fieldList == null)
			{
				return false;
			}
			
			if (fieldList.Length < 1)
			{
				return false;
			}

			if (dataview.Count <= 0)
			{
				return false;
			}

			DataTable rsList;
			rsList = dataview.ToTable();

			if (rsList == null)
			{
				return false;
			}

			return this.ResponseETSetDataXML(name, rsList, fieldList, Response);
		}

		/// <summary>
		/// A closed reader or one without rows returns false with nothing written. Otherwise every
		/// row becomes a Row element and each non-null column becomes an element named after the
		/// column, so column names must be valid XML names. DBNull columns are left out entirely.
		/// The reader is closed at the end, so it can feed only one output.
		/// </summary>
		private bool ResponseETSetDataXML(string name, SqlDataReader myReader, HttpResponse Response)
		{
			if (Response == null || myReader == null)
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			string strStyle = GetETSetStyle(name);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string strFieldName = "";
			string strFieldValue = "";
			int i;

			while (myReader.Read())
			{
				Response.Write("<Row>");

				for (i = 0; i < myReader.FieldCount; i++)
				{
					strFieldName = myReader.GetName(i);

					if (myReader.IsDBNull(i))
					{
						continue;
					}

					strFieldValue = myReader.GetValue(i).ToString();

					Response.Write("  <" + strFieldName + ">");
					Response.Write("<![CDATA[");
					// A value containing "]]>" would end the CDATA section early, so it is split
					// across two sections. For example, "a]]>b" is written as
					// <![CDATA[a]]]]><![CDATA[>b]]>, which parses back to "a]]>b".
					Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
					Response.Write("]]>");
					Response.Write("</" + strFieldName + ">\r\n");
				}// end for

				Response.Write("</Row>\r\n");
			}

			Response.Write("</RowData>");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Each map entry has the form "Element=Column", for example "Amount=SUM_AMT", which writes
		/// column SUM_AMT as &lt;Amount&gt;. Entries without '=' are skipped, and in "a=b=c" only
		/// the first two parts count. The column search is case-sensitive, and the last column with
		/// that name wins. A missing or DBNull column still writes an empty element.
		/// </summary>
		private bool ResponseETSetDataXML(string name, SqlDataReader myReader, string[] fieldList,
			HttpResponse Response)
		{
			if (Response == null || myReader == null || fieldList == null)
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			if (fieldList.Length < 1)
			{
				return false;
			}
			
			string strStyle = GetETSetStyle(name);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string[] strTemp = new string[2];
			string strTemplate = "=";
			char[] seps = strTemplate.ToCharArray();

			string strFieldValue = "";
			string strColName = "";
			string strFieldName = ""; // 实际为EtElement
			
			int i;
			int j;
			
			while (myReader.Read())
			{
				Response.Write("<Row>");

				for (i = 0; i < fieldList.Length; i++)
				{
					strTemp = fieldList[i].Split(seps);

					if (strTemp.Length > 1)
					{
						strColName = strTemp[1];
						strFieldValue = "";
						
						for (j = 0; j < myReader.FieldCount; j++)
						{
							strFieldName = myReader.GetName(j);
							if (!myReader.IsDBNull(j) &&
								strColName == strFieldName)
							{
								strFieldValue = myReader.GetValue(j).ToString();
							}
						}
						
						strFieldName = strTemp[0];
						
						Response.Write("  <" + strFieldName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strFieldName + ">\r\n");
					}
				}

				Response.Write("</Row>\r\n");
			}

			Response.Write("</RowData>");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Same output as the SqlDataReader version: all rows, DBNull columns omitted, and the
		/// reader closed when done.
		/// </summary>
		private bool ResponseETSetDataXML(string name, OleDbDataReader myReader, HttpResponse Response)
		{
			if (Response == null || myReader == null)
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			string strStyle = GetETSetStyle(name);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string strFieldName = "";
			string strFieldValue = "";
			int i;

			while (myReader.Read())
			{
				Response.Write("<Row>");

				for (i = 0; i < myReader.FieldCount; i++)
				{
					strFieldName = myReader.GetName(i);

					if (myReader.IsDBNull(i))
					{
						continue;
					}

					strFieldValue = myReader.GetValue(i).ToString();

					Response.Write("  <" + strFieldName + ">");
					Response.Write("<![CDATA[");
					Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
					Response.Write("]]>");
					Response.Write("</" + strFieldName + ">\r\n");
				}// end for

				Response.Write("</Row>\r\n");
			}

			Response.Write("</RowData>");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Same "Element=Column" mapping as the SqlDataReader version, writing an empty element
		/// when the column is absent or null.
		/// </summary>
		private bool ResponseETSetDataXML(string name, OleDbDataReader myReader, string[] fieldList,
			HttpResponse Response)
		{
			if (Response == null || myReader == null || fieldList == null)
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			if (fieldList.Length < 1)
			{
				return false;
			}
			
			string strStyle = GetETSetStyle(name);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string[] strTemp = new string[2];
			string strTemplate = "=";
			char[] seps = strTemplate.ToCharArray();

			string strFieldValue = "";
			string strColName = "";
			string strFieldName = ""; // 实际为EtElement
			
			int i;
			int j;
			
			while (myReader.Read())
			{
				Response.Write("<Row>");

				for (i = 0; i < fieldList.Length; i++)
				{
					strTemp = fieldList[i].Split(seps);

					if (strTemp.Length > 1)
					{
						strColName = strTemp[1];
						strFieldValue = "";
						
						for (j = 0; j < myReader.FieldCount; j++)
						{
							strFieldName = myReader.GetName(j);
							if (!myReader.IsDBNull(j) &&
								strColName == strFieldName)
							{
								strFieldValue = myReader.GetValue(j).ToString();
							}
						}
						
						strFieldName = strTemp[0];
						
						Response.Write("  <" + strFieldName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strFieldName + ">\r\n");
					}
				}

				Response.Write("</Row>\r\n");
			}

			Response.Write("</RowData>");
			myReader.Close();

			return true;
		}

		/// <summary>
		/// Only the first table of the DataSet is written; any further tables are ignored. A
		/// DataSet with no tables returns false.
		/// </summary>
		private bool ResponseETSetDataXML(string strETSetName, DataSet RsList,
			HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strETSetName == null || strETSetName == "")
			{
				return false;
			}

			if (RsList == null)
			{
				return false;
			}

			if (RsList.Tables == null)
			{
				return false;
			}

			if (RsList.Tables.Count <= 0)
			{
				return false;
			}

			DataTable dt = RsList.Tables[0];

			return this.ResponseETSetDataXML(strETSetName, dt, Response);
		}


		/// <summary>
		/// Uses the first table only and requires a non-empty field map before delegating.
		/// </summary>
		private bool ResponseETSetDataXML(string strETSetName, DataSet RsList,
			string[] fieldList, HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strETSetName == null || strETSetName == "")
			{
				return false;
			}

			if (RsList == null)
			{
				return false;
			}

			if (RsList.Tables == null)
			{
				return false;
			}

			if (RsList.Tables.Count <= 0)
			{
				return false;
			}

			if (fieldList == null)
			{
				return false;
			}

			if (fieldList.Length <= 0)
			{
				return false;
			}
			
			DataTable dt = RsList.Tables[0];

			return this.ResponseETSetDataXML(strETSetName, dt, fieldList, Response);
		}

		/// <summary>
		/// Every row and column is written. A DBNull value converts to an empty string, and a
		/// whitespace-only value is also blanked, so both produce empty elements rather than being
		/// skipped as in the reader writers. A table with no rows returns false with nothing
		/// written.
		/// </summary>
		private bool ResponseETSetDataXML(string strETSetName, DataTable RsList,
			HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strETSetName == null || strETSetName == "")
			{
				return false;
			}

			if (RsList == null)
			{
				return false;
			}

			if (RsList.Rows == null)
			{
				return false;
			}

			if (RsList.Rows.Count <= 0)
			{
				return false;
			}

			string strColName;
			string strColValue;

			string strStyle = GetETSetStyle(strETSetName);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + strETSetName +
				"\"" + strStyle + ">\r\n");

			foreach (DataRow drRow in RsList.Rows)
			{
				Response.Write("<Row>");

				foreach (DataColumn dcColumn in RsList.Columns)
				{
					strColName = dcColumn.ColumnName;

					strColValue = drRow[strColName].ToString();
					if (strColValue == null || strColValue.Trim() == "")
					{
						strColValue = "";
					}

					Response.Write("  <" + strColName + ">");
					Response.Write("<![CDATA[");
					Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
					Response.Write("]]>");
					Response.Write("</" + strColName + ">\r\n");
				} //end foreach

				Response.Write("</Row>\r\n");

			} // end foreach

			Response.Write("</RowData>");

			return true;
		}


		/// <summary>
		/// Unlike the reader version, an entry whose column does not exist makes the row indexer
		/// throw. That is caught and the element is left out entirely for that row, while entries
		/// without '=' are skipped as well.
		/// </summary>
		private bool ResponseETSetDataXML(string strETSetName, DataTable RsList, string[] fieldList,
			HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strETSetName == null || strETSetName == "")
			{
				return false;
			}

			if (RsList == null)
			{
				return false;
			}

			if (RsList.Rows == null)
			{
				return false;
			}

			if (RsList.Rows.Count <= 0)
			{
				return false;
			}

			if (fieldList == null)
			{
				return false;
			}

			if (fieldList.Length <= 0)
			{
				return false;
			}

			string strColName;
			string strColValue;
			
			string[] strTemp = new string[2];
			string strTemplate = "=";
			char[] seps = strTemplate.ToCharArray();

			string strStyle = GetETSetStyle(strETSetName);
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<RowData name=\"" + strETSetName +
				"\"" + strStyle + ">\r\n");

			foreach (DataRow drRow in RsList.Rows)
			{
				Response.Write("<Row>");
				
				foreach (string strEntry in fieldList)
				{
					strTemp = strEntry.Split(seps);

					if (strTemp.Length <= 1)
					{
						continue;
					}

					strColName = strTemp[1].ToString();
					try
					{
						strColValue = drRow[strColName].ToString();
						if (strColValue == null)
						{
							strColValue = "";
						}
					} 
					catch
					{
						continue;
					}

					strColName = strTemp[0].ToString();
					Response.Write("  <" + strColName + ">");
					Response.Write("<![CDATA[");
					Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
					Response.Write("]]>");
					Response.Write("</" + strColName + ">\r\n");
					
				} // end foreach

				Response.Write("</Row>\r\n");

			} // end foreach

			Response.Write("</RowData>");

			return true;
		}

		/// <summary>
		/// Flattens the view to a table and writes its first row as one AliasData block. An empty
		/// view returns false.
		/// </summary>
		private bool ResponseAliasSetDataXML(string strAliasSetName, DataView dataview,
			HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strAliasSetName == null || strAliasSetName == "")
			{
				return false;
			}

			if (dataview == null)
			{
				return false;
			}

			if (dataview.Count <= 0)
			{
				return false;
			}

			DataTable rsList;
			rsList = dataview.ToTable();

			if (rsList == null)
			{
				return false;
			}

			return this.ResponseAliasSetDataXML(strAliasSetName, rsList, Response);
		}


		/// <summary>
		/// Requires a non-empty field map before flattening the view and delegating to the mapped
		/// alias table writer.
		/// </summary>
		private bool ResponseAliasSetDataXML(string strAliasSetName, DataView dataview,
			string[] fieldList, HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strAliasSetName == null || strAliasSetName == "")
			{
				return false;
			}

			if (dataview == null)
			{
				return false;
			}

			if (dataview.Count <= 0)
			{
				return false;
			}

			if (fieldList == null)
			{
				return false;
			}

			if (fieldList.Length <= 0)
			{
				return false;
			}

			DataTable rsList;
			rsList = dataview.ToTable();

			if (rsList == null)
			{
				return false;
			}

			return this.ResponseAliasSetDataXML(strAliasSetName, rsList, fieldList, Response);
		}


		/// <summary>
		/// Reads only the first row and writes each non-null column as an element inside AliasData,
		/// using the shared alias style. An exception on one column is recorded and the remaining
		/// columns still get written. The reader is closed afterwards, so any further rows are
		/// discarded.
		/// </summary>
		private bool ResponseAliasSetDataXML(string strAliasSetName, SqlDataReader myReader,
			HttpResponse Response)
		{
			if (Response == null)
			{
				return false;
			}

			if (strAliasSetName == null || strAliasSetName == "")
			{
				return false;
			}

			if (myReader == null)
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}

			string strColName;
			string strColValue;

			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + strAliasSetName +
				"\"" + strStyle + ">\r\n");

			if (myReader.Read())
			{
				strColValue = "";
				strColName = "";

				for (int i = 0; i < myReader.FieldCount; i++)
				{
					try
					{
						strColName = myReader.GetName(i);

						if (myReader.IsDBNull(i))
						{
							continue;
						}

						strColValue = myReader.GetValue(i).ToString();

						Response.Write("  <" + strColName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strColName + ">\r\n");
					}
					catch (Exception e)
					{
						m_strLastErr = e.Message;
					}
				}
			}

			Response.Write("</AliasData>\r\n");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Applies the "Element=Column" map to the first row only. An absent or null column still
		/// produces an empty element.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, SqlDataReader myReader, string[] fieldList,
			HttpResponse Response)
		{
			if (Response == null || myReader == null || fieldList == null || name == null || name == "")
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			if (fieldList.Length < 1)
			{
				return false;
			}
			
			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");
			
			if (myReader.Read())
			{
				string[] strTemp = new string[2];
				string strTemplate = "=";
				char[] seps = strTemplate.ToCharArray();

				string strFieldValue = "";
				string strColName = "";
				string strFieldName = ""; // 实际为EtElement
				
				int i;
				int j;

				for (i = 0; i < fieldList.Length; i++)
				{
					strTemp = fieldList[i].Split(seps);

					if (strTemp.Length > 1)
					{
						strColName = strTemp[1];
						strFieldValue = "";
						
						for (j = 0; j < myReader.FieldCount; j++)
						{
							strFieldName = myReader.GetName(j);
							if (!myReader.IsDBNull(j) &&
								strColName == strFieldName)
							{
								strFieldValue = myReader.GetValue(j).ToString();
							}
						}
						
						strFieldName = strTemp[0];
						
						Response.Write("  <" + strFieldName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strFieldName + ">\r\n");
					}
				}
			}
			
			Response.Write("</AliasData>\r\n");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Same first-row, skip-DBNull behaviour as the SqlDataReader alias writer, with per-column
		/// exceptions kept as the last error.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, OleDbDataReader myReader, HttpResponse Response)
		{
			if (Response == null || myReader == null || name == null || name == "")
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}

			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");
			
			if (myReader.Read())
			{
				string strFieldName = "";
				string strFieldValue = "";

				for (int i = 0; i < myReader.FieldCount; i++)
				{
					try
					{
						strFieldName = myReader.GetName(i);

						if (myReader.IsDBNull(i))
						{
							continue;
						}

						strFieldValue = myReader.GetValue(i).ToString();

						Response.Write("  <" + strFieldName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strFieldName + ">\r\n");
					}
					catch (Exception e)
					{
						m_strLastErr = e.Message;
					}
				}
			}
			
			Response.Write("</AliasData>\r\n");
			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Mapped first-row output for an OleDb reader, with the same parsing rules as the other
		/// mapped writers.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, OleDbDataReader myReader, string[] fieldList,
			HttpResponse Response)
		{
			if (Response == null || myReader == null || fieldList == null || name == null || name == "")
			{
				return false;
			}

			if (myReader.IsClosed == true)
			{
				return false;
			}

			if (myReader.HasRows == false)
			{
				return false;
			}
			
			if (fieldList.Length < 1)
			{
				return false;
			}
			
			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");
			
			if (myReader.Read())
			{
				string[] strTemp = new string[2];
				string strTemplate = "=";
				char[] seps = strTemplate.ToCharArray();

				string strFieldValue = "";
				string strColName = "";
				string strFieldName = ""; // 实际为EtElement
				
				int i;
				int j;

				for (i = 0; i < fieldList.Length; i++)
				{
					strTemp = fieldList[i].Split(seps);

					if (strTemp.Length > 1)
					{
						strColName = strTemp[1];
						strFieldValue = "";
						
						for (j = 0; j < myReader.FieldCount; j++)
						{
							strFieldName = myReader.GetName(j);
							if (!myReader.IsDBNull(j) &&
								strColName == strFieldName)
							{
								strFieldValue = myReader.GetValue(j).ToString();
							}
						}
						
						strFieldName = strTemp[0];
						
						Response.Write("  <" + strFieldName + ">");
						Response.Write("<![CDATA[");
						Response.Write(strFieldValue.Replace("]]>", "]]]]><![CDATA[>"));
						Response.Write("]]>");
						Response.Write("</" + strFieldName + ">\r\n");
					}
				}
			}
			
			Response.Write("</AliasData>\r\n");
			myReader.Close();

			return true;
		}

		/// <summary>
		/// Uses only the first table. A table with no rows returns true but writes nothing, unlike
		/// the ETSet writers, which report false.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, DataSet ds, HttpResponse Response)
		{
			if (name == null || name.Trim() == "" || ds == null)
			{
				return false;
			}

			if (ds.Tables.Count < 1)
			{
				return false;
			}

			if (ds.Tables[0].Rows.Count < 1)
			{
				return true;
			}
			
			DataTable dt = ds.Tables[0];
			
			return this.ResponseAliasSetDataXML(name, dt, Response);
		}
		
		/// <summary>
		/// Same first-table and empty-table rules as the unmapped version, with the field map
		/// checked up front.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, DataSet ds, string[] fieldList,
			HttpResponse Response)
		{
			if (name == null || name.Trim() == "" || ds == null ||
				fieldList == null || fieldList.Length < 1)
			{
				return false;
			}

			if (ds.Tables.Count < 1)
			{
				return false;
			}

			if (ds.Tables[0].Rows.Count < 1)
			{
				return true;
			}
			
			DataTable dt = ds.Tables[0];
			
			return this.ResponseAliasSetDataXML(name, dt, fieldList, Response);
		}

		/// <summary>
		/// Writes the first row only, one element per column. DBNull becomes an empty element, and
		/// whitespace is kept as is, unlike in the ETSet table writer.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, DataTable dt, HttpResponse Response)
		{
			if (name == null || name.Trim() == "" || dt == null)
			{
				return false;
			}

			if (dt.Rows.Count < 1)
			{
				return true;
			}

			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string strColName;
			string strColValue;
			
			DataRow drCurRow = dt.Rows[0];
			foreach (DataColumn dcColumn in dt.Columns)
			{
				strColName = dcColumn.ColumnName;

				strColValue = drCurRow[strColName].ToString();
				if (strColValue == null)
				{
					strColValue = "";
				}

				Response.Write("  <" + strColName + ">");
				Response.Write("<![CDATA[");
				Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
				Response.Write("]]>");
				Response.Write("</" + strColName + ">\r\n");
			}

			Response.Write("</AliasData>\r\n");

			return true;
		}
		
		/// <summary>
		/// Maps "Element=Column" entries against the first row. An unknown column throws in the
		/// indexer, is caught, and its element is dropped.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, DataTable dt, string[] fieldList,
			HttpResponse Response)
		{
			if (name == null || name.Trim() == "" || dt == null ||
				fieldList == null || fieldList.Length < 1)
			{
				return false;
			}

			if (dt.Rows.Count < 1)
			{
				return true;
			}

			string[] strTemp = new string[2];
			string strTemplate = "=";
			char[] seps = strTemplate.ToCharArray();
			
			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string strColName;
			string strColValue;
			
			DataRow drCurRow = dt.Rows[0];
			for (int i = 0; i < fieldList.Length; i++)
			{
				strTemp = fieldList[i].Split(seps);

				if (strTemp.Length <= 1)
				{
					continue;
				}

				strColName = strTemp[1];
				try
				{
					strColValue = drCurRow[strColName].ToString();
				}
				catch
				{
					continue;
				}

				strColName = strTemp[0];
				if (strColValue == null)
				{
					strColValue = "";
				}

				Response.Write("  <" + strColName + ">");
				Response.Write("<![CDATA[");
				Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
				Response.Write("]]>");
				Response.Write("</" + strColName + ">\r\n");
			}

			Response.Write("</AliasData>\r\n");

			return true;
		}

		/// <summary>
		/// Index 0 holds the element name and index 1 the value, as filled by SetAliasValue. Each
		/// pair forms its own AliasData block containing a single element.
		/// </summary>
		private bool ResponseAliasSetDataXML(string name, string[] strValue, HttpResponse Response)
		{
			if (name == null || name.Trim() == "" || strValue == null || strValue.Length < 1)
			{
				return false;
			}
			
			if (Response == null)
			{
				return false;
			}
			
			string strStyle = GetAliasSetStyle();
			if (strStyle != null && strStyle != "")
			{
				strStyle = " style=\"" + strStyle + "\"";
			}
			Response.Write("<AliasData name=\"" + name +
				"\"" + strStyle + ">\r\n");

			string strColName;
			string strColValue;
			
			strColName = strValue[0];
			strColValue = strValue[1];
			
			Response.Write("  <" + strColName + ">");
			Response.Write("<![CDATA[");
			Response.Write(strColValue.Replace("]]>", "]]]]><![CDATA[>"));
			Response.Write("]]>");
			Response.Write("</" + strColName + ">\r\n");
			
			Response.Write("</AliasData>\r\n");
			
			return true;
		}
		#endregion
		
		#region 绑定数据集
		//	This function is used to bind Name and DataView item to Element Table.
		public bool BindETSet(string name, DataView dataview)
		{
			// Queues the item without validating it, always returning true. Problems with the
			// source show up only when the XML is written. A bound data reader must stay open
			// until output, after which the writer closes it.
			DataSourceItem item = new DataSourceItem(name, dataview, "ETSet");
			AddDataSourceItem(item);

			return (true);
		}

		//	This function is used to bind Name and DataView item to Element Table.
		public bool BindETSet(string name, DataView dataview, string[] field)
		{
			// Each field entry is "Element=Column"; the part before '=' names the XML element and
			// the part after names the source column.
			DataSourceItem item = new DataSourceItem(name, dataview, "ETSet", field);
			AddDataSourceItem(item);

			return (true);
		}

		//	This function is used to bind Name and SqlDataReader item to Element Table.
		public bool BindETSet(string name, SqlDataReader myReader)
		{
			// The reader is consumed once, at output time. Rendering twice with the same binding
			// finds it closed on the second pass and writes no RowData block.
			DataSourceItem item = new DataSourceItem(name, myReader, "ETSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		//	This function is used to bind Name and SqlDataReader item to Element Table.
		public bool BindETSet(string name, SqlDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "ETSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		
		//	This function is used to bind Name and OleDbDataReader item to Element Table.
		public bool BindETSet(string name, OleDbDataReader myReader)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "ETSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		//	This function is used to bind Name and OleDbDataReader item to Element Table.
		public bool BindETSet(string name, OleDbDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "ETSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		
		//	This function is used to bind Name and DataSet item to Element Table.
		public bool BindETSet(string name, DataSet ds)
		{
			DataSourceItem item = new DataSourceItem(name, ds, "ETSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		//	This function is used to bind Name and DataSet item to Element Table.
		public bool BindETSet(string name, DataSet ds, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, ds, "ETSet", field);
			AddDataSourceItem(item);

			return (true);
		}		
		
		// This function is used to bind Name and DataTable item to Element Table.
		public bool BindETSet(string name, DataTable dt)
		{
			DataSourceItem item = new DataSourceItem(name, dt, "ETSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		// This function is used to bind Name and DataTable item to Element Table.
		public bool BindETSet(string name, DataTable dt, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, dt, "ETSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		#endregion
		
		#region 绑定数据集 - 单独字段
		/// <summary>
		/// Alias bindings contribute only the first row of the source, as a single AliasData block.
		/// </summary>
		public bool BindAliasSet(string name, DataView dataview)
		{
			DataSourceItem item = new DataSourceItem(name, dataview, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(string name, DataView dataview, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, dataview, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(string name, SqlDataReader myReader)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(string name, SqlDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(string name, OleDbDataReader myReader)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(string name, OleDbDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, myReader, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(string name, DataSet ds)
		{
			DataSourceItem item = new DataSourceItem(name, ds, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(string name, DataSet ds, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, ds, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}		
		
		public bool BindAliasSet(string name, DataTable dt)
		{
			DataSourceItem item = new DataSourceItem(name, dt, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(string name, DataTable dt, string[] field)
		{
			DataSourceItem item = new DataSourceItem(name, dt, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		
		/// <summary>
		/// Bindings without a name use "AliasSet1". Several such calls produce several AliasData
		/// blocks sharing that name.
		/// </summary>
		public bool BindAliasSet(DataView dataview)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", dataview, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(DataView dataview, string[] field)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", dataview, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(SqlDataReader myReader)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", myReader, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(SqlDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", myReader, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(OleDbDataReader myReader)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", myReader, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(OleDbDataReader myReader, string[] field)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", myReader, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}

		public bool BindAliasSet(DataSet ds)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", ds, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(DataSet ds, string[] field)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", ds, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}		
		
		public bool BindAliasSet(DataTable dt)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", dt, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		
		public bool BindAliasSet(DataTable dt, string[] field)
		{
			DataSourceItem item = new DataSourceItem("AliasSet1", dt, "AliasSet", field);
			AddDataSourceItem(item);

			return (true);
		}
		#endregion
		
		#region 单值数据绑定
		/// <summary>
		/// Rejects a null or empty alias name and a null value. The value is converted with
		/// ToString, so for example 3.5 becomes "3.5". Each call queues a separate one-element
		/// AliasData block named AliasSet1, which ResponseXmlData writes through the string-pair
		/// alias writer.
		/// </summary>
		public bool SetAliasValue(string AliasName, object Value)
		{
			if (AliasName == null || AliasName == "" || Value == null)
			{
				return false;
			}
			string[] strValue = new string[2];
			string str = Value.ToString();
			
			strValue[0] = AliasName;
			strValue[1] = str;
			
			DataSourceItem item = new DataSourceItem("AliasSet1", strValue, "AliasSet");
			AddDataSourceItem(item);

			return (true);
		}
		#endregion
	}
}
