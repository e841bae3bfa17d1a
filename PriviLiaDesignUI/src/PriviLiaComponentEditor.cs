using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Web.UI;

namespace PriviLiaDesignUI
{
	/// <summary>
	/// Opens the property dialog for an DaldaVoUI, wrapping any change in a designer
	/// transaction.
	/// </summary>
	public class PriviLiaComponentEditor : WindowsFormsComponentEditor
	{
		public override bool EditComponent( ITypeDescriptorContext context, object component, IWin32Window owner )
		{
			DaldaVoUI objPriviLia = component as DaldaVoUI;
			if ( objPriviLia == null )
				throw new ArgumentException( "Component must be a PriviLia object", "component" );

			IServiceProvider provider = objPriviLia.Site;
			IComponentChangeService changeService = null;
			DesignerTransaction transaction = null;
			bool blnCommitted = false;
			try
			{
				// A component with no Site gets no transaction or change events, but the dialog is
				// still shown.
				if ( provider != null )
				{
					IDesignerHost host = ( IDesignerHost ) provider.GetService( typeof( IDesignerHost ) );
					transaction = host.CreateTransaction( "Property Builder" );

					changeService = ( IComponentChangeService ) provider.GetService( typeof( IComponentChangeService ) );
					if ( changeService != null )
					{
						// Raise the ComponentChanging event for this component before 
						// making changes to it.
						try
						{
							changeService.OnComponentChanging( objPriviLia, null );
						}
						catch ( CheckoutException cex )
						{
							// A cancelled checkout means the designer refused the edit, so the
							// dialog never opens; other checkout failures propagate.
							if ( cex == CheckoutException.Canceled )
								return false;
							throw cex;
						}
					}
				}
				try
				{
					using ( PriviLiaComponentEditorForm frm = new PriviLiaComponentEditorForm( objPriviLia ) )
						blnCommitted = frm.ShowDialog() == DialogResult.OK;
				}
				finally
				{
					// only raise a changed event if we committed the changes
					if ( blnCommitted && changeService != null )
						changeService.OnComponentChanged( objPriviLia, null, null, null );
				}
			}
			finally
			{
				// Commit or cancel follows blnCommitted, so designer undo sees the edit as one
				// unit or not at all.
				if ( transaction != null )
				{
					if ( blnCommitted )
						transaction.Commit();
					else
						transaction.Cancel();
				}
			}

			// return whether we changed anything or not
			return blnCommitted;
		}
	}

}
