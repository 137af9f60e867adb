/*
 * Supplies the consumer configuration editor as this view's control, creating it from the base
 * core object on the first read and returning that same instance on later reads.
 */
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.IDBOPCServer.Views
{
    public class ConsumerConfigurationViewStarter :
        ViewStarterBase
    {
        public override Control Control
        {
            get
            {
                if (this.ViewUserControl == null)
                {
                    this.ViewUserControl = new IdbOpcServerConsumerConfiguration(this.BaseCoreObject);
                }
                return this.ViewUserControl;
            }
        }
    }
}
