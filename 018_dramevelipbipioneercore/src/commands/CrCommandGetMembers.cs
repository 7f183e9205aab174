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
    /// Loads the members of one characteristic, either capped by Limit or unrestricted, normally on
    /// a worker thread. A caller sets Characteristic and optionally Limit. ExecuteCommand then
    /// starts ThreadProc on a new named thread and returns true without waiting. ThreadProc picks
    /// the getMembers overload according to the limit, stores the result in MemberList under a
    /// class-wide lock, and always ends with CommandPostprocessing. Until the worker finishes,
    /// MemberList keeps its earlier value.
    /// </summary>
    [Serializable]
    public class CrCommandGetMembers : CoCommandBase
    {
        public CrCommandGetMembers(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string text = "CrCommandGetMembers";
            // The display text is the class name, passed with icon id -1.
            Init("dramevel.ip.bi.pioneer.excel.commands.getMembers", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The command is asynchronous and changing, with undo and cancel turned off.
            base.IsContextDependent = false;
            base.IsChanging = true;
            base.IsUndoable = false;
            base.IsAsync = true;
            base.IsCancelable = false;
            base.Visible = true;
        }

        /// <summary>
        /// Zero means no cap. Any other value, negative ones included, is passed unchanged to
        /// getMembers.
        /// </summary>
        public int Limit
        {
            get
            {
                return mLimit;
            }
            set
            {
                mLimit = value;
            }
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

        public List MemberList
        {
            get
            {
                return mMemberList;
            }
            set
            {
                mMemberList = value;
            }
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            CrCommandGetMembers crCommandGetMembers = (CrCommandGetMembers)base.Clone(iCommandContext);
            // The clone shares the characteristic and member list references with this command.
            crCommandGetMembers.mCharacteristic = mCharacteristic;
            crCommandGetMembers.mMemberList = mMemberList;
            return crCommandGetMembers;
        }

        protected override bool ExecuteCommand()
        {
            if (mExecuteAsync)
            {
                mThread = new Thread(ThreadProc);
                if (mCharacteristic != null)
                {
                    // For example, a characteristic named Customer gives the thread the name
                    // "Customer:getMembers()".
                    mThread.Name = mCharacteristic.getName() + ":getMembers()";
                }
                mThread.Start();
                // Sleep(0) yields the current time slice so the started thread can be scheduled.
                Thread.Sleep(0);
            }
            else
            {
                // On the synchronous path, MemberList is set before this method returns true.
                ThreadProc();
            }
            return true;
        }

        private void ThreadProc()
        {
            try
            {
                // All CrCommandGetMembers instances share this lock, so member loads from
                // different commands of this class run one at a time.
                lock (sSyncRoot)
                {
                    // Example: with Limit 50, getMembers(50) is called. With Limit 0, the
                    // parameterless getMembers() is used instead.
                    if (mLimit != 0)
                    {
                        mMemberList = mCharacteristic.getMembers(mLimit);
                    }
                    else
                    {
                        mMemberList = mCharacteristic.getMembers();
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                Console.WriteLine("Thread exception in command CrCommandGetMembers: " + ex.ToString());
                // ResetAbort clears the abort request, so the thread ends after the finally block
                // instead of the abort being raised again.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Thread exception in command CrCommandGetMembers: " + ex.ToString());
            }
            finally
            {
                // Postprocessing runs after success, after either caught exception and after a
                // reset abort.
                CommandPostprocessing();
            }
        }

        public override void UpdateVisibleState(bool iForce)
        {
            SetVisibility(false, true, iForce);
        }

        /// <summary>
        /// Unlike the characteristic and the result list, this field is not marked NonSerialized,
        /// so it is kept when the command is serialized.
        /// </summary>
        private int mLimit;

        [NonSerialized]
        private ICharacteristic mCharacteristic;

        [NonSerialized]
        private List mMemberList;

        [NonSerialized]
        private Thread mThread;

        private bool mExecuteAsync = true;

        private static object sSyncRoot = new object();
    }
}
