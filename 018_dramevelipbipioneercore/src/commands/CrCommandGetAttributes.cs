/*preserve-biConsumerServices-references*/
using System;
using System.Threading;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Fetches the attribute list of one characteristic, normally on a worker thread. A caller sets
    /// Characteristic, then ExecuteCommand starts ThreadProc on a new thread and returns true at
    /// once. ThreadProc calls getAttributes under a lock shared by the whole class, stores the
    /// result in AttributeList and runs CommandPostprocessing whether the call succeeded or threw.
    /// On the asynchronous path, AttributeList holds the new list only once the worker has
    /// finished, not when ExecuteCommand returns.
    /// </summary>
    [Serializable]
    public class CrCommandGetAttributes : CoCommandBase
    {
        public CrCommandGetAttributes(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string text = "CrCommandGetAttributes";
            Init("dramevel.ip.bi.pioneer.excel.commands.getAttributes", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Base-command flags: this command counts as changing and runs asynchronously, but it
            // is neither undoable nor cancelable.
            base.IsContextDependent = false;
            base.IsChanging = true;
            base.IsUndoable = false;
            base.IsAsync = true;
            base.IsCancelable = false;
            base.Visible = true;
        }

        public ICharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                mCharacteristic = value;
            }
        }

        public List AttributeList
        {
            get
            {
                return mAttributeList;
            }
            set
            {
                mAttributeList = value;
            }
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            // Only references are copied, so the clone and this command share the same
            // characteristic and the same list object.
            CrCommandGetAttributes crCommandGetAttributes = (CrCommandGetAttributes)base.Clone(iCommandContext);
            crCommandGetAttributes.mCharacteristic = mCharacteristic;
            crCommandGetAttributes.mAttributeList = mAttributeList;
            return crCommandGetAttributes;
        }

        protected override bool ExecuteCommand()
        {
            // When mExecuteAsync is false, ThreadProc runs on the caller's thread and
            // AttributeList is filled before true is returned.
            if (mExecuteAsync)
            {
                mThread = new Thread(ThreadProc);
                if (mCharacteristic != null)
                {
                    // For example, a characteristic named Region gives the thread the name
                    // "Region:getAttributes()".
                    mThread.Name = mCharacteristic.getName() + ":getAttributes()";
                }
                mThread.Start();
                // Sleep(0) gives up the rest of the current time slice so the new worker can be
                // scheduled.
                Thread.Sleep(0);
            }
            else
            {
                ThreadProc();
            }
            return true;
        }

        private void ThreadProc()
        {
            try
            {
                // A null mCharacteristic throws here and is caught by the general handler below,
                // which leaves mAttributeList unchanged.
                lock (sSyncRoot)
                {
                    mAttributeList = (List)mCharacteristic.getAttributes();
                }
            }
            catch (ThreadAbortException ex)
            {
                Console.WriteLine("Thread exception in command CrCommandGetAttributes: " + ex.ToString());
                // ResetAbort cancels the pending abort, so the exception is not raised again when
                // this handler ends.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in command CrCommandGetAttributes: " + ex.ToString());
            }
            finally
            {
                // The finally block makes postprocessing run after a successful call, after a
                // logged exception and after a reset abort.
                CommandPostprocessing();
            }
        }

        public override void UpdateVisibleState(bool iForce)
        {
            SetVisibility(false, true, iForce);
        }

        [NonSerialized]
        private ICharacteristic mCharacteristic;

        [NonSerialized]
        private List mAttributeList;

        [NonSerialized]
        private Thread mThread;

        private bool mExecuteAsync = true;

        /// <summary>
        /// This field is static, so all instances of this class wait on one lock; the hierarchy and
        /// member commands each declare their own.
        /// </summary>
        private static object sSyncRoot = new object();
    }
}
