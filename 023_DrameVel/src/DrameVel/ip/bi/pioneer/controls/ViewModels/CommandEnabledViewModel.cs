/*
 * Base for view models that take part in the command framework. Subclasses declare, through
 * abstract members, whether they need a command processor, its name and whether it gets its own
 * undo stack. The constructor creates that processor through the shared command manager, stores it
 * in ControlCommandProcessor and lets the subclass register its commands on it. In design mode
 * nothing is created.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.commands;
using GalaSoft.MvvmLight;

namespace dramevel.ip.bi.pioneer.controls.ViewModels
{
    [ExcludeFromCodeCoverage]
    public abstract class CommandEnabledViewModel : ViewModelBase, ICnCommandEnabledControl
    {
        #region ICnCommandEnabledControl Member

        public abstract string CommandProcessorName { get; }
        public abstract bool CreateCommandProcessor { get; }
        public abstract bool CreateOwnUndoStack { get; }   


        public abstract void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs);
        public abstract void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs);
        public abstract void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs);
        public abstract void InitializeCommandsHandler(CoCommandProcessor commandProcessor);

        public virtual CoCommandProcessor ControlCommandProcessor { get; set; }

        #endregion

        #region creator/destructor
        /// <summary>
        /// This runs before any derived constructor body, so the overridden properties and
        /// InitializeCommandsHandler are called while the subclass's own fields still hold their
        /// defaults; their overrides must not depend on them.
        /// </summary>
        protected CommandEnabledViewModel()
        {
            if (IsInDesignMode)
            {
                return;
            }
            if (CreateCommandProcessor)
            {
                if (string.IsNullOrEmpty(CommandProcessorName))
                {
                    throw new ArgumentException("CommandProcessorName must be set when CreateCommandProcessor is set to true.", "CommandProcessorName");
                }
                // create command processor
                this.ControlCommandProcessor = CrCommandManager.Instance.CreateProcessor(CreateOwnUndoStack, this.CommandProcessorName);
                // Called only after the processor is assigned, so the handler may also read
                // ControlCommandProcessor.
                this.InitializeCommandsHandler(this.ControlCommandProcessor);
            }
        }
        #endregion
    }
}
