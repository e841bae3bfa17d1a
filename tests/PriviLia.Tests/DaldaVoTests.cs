/*
 * Drives the DaldaVo report object the way a page's code does, inside the request and site
 * directory that TestSite provides. It covers opening templates by relative, virtual and HTTP
 * paths, rendering HTML with the object's settings, binding DataTables, DataViews and DataSets to
 * data sets and aliases, importing and saving XML, and reading the grid. Most tests first open
 * report.xml and rely on what it holds: two data sets, Orders and Items, and two aliases, Title
 * and Total. Results are mostly checked through GetData("html.table").
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using Xunit;

namespace PriviLia.Tests
{
	/// <summary>
	/// The report server object as a page's code uses it, on the stand-in engine.
	/// </summary>
	public class DaldaVoTests : IDisposable
	{
		readonly TestSite m_site = new TestSite();
		/// <summary>
		/// Field initializers run in textual order, so this object is built after m_site and is
		/// expected to pick up the request that TestSite sets as current.
		/// </summary>
		readonly DaldaVo.DaldaVo m_rpt = new DaldaVo.DaldaVo();

		public void Dispose()
		{
			m_site.Dispose();
		}

		/// <summary>
		/// The first name holds angle brackets so rendering shows them HTML-encoded, as
		/// &amp;lt;blue&amp;gt;.
		/// </summary>
		static DataTable Orders()
		{
			DataTable table = new DataTable("Orders");
			table.Columns.Add("Name");
			table.Columns.Add("TOTAL_AMT");
			table.Rows.Add("Pens <blue>", "12");
			table.Rows.Add("Ink", "30");
			return table;
		}

		[Fact]
		public void OpenDocMapsVirtualPathsThroughServer()
		{
			Assert.True(m_rpt.OpenDoc("report.xml"));
			// A relative path resolves against the site directory, and FileName keeps the mapped
			// path.
			Assert.Equal(Path.Combine(m_site.Dir, "report.xml"), m_rpt.FileName);
			Assert.True(m_rpt.OpenDoc("/report.xml"));
			Assert.True(m_rpt.OpenDocEx("report.xml"));
			// report.xml is expected to hold two data sets.
			Assert.Equal(2, m_rpt.GetETSetCount());
		}

		[Fact]
		public void OpenDocRefusesEmptyShortAndMissingPaths()
		{
			Assert.False(m_rpt.OpenDoc(""));
			Assert.False(m_rpt.OpenDoc(null));
			// A two-character path is refused, just as empty and null paths are.
			Assert.False(m_rpt.OpenDoc("ab"));
			Assert.False(m_rpt.OpenDoc("missing.xml"));
			Assert.False(m_rpt.OpenDocEx(""));
		}

		[Fact]
		public void OpenDocFetchesHttpUrls()
		{
			HttpListener listener = new HttpListener();
			// The port is derived from the tick count, so repeated runs try different ports.
			int port = 18000 + Environment.TickCount % 1000;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			// The listener thread answers a single request with TestSite.Template and then ends.
			Thread server = new Thread(() =>
			{
				HttpListenerContext request = listener.GetContext();
				byte[] body = System.Text.Encoding.UTF8.GetBytes(TestSite.Template);
				request.Response.OutputStream.Write(body, 0, body.Length);
				request.Response.Close();
			});
			server.Start();
			try
			{
				Assert.True(m_rpt.OpenDoc("http://127.0.0.1:" + port + "/report.xml"));
				Assert.NotNull(m_rpt.GetETSet("Items"));
			}
			finally
			{
				// Join waits at most five seconds before the listener is closed.
				server.Join(5000);
				listener.Close();
			}
		}

		[Fact]
		public void GetDataRendersTheReportWithItsSettings()
		{
			m_rpt.OpenDoc("report.xml");
			// A BgColor given as a string is expected back both in the bgcolor attribute and from
			// BgColorString.
			m_rpt.BgColor = "#FFEEDD";
			m_rpt.Title = "Sales <2026>";
			m_rpt.TableId = "tbl";
			m_rpt.TableStyle = "width:100%;";

			string strTable = m_rpt.GetData("html.table");
			Assert.StartsWith("<table id=\"tbl\" style=\"width:100%;\" bgcolor=\"#FFEEDD\">", strTable);
			// The title is HTML-encoded both in the caption and in the page title of the "html"
			// format; an unknown format such as pdf gives "".
			Assert.Contains("<caption>Sales &lt;2026&gt;</caption>", strTable);
			Assert.Contains("<tr><td>Title</td><td>Sales</td></tr>", strTable);
			Assert.Contains("<tr><th>Name</th><th>Amount</th></tr>", strTable);
			Assert.Equal("#FFEEDD", m_rpt.BgColorString);
			Assert.Contains("<title>Sales &lt;2026&gt;</title>", m_rpt.GetData("html"));
			Assert.Equal("", m_rpt.GetData("pdf"));
		}

		[Fact]
		public void ResponseHtmlWritesIntoThePageResponse()
		{
			m_rpt.OpenDoc("report.xml");
			m_rpt.Title = "Sales";
			// Both calls write into the same response in turn, so the sent text starts with the
			// bare table and later holds the full page.
			Assert.True(m_rpt.ResponseHtmlTable(false));
			Assert.True(m_rpt.ResponseHtml(false));
			string strSent = m_site.Sent();
			Assert.StartsWith("<table>", strSent);
			Assert.Contains("<html><head><title>Sales</title>", strSent);
		}

		[Fact]
		public void BindETSetFillsColumnsByNameThenByBinding()
		{
			m_rpt.OpenDoc("report.xml");
			// Unbound: the column Name fills the field Name; TOTAL_AMT has no field.
			Assert.True(m_rpt.BindETSet(Orders(), "Orders"));
			// The template's one Orders record is overwritten, keeping its Amount of 0; the second
			// record is appended, so its Amount is empty.
			Assert.Contains("<tr><td>Pens &lt;blue&gt;</td><td>0</td></tr>", m_rpt.GetData("html.table"));
			Assert.Contains("<tr><td>Ink</td><td></td></tr>", m_rpt.GetData("html.table"));

			// Bound: only the bound field is written, over the records in order.
			Assert.True(m_rpt.SetupBindFields("Orders", new string[] { "Amount=TOTAL_AMT" }));
			Assert.True(m_rpt.BindETSet(Orders(), "Orders"));
			string strTable = m_rpt.GetData("html.table");
			// Pens keeps the name it got from the earlier bind, while Amount now receives 12 and
			// then 30.
			Assert.Contains("<tr><td>Pens &lt;blue&gt;</td><td>12</td></tr>", strTable);
			Assert.Contains("<tr><td>Ink</td><td>30</td></tr>", strTable);
		}

		[Fact]
		public void BindETSetOverwritesRecordsInOrderThenAppends()
		{
			m_rpt.OpenDoc("report.xml");
			DataTable table = Orders();
			table.Rows.Add("Paper", "7");
			// Sorted by Name, the view gives Ink, Paper, Pens. Ink overwrites the template record
			// and keeps its unbound Amount of 0, and two records are appended, three in all.
			Assert.True(m_rpt.BindETSet(new DataView(table, "", "Name", DataViewRowState.CurrentRows), m_rpt.GetETSet("Orders")));
			Assert.Equal(3, RecordRows("Orders"));
			Assert.Contains("<tr><td>Ink</td><td>0</td></tr>\r\n<tr><td>Paper</td>", m_rpt.GetData("html.table"));

			// Row 2 is removed before row 1 so the lower index does not shift. Pens alone then
			// overwrites the first record and leaves the other two, so there are still three.
			table.Rows.RemoveAt(2);
			table.Rows.RemoveAt(1);
			Assert.True(m_rpt.BindETSet(table, m_rpt.GetETSet("Orders")));
			Assert.Equal(3, RecordRows("Orders"));
			Assert.Contains("<tr><td>Pens &lt;blue&gt;</td><td>0</td></tr>\r\n<tr><td>Paper</td>", m_rpt.GetData("html.table"));
		}

		/// <summary>
		/// Counts 1-based grid rows that belong to the named set; header rows are expected to
		/// report no set.
		/// </summary>
		int RecordRows(string strETSet)
		{
			int nRows = 0;
			for (int i = 1; i <= m_rpt.GetRowCount(); i++)
				if (m_rpt.IsETSetRow(i) && m_rpt.GetRowETSet(i) == m_rpt.GetETSet(strETSet))
					nRows++;
			return nRows;
		}

		[Fact]
		public void BindETSetDataSetBindsEachTableByItsName()
		{
			m_rpt.OpenDoc("report.xml");
			DataSet data = new DataSet();
			data.Tables.Add(Orders());
			DataTable items = data.Tables.Add("Items");
			items.Columns.Add("Code");
			items.Rows.Add("A1");
			// Each table is bound to the set with its own name; the second Items field has no
			// matching column and stays empty.
			Assert.True(m_rpt.BindETSet(data));
			Assert.Contains("<tr><td>A1</td><td></td></tr>", m_rpt.GetData("html.table"));
			Assert.True(m_rpt.BindETSet(data, "Items"));

			// A single table with no matching set makes the whole call fail, and an empty DataSet
			// fails too.
			data.Tables.Add("Unknown");
			Assert.False(m_rpt.BindETSet(data));
			Assert.False(m_rpt.BindETSet(new DataSet()));
		}

		[Fact]
		public void BindingRefusesUnknownSetsAndSkipsBadEntries()
		{
			m_rpt.OpenDoc("report.xml");
			Assert.False(m_rpt.BindETSet(Orders(), "NoSuchSet"));
			Assert.False(m_rpt.SetBindField("NoSuchSet", "Name", "NAME"));
			Assert.False(m_rpt.SetBindField("Orders", "", "NAME"));
			// An empty list of bindings is refused.
			Assert.False(m_rpt.SetupBindFields("Orders", new string[0]));
			Assert.False(m_rpt.BindETSet((DataTable)null, "Orders"));

			// An entry without "=" is skipped; the old bindings are cleared all the same.
			Assert.True(m_rpt.SetBindField("Orders", "Amount", "TOTAL_AMT"));
			Assert.True(m_rpt.SetupBindFields("Orders", new string[] { "Amount" }));
			Assert.True(m_rpt.BindETSet(Orders(), "Orders"));
			// Ink's Amount stays empty: the earlier Amount=TOTAL_AMT binding was cleared, and the
			// entry without "=" adds none.
			Assert.Contains("<tr><td>Ink</td><td></td></tr>", m_rpt.GetData("html.table"));
			Assert.True(m_rpt.RemoveAllBindFields("Orders"));
		}

		[Fact]
		public void BindAliasSetTakesTheFirstRow()
		{
			m_rpt.OpenDoc("report.xml");
			DataTable totals = new DataTable();
			totals.Columns.Add("Title");
			totals.Columns.Add("SUM");
			totals.Rows.Add("June", "42");
			totals.Rows.Add("July", "99");

			Assert.True(m_rpt.BindAliasSet(totals));
			// Only the first row fills the aliases. Title gets June, while Total has no column of
			// its name and stays empty.
			Assert.Contains("<tr><td>Title</td><td>June</td></tr>\r\n<tr><td>Total</td><td></td></tr>", m_rpt.GetData("html.table"));

			Assert.True(m_rpt.SetupBindAlias(new string[] { "Total=SUM" }));
			// Sorted by Title, July comes before June ("Jul" < "Jun"), so the bound Total becomes
			// 99 while the unbound Title keeps June.
			Assert.True(m_rpt.BindAliasSet(new DataView(totals, "", "Title", DataViewRowState.CurrentRows)));
			Assert.Contains("<tr><td>Title</td><td>June</td></tr>\r\n<tr><td>Total</td><td>99</td></tr>", m_rpt.GetData("html.table"));

			Assert.True(m_rpt.SetBindAlias("Title", "Title"));
			Assert.True(m_rpt.RemoveAllBindAlias());
			// A clone copies the columns but no rows, so binding it fails.
			Assert.False(m_rpt.BindAliasSet(totals.Clone()));
			Assert.False(m_rpt.SetBindAlias("", "SUM"));
		}

		[Fact]
		public void ConnectionsRefuseMissingArguments()
		{
			Assert.Null(m_rpt.OpenConn(""));
			Assert.Null(m_rpt.ConnectDb(null));
			Assert.Null(m_rpt.GetSqlDataTable(null, "select 1"));
			Assert.Null(m_rpt.GetSqlDataSet(null, ""));
			Assert.False(m_rpt.BindETSet(null, "select 1", "Orders"));
			Assert.False(m_rpt.BindAliasSet(null, "select 1"));
			Assert.Null(m_rpt.ConnectAccessDb(""));
			// An empty Access path leaves an error that contains this phrase.
			Assert.Contains("虚拟路径", m_rpt.GetLastError());
		}

		[Fact]
		public void GridReportsRowsColumnsAndCells()
		{
			// A blank 3×4 table reports exactly those sizes. Rows and columns count from 1, so row
			// 4 and column 5 are out of range and give null or -1.
			Assert.True(m_rpt.CreateTable(3, 4));
			Assert.Equal(3, m_rpt.GetRowCount());
			Assert.Equal(4, m_rpt.GetColCount());
			Assert.NotNull(m_rpt.GetCell(3, 4));
			Assert.Null(m_rpt.GetCell(4, 1));
			Assert.True(m_rpt.GetRowHeight(3) > 0);
			Assert.Equal(-1, m_rpt.GetRowHeight(4));
			Assert.Equal(-1, m_rpt.GetColWidth(5));
			Assert.False(m_rpt.IsAutoRowHeight());

			m_rpt.OpenDoc("report.xml");
			// Rows: Title, Total, Orders header, Orders record, Items header, Items record.
			Assert.Equal(6, m_rpt.GetRowCount());
			// Row 3 is the Orders header, which belongs to no set; row 4 is its record; row 5 is
			// the Items header.
			Assert.False(m_rpt.IsETSetRow(3));
			Assert.Same(m_rpt.GetETSet("Orders"), m_rpt.GetRowETSet(4));
			Assert.Null(m_rpt.GetRowETSet(5));
			Assert.NotNull(m_rpt.GetAliasCell("Total"));
			Assert.Null(m_rpt.GetAliasCell("Missing"));

			Assert.True(m_rpt.SetTableStyle("border:1px;"));
			Assert.Contains("style=\"border:1px;\"", m_rpt.GetData("html.table"));
			Assert.True(m_rpt.SetStyle("color:red;"));
			Assert.Contains("<body style=\"color:red;\">", m_rpt.GetData("html"));
			Assert.True(m_rpt.SetScript("go();"));
			Assert.Equal("go();", m_rpt.GetScript());

			// Close empties the grid and clears FileName.
			m_rpt.Close();
			Assert.Equal(0, m_rpt.GetRowCount());
			Assert.Equal("", m_rpt.FileName);
		}

		[Fact]
		public void DataSetsAreFoundByNameAndIndex()
		{
			m_rpt.OpenDoc("report.xml");
			Assert.Equal(2, m_rpt.GetETSetCount());
			Assert.Equal("Items", m_rpt.GetETSetName(1));
			// Lookup by name ignores case, so "items" finds the set at index 1; index 2 is past
			// the end.
			Assert.Same(m_rpt.GetETSet("items"), m_rpt.GetETSetPtr(1));
			Assert.Null(m_rpt.GetETSet("Missing"));
			Assert.Null(m_rpt.GetETSetPtr(2));
			// The two aliases are Title and Total.
			Assert.Equal(2, m_rpt.GetAliasSet().GetAliasCount());
		}

		[Fact]
		public void ImportAndSaveKeepTheDocumentFormat()
		{
			m_rpt.OpenDoc("report.xml");
			// The CDATA keeps 5 & 6 raw in the XML, and Items takes the imported rows X and Y.
			Assert.True(m_rpt.ImportXML("<CalneNor><AliasData name=\"AliasSet1\"><Total><![CDATA[5 & 6]]></Total></AliasData>"
				+ "<RowData name=\"Items\"><Row><Code>X</Code></Row><Row><Code>Y</Code></Row></RowData></CalneNor>"));
			string strEncoded = m_rpt.EncodeBase64("<CalneNor><RowData name=\"Orders\"><Row><Name>张三</Name></Row></RowData></CalneNor>");
			Assert.Contains("张三", m_rpt.DecodeBase64(strEncoded));
			// The Base64 round trip is expected to keep non-ASCII text such as the Chinese name.
			Assert.True(m_rpt.ImportXmlBase64(strEncoded));
			// An unclosed root is malformed XML and is refused.
			Assert.False(m_rpt.ImportXML("<CalneNor>"));

			string strSaved = Path.Combine(m_site.Dir, "saved.xml");
			// A second report object opens the saved file by its relative name, so saving and
			// opening must share one format.
			Assert.True(m_rpt.SaveAs(strSaved));
			DaldaVo.DaldaVo copy = new DaldaVo.DaldaVo();
			Assert.True(copy.OpenDoc("saved.xml"));
			string strTable = copy.GetData("html.table");
			Assert.Contains("<tr><td>Total</td><td>5 &amp; 6</td></tr>", strTable);
			Assert.Contains("<tr><td>X</td><td></td></tr>\r\n<tr><td>Y</td><td></td></tr>", strTable);
			Assert.Contains("<tr><td>张三</td><td></td></tr>", strTable);
			Assert.True(m_rpt.SaveData(strSaved));
		}

		[Fact]
		public void ComboBoxesAreKeptByName()
		{
			DaldaVo.ooComboBox combo = m_rpt.AddCombobox("Units");
			Assert.NotNull(combo);
			Assert.Same(combo, m_rpt.GetCombobox("Units"));
			Assert.True(m_rpt.DeleteCombobox("Units"));
			Assert.Null(m_rpt.GetCombobox("Units"));
			Assert.False(m_rpt.DeleteCombobox("Units"));
		}

		[Fact]
		public void ColoursConvertBetweenOleAndHtml()
		{
			Assert.Equal("#FF8000", m_rpt.GetHTMLColorString(0x000080FF));
			// OLE colours keep red in the lowest byte: 0x000080FF is red FF, green 80, blue 00,
			// which reads #FF8000 in HTML order.
			Assert.Equal(0x000080FFu, m_rpt.GetOleColor("#FF8000"));
		}

		[Fact]
		public void PageContextComesFromTheRequestOrIsSet()
		{
			Assert.Same(HttpContext.Current.Server, m_rpt.Server);
			HttpContext context = HttpContext.Current;
			// With no current request, the object is expected to have no Server, to record an
			// error and to map paths to "" (null for an empty path), so OpenDoc fails.
			HttpContext.Current = null;

			DaldaVo.DaldaVo outside = new DaldaVo.DaldaVo((System.Data.OleDb.OleDbConnection)null);
			Assert.Null(outside.Server);
			Assert.NotEqual("", outside.GetLastError());
			Assert.Equal("", outside.GetFilePath("report.xml"));
			Assert.Null(outside.GetFilePath(""));
			Assert.False(outside.OpenDoc("report.xml"));

			// SetPageContext with the saved context lets OpenDoc work again; the later call with
			// null is expected not to undo that.
			outside.SetPageContext(context);
			outside.SetPageContext(null);
			Assert.True(outside.OpenDoc("report.xml"));

			// The finalizer must not throw on the managed engine: that would end the process.
			outside = null;
			// Collecting and waiting for pending finalizers makes the dropped object's finalizer
			// run now, inside the test.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
