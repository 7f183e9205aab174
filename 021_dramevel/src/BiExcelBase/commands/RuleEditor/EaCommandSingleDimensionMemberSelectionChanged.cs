using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.views;
using BiControls;
using BiControls.ViewModels;
using BiControls.Models;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandSingleDimensionMemberSelectionChanged'.
    /// </summary>
    [Serializable]
    public class EaCommandSingleDimensionMemberSelectionChanged : CoCommandBase
    {
        /// <summary>
        /// The callback and the entry are not serialized, so a deserialized command has a null
        /// callback and Execute returns false.
        /// </summary>
        [NonSerialized]
        private Func<DropDownEntry, bool> _executionCallback;

        private string _dropDownEntryKey;
        private string _singleDimensionMemberId;

        [NonSerialized]
        private DropDownEntry _dropDownEntry;
        private string _excecutionId;

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandSingleDimensionMemberSelectionChanged(CoCommandProcessor controlCommandProcessor)
            : base(controlCommandProcessor)
        {
        }
    
        /// <summary>
        /// Getter/Setter for parameter 'DropDownEntryKey'.
        /// </summary>
        public string DropDownEntryKey
        {
            get { return _dropDownEntryKey; }
            set { _dropDownEntryKey = value; }
        }


        /// <summary>
        /// Getter/Setter for parameter 'SingleDimensionMemberId'.
        /// </summary>
        public string SingleDimensionMemberId
        {
            get { return _singleDimensionMemberId; }
            set { _singleDimensionMemberId = value; }
        }


        /// <summary>
        /// Getter/Setter for parameter 'ExecutionCallback'.
        /// </summary>
        public Func<DropDownEntry, bool> ExecutionCallback
        {
            get { return _executionCallback; }
            set { _executionCallback = value; }
        }


        /// <summary>
        /// Getter/Setter for parameter 'DropDownEntry'.
        /// </summary>
        public DropDownEntry DropDownEntry
        {
            get { return _dropDownEntry; }
            set { _dropDownEntry = value; }
        }


        /// <summary>
        /// ExecutionId transfers the ExecutionId committed from other commands.
        /// E.g. Setting the InitialViewDefinition for a controller.
        /// </summary>
        public string ExcecutionId
        {
            get { return _excecutionId; }
            set { _excecutionId = value; }
        }

        /// <summary>
        /// Init sets id, icon and text.
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.EaCommandSingleDimensionMemberSelectionChanged", "EaCommandSingleDimensionMemberSelectionChanged");
            // An icon id of -1 means the command has no icon.
            Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandSingleDimensionMemberSelectionChanged", -1, iText);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // Without a callback there is nothing to run, and the command reports failure.
            if (_executionCallback == null)
            {
                return false;
            }

            // The callback receives DropDownEntry and decides success. DropDownEntryKey and
            // SingleDimensionMemberId are not used here.
            return _executionCallback(DropDownEntry);
        }
    }
}
