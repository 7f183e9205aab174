using System.Collections.Generic;


namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// FRAMEWORK INTERFACE -- 
    /// The command processor interface.
    /// The processor code uses the interface methods to decide when to use the command methods.
    /// The processor is a part of the command framework architecture.
    /// </summary>
    public interface ICoCommandProcessor
    {
        /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// Gets a list of available redo commands.
        /// </summary>
        IEnumerable<CoCommandValue> RedoValues { get; }

        /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// Gets a list of available undo commands.
        /// </summary>
        IEnumerable<CoCommandValue> UndoValues { get; }

        /// <summary>
        /// *** This method is used by CoCommandBase class ***
        /// Used for:
        /// (a) Workbook Name in Advanced Planning Ribbon.
        /// (b) Workbook switching -> UI reaction in AP UI and also <see cref="IsCommandEnabled"/> and <see cref="IsCommandVisible"/>.
        /// </summary>
        CoCommandContext CommandContext { get; }

        /// <summary>
        /// *** This method is used by AdaptiveFormattingService class ***
        /// Used for:
        /// (a) Setting chart visibility in <see cref="IsCommandVisible"/>.
        /// </summary>
        CoCommandManager CommandManager { get; }

        /// <summary>
        /// Invokes the Post Processing logic of the passed in command.
        /// </summary>
        void CommandPostprocessing(CoCommandBase processedCommand, bool processingStartedSkipped);

        /// <summary>
        /// Displays the busy sign.
        /// </summary>
        void DisplayBusy(bool isActive, CoCommandBase command);

        /// <summary>
        /// Directly executes a command. 
        /// This method is used in advanced cases: execute a command if you do not have a direct access to it.
        /// </summary>
        void DoExecuteCommand(CoCommandBase command);

        /// <summary>
        /// Directly executes a command. 
        /// This method is used in advanced cases: execute a command if you do not have a direct access to it.
        /// </summary>
        void DoExecuteCommand(CoCommandBase command, CoCommandParameters parameters);

        /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// The process of undo method - called in the AP Redo/Undo Dropdown menu.
        /// </summary>
        CoCommandContext DoUndoCommand(int undoSteps, bool withPostProcessing, CoUndoRedoInfo undoInfo);
        

        /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// The process of redo method - called in the AP Redo/Undo Dropdown menu.
        /// </summary>
        CoCommandContext DoRedoCommand(int undoSteps, bool withPostProcessing, CoUndoRedoInfo redoInfo);

        /// <summary>
        /// *** This method is used by CoCommandManager class ***
        /// The process of command deserializaion - in the method CoCommandBase.Deserialize(XmlElement).
        /// </summary>
        void OnCommandDeserialized(CoCommandBase command);

         /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// The process of command redo.
        /// It is similar to DoEexecuteCommand, is calls same methods, so it could be done in a different way.
        /// However, at the moment it is like this and there's no plan to refactor it.
        /// </summary>
        bool RedoCommand(CoCommandBase command, bool withPostProcessing);

        /// <summary>
        /// *** This method is used by PlanningHomeCommand class ***
        /// The process of command undo.
        /// It is similar to DoEexecuteCommand, is calls same methods, so it could be done in a different way.
        /// However, at the moment it is like this and there's no plan to refactor it.
        /// </summary>
        bool UndoCommand(CoCommandBase currentCommand, CoCommandBase undoCommand, bool withPostProcessing, int currentStep, int steps);

        /// <summary>
        /// *** This event is used by CoCommandManager class ***
        /// Adds the Command processing finished event.
        /// </summary>
        event CoCommandProcessor.ProcessingFinishedEventHandler ProcessingFinished;

        /// <summary>
        /// *** This method is used by CoCommandManager class ***
        /// Called by the command manager to clear the undo and redo stacks.
        /// </summary>
        void ClearUndoRedoStack();

        /// <summary>
        /// *** This method is used by TrackChangesService class ***
        /// Gets a clona of the special command.
        /// NOTE : Use with cautions, the event for value list changes of any sub command of the original command is not passed to the clone.
        /// </summary>
        CoCommandBase GetCommandClone(string commandName);
        
        /// <summary>
        /// Gets a clona of the special command.
        /// NOTE : Use with cautions, the event for value list changes of any sub command of the original command is not passed to the clone.
        /// </summary>
        CoCommandBase GetCommandClone(string commandName, CoCommandContext commandContext);

        /// <summary>
        /// *** This method is used by PlanningHomeCommand & CoCommandInitializer classes ***
        /// Updates the states of all commands (also the hidden one) in the DEFAULT instance of the command manager.
        /// The only usage currently exists in the Excel Shutdown process.
        /// Can be called only by <see cref="CoCommandManager.UpdateAllCommandStates"/>.
        /// </summary>
        void UpdateAllCommandStates(bool updateAllCommands, CoCommandContext commandContext = null);

        /// <summary>
        ///  ** This method is used by PlanningHomeCommand & CommandBundleHelper classes ***
        /// Gets the instance registered in <see cref="BiCommon.CoCommandInitializer"/> by the name.
        /// </summary>
        CoCommandBase GetCommand(string commandName);

        /// <summary>
        /// *** This event is used by CoCommandManager class ***
        /// Adds the Context changed event.
        /// </summary>
        event CoCommandProcessor.ContextChangedEventHandler ContextChanged;

        /// <summary>
        /// *** This property is used by CoCommandManager class ***
        /// Gets the command processor id.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// *** This property is used by AdaptiveFormattingService and PlanningHomeCommand class ***
        /// Used for:
        /// (a) Setting undo/redo buttons text
        /// </summary>
        int RedoCount { get; }
        /// <summary>
        /// *** This property is used by AdaptiveFormattingService and PlanningHomeCommand class ***
        /// Used for:
        /// (a) Setting undo/redo buttons text
        /// </summary>
        int UndoCount { get; }

        /// <summary>
        /// Returns all instances of command which were registered at the instance of the command 
        /// processor by <see cref="BiCommon.CoCommandInitializer"/>.
        /// </summary>
        Dictionary<string, CoCommandBase> Commands();
    }
}
