using System;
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
        /// <summary>
        /// Never assigned, so it is always null.
        /// </summary>
        protected string CommandName { get; }

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleCopy(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// No ExecuteCommandSpecific is declared in this part of the partial class.
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Copy", "Copy a Rule ");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.Copy", -1, iText);
        }
    }
}
