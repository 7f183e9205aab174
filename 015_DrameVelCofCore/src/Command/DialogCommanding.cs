/*
 * Extends the command wrapper with dialog lifecycle events. The close path maps the DialogResult
 * returned by its delegate to DialogOK, DialogCancel or DialogAbort. Unlike the base class, every
 * caught exception is stored through CommandGlobals.Commanding whatever the nesting depth, and
 * DialogAbort is then raised. After a failure the end event is skipped, so listeners see Start
 * followed by either CommandEnded or DialogAbort.
 */
using DrameVel.Cof.Interfaces.Command;
using System;
using static DrameVel.Cof.Interfaces.Command.CommandGlobals;

namespace DrameVel.Cof.Core.Command
{
    public class DialogCommanding : Commanding, IDialogCommanding   {


        #region events

        public event DialogEventHandler DialogOK;

        public event DialogEventHandler DialogCancel;

        public event DialogEventHandler DialogAbort;

        public event DialogEventHandler DialogShown;

        public event DialogCommandingFactoryHandler BeforeDispose;

        #endregion

        /// <summary>
        /// Stores the exception first, so it is already recorded on CommandGlobals.Commanding when
        /// ProcessingUnhandledExceptionStarted handlers run. The result is Ok in every case.
        /// </summary>
        public override UnhandledExceptionDialogResult ProcessUnhandledException(Exception ex)
        {
            CommandGlobals.Commanding.StoreException(ex);

            OnProcessingUnhandledExceptionStarted(ex);

            return UnhandledExceptionDialogResult.Ok;
        }

        public override void DoCommanding(UserActionDelegate iDelegate)
        {
            // Set on failure so that finally skips End. For a failed action, listeners get
            // DialogAbort instead of CommandEnded.
            bool hasAborted = false;
            CallbackCount++;
            try
            {
                Start(CommandingType.Default);

                iDelegate();
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);
                OnDialogAbort();
                hasAborted = true;

            }
            finally
            {
                CallbackCount--;
                if (!hasAborted)
                {
                    End(CommandingType.Default);
                }
            }
        }

        public void DoDialogOpenCommanding(DialogOpenDelegate iDelegate)
        {
            bool hasAborted = false;
            CallbackCount++;
            try
            {
                Start(CommandingType.OpenDialog);

                iDelegate();
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);

                OnDialogAbort();

                hasAborted = true;

            }
            finally
            {
                CallbackCount--;
                if (!hasAborted)
                {
                    End(CommandingType.OpenDialog);
                }

            }
        }

        /// <summary>
        /// Unlike the other two runners, this one leaves CallbackCount untouched and never raises
        /// CommandEnded.
        /// </summary>
        public void DoDialogCloseCommanding(DialogCloseDelegate iDelegate)
        {
            try
            {
                Start(CommandingType.CloseDialog);

                DialogResult result = iDelegate();

                // A DialogResult other than Abort, Cancel or OK raises no dialog event.
                switch (result)
                {
                    case DialogResult.Abort:
                        OnDialogAbort();
                        break;
                    case DialogResult.Cancel:
                        OnDialogCancel();
                        break;
                    case DialogResult.OK:
                        OnDialogOK();
                        break;
                }
            }
            catch (Exception ex)
            {

                // Also catches exceptions thrown by the DialogOK, DialogCancel or DialogAbort
                // handlers above, and each of these is then followed by a further DialogAbort.
                ProcessUnhandledException(ex);
                OnDialogAbort();
            }
        }

        /// <summary>
        /// Exceptions from handlers are not caught here and reach the caller.
        /// </summary>
        public void RaiseDialogShown()
        {
            OnDialogShown();
        }

        protected virtual void OnDialogOK()
        {
            if (DialogOK != null)
            {
                DialogOK(this, new EventArgs());
            }
        }

        protected virtual void OnDialogCancel()
        {
            if (DialogCancel != null)
            {
                DialogCancel(this, new EventArgs());
            }
        }

        protected virtual void OnDialogAbort()
        {
            if (DialogAbort != null)
            {
                DialogAbort(this, new EventArgs());
            }
        }

        protected virtual void OnDialogShown()
        {
            if (DialogShown != null)
            {
                DialogShown(this, new EventArgs());
            }
        }

        /// <summary>
        /// The only place BeforeDispose is raised. The factory subscribes to this event to forward
        /// disposal notices.
        /// </summary>
        protected virtual void OnDialogCommandingBeforeDispose()
        {
            if (BeforeDispose != null)
            {
                BeforeDispose(this, new EventArgs());
            }
        }
    }

}
