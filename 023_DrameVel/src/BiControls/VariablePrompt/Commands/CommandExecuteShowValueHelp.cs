using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using BiControls.VariablePrompt.ViewModels;
using BiControls.VariablePrompt.ViewModels.Models;
using System;

namespace BiControls.VariablePrompt.Commands
{
    /// <summary>
    /// Only the tag, name and active value are serialized; the component and parent are transient
    /// and must be set again after deserializing.
    /// </summary>
    [Serializable]
    public class CommandExecuteShowValueHelp : CoCommandBase, ICommandPromptsExecute
    {
        private string _contextTag;
        private string _technicalName;
        private FromTo _avtiveValue;
        [NonSerialized]
        private VariableSingleComponent _variableSingleComponent;
        [NonSerialized]
        private PromptsViewModel _parent;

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

        /// <summary>
        /// Initialize the command. Determine a name, icon and a output format. Can be overwritten in subclasses.
        /// </summary>
        protected override void Init()
        {
            string szText = CoLanguageOptions.GetLocalizedText("cmd.CommandExecueShowValueHelp", "CommandExecueShowValueHelp");
            Init("BiControls.VariablePrompt.Commands.CommandExecueShowValueHelp", -1, szText);
        }

        /// <summary>
        /// Not shared, so each value-help command keeps its own component and parent.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // expects no context
            IsContextDependent = false;

            // overwrite shared command
            IsSharedCommand = false;

        }

        /// <summary>
        /// Constructor for ConsumingPlayer
        /// </summary>
        /// <param name="iCommandProcessor">Object of Command Processor</param>
        public CommandExecuteShowValueHelp(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Copy constructor that initializes a new instance of the CommandExecuteVariableWindow class using the supplied object
        /// /// </summary>
        /// <param name="iCommand">Command base for initialization</param>
        public CommandExecuteShowValueHelp(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// This methid is called for the activation of the command. The command opens the Variable Window
        /// </summary>
        /// <returns>boolean>Indicates if the process was executed correctly</returns>
        protected override bool ExecuteCommand()
        {
            // Old messages are cleared first so that only messages from this value help remain.
            CnSession.Instance.MessageUi.ClearMessages();
            VariableSingleComponent component = SingleComponent;
            VariableSingleInterval variableSingleInterval = SingleComponent as VariableSingleInterval;
            if (variableSingleInterval is not null)
            {
                variableSingleInterval.ActiveValue = ActiveValue;
            }
            Parent.LaunchSelectorWithLocalContext(component);
            return true;
        }

    }
}
