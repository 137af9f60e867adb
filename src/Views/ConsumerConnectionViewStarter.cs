/*
 * Supplies the consumer connection editor as this view's control, creating it once from the
 * working context and base core object. Service requests for ICoreObject are answered with the
 * parent of the base core object, not the object itself.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ServiceFramework;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    public class ConsumerConnectionViewStarter : ViewStarterBase
    {
        public override Control Control
        {
            get
            {
                // The editor is built only while no control is cached, so repeated reads reuse one
                // instance.
                if (this.ViewUserControl == null)
                {
                    this.ViewUserControl = new IdbOpcServerConsumerConnection(this.WorkingContext, this.BaseCoreObject);
                }
                return this.ViewUserControl;
            }
        }
        /// <summary>
        /// Get parent service object
        /// </summary>
        /// <param name="serviceType">type</param>
        /// <returns>object returned</returns>
        public override object GetService(Type serviceType)
        {
            // Any other service type, or a missing core object, yields null; nothing is passed on
            // to the base class.
            if (typeof(ICoreObject) == serviceType && this.BaseCoreObject != null)
            {
                return this.BaseCoreObject.GetParent();
            }
            return null;
        }
    }
}
