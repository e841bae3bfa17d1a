/*
 * Holds a data table together with two free-text labels, a type and a name, and supplies a
 * designer collection editor whose new entries are created as DataBind objects. The parameterless
 * constructor chains to the full one, and the setters store values without any check.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
 
namespace PriviLia.DaldaVo
{
    public class DataBind
    {
        private DataTable m_DataTableValue;
        private string m_TypeValue;
        private string m_NameValue;

        
        /// <summary>
        /// Lets the collection editor create items; a new entry starts with a null table and empty
        /// name and type.
        /// </summary>
        public DataBind() : this(null, String.Empty, String.Empty)		{		}

        public DataBind(DataTable datatablesource, String type, String name)
        {
            DataTableSource=datatablesource;
            Type=type;
            Name=name;
        }
        
        [DescriptionAttribute("Name of contact")]
        [NotifyParentPropertyAttribute(true)] 
        [CategoryAttribute("Behavior")]
        [DefaultValueAttribute("")] 
        public String Name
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
        [DescriptionAttribute("Email address of contact")]
        [NotifyParentPropertyAttribute(true)] 
        [DefaultValueAttribute("")] 
        [CategoryAttribute("Behavior")]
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
       
        
        [NotifyParentPropertyAttribute(true)] 
        [CategoryAttribute("Behavior")]
        [DefaultValueAttribute("")] 
        [DescriptionAttribute("Phone number of contact")]
        public String Type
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
        
    }
    
    /// <summary>
    /// Edits a collection in the property grid. It only fixes the item type and turns off
    /// multi-selection; the editing form itself comes from the base editor.
    /// </summary>
    public class DataBindEditer : CollectionEditor
    {
        //构造函数
        public DataBindEditer(Type type)
            : base(type)
        {
        }


        /// <summary>
        /// Only one item in the editor's list can be selected at a time.
        /// </summary>
        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        

        /// <summary>
        /// Items added in the editor are created as DataBind.
        /// </summary>
        protected override Type CreateCollectionItemType()
        {
            return typeof(DataBind);
        }
        
        protected override CollectionEditor.CollectionForm CreateCollectionForm()
        {
            return base.CreateCollectionForm();
        }
        
    }
}
