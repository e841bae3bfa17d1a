namespace PriviLia.ETXML
{
	/// <summary>
	/// Interfaces of the second native component. Its classes are reached only through COM
	/// activation, so no member is called from managed code here.
	/// </summary>
	public interface IETSet
	{
	}

	public interface ETSet
	{
	}

	public interface IHttpXML
	{
	}

	public interface HttpXML
	{
	}

	public interface AliasSet
	{
	}
}
