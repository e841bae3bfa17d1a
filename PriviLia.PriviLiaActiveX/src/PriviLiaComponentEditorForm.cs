using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace PriviLia.PriviLiaActiveX
{
	public class PriviLiaComponentEditorForm : Form
	{
		// The control being edited.
		private PriviLiaActiveX m_PriviLia;

		/// <summary>
		/// The component is stored before InitializeComponent, so setup code can already use it.
		/// </summary>
		public PriviLiaComponentEditorForm( PriviLiaActiveX component )
		{
			m_PriviLia = component;
			InitializeComponent();
		}

	

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

	}
}
