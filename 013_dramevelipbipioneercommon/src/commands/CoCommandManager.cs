/*
 * Keeps the application's command processors on a stack, with the main processor created at
 * construction at the bottom, plus a registry by ID that is maintained separately from the stack.
 * The top of the stack is the current processor, and the pop methods never remove the last entry,
 * so the main processor stays in place. The manager also holds the internal clipboard and drag
 * contexts, and assigning Clipboard copies the context and its view keys to the Windows clipboard.
 * When a command that ran on another processor finishes, CommandPostprocessing refreshes the main
 * processor's command states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.services;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Represents a command manager that hold a CommandProcessor that processes a command queue
    /// </summary>
    public class CoCommandManager
    {
        protected CoCommandProcessor mMainCommandProcessor;

        public ICoUniqueNameService UniqueCommandProcessorNameService => mUniqueCommandProcessorNameService;

        private CoeCommandProcessorState mState;
        internal CoeCommandProcessorState State => mState;
        private Cursor mCurrentCursor;
        public Cursor CurrentCursor
        {
            get { return mCurrentCursor; }
            set { mCurrentCursor = value; }
        }

        private CoCommandContext mWindowsClipboard;
        private CoCommandContext mClipboard;
        private CoCommandContext mDragboard;
        /// <summary>
        /// Represents a copy of the views that were copied
        /// </summary>
        public CoCommandContext WindowsClipboard
        {
            get { return mWindowsClipboard; }
            set { mWindowsClipboard = value; }
        }
        /// <summary>
        /// Represents a copy of the views that were copied
        /// </summary>
        public CoCommandContext Clipboard
        {
            get { return mClipboard; }
            set
            {
                // Every assignment, even of the same value, rewrites the Windows clipboard;
                // assigning null only clears the internal copy.
                mClipboard = value;
                // fill windows clipboard for allowing to paste views to other windows applications 
                FillWindowsClipboard(mClipboard);
            }
        }
        /// <summary>
        /// Represents a copy of the views that are to be copied
        /// </summary>
        public CoCommandContext Dragboard
        {
            get { return mDragboard; }
            set { mDragboard = value; }
        }

        private bool mDisableChangingCommands;
        public bool DisableChangingCommands
        {
            get { return mDisableChangingCommands; }
            set { mDisableChangingCommands = value; }
        }

        /// <summary>
        /// Processors in nesting order. Init pushes the main processor first, and the pop methods
        /// keep it at the bottom.
        /// </summary>
        private readonly Stack<CoCommandProcessor> mCommandProcessorStack = new Stack<CoCommandProcessor>();
        /// <summary>
        /// Registry by ID, independent of the stack: adding here does not push, and removing here
        /// does not pop.
        /// </summary>
        private readonly Dictionary<string, CoCommandProcessor> mCommandProcessors = new Dictionary<string, CoCommandProcessor>();

        protected CoCommandManager()
        {
            // Created before Init, so the name service already exists when Init runs.
            mUniqueCommandProcessorNameService = new CoUniqueNameByIncrementService();
            Init();
        }

        /// <summary>
        /// Virtual and called from the constructor. It creates and pushes the main processor only
        /// when none exists yet, so a repeated call does not stack a second one.
        /// </summary>
        protected virtual void Init()
        {
            if (mMainCommandProcessor == null)
            {
                mMainCommandProcessor = CoCommandProcessor.Create(this, true, "Main");
                CommandProcessorPush(mMainCommandProcessor);
            }
        }

        private ICoUniqueNameService mUniqueCommandProcessorNameService;

        #region Command processors

        /// <summary>
        /// The first processor registered under an ID wins; later adds with the same ID are ignored
        /// without an error or a log entry.
        /// </summary>
        public void AddProcessor(CoCommandProcessor iProcessor, string iID)
        {
            if (iProcessor == null)
            {
                throw new ArgumentNullException("iProcessor");
            }

            if (iID == null)
            {
                throw new ArgumentNullException("iID");
            }

            if (!mCommandProcessors.ContainsKey(iID))
            {
                mCommandProcessors.Add(iID, iProcessor);
                CoLogger.Write(String.Format("Processor with ID '{0}' added", iID), CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Unknown IDs are ignored; a null ID makes the dictionary throw ArgumentNullException.
        /// </summary>
        public void RemoveProcessor(string iID)
        {
            if (mCommandProcessors.ContainsKey(iID))
            {
                mCommandProcessors.Remove(iID);
            }
        }

        /// <summary>
        /// Returns null for unknown IDs, because TryGetValue leaves the out value at its default.
        /// </summary>
        public CoCommandProcessor GetCommandProcessor(string iID)
        {
            CoCommandProcessor lProcessor = null;
            mCommandProcessors.TryGetValue(iID, out lProcessor);
            return lProcessor;
        }

        public CoCommandProcessor MainCommandProcessor => mMainCommandProcessor;

        public CoCommandProcessor CurrentCommandProcessor()
        {
            CoCommandProcessor lProcessor = null;
            if (mCommandProcessorStack.Count > 0)
            {
                lProcessor = mCommandProcessorStack.Peek();
            }
            return lProcessor;
        }

        /// <summary>
        /// Position is counted from the bottom, with the main processor at 0. Example: after
        /// pushing Main, A and B, ToArray gives [B, A, Main] (top first); reversed that is [Main,
        /// A, B], so B is at 2. Returns -1 when the processor is not on the stack.
        /// </summary>
        internal int GetCommandProcessorPosition(CoCommandProcessor iCommandProcessor)
        {
            int lPosition = -1;
            if (mCommandProcessorStack.Contains(iCommandProcessor))
            {
                CoCommandProcessor[] lProcessors = mCommandProcessorStack.ToArray();
                Array.Reverse(lProcessors);
                lPosition = Array.IndexOf(lProcessors, iCommandProcessor);
            }
            return lPosition;
        }

        public void CommandProcessorPush(CoCommandProcessor iCommandProcessor)
        {
            mCommandProcessorStack.Push(iCommandProcessor);
        }

        /// <summary>
        /// Never pops the last entry: with one processor it returns that one without removing it,
        /// and with none it returns null.
        /// </summary>
        public CoCommandProcessor CommandProcessorPop()
        {
            CoCommandProcessor lProcessor = CurrentCommandProcessor();
            if (mCommandProcessorStack.Count > 1)
            {
                lProcessor = mCommandProcessorStack.Pop();
            }

            return lProcessor;
        }

        /// <summary>
        /// Pops only when the top has the given ID; if the top has another ID, it is returned
        /// without popping. With a single entry, it returns that entry only when the ID matches and
        /// null otherwise.
        /// </summary>
        public CoCommandProcessor CommandProcessorPop(string iID)
        {
            CoCommandProcessor lProcessor = null;
            if (mCommandProcessorStack.Count > 1)
            {
                lProcessor = mCommandProcessorStack.Peek();
                if (lProcessor.ID.Equals(iID))
                {
                    lProcessor = mCommandProcessorStack.Pop();
                }
            }
            else
            {
                if (CurrentCommandProcessor().ID.Equals(iID))
                {
                    lProcessor = CurrentCommandProcessor();
                }
            }

            return lProcessor;
        }

        /// <summary>
        /// Commands run on the main processor skip this; commands from other processors make the
        /// main processor re-evaluate all of its command states.
        /// </summary>
        internal void CommandPostprocessing(CoCommandBase iCommand)
        {
            if (iCommand != null && !MainCommandProcessor.Equals(iCommand.CommandProcessor))
            {
                MainCommandProcessor.UpdateAllCommandStates();
            }
        }

        #endregion

        #region Clipboard Handling

        /// <summary>
        /// fills the context into the windows clipboard with set of element keys seperated by (';')
        /// </summary>
        private void FillWindowsClipboard(CoCommandContext iCommandContext)
        {
            // A null context leaves the Windows clipboard unchanged. Example with keys a and b: ""
            // becomes ";a", then ";a;b", and trimming gives "a;b". Trimming also drops separators
            // left by empty keys at either end.
            if (iCommandContext != null)
            {
                // Build set of element keys
                string lKeys = "";
                char[] lSeparator = new char[] { ';' };
                foreach (ICoSelectable lView in iCommandContext.Views)
                {
                    lKeys = string.Format("{0}{1}{2}", lKeys, lSeparator[0], lView.Key);
                }
                lKeys = lKeys.TrimStart(lSeparator);
                lKeys = lKeys.TrimEnd(lSeparator);

                DataObject lData = new DataObject();
                // The context itself is stored under its type name as the format, and the keys go
                // in as plain text for other applications.
                lData.SetData(typeof(CoCommandContext).Name, iCommandContext);
                lData.SetData(DataFormats.Text, lKeys);

                // System.Windows.Forms.Clipboard requires an STA thread, so setting Clipboard has
                // to happen on one.
                System.Windows.Forms.Clipboard.SetDataObject(lData);
            }
        }

        #endregion
    }
}
