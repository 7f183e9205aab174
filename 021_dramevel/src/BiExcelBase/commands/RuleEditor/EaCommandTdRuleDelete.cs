/*
 * Deletes each selected rule from the table design through the base per-rule loop. Undo restores
 * the query view state captured before the first deletion.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandTdRuleDelete'.
    /// </summary>
    [Serializable]
    public class EaCommandTdRuleDelete : EaCommandTdRuleBaseUndoByQueryXml
    {

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleDelete(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }
        
        /// <summary>
        /// Sets the id and the localized text of the delete command.
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Delete", "Delete Rule");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.Delete", -1, iText);
        }
  
        /// <summary>
        /// Removes the operation.
        /// </summary> 
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            // A rule that cannot be removed returns false and stops the loop; rules deleted before
            // it stay deleted until Undo.
            return _tdOperations.remove(operation);
        }


    }  
}
