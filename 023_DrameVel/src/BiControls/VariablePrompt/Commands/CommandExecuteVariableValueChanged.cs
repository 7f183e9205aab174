using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using BiControls.VariablePrompt.ViewModels;
using BiControls.VariablePrompt.ViewModels.Models;
using System;

namespace BiControls.VariablePrompt.Commands
{
    /// <summary>
    /// Same serialization rule as the value-help command: component and parent must be set before
    /// execution.
    /// </summary>
    [Serializable]
    public class CommandExecuteVariableValueChanged : CoCommandBase, ICommandPromptsExecute
    {
        [NonSerialized]
        private VariableSingleComponent _variableSingleComponent;
        private string _contextTag;
        private string _technicalName;
        [NonSerialized]
        private PromptsViewModel _parent;
        private FromTo _avtiveValue;

        public VariableSingleComponent SingleComponent 
        { 
            get { return _variableSingleComponent; } 
            set { _variableSingleComponent = value; } 
        }

        public PromptsViewModel Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public string ContextTag
        {
            get { return _contextTag; }
            set { _contextTag = value; }
        }

        public string TechnicalName
        {
            get { return _technicalName; }
            set { _technicalName = value; }
        }

        public FromTo ActiveValue
        {
            get { return _avtiveValue; }
            set { _avtiveValue = value; }
        }

        /// <summary>
        /// Initialize the command. Determine a name, icon and a output format. Can be overwritten in subclasses.
        /// </summary>
        protected override void Init()
        {
            string szText = CoLanguageOptions.GetLocalizedText("cmd.CnCommandExecuteVariableValueChanged", "CnCommandExecuteVariableValueChanged");
            Init("BiControls.VariablePrompt.Commands.CommandExecuteVariableValueChanged", -1, szText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // expects no context
            IsContextDependent = false;
        }

        /// <summary>
        /// Constructor for ConsumingPlayer
        /// </summary>
        /// <param name="iCommandProcessor">Object of Command Processor</param>
        public CommandExecuteVariableValueChanged(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Copy constructor that initializes a new instance of the CommandExecuteVariableWindow class using the supplied object
        /// /// </summary>
        /// <param name="iCommand">Command base for initialization</param>
        public CommandExecuteVariableValueChanged(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// This method is called for the activation of the command. The command verify input values
        /// </summary>
        /// <returns>boolean>Indicates if the process was executed correctly</returns>
        protected override bool ExecuteCommand()
        {
            CnSession.Instance.MessageUi.ClearMessages();

            VariableSingleComponent component = SingleComponent;
            if (component is VariableSingleInterval)
            {
                ((VariableSingleInterval)component).ActiveValue = ActiveValue;
            }

            // Uses the property, which is the same object as component.
            SingleComponent.CheckInputValue();
            return true;
        }
    }
}
