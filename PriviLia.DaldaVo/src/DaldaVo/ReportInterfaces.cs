namespace PriviLia.DaldaVo
{
	/// <summary>
	/// A data set of the report: named fields, records and a cursor over them. Each field can be
	/// bound to a column of a data source; "" means unbound.
	/// </summary>
	public interface ETSet
	{
		int GetFieldCount();
		string GetFieldName(int index);
		bool SetBindField(string strFieldName, string strBindFieldName);
		string GetBindField(string strFieldName);
		bool MoveFirst();
		bool MoveNext();
		bool IsEof();
		bool AppendRecord();
		bool SetFieldValue(string strFieldName, string strFieldValue);
	}

	/// <summary>
	/// The report's named single values (aliases), each of which can be bound to a column.
	/// </summary>
	public interface AliasSet
	{
		int GetAliasCount();
		string GetAliasName(int index);
		bool SetBindField(string strAliasName, string strBindFieldName);
		string GetBindField(string strAliasName);
		bool SetAliasValue(string strAliasName, string strValue);
	}

	/// <summary>
	/// One cell of the report grid.
	/// </summary>
	public interface Cell
	{
	}

	/// <summary>
	/// A named combo box shared by cells of the report.
	/// </summary>
	public interface ooComboBox
	{
	}

	public interface IooComboBox
	{
	}
}
