using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriviLia.Tests
{
	/// <summary>
	/// What a page's code runs in: a site folder holding a report template, and HttpContext.Current
	/// for a request whose Server maps virtual paths into that folder.
	/// </summary>
	public sealed class TestSite : IDisposable
	{
		public const string Template = @"<?xml version=""1.0"" encoding=""utf-8""?>
<CalneNor>
  <AliasData name=""AliasSet1""><Title>Sales</Title><Total></Total></AliasData>
  <RowData name=""Orders""><Row><Name>old</Name><Amount>0</Amount></Row></RowData>
  <RowData name=""Items""><Row><Code></Code></Row></RowData>
</CalneNor>";

		public readonly string Dir;
		readonly StringWriter m_output = new StringWriter();

		public TestSite()
		{
			Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Dir);
			File.WriteAllText(Path.Combine(Dir, "report.xml"), Template);
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", Dir + "/");
			HttpContext.Current = new HttpContext(new SiteRequest(Dir, m_output));
		}

		/// <summary>
		/// What the response has sent so far.
		/// </summary>
		public string Sent()
		{
			HttpContext.Current.Response.Flush();
			return m_output.ToString();
		}

		public void Dispose()
		{
			HttpContext.Current = null;
			Directory.Delete(Dir, true);
		}

		sealed class SiteRequest : SimpleWorkerRequest
		{
			readonly string m_strDir;

			public SiteRequest(string strDir, TextWriter output) : base("/", strDir, "default.aspx", "", output)
			{
				m_strDir = strDir;
			}

			public override string MapPath(string virtualPath)
			{
				return Path.Combine(m_strDir, virtualPath.TrimStart('/'));
			}
		}
	}
}
