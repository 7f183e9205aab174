/*
 * Gives rule commands undo and redo through a snapshot of the query view state instead of the base
 * refresh. After the base initialization succeeds, a state-change object for the first view's
 * query view captures the current state. Undo and Redo delegate to that object. Because
 * ExecuteCommand initializes before its per-rule loop, the snapshot holds the state from before
 * any rule is changed. The file also holds the command that flips the active flag of each selected
 * rule.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.views;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using DrameVel.Cof.FrameworkExt.UI;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.core.models.tabledesign.models;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandTdRuleBaseUndoByQueryXml'.
    /// </summary>
    [Serializable]
    public abstract class EaCommandTdRuleBaseUndoByQueryXml : EaCommandTdRuleBase, ICrUndoByQueryViewStateXML
    {

        /// <summary>
        /// Null until InitializeQryAndTdm succeeds; while it is null, Undo and Redo return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

        protected EaCommandTdRuleBaseUndoByQueryXml(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Repeats the base flags.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = false;
        }

        /// <summary>
        /// Initialize the QueryView and TableDesignmanager.
        /// If a derived class overrides this method, then the base method must be called first.
        /// </summary>
        /// <returns></returns>
        protected override bool InitializeQryAndTdm()
        {
            if (!base.InitializeQryAndTdm())
            {
                return false;
            }
            // A new state object is created on each execution. It is keyed by the query view's
            // reference key and captures the state before the derived change runs.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(GetQueryView().RefKey);
            mUndoQueryViewStateChange.CaptureState();
            return true;
        }
        /// <summary>
        /// Gets the undo query view state change object.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }
        /// <summary>
        /// Does not call the base Undo, so the cached _tdOperations is not re-read here.
        /// </summary>
        public override bool Undo()
        {
            bool result = false;
            if (mUndoQueryViewStateChange != null)
            {
                result = mUndoQueryViewStateChange.Undo();
            }
            return result;
        }
        /// <summary>
        /// Redos this command.
        /// </summary>
        public override bool Redo()
        {
            // Returns false when no state was captured, for example when initialization failed.
            var result = false;
            if (mUndoQueryViewStateChange != null)
                result = mUndoQueryViewStateChange.Redo();

            return result;
        }
    }

    /// <summary>
    /// Command definition 'EaCommandTdRuleChangeStatus'.
    /// </summary>
    [Serializable]
    public class EaCommandTdRuleChangeStatus : EaCommandTdRuleBaseUndoByQueryXml
    {

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleChangeStatus(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.ChangeStatus", "Change Rule status");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.ChangeStatus", -1, iText);
        }
        /// <summary>
        /// Repeats the same flags as the base classes.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = false;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = false;
        }

        /// <summary>
        /// The specific main logic of derived classes is enclosed in this method.
        /// </summary>
        /// <returns>'true' if the command execution was successfull</returns>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            // Each selected rule is flipped on its own, so mixed selections swap: active A and
            // inactive B become inactive A and active B. Always succeeds.
            operation.setActive(!operation.isActive());
            return true;
        }
    }
}
