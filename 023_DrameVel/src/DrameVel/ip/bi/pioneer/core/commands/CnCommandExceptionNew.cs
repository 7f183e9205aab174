/*
 * Creates a new rules-based exception in the current query view through a modal editor dialog.
 * ExecuteCommand snapshots the query view state, then builds an exception with a numbered default
 * description. It pre-fills selections, a default target and a measure taken from the selected
 * views, then shows the editor. On OK the edited exception is transferred into the query view. On
 * cancel the name counter is stepped back and the execution is marked not undoable. Undo and Redo
 * hand off to the snapshot. The name counter and base name are static, so numbering is shared
 * across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Profiling;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// This command creates a new exception in a query view.
    /// </summary>
    [Serializable]
    public class CnCommandExceptionNew : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Assigned only when ExecuteCommand finds a ready query view; while it is null, Undo and
        /// Redo return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

        /// <summary>
        /// Static, so numbering continues across every instance of this command in the process;
        /// ExecuteCommand increments it per attempt and steps it back on cancel.
        /// </summary>
        [NonSerialized]
        private static int sNameCount = 1;

        [NonSerialized]
        private static string sName = "";

        /// <summary>
        /// initialization
        /// </summary>
        protected override void Init()
        {
            string lName = CoLanguageOptions.GetLocalizedText("cmd.ExceptionNew", "New...");
            Init("dramevel.ip.bi.pioneer.core.command.ExceptionNew", -1, lName);
        }

        /// <summary>
        /// initialization with given arguments
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iIconId"></param>
        /// <param name="iText"></param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            // Every Init overwrites the shared base name with the current localized text.
            sName = CoLanguageOptions.GetLocalizedText("cmd.ExceptionCommands", "Conditional Formatting");
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public CnCommandExceptionNew(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iCommand"></param>
        public CnCommandExceptionNew(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // TextUndoRedo is assigned only when the dialog is confirmed, from the edited
                // exception's description.
                return CoLanguageOptions.GetLocalizedText("cmd.NewExceptionUndo", "Create Conditional Formatting '{0}'", TextUndoRedo);
            }
        }

        protected override bool ExecuteCommand()
        {
            // The editor is created and shown inside the default WinForms DPI context block. The
            // block is disposed when the method leaves.
            using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
            {
                // The editor control is disposed after the dialog closes, whichever way it closed.
                using (CnExceptionEditorControl lExceptionEditorControl = new CnExceptionEditorControl())
                {
                    if (CommandContext?.FirstView?.ModelObject != null)
                    {
                        CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                        // When the query view is missing or not ready, nothing is created and the
                        // method still returns true.
                        if (lCrQueryView != null && lCrQueryView.DataProvider.IsQueryViewReady() == true)
                        {
                            // The snapshot is captured before anything is built or transferred, so
                            // Undo returns the query view to its state before the creation.
                            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lCrQueryView.RefKey);
                            mUndoQueryViewStateChange.CaptureState();
                            CrRulesBasedException lNewException = new CrRulesBasedException() { QueryView = lCrQueryView };
                            // With base name "Conditional Formatting" and the counter at 1, the
                            // description becomes "Conditional Formatting 1" and the counter moves
                            // to 2.
                            lNewException.Description.StringValue = String.Format("{0} {1}", sName, sNameCount);
                            sNameCount++;
                            // Order matters. Per-characteristic selections are appended first, and
                            // structures without key figures are then inserted at the front ahead
                            // of them. SetDefaultTarget fills Target only while it is null, and
                            // SetDefaultMeasure runs last and can replace that Target with a
                            // member taken from the current selection.
                            SetDefaultSelections(lNewException, lCrQueryView);
                            SetDefaultStructureSelection(lNewException, lCrQueryView);
                            SetDefaultTarget(lNewException, lCrQueryView);
                            SetDefaultMeasure(lNewException, lCrQueryView);
                            lExceptionEditorControl.Init(lNewException, lCrQueryView, false);
                            // The statistic event is started before the dialog opens and ended in
                            // both the OK and the cancel branch.
                            var lStatisticEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Exception Create");
                            bool lResult;
                            // The application or its profiling service can be null here; using
                            // accepts a null resource and then disposes nothing.
                            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Exception Editor"))
                            {
                                // The dialog is owned by the Office application's window handle,
                                // and only DialogResult.OK counts as confirmation.
                                lResult = lExceptionEditorControl.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd))) == System.Windows.Forms.DialogResult.OK;
                            }
                            if (lResult == true)
                            {
                                CnSession.Instance.StatisticAdaptor.EndEvent(null, lStatisticEvent);
                                CnSession.Instance.CheckThrowStoredException();
                                TextUndoRedo = lExceptionEditorControl.Exception.Description.StringValue;
                                // The editor's Exception is transferred, so whatever the user
                                // edited in the dialog is what reaches the query view.
                                CrException.TransferToBICS(lExceptionEditorControl.Exception, lCrQueryView.QueryView);
                            }
                            else
                            {
                                CnSession.Instance.StatisticAdaptor.EndEvent(null, lStatisticEvent);
                                CnSession.Instance.CheckThrowStoredException();
                                // Gives the number back after a cancel: the counter moves from 2
                                // back to 1. The clamp keeps it at 1 or above even if the shared
                                // counter was already low.
                                sNameCount--;
                                if (sNameCount < 1)
                                {
                                    sNameCount = 1;
                                }
                                // A cancelled creation changed nothing, so this execution is
                                // marked not undoable.
                                IsUndoable = false;
                            }

                            // Processes pending window messages once the dialog has closed.
                            Application.DoEvents();
                        }
                    }
                }
            }
            return true;
        }

        public override bool Undo()
        {
            bool lResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                lResult = mUndoQueryViewStateChange.Undo();
            }

            return lResult;
        }

        public override bool Redo()
        {
            bool lResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                lResult = mUndoQueryViewStateChange.Redo();
            }

            return lResult;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            if (iCommandContext?.FirstView?.ModelObject != null)
            {
                CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (lCrQueryView != null)
                {
                    // Enabled only when the data provider reports the query view ready, the query
                    // view exists, and it supports exceptions.
                    if (lCrQueryView.DataProvider.IsQueryViewReady() == true && lCrQueryView.QueryView != null && lCrQueryView.QueryView.supportsExceptions())
                    {
                        lEnabled = true;
                    }
                }
            }
            Enabled = lEnabled;
            // The command stays visible in the context menu even while it is disabled.
            VisibleInContextMenu = true;
        }

        /// <summary>
        /// Sets the target part of the exception to some initial default if no target is selected
        /// </summary>
        /// <param name="iException"></param>
        /// <param name="iQueryView"></param>
        public static void SetDefaultTarget(CrException iException, CrQueryView iQueryView)
        {
            // Each structure that contains key figures yields a selection of its first member.
            // Target and DisplayTarget are set only while they are null, so the first such
            // structure wins, and selections built for later structures are discarded.
            if (iException != null &&  iQueryView?.QueryView != null)
            {
                for (int i = 0; i < iQueryView.QueryView.countStructures(); i++)
                {
                    IQvStructure lStructure = iQueryView.QueryView.getStructure(i);
                    if (lStructure.containsKeyfigures())
                    {
                        CrStructureSelection lSel = new CrStructureSelection();
                        lSel.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        lSel.StructureSelectionType = CreStructureSelectionType.Member;
                        lSel.Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(lStructure);
                        // A structure without members leaves QvStructureMember unset on the
                        // selection.
                        if (lStructure.getMembers().size() > 0)
                        {
                            lSel.QvStructureMember = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lStructure.getMembers().get(0));
                        }
                        if (iException.Target == null)
                        {
                            iException.Target = lSel;
                        }
                        // A second, separate selection object is built, so Target and
                        // DisplayTarget never share one instance.
                        lSel = new CrStructureSelection();
                        lSel.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        lSel.StructureSelectionType = CreStructureSelectionType.Member;
                        lSel.Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(lStructure);
                        if (lStructure.getMembers().size() > 0)
                        {
                            lSel.QvStructureMember = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lStructure.getMembers().get(0));
                        }
                        if (iException.DisplayTarget == null)
                        {
                            iException.DisplayTarget = lSel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates for every structure that does not have key figures a new structure selection and inserts it at the beginning
        /// </summary>
        /// <param name="iException"></param>
        /// <param name="iQueryView"></param>

        private void SetDefaultStructureSelection(CrException iException, CrQueryView iQueryView)
        {
            if (iException != null && iQueryView?.QueryView != null)
            {
                for (int i = 0; i < iQueryView.QueryView.countStructures(); i++)
                {
                    IQvStructure lStructure = iQueryView.QueryView.getStructure(i);
                    // Only structures without key figures get an "All" selection here; those with
                    // key figures are handled by SetDefaultTarget.
                    if (!lStructure.containsKeyfigures())
                    {
                        CrStructureSelection lSelection = new CrStructureSelection();
                        lSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                        lSelection.StructureSelectionType = CreStructureSelectionType.All;
                        lSelection.Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(lStructure);
                        // Inserting at index 0 puts these ahead of the selections
                        // SetDefaultSelections already added, in reverse order. Structures A then
                        // B end up as B, A, followed by the rest.
                        iException.CustomSelections.Insert(0, lSelection);
                    }
                }
            }
        }

        /// <summary>
        /// Creates selection for all characteristics which were not already considered
        /// </summary>
        /// <param name="iException"></param>
        /// <param name="iQueryView"></param>

        private void SetDefaultSelections(CrException iException, CrQueryView iQueryView)
        {
            if (iException != null && iQueryView?.QueryView != null)
            {
                // If the query view returns no characteristics collection, the method leaves
                // without adding anything.
                var lIterator = iQueryView.QueryView.getCharacteristicsExt()?.unmodifiableIterator();
                if (lIterator == null)
                {
                    return;
                }

                while (lIterator.hasNext())
                {
                    IQvCharacteristic lCharacteristic = (IQvCharacteristic)lIterator.next();
                    //we do not add a char that is already represented by its structure
                    if (!lCharacteristic.isStructure())
                    {
                        // Only characteristics placed on an axis receive a default selection.
                        if (lCharacteristic.getAxis() != null)
                        {
                            List<IQvCharacteristicMember> lMembers = new List<IQvCharacteristicMember>();

                            if (lMembers.Count > 0)
                            {
                                CrMemberSelection lMemberSelection = new CrMemberSelection()
                                {
                                    Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(lCharacteristic),
                                    Members = lCharacteristic.createSelectionComponentList(),
                                };

                                foreach (IQvCharacteristicMember lMember in lMembers)
                                {
                                    lMemberSelection.Members.addMember(lMember);
                                }
                                lMemberSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                                iException.CustomSelections.Add(lMemberSelection);
                            }
                            else
                            {
                                // Adds an AllMembers selection for the characteristic to the
                                // exception's custom selections.
                                CrSelection lAttributeSelection = new CrSelection();
                                lAttributeSelection.SelectionType.SelectionTypeValue = CreSelectionType.AllMembers;
                                lAttributeSelection.Characteristic = (CrQvCharacteristic)iQueryView.GetBicsWrapper(lCharacteristic);
                                iException.CustomSelections.Add(lAttributeSelection);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the target to the first structure member (from the current context) that has a keyfigure
        /// </summary>
        /// <param name="iException"></param>
        /// <param name="iQueryView"></param>
        ///
        private void SetDefaultMeasure(CrException iException, CrQueryView iQueryView)
        {
            // Scans the selected views for a structure member with a key figure. Only the break in
            // the structure branch leaves the view loop; the other breaks end inner loops, so a
            // later view can replace a member found in an earlier one.
            IQvStructureMember lStructureMember = null;

            if (CommandContext?.Views != null)
            {
                foreach (ICoSelectable lView in CommandContext.Views)
                {
                    if (lView.ModelObject != null)
                    {
                        // Applies when the view's model object is a characteristic whose
                        // underlying characteristic is a structure containing key figures.
                        if (CrTypes.Instance.TryGetCrQvCharacteristic(lView.ModelObject)?.Characteristic is IQvStructure lStructure && lStructure.containsKeyfigures())
                        {
                            // The member is read from the context's first view, not from the view
                            // currently being scanned.
                            if (CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject)?.CharacteristicMember is IQvStructureMember lSelectedMember)
                            {
                                lStructureMember = lSelectedMember;
                                break;
                            }
                        }

                        // This grid cell check also runs for views that did not match the
                        // structure branch above.
                        ICrGridCell lCell = CrTypes.Instance.TryGetGridCell(lView.ModelObject);
                        if (lCell is ICrDataCell)
                        {
                            // Only non-virtual data cells that carry a result set cell are used.
                            if (((ICrDataCell)lCell).RsDataCell != null && !lCell.IsVirtual)
                            {
                                IQvDataCell lQvDataCell = ((ICrDataCell)lCell).RsDataCell.getDataCell();
                                IQueryView lQueryView = lQvDataCell.getQueryView();
                                for (int i = 0; i < lQueryView.countStructures(); i++)
                                {
                                    IQvStructure lDataStructure = lQueryView.getStructure(i);
                                    if (lDataStructure.containsKeyfigures())
                                    {
                                        // Takes the cell's member of the first structure that
                                        // contains key figures, then leaves the structure loop.
                                        lStructureMember = lQvDataCell.getStructureMember(lDataStructure);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (lCell is ICrTupleElementCell)
                        {
                            java.util.Iterator lIterator = ((ICrTupleElementCell)lCell).Tuple?.characteristicMemberIterator();

                            if (lIterator != null)
                            {
                                while (lIterator.hasNext())
                                {
                                    if (lIterator.next() is IQvStructureMember lMember)
                                    {
                                        lStructureMember = lMember;
                                        // A structure member without a key figure is cleared
                                        // again, so the scan only keeps a member that has one.
                                        if (lStructureMember.hasKeyfigure())
                                        {
                                            break;
                                        }
                                        lStructureMember = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When no member was found, the Target set by SetDefaultTarget stays in place.
            if (lStructureMember != null && iException != null && iQueryView != null)
            {
                CrStructureSelection lCharacteristicStructureSelection = new CrStructureSelection();
                lCharacteristicStructureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                lCharacteristicStructureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                // The selection's characteristic is the structure that owns the found member, and
                // both are wrapped through the query view.
                lCharacteristicStructureSelection.Characteristic = ((CrQvCharacteristic)iQueryView.GetBicsWrapper(lStructureMember.getCharacteristic()));
                lCharacteristicStructureSelection.QvStructureMember = lCharacteristicStructureSelection.QvStructureMember = ((CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lStructureMember));
                iException.Target = lCharacteristicStructureSelection;
            }
        }
    }
}
