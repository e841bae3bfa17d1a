// Stand-in for the native report engine (ooReportClass, a Windows COM server that can't be had
// here): one data set or alias set of its document.
using System;
using System.Collections.Generic;

namespace PriviLia.DaldaVo
{
	/// <summary>
	/// Named fields and records with a cursor. The alias set is the same thing with one record,
	/// whose fields are the aliases. Field names match without regard to case.
	/// </summary>
	internal sealed class ReportSet : ETSet, AliasSet
	{
		public readonly string Name;
		public readonly List<string> Fields = new List<string>();
		public readonly List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();
		Dictionary<string, string> m_mapBinds = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		int m_nCursor = 0;

		public ReportSet(string strName)
		{
			Name = strName;
		}

		public int IndexOf(string strField)
		{
			return Fields.FindIndex(f => string.Equals(f, strField, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Sets a value of record nRecord, adding the field and the records it lacks.
		/// </summary>
		public void Put(int nRecord, string strField, string strValue)
		{
			if (IndexOf(strField) < 0)
				Fields.Add(strField);
			while (Records.Count <= nRecord)
				Records.Add(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
			Records[nRecord][strField] = strValue ?? "";
		}

		public string GetValue(int nRecord, string strField)
		{
			string strValue;
			if (nRecord < Records.Count && Records[nRecord].TryGetValue(strField, out strValue))
				return strValue;
			return "";
		}

		public int GetFieldCount()
		{
			return Fields.Count;
		}

		public string GetFieldName(int index)
		{
			return index >= 0 && index < Fields.Count ? Fields[index] : "";
		}

		public bool SetBindField(string strFieldName, string strBindFieldName)
		{
			if (IndexOf(strFieldName) < 0)
				return false;
			m_mapBinds[strFieldName] = strBindFieldName ?? "";
			return true;
		}

		public string GetBindField(string strFieldName)
		{
			string strBind;
			return m_mapBinds.TryGetValue(strFieldName, out strBind) ? strBind : "";
		}

		public bool MoveFirst()
		{
			m_nCursor = 0;
			return !IsEof();
		}

		public bool MoveNext()
		{
			if (!IsEof())
				m_nCursor++;
			return !IsEof();
		}

		public bool IsEof()
		{
			return m_nCursor >= Records.Count;
		}

		public bool AppendRecord()
		{
			Records.Add(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
			m_nCursor = Records.Count - 1;
			return true;
		}

		public bool SetFieldValue(string strFieldName, string strFieldValue)
		{
			int index = IndexOf(strFieldName);
			if (index < 0 || IsEof())
				return false;
			Records[m_nCursor][Fields[index]] = strFieldValue ?? "";
			return true;
		}

		public int GetAliasCount()
		{
			return GetFieldCount();
		}

		public string GetAliasName(int index)
		{
			return GetFieldName(index);
		}

		public bool SetAliasValue(string strAliasName, string strValue)
		{
			int index = IndexOf(strAliasName);
			if (index < 0)
				return false;
			Put(0, Fields[index], strValue);
			return true;
		}
	}
}
