using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using System.Windows.Forms;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition "EaCommandTdRuleCopyAll".
    /// </summary>
    [Serializable]
    public class EaCommandTdRuleCopyAll : EaCommandTdRuleBaseUndoByQueryXml
    {
        private CrQueryView _crQuery;

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleCopyAll(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }
        
        public CrQueryView CrQuery
        {
            get { return _crQuery; }
            set { _crQuery = value; }
        }

        /// <summary>
        /// Init sets id and text.
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.RuleEditor.CopyAll", "Copy All Rule");
            Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.CopyAll", -1, iText);
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // Overrides the base ExecuteCommand, so no selected operations are processed. Only
            // state is captured and the whole table design state is copied.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(CrQuery.RefKey);
            mUndoQueryViewStateChange.CaptureState();
            _tableDesignManager = ((ModuleManager)CrQuery.QueryView.getModuleManager()).getTableDesignManager();
            string stateXml = _tableDesignManager.getStateXml();
            DataObject ClipboardData = new DataObject();
            // Stored under a custom clipboard format name; only readers that ask for this exact
            // format will find the data.
            ClipboardData.SetData("CrystalEnterprise.pQuery", stateXml);
            Clipboard.SetDataObject(ClipboardData);
            // This command fills the clipboard
            return true;
        }

        /// <summary>
        /// The specific main logic of derived classes is enclosed in this method.
        /// </summary>
        /// <returns>'true' if the command execution was successfull</returns>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            // Never called by this command's ExecuteCommand; it exists only to satisfy the
            // abstract base.
            return true;
        }

    }
}
