/*
 * Creates dialog wrappers and relays their lifecycle to listeners at the factory level. Each new
 * instance has its BeforeDispose wired to the factory's forwarder before DialogCommandingCreated
 * is raised with that instance as sender.
 */
using DrameVel.Cof.Interfaces.Command;
using System;
using System.Web;
using static DrameVel.Cof.Interfaces.Command.CommandGlobals;

namespace DrameVel.Cof.Core.Command
{
    public class DialogCommandingFactory : IDialogCommandingFactoryInternal
    {


        #region events

        public event DialogCommandingFactoryHandler DialogCommandingCreated;

        public event DialogCommandingFactoryHandler DialogCommandingBeforeDispose;
        #endregion

        #region public Methoden

        public IDialogCommanding CreateDialogCommanding()
        {
            DialogCommanding dialogCommanding = new DialogCommanding();
            // Subscribed before the created event, so a disposal started by a
            // DialogCommandingCreated handler is still forwarded.
            dialogCommanding.BeforeDispose += commanding_BeforeDispose;

            OnDialogCommandingCreated(dialogCommanding);

            return dialogCommanding;
        }

        #endregion

        #region Event Handler
        private void OnDialogCommandingCreated(object iSender)
        {
            if (DialogCommandingCreated != null)
            {
                DialogCommandingCreated(iSender, new EventArgs());
            }
        }

        /// <summary>
        /// Passes the original sender and arguments through unchanged, so listeners can tell which
        /// instance is being disposed.
        /// </summary>
        private void commanding_BeforeDispose(Object sender, EventArgs iEventArgs)
        {
            if (DialogCommandingBeforeDispose != null)
            {
                DialogCommandingBeforeDispose(sender, iEventArgs);

            }
        }
        #endregion
    }
}
