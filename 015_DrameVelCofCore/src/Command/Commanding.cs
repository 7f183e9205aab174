/*
 * Wraps a user action in start and end notifications and turns any exception it throws into an
 * event, so the exception never reaches the caller. DoCommanding counts nesting depth in
 * CallbackCount, raises CommandStarted, runs the delegate, and in finally decrements the count and
 * raises CommandEnded. A failure inside a nested call is also recorded through StoreException on
 * CommandGlobals.Commanding, so an outer caller can rethrow it later with CheckThrowException.
 * Start, End, ProcessUnhandledException and DoCommanding are virtual so subclasses can change this
 * flow.
 */
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Interfaces.Command;
using log4net;
using System;
using System.Collections.Generic;
using static DrameVel.Cof.Interfaces.Command.CommandGlobals;

namespace DrameVel.Cof.Core.Command
{
    public class Commanding : ICommanding    {

        #region private fields

        /// <summary>
        /// Each SetUndoInfo call appends here, with duplicates and null kept as given; nothing in
        /// this class removes entries.
        /// </summary>
        private List<string> mUndoInfos = new List<string>();

        private List<string> mTraceInfos = new List<string>();

        /// <summary>
        /// Holds the most recent non-null exception passed to StoreException. CheckThrowException
        /// does not reset it, so every later call throws it again.
        /// </summary>
        private Exception mStoredException = null;

        #endregion

        #region events

        public event CommandEventHandler CommandStarted;

        public event CommandEventHandler CommandEnded;

        public event CommandGlobals.UnhandledExceptionEventHandler ProcessingUnhandledExceptionStarted;

        #endregion

        #region properties
        /// <summary>
        /// Nesting depth of DoCommanding on this instance: 0 when idle, and 2 inside a call made
        /// from a delegate that is already running.
        /// </summary>
        public int CallbackCount { get; set; }

        public Exception StoredException { get { return mStoredException; } }

        #endregion

        #region public methods

        public virtual void Start(CommandingType iType)
        {
            OnCommandStarted(iType);
        }

        public virtual void End(CommandingType iType)
        {
            OnCommandEnded(iType);
        }

        public virtual UnhandledExceptionDialogResult ProcessUnhandledException(Exception ex)
        {
            OnProcessingUnhandledExceptionStarted(ex);

            // Per Standard liefert Commanding immer Abort ohne Dialog zurueck.
            return UnhandledExceptionDialogResult.Ok;
        }

        public virtual void CheckThrowException()
        {
            if (StoredException != null)
            {
                throw StoredException;
            }
        }

        /// <summary>
        /// Example on one instance: the outer call raises the count to 1, and its delegate calls
        /// DoCommanding, raising it to 2. A throw in the inner call sees 2 &gt; 1 and is stored. A
        /// throw in the outer call sees 1 and only reaches the event.
        /// </summary>
        public virtual void DoCommanding(UserActionDelegate iDelegate)
        {
            CallbackCount++;
            try
            {
                Start(CommandingType.Default);

                iDelegate();

            }
            catch (Exception ex)
            {
                if (CallbackCount > 1)
                {
                    CommandGlobals.Commanding.StoreException(ex);
                }

                ProcessUnhandledException(ex);

            }
            finally
            {
                CallbackCount--;
                End(CommandingType.Default);
            }

        }

        #endregion

        #region protected methods

        protected virtual void OnCommandStarted(CommandingType iType)
        {
            if (CommandStarted != null)
            {
                CommandStarted(this, new CommandingEventArgs()
                {
                    CommandingType = iType
                });
            }
        }

        protected virtual void OnCommandEnded(CommandingType iType)
        {
            if (CommandEnded != null)
            {
                CommandEnded(this, new CommandingEventArgs()
                {
                    CommandingType = iType
                });
            }
        }

        protected virtual void OnProcessingUnhandledExceptionStarted(Exception ex)
        {
            var e = new UnhandledExceptionEventArgs(ex, true);
            if (ProcessingUnhandledExceptionStarted != null)
            {
                ProcessingUnhandledExceptionStarted(this, e);
            }
        }

        #endregion

      
        #region public methods for Tracing

        public void SetUndoInfo(string iText)
        {
            mUndoInfos.Add(iText);
        }

        public void SetTraceInfo(string iText)
        {
            mTraceInfos.Add(iText);
        }


        #endregion

        #region FroException

        public void StoreException(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            mStoredException = ex;
        }
        #endregion
    }

}
