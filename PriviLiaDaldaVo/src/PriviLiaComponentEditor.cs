/*
 * Implements the component editor attached to DaldaVoU. It checks the component type, opens a
 * designer transaction and raises change notifications when the control is sited, shows the
 * editing dialog, and then commits or cancels according to the dialog result. The change
 * notifications bracket the dialog only when the change service is available.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;
namespace PriviLia.DaldaVo
{
    /// <summary>
    /// Component editor for DaldaVoU. It opens the data-set dialog inside a designer
    /// transaction, so the whole edit is committed or cancelled as one unit.
    /// </summary>
    public class PriviLiaComponentEditor : WindowsFormsComponentEditor
    {
        public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
        {   
            // Any other component type throws instead of returning false.
            DaldaVoU objcontrol = component as DaldaVoU;
            if (objcontrol == null)
            {
                throw new ArgumentException("Component must be a PriviLia object", "component");
            }

            // A control that isn't sited gets no transaction and no notifications, but the dialog
            // still opens and its result is still returned.
            System.IServiceProvider provider = objcontrol.Site;

            //设置构建传入的参数
            IComponentChangeService changeService = null;
            DesignerTransaction t = null;
            bool changed = false;

            try
            {
                //调用传入的编辑器
                if (provider != null)
                {
                    IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
                    t = host.CreateTransaction("Property Builder");

                    // Provide for change notification service
                    changeService = (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
                    if (changeService != null)
                    {
                        try
                        {
                            // Raising the changing event first lets the host veto the edit. A
                            // cancelled checkout returns false, and the outer finally then cancels
                            // the open transaction.
                            changeService.OnComponentChanging(objcontrol, null);
                        }
                        catch (CheckoutException ex)
                        {
                            if (ex == CheckoutException.Canceled)
                            {
                                return false;
                            }
                            throw ex;
                        }
                    }
                }

                try
                {
                    //编辑器实现
                    using (PriviLiaComponentEditorForm objForm = new PriviLiaComponentEditorForm(objcontrol))
                    {
                        // Only OK counts as a change; closing the dialog any other way leaves
                        // changed false.
                        changed = objForm.ShowDialog() == DialogResult.OK;
                    }
                }
                finally
                {
                    // The changed event is raised only after OK. It sits in a finally, so it still
                    // fires if disposing the form throws after OK.
                    if (changed && changeService != null)
                    {
                        changeService.OnComponentChanged(objcontrol, null, null, null);
                    }
                }
            }
            finally
            {
                if (t != null)
                {
                    // The transaction follows the dialog result: OK commits it, and anything else,
                    // including an exception, cancels it.
                    if (changed)
                        t.Commit();
                    else
                        t.Cancel();
                }
            }

            return changed;
        }     

    }
}
