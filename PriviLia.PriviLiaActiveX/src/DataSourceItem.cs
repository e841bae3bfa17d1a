/*
 * Holds one named data source entry: an object, a type string and an optional field-name array.
 * The property grid shows it as expandable properties, and edits to them notify the owning
 * property. The field array can only be set by the four-argument constructor and only read through
 * GetFields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design ;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PriviLia.PriviLiaActiveX
{
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class DataSourceItem
	{
		private object m_objDataSource;
		private string m_strTypeValue;
		private string m_strName;
		private string[] m_arrField;

		/// <summary>
		/// The chained constructor stores null as the name and empty strings as source and type,
		/// then the body overwrites all four fields, so a parameterless instance ends with every
		/// field null.
		/// </summary>
		public DataSourceItem() : this(null, string.Empty, string.Empty)
		{
			//清空成员变量
			this.m_arrField = null;
			this.m_objDataSource = null;
			this.m_strTypeValue = null;
			this.m_strName = null;
		}

		public DataSourceItem(string strName,object objDataSource, string strType)
		{
			this.m_objDataSource = objDataSource;
			this.m_strTypeValue = strType;
			this.m_strName = strName;
		}

		public DataSourceItem(string strName,object objDataSource, string strType, string[] arrField)
		{
			this.m_objDataSource = objDataSource;
			this.m_strTypeValue = strType;
			this.m_strName = strName;
			this.m_arrField = arrField;
		}

		/// <summary>
		/// 数据源名称
		/// </summary>
		[Description("Name of DataSourceEX"),
		Category ("Behavior"),
		DefaultValue(""),
		NotifyParentProperty( true )]
		public string Name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		/// <summary>
		/// 数据源
		/// </summary>
		[Description("DataSource of DataSourceEX"),
		Category ("Behavior"),
		DefaultValue(""),
		NotifyParentProperty( true )]
		public object DataSource
		{
			get { return m_objDataSource; }
			set { m_objDataSource = value; }  
		}

		/// <summary>
		/// 数据源类型
		/// </summary>
		[Description("Type of DataSourceEX"),
		Category ("Behavior"),
		DefaultValue(""),
		NotifyParentProperty( true )]
		public string Type 
		{
			get { return m_strTypeValue; }
			set { m_strTypeValue = value; }  
		}
        
		/// <summary>
		/// Returns the stored array itself, or null when the three-argument or parameterless
		/// constructor was used.
		/// </summary>
		public string[] GetFields()
		{
			return m_arrField;
		}
		
	}
}
