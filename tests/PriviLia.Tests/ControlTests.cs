/*
 * Renders each of the three web controls with RenderControl inside the request that TestSite sets
 * up, and checks the markup each one writes. DaldaVoU and DaldaVoUI are checked for their report
 * table, with its colours, titles and bound data. PriviLiaActiveX is checked for its object tag,
 * its params and the XML it embeds. xUnit makes a new instance of the class for each test, so each
 * test gets its own TestSite, disposed after it. The XML embedded by PriviLiaActiveX is fed back
 * into a DaldaVo object to show that both sides read the same format.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using PriviLia.DaldaVo;
using PriviLia.PriviLiaActiveX;
using PriviLiaDesignUI;
using Xunit;

namespace PriviLia.Tests
{
	/// <summary>
	/// The three web controls rendered in a request, as a page renders them.
	/// </summary>
	public class ControlTests : IDisposable
	{
		/// <summary>
		/// The tests read HttpContext.Current and m_site.Sent(), so they depend on this site for
		/// the whole life of the test instance.
		/// </summary>
		readonly TestSite m_site = new TestSite();

		public void Dispose()
		{
			m_site.Dispose();
		}

		/// <summary>
		/// Renders into a string instead of a page response, so one control's output can be
		/// compared on its own; a disposed control is expected to render as "".
		/// </summary>
		static string Render(Control control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}

		/// <summary>
		/// A typed table, as a typed data set's designer makes them.
		/// </summary>
		sealed class OrdersTable : DataTable
		{
		}

		/// <summary>
		/// The second name holds an ampersand so assertions can check that cell text is
		/// HTML-encoded (Ink &amp;amp; paper); the table is a class derived from DataTable, not
		/// DataTable itself.
		/// </summary>
		static DataTable Orders()
		{
			DataTable table = new OrdersTable();
			table.Columns.Add("Name");
			table.Columns.Add("TOTAL_AMT");
			table.Rows.Add("Pens", "12");
			table.Rows.Add("Ink & paper", "30");
			return table;
		}

		[Fact]
		public void DaldaVoURendersTheTemplateWithPageBoundData()
		{
			DaldaVoU control = new DaldaVoU();
			control.Filename = "report.xml";
			control.Title = "Sales";
			control.TableId = "sales";
			control.BackColor = Color.FromArgb(255, 255, 224);
			control.Style["width"] = "50%";
			// GetDaldaVo and GetPriviLiaObj are expected to hand back the same report object.
			DaldaVo.DaldaVo rpt = control.GetDaldaVo();
			Assert.Same(control.GetPriviLiaObj(), rpt);
			// Bindings are "field=column" strings: report field Amount takes column TOTAL_AMT, so
			// the second row renders as Ink & paper with 30.
			rpt.SetupBindFields("Orders", new string[] { "Name=Name", "Amount=TOTAL_AMT" });
			Assert.True(rpt.BindETSet(Orders(), "Orders"));

			string strHtml = Render(control);
			// The colour (255,255,224) is expected as #FFFFE0 (R FF, G FF, B E0), and the width
			// set through Style appears as the table's style attribute.
			Assert.StartsWith("<table id=\"sales\" style=\"width:50%;\" bgcolor=\"#FFFFE0\">", strHtml);
			Assert.Contains("<caption>Sales</caption>", strHtml);
			Assert.Contains("<tr><td>Ink &amp; paper</td><td>30</td></tr>", strHtml);
			Assert.True(control.OpenDocEx("/report.xml"));

			// After Dispose the report object is gone: GetDaldaVo gives null, rendering gives ""
			// and OpenDoc fails.
			control.Dispose();
			Assert.Null(control.GetDaldaVo());
			Assert.Equal("", Render(control));
			Assert.False(control.OpenDoc("report.xml"));
		}

		[Fact]
		public void DaldaVoUKeepsTheErrorOfATemplateThatDoesNotOpen()
		{
			DaldaVoU control = new DaldaVoU();
			control.Filename = "missing.xml";
			// A template that fails to open when Filename is set leaves its path in GetLastError
			// and produces no report HTML.
			Assert.Contains("missing.xml", control.GetLastError());
			Assert.Equal("", control.GetReportHtml());
			// With preview off, setting a template that exists is expected to leave GetLastError
			// empty.
			control.DesignPreview = false;
			control.Filename = "report.xml";
			Assert.Equal("", control.GetLastError());
		}

		[Fact]
		public void DaldaVoUIRendersAndRecoloursTheTemplate()
		{
			DaldaVoUI control = new DaldaVoUI();
			control.ID = "preview";
			// Mono's page parser sets BackColor before Filename.
			control.BackColor = Color.FromArgb(224, 255, 224);
			control.Filename = "/report.xml";
			// The ID becomes the table id, and a colour set before Filename still shows once the
			// template opens: (224,255,224) gives #E0FFE0.
			Assert.StartsWith("<table id=\"preview\" bgcolor=\"#E0FFE0\">", control.GetReportHtml());
			// Changing BackColor after the template is open recolours the next GetReportHtml:
			// (255,128,0) gives #FF8000.
			control.BackColor = Color.FromArgb(255, 128, 0);
			Assert.Contains("bgcolor=\"#FF8000\"", control.GetReportHtml());

			// Turning preview off yields no report HTML; turning it back on brings back the table
			// with the Orders header row.
			control.DesignPreview = false;
			Assert.Equal("", control.GetReportHtml());
			control.DesignPreview = true;
			Assert.Contains("<tr><th>Name</th><th>Amount</th></tr>", control.GetReportHtml());

			string strHtml = Render(control);
			Assert.StartsWith("<table id=\"preview\" bgcolor=\"#FF8000\">", strHtml);
			// Color.Empty is expected to map to white.
			Assert.Equal("#FFFFFF", control.ToHtmlColor(Color.Empty));

			((Control)control).Dispose();
			Assert.Equal("", Render(control));
			// Turning preview on after disposal must not throw; the test has no other check here.
			control.DesignPreview = true;

			// A template named while preview is off is opened when preview is turned on.
			control = new DaldaVoUI();
			control.DesignPreview = false;
			control.Filename = "/report.xml";
			control.DesignPreview = true;
			Assert.Contains("<tr><th>Name</th><th>Amount</th></tr>", control.GetReportHtml());
		}

		[Fact]
		public void PriviLiaActiveXWritesTheObjectTagWithItsParams()
		{
			// Built with the request's Server and Response; the parameterless constructor below,
			// used with no ID, is expected to get the id PriviLia1.
			PriviLiaActiveX.PriviLiaActiveX control = new PriviLiaActiveX.PriviLiaActiveX(HttpContext.Current.Server, HttpContext.Current.Response);
			control.ID = "client";
			control.FileName = "reports/月报 1.xml";
			control.Ruler = true;
			control.ReadOnly = true;
			control.Cursor = "hand.cur";
			control.WindowStyle = "flat";
			control.DataSource = "data.aspx";
			control.BackColor = Color.FromArgb(0, 128, 255);
			control.LicFile = "/lic/site.lic";
			control.Width = 600;
			control.SetObjectStyle("z-index:2;");
			control.SetObjectProperty("name='client'");

			string strHtml = Render(control);
			// The text passed to SetObjectStyle is expected in a style attribute right after the
			// id, and the text passed to SetObjectProperty just before the tag closes, after
			// CODEBASE.
			Assert.StartsWith("<object classid='clsid:D0CB6A0C-E656-4BF4-BD2D-6AE5EC183D7C' id='client'  style=\"z-index:2;\"", strHtml);
			Assert.Contains("width='600px'", strHtml);
			Assert.Contains("CODEBASE='" + control.CodeBase + "' name='client'>", strHtml);
			// The file name is expected to be URL-encoded piece by piece: the Chinese characters
			// as HttpUtility.UrlEncode writes them, the space as %20 rather than the + that
			// UrlEncode gives, and the slash left as it is.
			Assert.Contains("<param name='filename' value='reports/" + HttpUtility.UrlEncode("月报") + "%201.xml'>", strHtml);
			// Ruler is expected as lower-case true but ReadOnly as True.
			Assert.Contains("<param name='Ruler' value='true'>", strHtml);
			Assert.Contains("<param name='ReadOnly' value='True'>", strHtml);
			Assert.Contains("<param name='Cursor' value='hand.cur'>", strHtml);
			Assert.Contains("<param name='WindowStyle' value='flat'>", strHtml);
			Assert.Contains("<param name='DataSource' value='data.aspx'>", strHtml);
			// (0,128,255) gives #0080FF.
			Assert.Contains("<param name='BackColor' value='#0080FF'>", strHtml);
			Assert.Contains("<param name='LicFile' value='/lic/site.lic'>\r\n</object>", strHtml);
			// With no bound data, no textarea of XML is written.
			Assert.DoesNotContain("textarea", strHtml);
			Assert.StartsWith("<object classid='clsid:D0CB6A0C-E656-4BF4-BD2D-6AE5EC183D7C' id='PriviLia1' ", Render(new PriviLiaActiveX.PriviLiaActiveX()));
		}

		[Fact]
		public void PriviLiaActiveXEmbedsItsBoundDataForTheClient()
		{
			PriviLiaActiveX.PriviLiaActiveX control = new PriviLiaActiveX.PriviLiaActiveX();
			control.ID = "client";
			// Code=NO_SUCH names a column the table lacks, and binding must still go through
			// without throwing.
			control.BindETSet("Orders", Orders(), new string[] { "Name=Name", "Amount=TOTAL_AMT", "Code=NO_SUCH" });
			control.BindAliasSet(Orders());
			// The filter TOTAL_AMT > 20 leaves only the Ink & paper row, so Items holds one Row
			// whose Code comes from Name.
			control.BindETSet("Items", new DataView(Orders(), "TOTAL_AMT > 20", "Name", DataViewRowState.CurrentRows), new string[] { "Code=Name" });
			control.SetAliasValue("Title", "June");
			// The set name is given in lower case yet the style lands on RowData Orders, so set
			// names are expected to match regardless of case.
			control.SetETSetStyle("orders", "color:red");
			control.SetPriviLiaStyle("font-size:9pt");
			control.DataBind();

			string strHtml = Render(control);
			int iData = strHtml.IndexOf("<textarea id='__client_Xml_Data__' style='display:none;'>");
			// The data textarea must follow the object tag, and the page script imports its value
			// into the object by element id.
			Assert.True(iData > strHtml.IndexOf("</object>"));
			// The textarea content is HTML-encoded, so it is decoded to get back the XML.
			string strXml = HttpUtility.HtmlDecode(strHtml.Substring(iData, strHtml.IndexOf("</textarea>") - iData));
			Assert.Contains("<CalneNor style=\"font-size:9pt\">", strXml);
			Assert.Contains("<RowData name=\"Orders\" style=\"color:red\">", strXml);
			// Values are wrapped in CDATA, so the & of Ink & paper stays raw in the XML.
			Assert.Contains("<RowData name=\"Items\">\r\n<Row>  <Code><![CDATA[Ink & paper]]></Code>\r\n</Row>\r\n</RowData>", strXml);
			Assert.Contains("client.ImportXML(document.getElementById(\"__client_Xml_Data__\").value);", strHtml);

			// The client's data is the report's format: the report object imports it.
			DaldaVo.DaldaVo rpt = new DaldaVo.DaldaVo();
			rpt.OpenDoc("report.xml");
			// Only the text from the CalneNor root onward is imported, dropping anything ahead of
			// it in the textarea.
			Assert.True(rpt.ImportXML(strXml.Substring(strXml.IndexOf("<CalneNor"))));
			string strTable = rpt.GetData("html.table");
			Assert.Contains("<tr><td>Ink &amp; paper</td><td>30</td></tr>", strTable);
			// The alias rows show Title as set by SetAliasValue and Name taken from the first row
			// of the table given to BindAliasSet.
			Assert.Contains("<tr><td>Title</td><td>June</td></tr>", strTable);
			Assert.Contains("<tr><td>Name</td><td>Pens</td></tr>", strTable);

			// RemoveAllDataBind is expected to reset DataSourceList to null.
			control.RemoveAllDataBind();
			Assert.Null(control.DataSourceList);
		}

		/// <summary>
		/// A page whose OnLoad writes the XML data and then the object tag straight into its own
		/// response.
		/// </summary>
		sealed class XmlDataPage : Page
		{
			public PriviLiaActiveX.PriviLiaActiveX Client = new PriviLiaActiveX.PriviLiaActiveX();

			protected override void OnLoad(EventArgs e)
			{
				base.OnLoad(e);
				Client.ResponseXmlData();
				Client.ResponseObjHtml();
			}
		}

		[Fact]
		public void PriviLiaActiveXWritesStraightIntoThePageResponse()
		{
			XmlDataPage page = new XmlDataPage();
			// The value is passed as an int and is expected to appear as the text 42.
			page.Client.SetAliasValue("Total", 42);
			HttpContext.Current.Handler = page;
			page.ProcessRequest(HttpContext.Current);

			string strSent = m_site.Sent();
			// The XML comes first, with a gb2312 declaration and the default alias set name
			// AliasSet1; the object tag follows the closing CalneNor.
			Assert.StartsWith("<?xml version='1.0' encoding='gb2312'?>\r\n<CalneNor>\r\n<AliasData name=\"AliasSet1\">", strSent);
			Assert.Contains("<Total><![CDATA[42]]></Total>", strSent);
			Assert.Contains("</CalneNor>\r\n<object classid='clsid:D0CB6A0C-E656-4BF4-BD2D-6AE5EC183D7C' id='PriviLia1' ", strSent);

			page.Client.RemoveAllDataBind();
			// With every binding removed, the XML written is an empty CalneNor root.
			page.Client.ResponseXmlData(HttpContext.Current.Response);
			Assert.EndsWith("<CalneNor>\r\n</CalneNor>\r\n", m_site.Sent());
			Assert.NotEqual("无错误", page.Client.GetLastError());
		}
	}
}
