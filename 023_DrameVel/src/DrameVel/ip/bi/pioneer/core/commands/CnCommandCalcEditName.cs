/*
 * Lets the user rename a calculation (a query-view formula) in a modal dialog, with undo and redo
 * through a snapshot of the query view's state. UpdateVisibleState shows the command only for a
 * single selected formula that is a list calculation. It enables the command only when the formula
 * has no dependency problems. ExecuteCommand takes the query view, structure and formula from the
 * first view's model object. It captures the query-view state before anything changes, asks for
 * the new name with a validator, writes it into the formula and asks the views to redraw. Undo and
 * Redo replay that snapshot, so they return false until ExecuteCommand has captured one.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.formula;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CnCommandCalcEditName : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        //  using [NonSerialized] for all the following attributes ensures
        //  that they are not serialized and that user no longer has deal with errors on serialization
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        protected override void Init()
        {
            string commandText = CoLanguageOptions.GetLocalizedText("cmd.CalcChangeName", "Edit Name...");
            Init("dramevel.ip.bi.pioneer.core.command.CalcEditName", -1, commandText);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            // The command depends on the current selection, so UpdateVisibleState is re-evaluated
            // for it.
            IsContextDependent = true;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        private String mName = "";

        public CnCommandCalcEditName(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        public override String UndoRedoDisplayText
        {
            get
            {
                // The {0} placeholder is filled with the base class's TextUndoRedo.
                return CoLanguageOptions.GetLocalizedText("cmd.CalcChangeNameUndo", "Edit Name of Calculation {0}", TextUndoRedo);
            }
        }

        protected override bool ExecuteCommand()
        {
            if (CommandContext == null)
            {
                return false;
            }

            if (CommandContext.FirstView == null)
            {
                return false;
            }

            ICoModel lObject = CommandContext.FirstView.ModelObject;

            var lQueryView = CrTypes.Instance.TryGetCrQueryView(lObject);

            if (lQueryView == null)
            {
                return false;
            }

            // The state is captured before the remaining null checks and before the dialog. A
            // capture therefore exists even when the command later returns false or the user
            // cancels.
            this.mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQueryView.RefKey);
            this.mUndoQueryViewStateChange.CaptureState();

            IQueryView lQv = lQueryView.QueryView;
            if (lQv == null)
            {
                return false;
            }

            IQvStructure lQvStructure = CrTypes.Instance.TryGetStructure(lObject);
            if (lQvStructure == null)
            {
                return false;
            }

            IQvFormula lFormula = CrTypes.Instance.TryGetFormula(lObject);
            if (lFormula == null)
            {
                return false;
            }

            // The formula model combines query view, structure and formula so the validator can
            // check the entered name against them.
            CnFormulaModel lFormulaModel = new CnFormulaModel(lQv, lQvStructure, lFormula);

            CnFormulaNameValidator lFormulaNameValidator = new CnFormulaNameValidator(lFormulaModel);

            // The dialog is created, shown and disposed inside this scope, so it runs under the
            // thread DPI context the block sets up.
            using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
            {
                using (CnPropertyChangeControl lPropertyChangeControl = new CnPropertyChangeControl())
                {
                    CoPropertyString lProperty = new CoPropertyString();
                    // The dialog opens showing the formula's current text as the value to edit.
                    lProperty.StringValue = lFormula.getText();
                    lProperty.Text = CoLanguageOptions.GetLocalizedText("lbl.CalcChangeName", "Name of Calculation:");
                    lPropertyChangeControl.Property = lProperty;

                    lPropertyChangeControl.Text = CoLanguageOptions.GetLocalizedText("tit.CalcName", "Name of Calculation");
                    lPropertyChangeControl.MultiLine = true;
                    lPropertyChangeControl.InputChecker = lFormulaNameValidator;
                    // The dialog is owned by the Office application's main window. Any result
                    // other than OK returns false and leaves the formula untouched.
                    if (DialogResult.OK != lPropertyChangeControl.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd))))
                    {
                        return false;
                    }

                    mName = lProperty.StringValue;

                    // The formula receives the control's ResultValue, the value accepted by the
                    // input checker.
                    lFormula.setText(lPropertyChangeControl.ResultValue);

                    // Views showing this query view must redraw to show the new name.
                    lQueryView.RaiseRedisplayNecessary();
                }
            }
            return true;
        }

        public override bool Undo()
        {
            bool bWasModified = false;
            if (this.mUndoQueryViewStateChange != null)
                bWasModified = this.mUndoQueryViewStateChange.Undo();
            return bWasModified;
        }

        public override bool Redo()
        {
            bool bWasModified = false;
            if (this.mUndoQueryViewStateChange != null)
                bWasModified = this.mUndoQueryViewStateChange.Redo();
            return bWasModified;
        }

        /// <summary>
        /// Gives the ICrUndoByQueryViewStateXML contract access to the captured snapshot.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return this.mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Everything starts hidden and disabled, and each failed check returns with that state.
        /// Passing all checks up to the capabilities makes the command visible. It is enabled only
        /// if the dependency check also passes. Example: a single selected list-calculation formula
        /// that other formulas depend on is shown but greyed out.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            //  Default is: Command is invisible and not enabled! (This also applies for the context menu)

            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;

            if (iCommandContext == null)
            {
                return;
            }

            if (iCommandContext.Views == null)
            {
                return;
            }

            //  Do nothing, if no GridObject (= "first view") exists
            if (iCommandContext.FirstView == null)
            {
                return;
            }

            //  Do nothing if there is more than one visible item selected
            if (iCommandContext.Views.Count > 1)
            {
                return;
            }

            IQvFormula lFormula = CrTypes.Instance.TryGetFormula(iCommandContext.FirstView.ModelObject);
            if (lFormula == null)
            {
                return;
            }

            CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
            if (lCrQueryView == null)
            {
                return;
            }

            // Only formulas that are list calculations of this query view qualify.
            if (!CrQvFormula.HasListCalculation(lCrQueryView, lFormula))
            {
                return;
            }

            IQvStructure lCrQvStructure = CrTypes.Instance.TryGetStructure(iCommandContext.FirstView.ModelObject);
            if (lCrQvStructure == null)
            {
                return;
            }

            // The formula capabilities are read through the structure viewed as a characteristic.
            IQvFormulaCapabilities lFormulaCapabilities = ((IQvCharacteristic)(lCrQvStructure)).getFormulaCapabilities();
            if (lFormulaCapabilities == null)
            {
                return;
            }

            Visible = true;
            VisibleInContextMenu = true;

            // A non-null result from the dependency check means the formula cannot be renamed now.
            // The command stays visible but disabled.
            if (lFormulaCapabilities.checkFormulaDependencies(lFormula, true) != null)
            {
                return;
            }

            Enabled = true;
        }
    }
}
