<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Register TagPrefix="rpt" Namespace="PriviLia.DaldaVo" Assembly="PriviLiaDaldaVo" %>
<%@ Register TagPrefix="ui" Namespace="PriviLiaDesignUI" Assembly="PriviLiaDesignUI" %>
<%@ Register TagPrefix="ax" Namespace="PriviLia.PriviLiaActiveX" Assembly="PriviLia.PriviLiaActiveX" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		DataTable orders = new DataTable();
		orders.Columns.Add("Name");
		orders.Columns.Add("TOTAL_AMT");
		orders.Rows.Add("Pens", "12.50");
		orders.Rows.Add("Ink", "30.00");
		DataTable totals = new DataTable();
		totals.Columns.Add("Total");
		totals.Rows.Add("42.50");

		PriviLia.DaldaVo.DaldaVo rpt = Report.GetDaldaVo();
		rpt.SetupBindFields("Orders", new string[] { "Name=Name", "Amount=TOTAL_AMT" });
		rpt.BindETSet(orders, "Orders");
		rpt.BindAliasSet(totals);

		Client.BindETSet("Orders", orders, new string[] { "Name=Name", "Amount=TOTAL_AMT" });
		Client.BindAliasSet(totals);
		Client.DataBind();
		// The client control fetches its data from DataSource: this page with ?xml.
		if (Request.QueryString["xml"] != null)
		{
			Response.ContentType = "text/xml";
			Client.ResponseXmlData();
			Response.End();
		}
	}
</script>
<html>
<head><title>PriviLia example</title></head>
<body>
<h3>DaldaVoU</h3>
<rpt:DaldaVoU id="Report" runat="server" Filename="report.xml" Title="Orders" TableId="orders" BackColor="#FFFFE0" style="border:1px solid gray" />
<h3>DaldaVoUI</h3>
<ui:DaldaVoUI id="Preview" runat="server" Filename="/report.xml" BackColor="#E0FFE0" />
<h3>PriviLiaActiveX</h3>
<ax:PriviLiaActiveX id="Client" runat="server" FileName="report.xml" DataSource="Default.aspx?xml=1" Width="600px" Height="300px" />
</body>
</html>
