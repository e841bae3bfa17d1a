// Stand-in for the native report engine ooReportClass, a Windows COM server that can't be had
// here. Its document is the XML that the client imports (see PriviLiaActiveX.ResponseXmlData):
// root CalneNor, a RowData element per data set whose Row elements are its records, and an
// AliasData element for the alias set. It renders the document as one HTML table.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Xml;

namespace PriviLia.DaldaVo
{
	internal sealed class ReportCell : Cell
	{
		public readonly string Text;

		public ReportCell(string strText)
		{
			Text = strText;
		}
	}

	internal sealed class ReportComboBox : ooComboBox
	{
	}

	public class ooReportClass
	{
		const int RowHeight = 20;
		const int ColWidth = 80;

		List<ReportSet> m_arrETSets = new List<ReportSet>();
		ReportSet m_objAliasSet = null;
		Dictionary<string, ooComboBox> m_mapCombos = new Dictionary<string, ooComboBox>(StringComparer.OrdinalIgnoreCase);
		int m_nRows = 0;
		int m_nCols = 0;
		string m_strStyle = "";
		string m_strScript = "";

		public string FileName { get; set; } = "";
		public string BgColorString { get; set; } = "";
		public string Title { get; set; } = "";
		public string TableId { get; set; } = "";
		public string TableStyle { get; set; } = "";
		public string CursorURL { get; set; } = "";
		public bool ReadOnly { get; set; }

		/// <summary>
		/// A grid row: its cell texts, the data set of a record row, and whether it is a header.
		/// </summary>
		sealed class GridRow
		{
			public ReportSet Set;
			public bool IsHeader;
			public List<string> Texts = new List<string>();
		}

		List<GridRow> BuildGrid()
		{
			List<GridRow> grid = new List<GridRow>();
			for (int i = 0; i < m_nRows; i++)
				grid.Add(new GridRow());
			if (m_objAliasSet != null)
			{
				foreach (string strAlias in m_objAliasSet.Fields)
				{
					GridRow row = new GridRow();
					row.Texts.Add(strAlias);
					row.Texts.Add(m_objAliasSet.GetValue(0, strAlias));
					grid.Add(row);
				}
			}
			foreach (ReportSet set in m_arrETSets)
			{
				GridRow header = new GridRow();
				header.IsHeader = true;
				header.Texts.AddRange(set.Fields);
				grid.Add(header);
				for (int r = 0; r < set.Records.Count; r++)
				{
					GridRow row = new GridRow();
					row.Set = set;
					foreach (string strField in set.Fields)
						row.Texts.Add(set.GetValue(r, strField));
					grid.Add(row);
				}
			}
			return grid;
		}

		int ColCount(List<GridRow> grid)
		{
			int nCols = m_nCols;
			foreach (GridRow row in grid)
				nCols = Math.Max(nCols, row.Texts.Count);
			return nCols;
		}

		GridRow GetRow(int nRow)
		{
			List<GridRow> grid = BuildGrid();
			return nRow >= 1 && nRow <= grid.Count ? grid[nRow - 1] : null;
		}

		public bool OpenDoc(string bstrFilename)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(bstrFilename);
			}
			catch (Exception)
			{
				return false;
			}
			RemoveAll();
			m_strStyle = doc.DocumentElement.GetAttribute("style");
			Fill(doc.DocumentElement);
			FileName = bstrFilename;
			return true;
		}

		/// <summary>
		/// Replaces the records of each data set the XML names and sets each alias it names,
		/// adding the sets, fields and aliases that the document lacks.
		/// </summary>
		void Fill(XmlElement root)
		{
			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement data = node as XmlElement;
				if (data == null)
					continue;
				string strName = data.GetAttribute("name");
				if (data.Name == "AliasData")
				{
					if (m_objAliasSet == null)
						m_objAliasSet = new ReportSet(strName);
					foreach (XmlNode alias in data.ChildNodes)
						if (alias is XmlElement)
							m_objAliasSet.Put(0, alias.Name, alias.InnerText);
				}
				else if (data.Name == "RowData")
				{
					ReportSet set = (ReportSet)GetETSet(strName);
					if (set == null)
					{
						set = new ReportSet(strName);
						m_arrETSets.Add(set);
					}
					set.Records.Clear();
					foreach (XmlNode row in data.ChildNodes)
					{
						if (!(row is XmlElement) || row.Name != "Row")
							continue;
						int nRecord = set.Records.Count;
						set.AppendRecord();
						foreach (XmlNode field in row.ChildNodes)
							if (field is XmlElement)
								set.Put(nRecord, field.Name, field.InnerText);
					}
				}
			}
		}

		public bool ImportXML(string bstrXML)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(bstrXML);
			}
			catch (Exception)
			{
				return false;
			}
			Fill(doc.DocumentElement);
			return true;
		}

		public bool ImportXmlBase64(string bstrDatabase64)
		{
			try
			{
				return ImportXML(Encoding.UTF8.GetString(Convert.FromBase64String(bstrDatabase64)));
			}
			catch (FormatException)
			{
				return false;
			}
		}

		public string EncodeBase64(string bstrEncodeString)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(bstrEncodeString));
		}

		public string DecodeBase64(string bstrDecodeString)
		{
			try
			{
				return Encoding.UTF8.GetString(Convert.FromBase64String(bstrDecodeString));
			}
			catch (FormatException)
			{
				return "";
			}
		}

		public bool SaveAs(string bstrFilename)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			try
			{
				using (XmlWriter writer = XmlWriter.Create(bstrFilename, settings))
				{
					writer.WriteStartElement("CalneNor");
					if (m_strStyle != "")
						writer.WriteAttributeString("style", m_strStyle);
					if (m_objAliasSet != null)
						WriteSet(writer, "AliasData", m_objAliasSet);
					foreach (ReportSet set in m_arrETSets)
						WriteSet(writer, "RowData", set);
					writer.WriteEndElement();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		static void WriteSet(XmlWriter writer, string strElement, ReportSet set)
		{
			writer.WriteStartElement(strElement);
			writer.WriteAttributeString("name", set.Name);
			bool bAlias = strElement == "AliasData";
			for (int r = 0; r < (bAlias ? 1 : set.Records.Count); r++)
			{
				if (!bAlias)
					writer.WriteStartElement("Row");
				foreach (string strField in set.Fields)
					writer.WriteElementString(strField, set.GetValue(r, strField));
				if (!bAlias)
					writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		public bool SaveData(string bstrFilename)
		{
			return SaveAs(bstrFilename);
		}

		public bool RemoveAll()
		{
			m_arrETSets.Clear();
			m_objAliasSet = null;
			m_mapCombos.Clear();
			m_nRows = 0;
			m_nCols = 0;
			m_strStyle = "";
			m_strScript = "";
			FileName = "";
			return true;
		}

		public bool CreateTable(int nRows, int nCols)
		{
			if (nRows <= 0 || nCols <= 0)
				return false;
			RemoveAll();
			m_nRows = nRows;
			m_nCols = nCols;
			return true;
		}

		public string GetData(string bstrDataFormat)
		{
			if (string.Compare(bstrDataFormat, "html.table", true) == 0)
				return GetHtmlTable();
			if (string.Compare(bstrDataFormat, "html", true) == 0)
			{
				return "<html><head><title>" + HttpUtility.HtmlEncode(Title) + "</title></head>\r\n<body"
					+ Attribute("style", m_strStyle) + ">\r\n" + GetHtmlTable() + "</body></html>\r\n";
			}
			return "";
		}

		static string Attribute(string strName, string strValue)
		{
			if (strValue == null || strValue == "")
				return "";
			return " " + strName + "=\"" + HttpUtility.HtmlAttributeEncode(strValue) + "\"";
		}

		string GetHtmlTable()
		{
			List<GridRow> grid = BuildGrid();
			int nCols = ColCount(grid);
			StringBuilder html = new StringBuilder();
			html.Append("<table" + Attribute("id", TableId) + Attribute("style", TableStyle)
				+ Attribute("bgcolor", BgColorString) + ">\r\n");
			if (Title != null && Title != "")
				html.Append("<caption>" + HttpUtility.HtmlEncode(Title) + "</caption>\r\n");
			foreach (GridRow row in grid)
			{
				string strTag = row.IsHeader ? "th" : "td";
				html.Append("<tr>");
				for (int c = 0; c < nCols; c++)
				{
					string strText = c < row.Texts.Count ? row.Texts[c] : "";
					html.Append("<" + strTag + ">" + HttpUtility.HtmlEncode(strText) + "</" + strTag + ">");
				}
				html.Append("</tr>\r\n");
			}
			html.Append("</table>\r\n");
			return html.ToString();
		}

		public int GetRowCount()
		{
			return BuildGrid().Count;
		}

		public int GetColCount()
		{
			return ColCount(BuildGrid());
		}

		public int GetRowHeight(int nRow)
		{
			return nRow >= 1 && nRow <= GetRowCount() ? RowHeight : -1;
		}

		public int GetColWidth(int nCol)
		{
			return nCol >= 1 && nCol <= GetColCount() ? ColWidth : -1;
		}

		public bool IsAutoRowHeight()
		{
			return false;
		}

		public bool IsETSetRow(int nRow)
		{
			return GetRowETSet(nRow) != null;
		}

		public ETSet GetRowETSet(int Row)
		{
			GridRow row = GetRow(Row);
			return row == null ? null : row.Set;
		}

		public Cell GetCell(int nRow, int nCol)
		{
			List<GridRow> grid = BuildGrid();
			if (nRow < 1 || nRow > grid.Count || nCol < 1 || nCol > ColCount(grid))
				return null;
			GridRow row = grid[nRow - 1];
			return new ReportCell(nCol <= row.Texts.Count ? row.Texts[nCol - 1] : "");
		}

		public Cell GetAliasCell(string strAliasName)
		{
			if (m_objAliasSet == null)
				return null;
			int index = m_objAliasSet.IndexOf(strAliasName);
			return index < 0 ? null : GetCell(m_nRows + index + 1, 2);
		}

		public ETSet GetETSet(string bstrName)
		{
			return m_arrETSets.Find(s => string.Equals(s.Name, bstrName, StringComparison.OrdinalIgnoreCase));
		}

		public int GetETSetCount()
		{
			return m_arrETSets.Count;
		}

		public string GetETSetName(int index)
		{
			return index >= 0 && index < m_arrETSets.Count ? m_arrETSets[index].Name : "";
		}

		public ETSet GetETSetPtr(int index)
		{
			return index >= 0 && index < m_arrETSets.Count ? m_arrETSets[index] : null;
		}

		public AliasSet GetAliasSet(string bstrName)
		{
			if (m_objAliasSet != null && string.Equals(m_objAliasSet.Name, bstrName, StringComparison.OrdinalIgnoreCase))
				return m_objAliasSet;
			return null;
		}

		public bool SetTableStyle(string bstrStyle)
		{
			TableStyle = bstrStyle;
			return true;
		}

		public bool SetStyle(string bstrStyle)
		{
			m_strStyle = bstrStyle ?? "";
			return true;
		}

		public bool SetScript(string bstrScript)
		{
			m_strScript = bstrScript ?? "";
			return true;
		}

		public string GetScript()
		{
			return m_strScript;
		}

		public ooComboBox AddCombobox(string bstrShareName)
		{
			if (!m_mapCombos.ContainsKey(bstrShareName))
				m_mapCombos[bstrShareName] = new ReportComboBox();
			return m_mapCombos[bstrShareName];
		}

		public ooComboBox GetCombobox(string bstrShareName)
		{
			ooComboBox combo;
			return m_mapCombos.TryGetValue(bstrShareName, out combo) ? combo : null;
		}

		public bool DeleteCombobox(string bstrShareName)
		{
			return m_mapCombos.Remove(bstrShareName);
		}

		public string GetHTMLColorString(uint color)
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}", color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
		}

		public uint GetOleColor(string bstrHtmlColor)
		{
			uint rgb;
			if (!uint.TryParse((bstrHtmlColor ?? "").TrimStart('#'), System.Globalization.NumberStyles.HexNumber, null, out rgb))
				return 0;
			return ((rgb >> 16) & 0xFF) | (rgb & 0xFF00) | ((rgb & 0xFF) << 16);
		}
	}
}
