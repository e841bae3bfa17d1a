/*
 * Wraps a PriviLia.DaldaVo.DaldaVo report server object as a web control. The template path,
 * background colour and preview switch decide when the server is created, opened and asked for its
 * "html.table" output. The Filename, DesignPreview and BackColor setters keep a cached preview
 * HTML in m_strReportHtml, which the designer reads through GetReportHtml. At render time the
 * template is reopened and fresh HTML is written straight to the page, and Dispose closes the
 * server. The other properties are stored and read back here without further work.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using PriviLia.DaldaVo;

namespace PriviLiaDesignUI
{
	public delegate void ControlInitEventHandler( Control LoadedSkin );

	/// <summary>
	/// The {0} in ToolboxData is replaced by the page's tag prefix when the control is dropped from
	/// the toolbox. The attributes tie the control to PriviLiaComponentEditor and PriviLiaDesigner.
	/// </summary>
	[ ToolboxData( "<{0}:DaldaVoUI runat=server>\r\n</{0}:DaldaVoUI>" ) ]
	[System.ComponentModel.EditorAttribute(typeof(PriviLiaDesignUI.PriviLiaComponentEditor), typeof(System.ComponentModel.ComponentEditor)), System.ComponentModel.DesignerAttribute(typeof(PriviLiaDesignUI.PriviLiaDesigner))]
	public class DaldaVoUI : System.Web.UI.WebControls.WebControl
	{

		private string m_strFilename ="";
		private string m_strLastError ="";
		/// <summary>
		/// Cached preview markup, filled by the Filename, DesignPreview and BackColor setters and
		/// emptied when DesignPreview is turned off. GetReportHtml returns it, and Render does not
		/// use it.
		/// </summary>
		private string m_strReportHtml="";
		private string m_strReportStyle ="";
		private string m_strDataSource ="";
		private string m_strCursorUrl ="";
		/// <summary>
		/// Holds the value behind BackColor and is passed to the server as a "#RRGGBB" string.
		/// </summary>
		private System.Drawing.Color m_clrBgColor = System.Drawing.Color.White; //背景颜色		
		private bool m_bETChart=false;
		private bool m_bBorder3D = true;
		private bool m_bReadOnly=false;
		private bool m_bDesignPreview = true;
		private bool m_bAutoSize = true;
		private bool m_bDataPreview = false;
		
		System.Data.DataSet m_dsDatasource=null;
		ArrayList m_DataSourceEXs = null;

		/// <summary>
		/// Stays null until Filename is first assigned. This control owns it and closes it when it
		/// is replaced and in Dispose.
		/// </summary>
		PriviLia.DaldaVo.DaldaVo m_objRpt=null;

		public override void Dispose( )
		{
			base.Dispose( );
			if( m_objRpt != null )
			{
				// Clearing the reference after Close makes a later Render or setter skip the
				// server instead of using a closed one.
				m_objRpt.Close();
				m_objRpt = null;
			}
		}

		#region 可读写属性

		/// <summary>
		/// ATGrid报表控件用到的模板URL或者绝对路径
		/// </summary>
		[
		Category( "Appearance" ), 
		Bindable(true), 
		DefaultValue( "" ), 
		Description( "ATGrid报表控件用到的报表模板的路径URL，可以是绝对路径，也可以是相对路径" ),
		EditorAttribute(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))		
		]
		public string Filename 
		{
			get 
			{
				return m_strFilename;
			}
			// Each assignment closes any earlier server and creates a new one in its place. If creation
			// throws, the message goes to m_strLastError and the earlier server is kept. The preview HTML
			// is refreshed only while DesignPreview is on.
			set 
			{ 
				m_strFilename = value;

				try 
				{ 
					if( m_objRpt != null )
						m_objRpt.Close( );
					m_objRpt = new PriviLia.DaldaVo.DaldaVo( );    //new一个DaldaVo对象
					m_objRpt.BgColor = ToHtmlColor( m_clrBgColor );
				} 
				catch ( Exception e ) 
				{
					m_strLastError = e.Message;    // 返回新建出现意外的错误信息
				}
				if( m_bDesignPreview && m_objRpt != null )
				{
					m_objRpt.OpenDoc( m_strFilename );
					// TableId takes the control's ID before the HTML is fetched, so the cached
					// preview is generated with it set.
					m_objRpt.TableId = ID;
					m_strReportHtml = m_objRpt.GetData( "html.table" );
				}
			}
		}
		
		[
		Description("DataSet 数据源")
		]
		[Bindable(true)]
		public System.Data.DataSet DataSourceEx
		{
			get 
			{
				return m_dsDatasource;
			}
			set 
			{ 
				m_dsDatasource = value;

			}
		}
		
		/// <summary>
		///　设计状态是否预览报表式样
		/// </summary>
		[
		Bindable(true),  
		Description("设计状态是否预览报表式样")
		]		
		public bool DesignPreview 
		{
			get 
			{
				return m_bDesignPreview;
			}
			set 
			{
				m_bDesignPreview = value;
				if( m_bDesignPreview )
				{
					// Reopening needs both a template path and a server. A document that is
					// already open (non-empty FileName) is closed first so OpenDoc starts fresh.
					if( m_strFilename != "" && m_objRpt != null )
					{
						if( m_objRpt.FileName != "" )
						{
							m_objRpt.Close();
						}
						m_objRpt.OpenDoc( m_strFilename );
						m_strReportHtml = m_objRpt.GetData( "html.table" );
					}
				}
				else
					m_strReportHtml = "";
			}
		}
		
		/// <summary>
		///　自动预览大小
		/// </summary>
		[
			Bindable(true),  
			Description("自动根据报表式样的大小进行预览")
		]
		public bool AutoSize 
		{ 
			get 
			{
				return m_bAutoSize;
			}
			set
			{
				m_bAutoSize = value;
			}
		}
		
		/// <summary>
		///　设计状态是否预览数据绑定
		/// </summary>
		[
			Bindable(true),  
			Description("设计状态预览绑定的数据")
		]
		public bool DataPreview 
		{
			get 
			{
				return m_bDataPreview;
			}
			set 
			{
				m_bDataPreview = value;
			}
		}

		/// <summary>
		/// 是否作为ETChart使用
		/// </summary>
		[
		Bindable(true),  
		Description("ATGrid报表控件是否作为ETChart图表控件（柱状图、曲线图、饼图）使用")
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

		/// <summary>
		/// 是否3D边框效果显示
		/// </summary>
		[
		Bindable(true),  
		Description("ATGrid报表控件是否3D边框效果显示")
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
		
		/// <summary>
		/// 窗口显示风格
		/// </summary>
		[
			Bindable(true),  
			Description("ATGrid报表控件的窗口显示风格")
		]		
		public string ReportStyle 
		{
			get 
			{
				return m_strReportStyle;
			}
			set 
			{
				m_strReportStyle = value;
			}
		}		
	        
		/// <summary>
		/// 背景颜色
		/// </summary>
		[
		Bindable(true),  
		DefaultValue("#FFFFFF"),
		Description("ATGrid报表控件的背景颜色")
		]		
		public override Color BackColor 
		{
			get 
			{
				return m_clrBgColor;
			}
			set 
			{
				m_clrBgColor = value;
				// The colour is always stored. The server and the cached HTML are only updated
				// while preview is on and a server exists, and the template is not reopened.
				if( m_bDesignPreview && m_objRpt != null )
				{
					string bgColor = ToHtmlColor( m_clrBgColor );
					m_objRpt.BgColor = bgColor;
					m_strReportHtml = m_objRpt.GetData( "html.table" );
				}	
			}
		}
		/// <summary>
		/// 后台读取数据源的URL或者静态xml文件
		/// </summary>
		[
		Bindable(true),  
		Description("xxx.et报表模板用到的数据源URL，此数据源URL主要输出XML数据")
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

		/// <summary>
		/// 是否为只读
		/// </summary>
		[
		Bindable(true),  
		Description("ATGrid报表控件是否只读模式")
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
		/// 光标
		/// </summary>
		[
		Bindable(true),  
		Description("ATGrid报表控件显示时的光标URL")
		]		
		public string Cursor 
		{
			get 
			{
				return m_strCursorUrl;
			}
			set 
			{
				m_strCursorUrl = value;
			}
		}
		#endregion

		#region 输出表格属性
		/// <summary>
		/// 得到报表显示的Html内容
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{
			string strHtml = "";
			// The template is reopened on each render. With no server, or when OpenDoc returns
			// false, an empty string is written.
			if( m_objRpt != null && m_objRpt.OpenDoc( m_strFilename ) )
				strHtml = m_objRpt.GetData( "html.table" );
			output.Write(strHtml);
		}

		/// <summary>
		/// Returns an empty string until one of the setters has produced preview HTML.
		/// </summary>
		public string GetReportHtml( )
		{
			return m_strReportHtml;
		}

		/// <summary>
		/// 把C#的颜色转换为html渲染格式			
		///		</summary>
		///		<param name="color">要转换的颜色</param>
		///		<returns>html格式的颜色，空颜色返回#FFFFFF</returns>
		public string ToHtmlColor(Color color)
		{
			char[] mapping = new char[] {'0', '1', '2', '3', '4', '5', '6','7', 
											'8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
			//输出颜色
			char red1 = mapping[color.R >> 4]; // >>右移
			char red2 = mapping[color.R & 0x0F];	//0x0F十六进制的F
			string red = red1.ToString() + red2.ToString();
			char green1 = mapping[color.G >> 4]; // >>右移
			char green2 = mapping[color.G & 0x0F];	//0x0F十六进制的F
			string green = green1.ToString() + green2.ToString();
			char blue1 = mapping[color.B >> 4]; // >>右移
			char blue2 = mapping[color.B & 0x0F];	//0x0F十六进制的F
			string blue = blue1.ToString() + blue2.ToString();
			string str = "#" + red + green + blue;
			// Color.Empty has zero channels and would give "#000000", so it is replaced with white
			// after the hex string is built.
			if( color == Color.Empty || color.ToString( ) == "" ) 
				str = "#FFFFFF";
			return str;
		}
		#endregion
	}
}
