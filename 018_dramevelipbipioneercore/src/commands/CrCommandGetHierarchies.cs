/*preserve-biConsumerServices-references*/
using System;
using System.Threading;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Fetches the hierarchies of one characteristic, normally on a worker thread. After
    /// Characteristic is set, ExecuteCommand names and starts a thread running ThreadProc and
    /// returns true without waiting. ThreadProc calls getMdHierarchies under a class-wide lock,
    /// casts the result to a java.util.List, stores it in HierarchyList, and runs
    /// CommandPostprocessing whether or not an exception occurred. On the threaded path, callers
    /// see the new HierarchyList only after the worker has finished.
    /// </summary>
    [Serializable]
    public class CrCommandGetHierarchies : CoCommandBase
    {
        public CrCommandGetHierarchies(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            // The display text is looked up by key, with "Get characteristic hierarchies" given as
            // the default.
            string text = "cmd.CrCommandGetHierarchies".GetLocalizedText("Get characteristic hierarchies");
            Init("dramevel.ip.bi.pioneer.excel.commands.getHierarchies", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // The command counts as changing and asynchronous, while undo and cancel are switched
            // off.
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

        public List HierarchyList
        {
            get
            {
                return mHierarchyList;
            }
            set
            {
                mHierarchyList = value;
            }
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            CrCommandGetHierarchies crCommandGetHierarchies = (CrCommandGetHierarchies)base.Clone(iCommandContext);
            // The clone shares this command's characteristic and list references; nothing is
            // deep-copied.
            crCommandGetHierarchies.mCharacteristic = mCharacteristic;
            crCommandGetHierarchies.mHierarchyList = mHierarchyList;
            return crCommandGetHierarchies;
        }

        protected override bool ExecuteCommand()
        {
            if (mExecuteAsync)
            {
                // Each execution creates a new Thread and keeps it in mThread, replacing any
                // earlier one.
                mThread = new Thread(ThreadProc);
                if (mCharacteristic != null)
                {
                    // For example, a characteristic named Product produces the thread name
                    // "Product:getHierarchies()".
                    mThread.Name = mCharacteristic.getName() + ":getHierarchies()";
                }
                mThread.Start();
                Thread.Sleep(0);
            }
            else
            {
                // On the inline path, HierarchyList is already updated when ExecuteCommand returns
                // true.
                ThreadProc();
            }
            return true;
        }

        private void ThreadProc()
        {
            try
            {
                lock (sSyncRoot)
                {
                    // If the returned object is not a java.util.List, the cast throws and the
                    // general handler logs it, leaving mHierarchyList unchanged.
                    mHierarchyList = (List)mCharacteristic.getMdHierarchies();
                }
            }
            catch (ThreadAbortException ex)
            {
                Console.WriteLine("Thread exception in command CrCommandGetHierarchies: " + ex.ToString());
                // ResetAbort cancels the abort so that the thread can end normally after the
                // finally block.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                // Both handlers print the same prefix, so only the printed exception text tells an
                // abort apart from other failures.
                Console.WriteLine("Thread exception in command CrCommandGetHierarchies: " + ex.ToString());
            }
            finally
            {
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
        private List mHierarchyList;

        [NonSerialized]
        private Thread mThread;

        private bool mExecuteAsync = true;

        /// <summary>
        /// One static lock per class, shared by every CrCommandGetHierarchies instance.
        /// </summary>
        private static object sSyncRoot = new object();
    }
}
