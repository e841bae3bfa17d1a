/*
 * DataSourceEx2 pairs a DataTable with a type string and a name string. DataBindEditer is a
 * design-time collection editor whose Add button creates DataSourceEx2 items and whose list allows
 * one selection at a time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace PriviLiaDesignUI
{
	public class DataSourceEx2
	{
		/// <summary>
		/// The parameterless constructor chains to the full one with no table and empty type and
		/// name. The collection editor uses it when it creates an item.
		/// </summary>
		public DataSourceEx2()
			: this( null, string.Empty, string.Empty)
		{
		}

		public DataSourceEx2( DataTable datatablesource, string type, string name)
		{
			m_DataTableValue = datatablesource;
			m_TypeValue = type;
			m_NameValue = name;
		}

		/// <summary>
		/// NotifyParentProperty(true) makes a change to this value also mark the owning property as
		/// changed in the property grid.
		/// </summary>
		[DefaultValue( "" ), NotifyParentProperty( true ), Category( "Behavior" ), Description( "Name of contact" )]
		public string Name
		{
			get
			{
				return m_NameValue;
			}
			set
			{
				m_NameValue = value;
			}
		}

		[DefaultValue( "" ), NotifyParentProperty( true ), Category( "Behavior" ), Description( "Email address of contact" )]
		public DataTable DataTableSource
		{
			get
			{
				return m_DataTableValue;
			}
			set
			{
				m_DataTableValue = value;
			}
		}

		[DefaultValue( "" ), NotifyParentProperty( true ), Category( "Behavior" ), Description( "Phone number of contact" )]
		public string Type
		{
			get
			{
				return m_TypeValue;
			}
			set
			{
				m_TypeValue = value;
			}
		}
		
		private string m_NameValue;
		private DataTable m_DataTableValue;
		private string m_TypeValue;
	}
	public class DataBindEditer : CollectionEditor
	{
		public DataBindEditer( Type type 
			):base(type)
		{
		}
		/// <summary>
		/// Returning false keeps the editor's list to a single selected item, so the property grid
		/// edits one DataSourceEx2 at a time.
		/// </summary>
		protected override bool CanSelectMultipleInstances()
		{        
			//不能够选择多个实例
			return false;
		}
		/// <summary>
		/// Sets the type the Add button instantiates. New items therefore start with a null table
		/// and empty strings.
		/// </summary>
		protected override Type CreateCollectionItemType()
		{
			return typeof( DataSourceEx2 );
		}

		/// <summary>
		/// Defers to the standard collection dialog without changes.
		/// </summary>
		protected override CollectionForm CreateCollectionForm()
		{
			return base.CreateCollectionForm();
		}  

	}
}
