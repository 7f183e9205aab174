/*
 * Deletes the formula member selected in the first view from its structure's formula members, then
 * deletes the exceptions defined on that member and posts one success message for each. The whole
 * query view state is captured before the removal, and Undo and Redo replay that snapshot and ask
 * the view to redisplay. UpdateVisibleState shows the command for any formula whose structure has
 * formula capabilities, but enables it only when the dependency check returns nothing and no
 * conditions are defined on the member.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to delete a formula.
    /// </summary>
    [Serializable]
    public class CnCommandFormulaDelete : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Snapshot of the query view state taken before deletion. Because the field is
        /// NonSerialized, it is null after the command is deserialized, and Undo and Redo then
        /// return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        #region override

        #region init

        protected override void Init()
        {
            var aText = CoLanguageOptions.GetLocalizedText("cmd.FormulaDelete", "Delete");
            Init("dramevel.ip.bi.pioneer.core.command.FormulaDelete", -1, aText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        #endregion

        #region constructor

        public CnCommandFormulaDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFormulaDelete(CoCommandBase iCommand) : base(iCommand)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// TextUndoRedo fills the {0} placeholder in the localized text.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                String aUndoRedoDisplayText = CoLanguageOptions.GetLocalizedText("cmd.FormulaDeleteUndo", "Delete Calculation \'{0}\'", TextUndoRedo);
                return aUndoRedoDisplayText;
            }
        }

        #endregion

        #region ExecuteCommand

        protected override bool ExecuteCommand()
        {
            IQvFormula aFormula = GetFormula(CommandContext);
            if (aFormula == null)
            {
                return false;
            }
            // FirstView is known to be non-null here because GetFormula has just returned a
            // formula from it.
            var aQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (aQueryView == null)
            {
                return false;
            }

            // The state is captured before any change so the snapshot still holds the formula. It
            // is taken even when a later guard returns false.
            CaptureUndoState(aQueryView);

            var aStructure = aFormula.getCharacteristic() as IQvStructure;
            if (aStructure == null)
            {
                return false;
            }
            var aFormulaCapabilities = aStructure.getFormulaCapabilities();
            if (aFormulaCapabilities == null)
            {
                return false;
            }
            var aFormulaMembers = aFormulaCapabilities.getFormulaMembers();
            if (aFormulaMembers == null)
            {
                return false;
            }

            // The formula is removed through the capabilities' formula member list rather than
            // directly on the structure.
            aFormulaMembers.remove(aFormula);

            // Exceptions are collected on the formula as a structure member and deleted from the
            // query view. The same list then drives the user messages, so the messages match
            // exactly what was removed.
            List<IQvException> aExceptions = CrException.GetExceptionsDefinedOnStructureMember(aFormula as IQvStructureMember);
            CrException.DeleteExceptions(aExceptions, aQueryView.QueryView);
            InformUserAboutDeletedExceptions(aExceptions, aFormula);

            // Redisplay is requested only on success; the guard failures above return false
            // without it.
            aQueryView.RaiseRedisplayNecessary();
            return true;
        }

        private void CaptureUndoState(CrQueryView iQueryView)
        {
            if (iQueryView == null)
            {
                return;
            }
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();
        }

        /// <summary>
        /// Redisplay is raised only when the snapshot's Undo reports success. The query view comes
        /// from the snapshot rather than from the current context; Redo follows the same pattern.
        /// </summary>
        public override bool Undo()
        {
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }
            bool aReturnValue = mUndoQueryViewStateChange.Undo();

            if (aReturnValue)
            {
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            }
            return aReturnValue;
        }

        public override bool Redo()
        {
            if (mUndoQueryViewStateChange == null)
            {
                return false;
            }
            bool aReturnValue = mUndoQueryViewStateChange.Redo();
            if (aReturnValue)
            {
                mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            }
            return aReturnValue;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }
        #endregion

        #region UpdateVisibleState

        /// <summary>
        /// All three flags are cleared first. Returns before Visible is set therefore hide the
        /// command, while the two later returns leave it shown but disabled.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;

            IQvFormula aFormula = GetFormula(iCommandContext);
            if (aFormula == null)
            {
                return;
            }
            var aStructure = aFormula.getCharacteristic() as IQvStructure;
            if (aStructure == null)
            {
                return;
            }
            var aFormulaCapabilities = aStructure.getFormulaCapabilities();
            if (aFormulaCapabilities == null)
            {
                return;
            }

            Visible = true;
            VisibleInContextMenu = true;

            // Any non-null result counts as blocking; the true argument is passed as given.
            if (aFormulaCapabilities.checkFormulaDependencies(aFormula, true) != null)
            {
                return;
            }

            var aCondition = CrCondition.GetConditionsDefinedOnStructureMember(aFormula as IQvStructureMember);
            if (aCondition.Count > 0)
            {
                return;
            }

            Enabled = true;
        }

        /// <summary>
        /// Returns null unless the first view's model object maps to a characteristic member whose
        /// CharacteristicMember is an IQvFormula.
        /// </summary>
        private IQvFormula GetFormula(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return null;
            }
            if (iCommandContext.FirstView == null)
            {
                return null;
            }
            CrQvCharacteristicMember aFormulaMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
            if (aFormulaMember == null)
            {
                return null;
            }
            return aFormulaMember.CharacteristicMember as IQvFormula;
        }

        #endregion

        #region auxiliary methods

        /// <summary>
        /// Nothing is posted when either argument is null, and an empty list posts nothing. Each
        /// message is a success entry with the exception text as Var1 and the formula text as Var2.
        /// </summary>
        private void InformUserAboutDeletedExceptions(List<IQvException> iExceptions, IQvFormula iFormula)
        {
            if (iExceptions == null || iFormula == null)
            {
                return;
            }

            string aFormulaText = iFormula.getText();

            foreach (var aException in iExceptions)
            {
                string aExceptionText = aException.getText();
                String aLogMessage = String.Format("Conditional Formatting '{0}' defined on calculation '{1}' was also deleted", aExceptionText, aFormulaText);

                const int cMessageEnumString = 107025;
                var aMessengerConfig = new CoMessengerConfig(CoeMessageType.Success, cMessageEnumString);
                aMessengerConfig.Var1 = aExceptionText;
                aMessengerConfig.Var2 = aFormulaText;
                CoSession.Instance.Messenger.Add(aMessengerConfig);
            }
        }

        #endregion

        #endregion
    }
}
