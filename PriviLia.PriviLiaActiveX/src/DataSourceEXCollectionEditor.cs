/*
 * Makes the design-time collection editor create DataSourceItem entries and allow selecting only
 * one item at a time.
 */
using System;
using System.ComponentModel.Design;


namespace PriviLia.PriviLiaActiveX
{
	public class DataSourceEXCollectionEditor : CollectionEditor
	{
		public DataSourceEXCollectionEditor(Type type) : base(type)
		{

		}
		protected override bool CanSelectMultipleInstances()
		{
			return false;
		}
		protected override Type CreateCollectionItemType() 
		{
			return typeof(DataSourceItem);
		}
	}
}
