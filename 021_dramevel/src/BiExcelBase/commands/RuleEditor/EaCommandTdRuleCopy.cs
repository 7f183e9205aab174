/*
 * Copies the selected rules to the clipboard as table-design state XML. The base loop only
 * collects the ids of the selected rules. Afterwards the command saves the full state, removes
 * every other operation, reads the reduced state and restores the full state. The resulting XML is
 * placed on the clipboard under a fixed format name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandTdRuleCopy'.
    /// </summary>
    [Serializable]
    public partial class EaCommandTdRuleCopy : EaCommandTdRuleBaseUndoByQueryXml
    {
        protected string CommandName { get; }

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleCopy(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Ids of the selected rules, collected by ExecuteCommandSpecific.
        /// </summary>
        [NonSerialized]
        private List<string> _copiedOperationIds = new List<string>();

        /// <summary>
        /// Sets the id and the localized text of the copy command.
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Copy", "Copy a Rule ");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.Copy", -1, iText);
        }

        /// <summary>
        /// Puts the selected rules on the clipboard as table design state, in the format the
        /// paste of the rule editor reads; the table design itself is left as it was.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // The list is not serialized, so it can be null after deserialization and is
            // recreated. It is cleared so that ids from an earlier run are not copied again.
            if (_copiedOperationIds == null)
            {
                _copiedOperationIds = new List<string>();
            }
            _copiedOperationIds.Clear();
            // Fails when initialization fails or when no selected view held a rule.
            if (!base.ExecuteCommand() || _copiedOperationIds.Count == 0)
            {
                return false;
            }

            // The full state is saved before the temporary removal so it can be restored
            // afterwards.
            string fullState = _tableDesignManager.getStateXml();
            var notCopied = new List<ITableDesignOperation>();
            // Operations to drop are gathered first and removed in a second loop, so the
            // collection is not changed while it is being iterated.
            var operations = _tableDesignManager.getOperations().reverseIterator();
            while (operations.hasNext())
            {
                var operation = (ITableDesignOperation)operations.next();
                if (!_copiedOperationIds.Contains(operation.getId()))
                {
                    notCopied.Add(operation);
                }
            }
            foreach (var operation in notCopied)
            {
                _tableDesignManager.getOperations().remove(operation);
            }
            // The reduced state holds only the copied rules; setting the saved XML puts the full
            // table design back.
            string copiedState = _tableDesignManager.getStateXml();
            _tableDesignManager.setStateXml(fullState);

            DataObject clipboardData = new DataObject();
            // The paste side must read this same format name.
            clipboardData.SetData("CrystalEnterprise.pQuery", copiedState);
            Clipboard.SetDataObject(clipboardData);
            return true;
        }

        /// <summary>
        /// Only records the id; the actual copy happens after the loop in ExecuteCommand.
        /// </summary>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            _copiedOperationIds.Add(operation.getId());
            return true;
        }
    }
}
