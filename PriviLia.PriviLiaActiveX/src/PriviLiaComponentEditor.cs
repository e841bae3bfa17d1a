using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace PriviLia.PriviLiaActiveX
{
	/// <summary>
	/// Opens the editor form for an PriviLiaActiveX inside a designer transaction, so that changes
	/// can be committed or undone as one step.
	/// </summary>
	public class PriviLiaComponentEditor : WindowsFormsComponentEditor
	{
		public override bool EditComponent( ITypeDescriptorContext context, object component, IWin32Window owner )
		{
	
			PriviLiaActiveX pPriviLia = component as PriviLiaActiveX;
			if( pPriviLia == null ) 
			{
				throw new ArgumentException( "Component must be a PriviLia object", "component" );
			}

		
			// Site is null outside a designer. Then no transaction or change notification is made,
			// and the form opens directly.
			System.IServiceProvider isp = pPriviLia.Site;

			IComponentChangeService cs = null;
			DesignerTransaction trans  = null;

			bool bRetVal = false;

			try {

				if( isp != null ) 
				{
					// Obtain a reference to the component change service and create a new designer transaction.
					// We do this so that the properties won't be marked dirty and so
					// that the settings the editor or the control designer causes will be undo-able.

					// First grab a reference to the IDesignerHost.
					IDesignerHost host = (IDesignerHost)isp.GetService(typeof(IDesignerHost));

					// Create a transaction on the host, which we later commit or cancel.
				
					trans = host.CreateTransaction("Property Builder");
				
					// Grab our component change service.
					cs = (IComponentChangeService)isp.GetService( typeof( IComponentChangeService ) );
			
					// Let the change service know we are just about to change this component.  This causes we
					// have have our changes logged in the transaction.
					if( cs != null ) 
					{
						try { 
							cs.OnComponentChanging( pPriviLia, null ); 
						}
						catch( CheckoutException  coEx ) {
							// CheckoutException.Canceled is a shared instance, so comparing
							// references is enough. Returning here still runs the outer finally,
							// which cancels the transaction.
							if( coEx == CheckoutException.Canceled ) 
							{  
								// If OnComponentChanging throws this (which it does when the user does a Source
								// Control "Checkout File" operation and they cancel the resulting dialog)
								// then just return "false" from here so that we leave things alone.
								return false;
							}
							// Any other checkout failure propagates, and the transaction is still
							// cancelled.
							throw( coEx );
						}	
					}
				}

				// Throw up our main form.

	
				PriviLiaComponentEditorForm ef;
				try {
					using( ef = new PriviLiaComponentEditorForm( pPriviLia ) )
					{
						bRetVal = ( ef.ShowDialog() == DialogResult.OK );
					}
				}
				finally {
			
					// Notify the component change service that we have changed the
					// control when changes were made.
					if( bRetVal && cs != null ) 
					{ 
						// Pairs with the OnComponentChanging call above, so the change is logged
						// in the transaction.
						cs.OnComponentChanged( pPriviLia, null, null, null ); 
					}
				}
			}
			
			finally {

				// Commit or cancel the designer transaction that we have been
				// logging our actions too.
				if( trans != null ) 
				{ 
					// Commit only when changes were reported; otherwise cancel, so nothing logged
					// is kept.
					if( bRetVal ) 
					{
					    trans.Commit();
					}
					else {
						trans.Cancel();
					}
			
				}
			}
			// Return whether or not changes were made to the grid.
			return bRetVal;
			
		}
	}
}
