/*
 * Provides the one shared command manager, created lazily on first access to Instance. Its
 * initialization registers and pushes a "Main" processor unless one already exists. Further
 * processors come from the processor factory, which reuses any processor already registered under
 * the same id. The explicit interface members forward processor stack and registry calls to the
 * base manager.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;


namespace dramevel.ip.bi.pioneer.core.commands
{
    public class CrCommandManager : CoCommandManager, ICrCommandManager
    {
        // Member variables
        protected static CrCommandManager CommandManager = null;

        // Command Manager constructor
        protected CrCommandManager()
        {
        }

        // Command Manager initialization.
        protected override void Init()
        {
            // The guard keeps repeated initialization from registering or pushing a second main
            // processor.
            if (mMainCommandProcessor == null)
            {
                mMainCommandProcessor = CrCommandProcessor.Create(this, true, "Main");
                CommandProcessorPush(mMainCommandProcessor);
            }
        }

        // Returns the singleton instance of the Command Manager.
        public static new CrCommandManager Instance
        {
            get
            {
                if (CommandManager == null)
                {
                    CommandManager = new CrCommandManager();
                }

                return CommandManager;
            }
        }

        /// <summary>
        /// Returns the existing processor when the id is already registered, in which case
        /// withUndoStack has no effect.
        /// </summary>
        public CoCommandProcessor CreateProcessor(bool withUndoStack, string processorId)
        {
            return CrCommandProcessor.Create(this, withUndoStack, processorId);
        }

        void ICrCommandManager.CommandProcessorPush(CoCommandProcessor commandProcessor)
        {
            base.CommandProcessorPush(commandProcessor);
        }

        CoCommandProcessor ICrCommandManager.CommandProcessorPop()
        {
            return base.CommandProcessorPop();
        }

        void ICrCommandManager.RemoveProcessor(string processorId)
        {
            base.RemoveProcessor(processorId);
        }

        CoCommandProcessor ICrCommandManager.GetCommandProcessor(string processorId)
        {
            return base.GetCommandProcessor(processorId);
        }
    }
}
