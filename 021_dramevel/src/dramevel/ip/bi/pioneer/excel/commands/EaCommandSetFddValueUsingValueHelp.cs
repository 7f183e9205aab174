/*
 * Applies a new selection to the source dimension behind a filter drop-down cell and spreads it to
 * every target data provider of that cell's function. ExecuteCommand looks up the drop-down item
 * through FddItemKey and hands it to ExecuteCommandIntern. That method takes one of three routes:
 * typed or pasted text in NewStringValue goes to SetFilterNewStringValue or its paste variant,
 * member-selector modes open a selector command, and all other modes show a value help dialog
 * placed over CellRectangle. Each route calls CaptureUndoState before it changes any query view,
 * and Undo and Redo replay those snapshots. ApplyNewSelectionFromValueHelp is the entry point that
 * writes a chosen component list into the targets, and CreateFddContextProvider prepares the
 * dialog's starting selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.@constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.pasting;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.views;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Excel;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Serializable command whose undo snapshots are marked NonSerialized, so a deserialized or
    /// cloned instance carries the cell rectangle, pending text, undo text and item key but no
    /// captured query view states.
    /// </summary>
    [Serializable]
    public class EaCommandSetFddValueUsingValueHelp : CoCommandBase
    {
        //Store given value to restore it if paste/value help leads to errors
        private string _newStringValue;

        /// <summary>
        /// Gives the command its fixed name constant, icon id and text key, and passes them through
        /// the three-argument Init below.
        /// </summary>
        protected override void Init()
        {
            Init(CoSharedConstants.SetFddValueUsingValueHelp, 278, "FddValueUsingValueHelp");
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            // The command depends on the current selection context and is always shown;
            // UpdateVisibleState only decides whether it is enabled.
            this.IsContextDependent = true;
            this.Visible = true;

            // IsUndoable goes together with the Undo and Redo overrides, which replay the
            // snapshots taken in CaptureUndoState before each change.
            this.IsChanging = true;
            this.IsUndoable = true;
            this.IsSyncComments = true;

            // Flags the command as one that moves plan values, in addition to changing the model
            // and syncing comments.
            this.IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Each rectangle field starts at -1, meaning "not set". SetFilterUsingValueHelp refuses to
        /// open a dialog while any of the four is still -1, so the CellRectangle setter must run
        /// first; a real coordinate of -1 would also be read as unset.
        /// </summary>
        private int _left = (-1); //x
        private int _top = (-1);  // y
        private int _height = (-1);
        private int _width = (-1);  
        /// <summary>
        /// True places a CnInSheetValueHelpControl over the cell rectangle; false opens a plain
        /// CnValueHelpControl. It is protected so derived commands can switch the dialog type.
        /// </summary>
        protected bool _inSheetValueHelpControl = true;

        //De-serialization constructor
        public EaCommandSetFddValueUsingValueHelp(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        //Cloning constructor
        public EaCommandSetFddValueUsingValueHelp(CoCommandBase command) : base(command) { }

        /// <summary>
        /// Enables the command only for a real item: the first view's model object must not be
        /// EaEmpty and must resolve to both a workbook application and an item grid whose data
        /// provider reports a ready query view.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool newEnable = false;

            // A null context, a missing first view or an EaEmpty model all skip straight to
            // disabling the command.
            if (commandContext?.FirstView != null &&
                !(commandContext.FirstView.ModelObject is EaEmpty))
            {
                var crEaModelWbApplication = (EaModelWbApplication)EaTypes.Instance
                    .TryGetCrModelApplication(commandContext.FirstView.ModelObject);
                var eaItemGrid = EaTypes.Instance.TryGetEaItemGrid(commandContext.FirstView.ModelObject);
                if (eaItemGrid != null && crEaModelWbApplication != null
                                       && eaItemGrid.DataProvider != null
                                       && eaItemGrid.DataProvider.IsQueryViewReady())
                {
                    newEnable = true;
                }
            }
            // Assigned exactly once, so any missing piece in the chain above leaves the command
            // disabled.
            Enabled = newEnable;
        }

        /// <summary>
        /// Picks the route for one drop-down item and returns whether the filter was changed, or
        /// was deliberately left as it was. A false result with LastInvalidStringValue set is what
        /// ExecuteCommand reads to mark the cell as an error.
        /// </summary>
        protected bool ExecuteCommandIntern(EaFddItem fddItem)
        {
            bool success = false;

            // With no item or no UDF function there is nothing to filter, so the command fails
            // quietly without posting a message.
            if (fddItem?.UdfFunction == null)
            {
                return false;
            }

            // Header-cell and attribute-planning drop-downs skip the selection-state check. For
            // any other item a null SourceQvDimension makes the `?.` yield null, and `null !=
            // true` holds, so that item is rejected just like a dimension without selection state.
            if (!(fddItem is EaHeaderCellDropDownItem) && !(fddItem is EaAttributePlanningCellDropDownItem) &&
                fddItem.UdfFunction.SourceQvDimension?.supportsSelectionState() != true)
            {
                return false;
            }

            // The worksheet protection check happens before anything else changes; when it fails,
            // only the message at the else branch is posted and false is returned.
            if (IsInsertFormulaOk(fddItem.EaRange.Worksheet.CofWorksheet))
            {
                //If Set Filter in dependency chain of one different BW system
                //update to Filter will be prevented
                CrQvCharacteristic sourceCrQvDim = fddItem.UdfFunction.SourceCrQvDimension;
                // Filters are changed only when the source dimension is absent or does not depend
                // on dimension synchronization. Otherwise the else branch puts the old value back
                // into the pending text and reports success without touching any query view.
                if (sourceCrQvDim == null || !sourceCrQvDim.IsDimensionSynchronizationDependent)
                {
                    // Non-null pending text means the value came from cell input or paste. Null
                    // means the user asked for the UI, which opens a selector or the value help.
                    // An empty string is still non-null and takes the text route, where it clears
                    // the selection.
                    if (_newStringValue != null)
                    {
                        //Lastly entered value will be restored.
                        fddItem.LastInvalidStringValue = null;

                        // User-action preparation is requested only while refresh is running; when
                        // refresh is paused, the filter is applied without that preparation.
                        if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                        {
                            //Activate tracing of FollowUpCommands
                            EaSession.Instance.ViewManagerSession
                                .DoUserActionPreparation(true, true, true, true, false, true, false);
                        }

                        // The typed value is applied. When it fails, the text is kept in
                        // LastInvalidStringValue so that ExecuteCommand can style the cell as an
                        // error and the next value help can prefill it.
                        success = SetFilterNewStringValue(fddItem);
                        if (!success)
                        {
                            //Value is restored, note this in return value of command for ICommandController
                            fddItem.LastInvalidStringValue = _newStringValue;
                        }

                        // The pending text is consumed here, so running the same instance again
                        // opens the selector or value help instead of reapplying the old text.
                        _newStringValue = null;
                    }
                    else
                    {
                        //If FDD is in Member Selector or Member Selector
                        //by Range mode then open the selector
                        if (fddItem.UdfFunction.SelectionType ==
                            EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector
                        ||
                            fddItem.UdfFunction.SelectionType ==
                            EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange
                        )
                        {
                            // Both member-selector modes hand off to the selector command; Single,
                            // Multiple and the boundary modes use the value help dialog instead.
                            success = ExecuteMemberSelectorCommand(fddItem);
                        }
                        else
                        {
                            success = SetFilterUsingValueHelp(fddItem);
                        }

                        // The stored invalid text is cleared only when the dialog or selector
                        // succeeded. A cancelled dialog therefore keeps the text, and the next
                        // dialog can prefill it again.
                        if (success)
                        {
                            //Value help command was successfull, reset lastInvalidStringValue
                            fddItem.LastInvalidStringValue = null;
                    }
                    }

                    // Runs after both the text route and the UI route, including failed ones, as
                    // long as the synchronization check above let the change through.
                    fddItem.ModelWbApplication?.SkipNextSaveNewLinesToBuffer();
                }
                else
                {
                    //Do not use the new given string value from paste or value help
                    _newStringValue = fddItem.OldValue;
                    // The item is marked for update and the command reports success, so the cell
                    // gets redrawn with its old value instead of being flagged as an error.
                    fddItem.SetUpdateNecessary(true);
                    success = true;
                    CnSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Success, 119001));
                }
            }
            else
            {
                // The sheet-protection outcome is reported with the Success message type, and
                // success stays false.
                CnSession.Instance.Messenger.Add(
                    new CoMessengerConfig(CoeMessageType.Success, 105078));
            }
            return success;
        }

        /// <summary>
        /// Returns true at once when the sheet's ProtectContents is false, reading it through a
        /// late-bound dynamic call on the worksheet object. For a protected sheet the answer comes
        /// from ProtectionService.IsProtected for the same worksheet.
        /// </summary>
        private bool IsInsertFormulaOk(ICofWorksheet cofWorksheet)
        {
            if (((dynamic)cofWorksheet.Worksheet).ProtectContents == false)
            {
                return true;
            }
            return CrCofGlobals.CofExcelApplication.ProtectionService.IsProtected(cofWorksheet);
        }

       /// <summary>
       /// Entry point used by the command processor. It resolves the item, runs the dispatch and
       /// styles the cell on failure. Any exception from these steps is turned into a warning
       /// message, and the result is then false.
       /// </summary>
       protected override bool ExecuteCommand()
        {
            var success = false;
            try
            {
                // FddItemKey must identify a drop-down item in the active workbook; the direct
                // cast throws for any other item type, and the catch below handles that.
                var fddItem = (EaFddItem)EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(FddItemKey);
               success = ExecuteCommandIntern(fddItem);

               //Mark worksheet cell as error if value could not be set
                if (!success && fddItem.LastInvalidStringValue != null && fddItem.IsSAPFormulaStyleApplied)
                {

                    // The error style is applied only when the value was rejected, an invalid text
                    // is stored and the cell uses the formula style. When the workbook has no
                    // style with the Error name, the cell is left unchanged.
                    var errorStyle =
                        fddItem.ModelWbApplication.Workbook.Styles.GetItem(EaStyleSet.StyleNames.Error);
                    if (errorStyle != null)
                    {
                        fddItem.EaRange.GetXlRange().Style = errorStyle;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is posted as a Warning that carries the exception itself.
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, ex));
            }
            return success;
        }

        /// <summary>
        /// Opens the single-member or range selector on the source dimension and, once it reports
        /// success, copies the source dimension's selection into every other target data provider.
        /// Targets that lack the characteristic or have a different hierarchy are skipped.
        /// </summary>
        private bool ExecuteMemberSelectorCommand(EaFddItem fddItem)
        {
            // The snapshot is taken before the selector runs, so Undo returns the query views to
            // their state from before the user's choice.
            CaptureUndoState();

            //Create command with untraceable context of source characteristic and add needed variables
            CoCommandContext commandContext =
                CoCommandContext.CreateUntraceableCommandContext(fddItem.UdfFunction.SourceCrQvDimension);
            // Stays empty unless the selection type is one of the two member-selector modes;
            // ExecuteCommandIntern calls this method only for those two.
            string commandName = string.Empty;
            if (fddItem.UdfFunction.SelectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector)
            {
                commandName = "dramevel.ip.bi.pioneer.controls.command.showSelector";
            }
            else if (fddItem.UdfFunction.SelectionType ==
                     EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange)
            {
                commandName = "dramevel.ip.bi.pioneer.controls.command.showRangeSelector";
            }

            // The command is looked up by name and cloned with an untraceable context on the
            // source characteristic, so showing the selector runs as a separate command with its
            // own context.
            CnCommandShowSelector cmdShowSel =
                EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(commandName,
                    commandContext) as CnCommandShowSelector ;

            //Execute cloned command to show selector
            EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(cmdShowSel);
            // When the selector reports no success, for example because the user closed it, no
            // target is synchronized and false is returned. The undo snapshot is still the one
            // captured above.
            if (!cmdShowSel.ExecutionResult)
            {
                return false;
            }

            //exclude source qv from propagation to targets
            var sourceDp = fddItem.UdfFunction.SourceDp;
            var sourceCrQvDim = fddItem.UdfFunction.SourceCrQvDimension;
            // The data providers are compared by reference to the source, so a target that is the
            // same object as the source is not synchronized with itself.
            foreach (KeyValuePair<string, ICrDataProvider> ukvp in fddItem.UdfFunction.TargetDps)
            {
                if (ukvp.Value != sourceDp)
                {
                    //Some dimension might not be available, e.g., projection FDD in secondary input query.
                    var targetCrQvCharacteristic = ukvp.Value.CrQueryView.GetCharacteristic(sourceCrQvDim.GetName());
                    // A target without a characteristic of the same name is skipped without a
                    // warning.
                    if (targetCrQvCharacteristic != null)
                    {

                        // The hierarchy check runs only when the source has a hierarchy. The
                        // target must then have one with the same name; otherwise a warning naming
                        // the source provider key and the target's text is posted and the target
                        // is skipped. A source without a hierarchy syncs to any target.
                        if (sourceCrQvDim.Characteristic.isHierarchyAssigned())
                        {
                            if (!targetCrQvCharacteristic.Characteristic.isHierarchyAssigned() ||
                                sourceCrQvDim.Characteristic.getHierarchy().getName() !=
                                targetCrQvCharacteristic.Characteristic.getHierarchy().getName())
                            {
                                var msg = new CoMessengerConfig(CoeMessageType.Warning, 
                                    105085)
                                    {
                                        Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                        Var2 = targetCrQvCharacteristic.Characteristic.getText()
                                    };
                                CnSession.Instance.Messenger.Add(msg);
                                continue;
                            }
                        }

                        // The target reads the selection from the source characteristic object
                        // instead of getting a rebuilt component.
                        targetCrQvCharacteristic.SyncSelectionWithDimension(sourceCrQvDim);
                    }
                }
            }
            // Skipped targets do not change the result; the method returns true whenever the
            // selector itself succeeded.
            return true;
        }

        /// <summary>
        /// Shows the modal value help over the cell and reports true only when the user confirms
        /// with OK. Before showing it, the dialog is prefilled by pasting the last rejected text
        /// when there is one.
        /// </summary>
        private bool SetFilterUsingValueHelp(EaFddItem fddItem)
        {
            bool success = false;

            EaFddContextProvider contextProvider = CreateFddContextProvider(fddItem);
            // With CellRectangle never set, _left is still -1, so this returns false without a
            // message or a dialog. A null context provider does the same.
            if ((contextProvider == null) || (_top == (-1)) || (_left == (-1)) || (_height == (-1)) || (_width ==(-1)))
            {
                return false;
            }
            // The DPI context block stays open while the dialog is built, shown and disposed, and
            // is closed when the using block ends.
            using (DefaultWinFormsDpiContextBlock block = new DefaultWinFormsDpiContextBlock(null))
            {
                // Captured before the dialog opens, so the snapshot holds the selection from
                // before anything chosen in the dialog is applied.
                CaptureUndoState();
                CnAbstractValueHelpControl vh = null;
                // The in-sheet control is given both the cell rectangle and the desktop rectangle,
                // so it can place itself relative to the sheet cell.
                if (_inSheetValueHelpControl)
                {
                    CnInSheetValueHelpControl iv = new CnInSheetValueHelpControl();
                  
                       iv.SetCellRectangle(new Rectangle(_left,_top,_width,_height), EaSession.Instance.SheetMetadataProvider.DesktopRectangle);
                    vh = iv;
                }
                else
                {
                      vh= new CnValueHelpControl();
                }
                // These settings apply to both dialog types: a single existing member is selected
                // automatically in single-value mode, and the result-set presentation is copied.
                vh.SelectSingleExistingMemberForSingleValueSelection = true;
                vh.CopyResultSetPresentation = true;
                vh.MembersContextProvider = contextProvider;
                // The prefill runs only when an earlier text was rejected, so the user sees that
                // text again instead of the current selection.
                if (!string.IsNullOrEmpty(fddItem.LastInvalidStringValue))
                {
                    // The control's own processor must have its context computed on the
                    // characteristic before a command clone can be taken from it.
                    vh.ControlCommandProcessor.CalculateContext(
                        CoCommandContext.CreateUntraceableCommandContext(contextProvider.Characteristic));

                    CrCommandFddPaste sRecoverPasteCommand =
                        vh.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.fddPaste") as CrCommandFddPaste;
                    // When no paste command can be cloned, the dialog still opens, just without
                    // the prefill.
                    if (sRecoverPasteCommand != null)
                    {
                        // The pasted text is matched as display text or as keys, depending on
                        // whether the dimension's first result-set presentation is a text
                        // presentation.
                        sRecoverPasteCommand.UseDisplayModeText =
                            GetDefaultResultSetPresentation(fddItem.UdfFunction.SourceQvDimension).isTextPresentation();
                        //use last invalid string value to fill the selector
                        sRecoverPasteCommand.SelectorPasteProvider =
                            new CrFddClipboardManager(fddItem.LastInvalidStringValue);

                        //show value help with expanded areas
                        vh.ControlCommandProcessor.DoExecuteCommand(sRecoverPasteCommand);
                    }
                }
                // The Office application's window handle is wrapped as the dialog owner, so the
                // dialog stays modal to that window. Every result other than OK counts as failure.
                if (vh.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd))) ==
                    DialogResult.OK)
                {
                     success = true;
                }
                // Disposed explicitly before the DPI block closes, inside the using block.
                vh.Dispose();
            }
            return success;
        }

        /// <summary>
        /// Takes one query view snapshot per target key and stores them in
        /// _undoQueryViewStateChange, which replaces any earlier array. A slot stays null when its
        /// data provider or query view is missing, and Undo and Redo skip null slots. For example,
        /// with keys [A, B, C] and B not found, the array is [snapshot A, null, snapshot C].
        /// </summary>
        protected virtual void CaptureUndoState()
        {
            var fddItem = (EaFddItem)EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(FddItemKey);
            string[] keys = fddItem.UdfFunction.TargetDps.GetKeys();
            // With null keys the method returns before anything is assigned, so the previous
            // snapshot array and undo text stay in place.
            if (keys == null)
            {
                return;
            }
            // The array has exactly one slot per key, in the same order as the target keys.
            _undoQueryViewStateChange = new CrUndoQueryViewStateChange[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                string dataProviderKey = keys[i];
                ICrDataProvider dataProvider = fddItem.ModelWbApplication.DataProviderManager.GetDataProvider(dataProviderKey);
                // Snapshots are created from the query view's reference key and capture its state
                // immediately, before the caller changes anything.
                if ((dataProvider?.CrQueryView) != null)
                {
                    _undoQueryViewStateChange[i] = CrUndoQueryViewStateChange.CreateFromReferenceKey(dataProvider.CrQueryView.RefKey);
                    _undoQueryViewStateChange[i].CaptureState();
                }
                // Set again on every pass with the same text; with an empty key array the loop
                // body never runs and the undo text keeps its earlier value.
                _undoRedoText = CoLanguageOptions.GetLocalizedText("cmd.xl.setfdd.UndoText","Set Filter control for {0}", fddItem.UdfFunction.SourceQvDimension.getText());
            }
        }
  
        //Command called from ShowSelectorCommand to apply new selection
        internal virtual void ApplyNewSelectionFromValueHelp(IComponentList componentList)
        {
            // Writes the selection chosen in a selector or value help into each target data
            // provider's characteristic of the same name. Single and Multiple rebuild a component
            // list member by member; the boundary modes rebuild an interval or range. Warnings are
            // posted per failing target, and the item is marked for update in every case.
            var fddItem = (EaFddItem)EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(FddItemKey);
          
            var udfFunction = fddItem.UdfFunction;
           
            //iterate through all target dataProviders
            foreach (KeyValuePair<string, ICrDataProvider> ukvp in udfFunction.TargetDps)
            {
                // Reset for every target, so one failing target causes one warning and does not
                // stop the others.
                bool hasError = false;
                if (ukvp.Value.CrQueryView?.QueryView != null)
                {
                    IQvCharacteristic irObject =
                        ukvp.Value.CrQueryView.QueryView.getCharacteristic(udfFunction.SourceQvDimension.getName());
                    // A target whose query view lacks the characteristic, or whose characteristic
                    // has no selection state, ends with the generic per-target warning below.
                    if (irObject != null && irObject.supportsSelectionState())
                    {
                        // A null component list leaves the target unchanged without a warning.
                        if (componentList != null)
                        {

                            // List modes rebuild the members; every other selection type goes to
                            // the interval branch below.
                            if (udfFunction.SelectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single ||
                                udfFunction.SelectionType ==
                                EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple)
                            {
                                var setComponent = irObject.createSelectionComponentList();

                                // Any unresolved member or hierarchy mismatch clears this flag,
                                // and the target then keeps its old selection.
                                var noWarningsAndNoErrors = true;
                                var fromSetComponent = (IQvCharacteristic)componentList.getInfoObject();
                                // The chosen list must come from a characteristic with a hierarchy
                                // of the same name as the target's hierarchy; a difference
                                // triggers a warning, and nothing is applied to that target.
                                if (irObject.isHierarchyAssigned())
                                {
                                    if (!fromSetComponent.isHierarchyAssigned() ||
                                        fromSetComponent.getHierarchy().getName() !=
                                        irObject.getHierarchy().getName())
                                    {
                                        var msg = new CoMessengerConfig(CoeMessageType.Warning, 105085)
                                            {
                                                Var1 = ((ICoModel)ukvp.Value).Key.StringValue,
                                                Var2 = udfFunction.SourceQvDimension.getText()
                                            };
                                        CnSession.Instance.Messenger.Add(msg);
                                        noWarningsAndNoErrors = false;
                                    }
                                    else if (irObject.isStructure())
                                    {
                                        // For a structure the list's input string is copied
                                        // instead of resolving members one by one.
                                        setComponent.setInputString(componentList.getInputString());
                                    }
                                    else if (componentList.isOnlySingleMembersSelection(true))
                                    {
                                        // Each chosen member is looked up again in the target
                                        // hierarchy: hierarchy nodes through their node type,
                                        // other members directly. The first member that cannot be
                                        // found stops the loop with a warning. When the list holds
                                        // more than single members, no member is added, and the
                                        // empty list later replaces the target's selection.
                                        List singleMembers = componentList.getSingleMembers();
                                        for (int j = 0, c = singleMembers.size(); j < c; ++j)
                                        {
                                            var singleMember = (ICharacteristicMember) singleMembers.get(j);
                                            IInfoObjectMember member = null;
                                            // Hierarchy nodes are found by name within the node
                                            // type of the same name, because node members live
                                            // under their node type and not directly in the
                                            // hierarchy.
                                            if (singleMember.getType() ==
                                                MemberType.HIERARCHY_NODE)
                                            {
                                                member =
                                                    ((IInfoObjectMemberAccessor)
                                                        irObject.getHierarchy()
                                                            .getNodeType(singleMember.getNode().getNodeType()
                                                                .getName()))
                                                    .getMember(singleMember.getName());
                                            }
                                            else
                                            {
                                                member =
                                                    ((IInfoObjectMemberAccessor)
                                                        irObject.getHierarchy())
                                                    .getMember(singleMember);
                                            }

                                            // A member that is found is added in the order of the
                                            // chosen list.
                                            if (member != null)
                                            {
                                                setComponent.addMember(member);
                                            }
                                            else
                                            {
                                                var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                                    105088)
                                                    {
                                                        Var1 = ((ICoModel) ukvp.Value).Key.StringValue,
                                                        Var2 = singleMember.getNode().getDisplayString(),
                                                        Var3 = fddItem.UdfFunction.SourceQvDimension.getText()
                                                    };
                                                CnSession.Instance.Messenger.Add(msg);
                                                noWarningsAndNoErrors = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (componentList.isOnlySingleMembersSelection(true))
                                {
                                    // For a characteristic without a hierarchy, empty-key and
                                    // null-key members map to the target's own empty and null
                                    // members, and every other member is matched by name.
                                    List singleMembers = componentList.getSingleMembers();
                                    for (int j = 0, c = singleMembers.size(); j < c; ++j)
                                    {
                                        var singleMember = (ICharacteristicMember) singleMembers.get(j);
                                        IInfoObjectMember member;
                                        var keyType = singleMember?.getKeyType();
                                        // The key type is compared first, because empty and null
                                        // members cannot be found by their name.
                                        if (MemberKeyType.EMPTY_KEY.Equals(keyType))
                                        {
                                            member = irObject.getEmptyMember();
                                        }
                                        else if (MemberKeyType.NULL_KEY.Equals(keyType))
                                        {
                                            member = irObject.getNullMember();
                                        }
                                        else
                                        {
                                            member =
                                                ((IInfoObjectMemberAccessor) irObject)
                                                .getMember(singleMember.getName());
                                        }
                                        // Stops at the first unmatched member, so a list of five
                                        // with the third missing posts one warning and applies
                                        // nothing.
                                        if (member == null)
                                        {
                                            noWarningsAndNoErrors = false;
                                            var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                                105088)
                                                {
                                                    Var1 = ((ICoModel) ukvp.Value).Key.StringValue,
                                                    Var2 = singleMember.getDisplayString(),
                                                    Var3 = fddItem.UdfFunction.SourceQvDimension.getText()
                                                };
                                            CnSession.Instance.Messenger.Add(msg);
                                            break;
                                        }

                                        setComponent.addMember(member);
                                    }
                                }
                                // The target's components are replaced as a whole, and only when
                                // every member was resolved.
                                if (noWarningsAndNoErrors)
                                {
                                    //Save to selection state capabilities of the registering dimension need to be set

                                    irObject.getSelectionState().getComponents().clear();
                                    irObject.getSelectionState().getComponents().add(setComponent);
                                }
                            }
                            else
                            {
                                // Boundary modes keep the other boundary of the current selection.
                                // For example, with a current interval [A, B] and a Lower boundary
                                // of C, the result is [C, B]; with no current interval and a
                                // chosen member M, the result is BETWEEN M and M.
                                IInterval setComponent = null;

                                // The current components are read as one component; a list that
                                // holds exactly one entry is unwrapped, so a lone range or
                                // interval is recognized.
                                IComponent component = (IComponent)irObject.getSelectionState().getComponents();
                                IComponentList cl = null;
                                if ((cl = (component as IComponentList)) != null)
                                {
                                    List components = cl.getComponents();
                                    if (components.size() == 1)
                                    {
                                        component = (IComponent) components.get(0);
                                    }
                                }
                                //if single value and mode is range, copy content from single value view
                                if (component is IRange)
                                {
                                    // A current range is copied into a new BETWEEN range, and a
                                    // current interval into a new interval. Anything else starts
                                    // an empty BETWEEN range whose missing bounds are filled
                                    // below.
                                    setComponent =
                                        (IInterval)irObject.createSelectionComponent(Selection.ComponentType.RANGE);
                                    ((IRange)setComponent).setOperator(Selection.RangeOperator.BETWEEN);
                                    setComponent.copyContent(component);
                                }
                                else if (component is IInterval)
                                {
                                    setComponent =
                                        (IInterval)irObject.createSelectionComponent(Selection.ComponentType.INTERVAL);
                                    setComponent.copyContent(component);
                                }
                                else
                                {
                                    setComponent =
                                        (IInterval)irObject.createSelectionComponent(Selection.ComponentType.RANGE);
                                    ((IRange)setComponent).setOperator(Selection.RangeOperator.BETWEEN);
                                }
                                // Only the bound named by the selection type is set; for any other
                                // type the rebuilt copy of the current selection is put back
                                // unchanged.
                                if (udfFunction.SelectionType ==
                                    EaUdfSetFilterByDropDownBox.SelectionTypeEnum.LowerBoundary)
                                {
                                    setComponent.setLow(((IInfoObjectMemberAccessor) irObject).getMember(
                                        componentList.getSingleMember().getName()));
                                    // When the range has no opposite bound, it gets the same
                                    // member, so an empty selection becomes a single-member range.
                                    if (setComponent.getHigh() == null)
                                    {
                                        setComponent.setHigh(setComponent.getLow());
                                    }
                                }
                                else if (udfFunction.SelectionType ==
                                         EaUdfSetFilterByDropDownBox.SelectionTypeEnum.UpperBoundary)
                                {
                                    setComponent.setHigh(((IInfoObjectMemberAccessor) irObject).getMember(
                                        componentList.getSingleMember().getName()));
                                    if (setComponent.getLow() == null)
                                    {
                                        setComponent.setLow(setComponent.getHigh());
                                    }
                                }
                                // Unlike the list branch, the interval branch always replaces the
                                // target's components, without a flag check.
                                irObject.getSelectionState().getComponents().clear();
                                irObject.getSelectionState().getComponents().add(setComponent);
                            }
                        }
                    }
                    else
                    {
                        hasError = true;
                    }
                }
                else
                {
                    hasError = true;
                }

                // Posted once per target that lacked a query view, lacked the characteristic or
                // had no selection state.
                if (hasError)
                {
                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                        105041)
                        {
                            Var1 = ((ICoModel) ukvp.Value).Key.StringValue,
                            Var2 = udfFunction.SourceQvDimension.getText(),
                        };
                    CnSession.Instance.Messenger.Add(msg);
                }
            }
          // The item is marked for update once, after all targets, even when some of them posted
          // warnings.
          fddItem.SetUpdateNecessary(true);
        }

        //Textual input in single cell
        private bool SetFilterNewStringValue(EaFddItem fddItem)
        {
            // Applies typed text. For member-selector modes in text presentation it goes to the
            // paste route. Otherwise it builds one component on the source dimension, validates it
            // and rebuilds it on every target: as a list from its input string for member-selector
            // modes in key presentation, or through the private CreateSelectionComponent overload.
            // Empty text clears every target.
            bool success = false;

            //Get character representation of dimension values, e.g.,
            //<DIMENSION_DESCRIPTOR> or #NULLKEY#
            //this can be only decided on configuration of worksheet with e.g., 
            //<DSRC_REF> or <FORMULA_STRING> tag
            IComponent setComponentForSource = null;
            // The data source named in the item's formula string picks the data provider whose
            // query view decides whether escaping of slash-hash sequences is ignored when members
            // are unescaped.
            string dataSourceString = fddItem.GetDataSourceFromFormulaString();
            //only query results of hana datasources do not support filtering on keys,
            //all sqlservice and bids queries datasources support it
            var isHanaQuery =
                CrResultSetCache.IsHanaDataSource(fddItem.ModelApplication.DataProviderManager
                    .GetDataProvider(dataSourceString)?.CrQueryView);

            //For input in single cell, add the formatted dimension value we got from this.NewStringValue
            var defaultPresentation = GetDefaultResultSetPresentation(fddItem.UdfFunction.SourceQvDimension);
            // Key presentation keeps the text as keys; text presentation resolves members by their
            // display text.
            var isKeyPresentation = defaultPresentation.isKeyPresentation();
            // Empty text never takes the paste route, so clearing a member-selector cell goes
            // through the plain component path below.
            if (!isKeyPresentation && !string.IsNullOrEmpty(_newStringValue))
            {
                // Text presentation combined with a member-selector mode is handed to the paste
                // route; text presentation in the other modes falls through to the member lookups
                // in CreateSelectionComponent.
                if (fddItem.UdfFunction.SelectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector ||
                    fddItem.UdfFunction.SelectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange)
                {
                    return SetFilterNewStringValueWithPaste(fddItem);
                }
                //use weaker method to respect the presentation type
                //in input case execute somewhat like pasting
            }

            //use simple technique to set new self generated definition in the dimension
            setComponentForSource = CreateSelectionComponent(fddItem.UdfFunction.SourceQvDimension,
                            fddItem.UdfFunction.SelectionType,
                            _newStringValue,
                            isHanaQuery);

            // A null component means CreateSelectionComponent has already posted its warning, so
            // false is returned without another message.
            if (setComponentForSource == null)
            {
                return false;
            }

            // The component must pass validation against the source dimension's selection
            // capabilities. When it fails, a warning with the text is posted, no undo is captured,
            // no target is changed and false is returned.
            if (!setComponentForSource.validate(fddItem.UdfFunction.SourceQvDimension.getSelectionStateCapabilities(), false, false))
            {
                var msg = new CoMessengerConfig(CoeMessageType.Warning, 105039)
                {
                    Var1 = _newStringValue,
                    Var2 = fddItem.UdfFunction.SourceQvDimension.getText()
                };
                CnSession.Instance.Messenger.Add(msg);
            }
            else
            {
                //capture old value for undo/redo
                CaptureUndoState();

                //iterate through all target dataProviders
                OrderedDictionary<string, ICrDataProvider> targetDps = fddItem.UdfFunction.TargetDps;
                // noErrors is raised for a target that has no query view or lacks the
                // characteristic. The block at the end of the loop turns it into a warning, resets
                // it and clears noWarnings, and that is what makes the method return false.
                var noErrors = false;
                var noWarnings = true;
                foreach (KeyValuePair<string, ICrDataProvider> ukvp in targetDps)
                {
                    // Each target resolves the characteristic by the source dimension's name, so
                    // targets with a differently named characteristic are counted as missing.
                    if (ukvp.Value.CrQueryView?.QueryView != null)
                    {
                        IQvCharacteristic irObject =
                            ukvp.Value.CrQueryView.QueryView.getCharacteristic(fddItem.UdfFunction.SourceQvDimension
                                .getName());
                        if (irObject != null)
                        {
                                IComponent setComponent = null;
                                //this overwrites all selections in all dimensions
                                if (!string.IsNullOrEmpty(_newStringValue))
                                {
                                    //use simple set definition functions
                                    if (isKeyPresentation &&
                                        (fddItem.UdfFunction.SelectionType ==
                                        EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector
                                        || fddItem.UdfFunction.SelectionType ==
                                        EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange))
                                    {
                                        // In key presentation the source component's input string
                                        // is parsed again on the target. A target that rejects it
                                        // is warned about and left unchanged, but noWarnings is
                                        // not cleared, so the method can still succeed.
                                        setComponent = irObject.createSelectionComponentList();
                                        setComponent.setInputString(setComponentForSource.getInputString());
                                        if (!setComponent.validate(irObject.getSelectionStateCapabilities(), false, false))
                                        {
                                            setComponent = null;
                                            var msg = new CoMessengerConfig(CoeMessageType.Warning, 105041)
                                            {
                                                Var1 = ((ICoModel)ukvp.Value).Key.StringValue,
                                                Var2 = fddItem.UdfFunction.SourceQvDimension.getText(),
                                            };
                                            CnSession.Instance.Messenger.Add(msg);
                                        }
                                    }
                                    else
                                    {
                                        // Other combinations rebuild the component by resolving
                                        // the source members, or boundaries, on the target
                                        // dimension.
                                        setComponent = CreateSelectionComponent(irObject, fddItem.UdfFunction.SelectionType,
                                            setComponentForSource);
                                    }
                                    // A null component leaves the target's current selection in
                                    // place; a non-null one replaces all of its components.
                                    if (setComponent != null)
                                    {
                                        irObject.getSelectionState().getComponents().clear();
                                        irObject.getSelectionState().getComponents().add(setComponent);
                                    }
                                }
                                else
                                {
                                    // clear the selection
                                    irObject.getSelectionState().getComponents().clear();
                                }

                        }
                        else
                        {
                            noErrors = true;
                        }
                    }
                    else
                    {
                        noErrors = true;
                    }


                    // Runs once per target, after that target's work, so several missing targets
                    // each post their own warning.
                    if (noErrors)
                    {
                        noWarnings = false;
                        noErrors = false;
                        var msg = new CoMessengerConfig(CoeMessageType.Warning,
                            105041)
                        {
                            Var1 = ((ICoModel)ukvp.Value).Key.StringValue,
                            Var2 = fddItem.UdfFunction.SourceQvDimension.getText(),
                        };
                        CnSession.Instance.Messenger.Add(msg);
                    }
                }

                // Returns false when any target was missing. Targets updated earlier in the loop
                // keep their new selection, and the undo snapshot captured above still covers
                // them.
                if (!noWarnings)
                {
                    return false;
                }
                // The item is marked for update only on full success of the loop.
                success = true;
                fddItem.SetUpdateNecessary(true);
            }
            return success;
        }

        //execute given value with paste command
        private bool SetFilterNewStringValueWithPaste(EaFddItem fddItem)
        {
            //capture old value for undo/redo
            CaptureUndoState();

            // Routes typed text through the selector paste logic. The text is wrapped as clipboard
            // elements of kind "fdd", pasted onto each target's characteristic, and the resulting
            // component list replaces that target's selection.
            var mimeType = new CoPropertyString();
            mimeType.Value = "fdd";
            var clipboardElements = new CrClipboardElements(mimeType);
            
            // The text is split on semicolons into separate elements; the final flag is passed
            // unchanged to the parser.
            string[] stringElements = CrPasteDataParser.ParseText(this._newStringValue, new string[] { ";" }, true);
            clipboardElements.StringElements = stringElements;
            clipboardElements.ContainsText = true;
            // Display-mode text is always used here, because this route is only taken for
            // dimensions whose first presentation is not key.
            clipboardElements.UseDisplayModeText = true;

            // The view's key is the trimmed input, so leading and trailing blanks do not reach the
            // key.
            CrView view =
                new CrView() {ModelObject = clipboardElements, Key = this._newStringValue.Trim()};
            CrCommandContext srcCommandContext = new CrCommandContext(new List<ICoSelectable> { view});
            // One paste info object is shared by all targets; only its target context is replaced
            // per target, while the source context stays the same.
            CoPasteInfo pasteInfo = new CoPasteInfo();
            pasteInfo.SourceContext = srcCommandContext;
            //iterate through all target dataProviders
            OrderedDictionary<string, ICrDataProvider> targetDps = fddItem.UdfFunction.TargetDps;
            // Cleared by any target whose paste fails, and checked at the end to decide the
            // result.
            var noErrors = true;
            CoMessengerConfig msg = null;
            foreach (KeyValuePair<string, ICrDataProvider> ukvp in targetDps)
            {
                var pasteSuccess = false;
                // The characteristic is looked up by the source characteristic's name in each
                // target query view; a missing one counts as a failed paste.
                CrQvCharacteristic targetCrQvCharacteristic =
                ukvp.Value.CrQueryView.GetCharacteristic(fddItem.UdfFunction.SourceCrQvDimension.GetName());
                if (targetCrQvCharacteristic != null)
                {
                    pasteInfo.TargetContext = CoCommandContext.CreateUntraceableCommandContext(targetCrQvCharacteristic);
                    string detailsReason = null;
                    // The reason text returned by Paste is not read afterwards; only the boolean
                    // result matters here.
                    if (targetCrQvCharacteristic.Paste(pasteInfo, CoePastePosition.OnElement,
                        ref detailsReason))
                    {
                        // The component list is read back from the shared clipboard elements after
                        // each paste. A null list counts as a failed paste even when Paste itself
                        // returned true.
                        IComponent pasteComponentList = clipboardElements.PasteComponentList;
                        if (pasteComponentList != null)
                        {
                            targetCrQvCharacteristic.Characteristic.getSelectionState()
                                .replaceComponents(pasteComponentList);
                            pasteSuccess = true;
                        }
                    }
                }
                // Each failing target gets its own warning, and the loop continues with the
                // remaining targets.
                if (!pasteSuccess)
                {
                    noErrors = false;
                    msg = new CoMessengerConfig(CoeMessageType.Warning,
                        105041)
                    {
                        Var1 = ((ICoModel)ukvp.Value).Key.StringValue,
                        Var2 = fddItem.UdfFunction.SourceQvDimension.getText(),
                    };
                    CnSession.Instance.Messenger.Add(msg);
                }
            }

            // Cleared so the per-target warning is not posted a second time by the summary message
            // below.
            msg = null;
            string failedText;
            CoeMessageType coMsgType = default(CoeMessageType);
            // Returns the paste summary text and its message type for the whole run.
            failedText = clipboardElements.GetPasteFailedInfoText(out coMsgType);
            // With text still present, the summary is posted only when its type is Success. If
            // ContainsText has become false, a localized "no valid text" message is posted
            // instead.
            if (clipboardElements.ContainsText)
            {
                if (coMsgType == CoeMessageType.Success)
                {
                    msg = new CoMessengerConfig(CoeMessageType.Success, failedText);
                }
            }
            else
            {
                msg = new CoMessengerConfig(CoeMessageType.Success,
                    CoLanguageOptions.GetLocalizedText("msg.Selector.PasteNoText", "No valid text to paste"));
            }

            if (msg != null)
            {
                CnSession.Instance.Messenger.Add(msg);
            }

            // Any failed target makes the method return false, but targets that were pasted
            // successfully keep their new selection.
            if (!noErrors)
            {
                return false;
            }
            fddItem.SetUpdateNecessary(true);
            return true;
        }

        /// <summary>
        /// Replays each captured snapshot back to its earlier state and skips null slots. Without
        /// any snapshots, for example after deserialization or before the first capture, nothing
        /// happens. The method returns true in every case.
        /// </summary>
        public override bool Undo()
        {
            if (_undoQueryViewStateChange == null)
            {
                return true;
            }
            // The slots are replayed in target key order; a slot left null during capture is
            // skipped by the null-conditional call.
            foreach (CrUndoQueryViewStateChange stateChange in _undoQueryViewStateChange)
            {
                stateChange?.Undo();
            }
            return true;
        }

        /// <summary>
        /// Reapplies the captured snapshots in the same order as Undo and returns true even when
        /// there is nothing to redo.
        /// </summary>
        public override bool Redo()
        {
            if (_undoQueryViewStateChange == null)
            {
                return true;
            }
            foreach (var stateChange in _undoQueryViewStateChange)
            {
                stateChange?.Redo();
            }
            return true;
        }

        /// <summary>
        /// Builds the starting selection and the allowed selection kinds for the value help. The
        /// source characteristic is wrapped with the source data provider. The selection type then
        /// decides whether the dialog starts with the current list, the current single member or
        /// one boundary of the current range. When the dimension lacks the needed capability, a
        /// warning is posted and the provider is returned without a list or capabilities.
        /// </summary>
        public virtual EaFddContextProvider CreateFddContextProvider(EaFddItem item)
        {
            var eaFddContextProvider =
                new EaFddContextProvider(this);
            ICrDataProvider dataProvider = item.UdfFunction.SourceDp;
            // SourceDimension is preferred when it is set; SourceQvDimension is used only as the
            // fallback.
            ICharacteristic qvCharacteristic = item.UdfFunction.SourceDimension ?? item.UdfFunction.SourceQvDimension;
            EaUdfSetFilterByDropDownBox.SelectionTypeEnum kind = item.UdfFunction.SelectionType;

            var crCharacteristic = new CrCharacteristic();
            crCharacteristic.BicsObject = qvCharacteristic;
            crCharacteristic.DataProvider = dataProvider;
            eaFddContextProvider.Characteristic = crCharacteristic;

            // A characteristic without selection state gets an empty list and capabilities that
            // allow single members only, whatever the selection type.
            if (!qvCharacteristic.supportsSelectionState())
            {
                IComponentList crSingleMembers = qvCharacteristic.createSelectionComponentList();
                eaFddContextProvider.ComponentList = crSingleMembers;
                var crSelectionCapabilities =
                    new CrSelectorSelectionCapabilities(null);
                crSelectionCapabilities.setSupportsSingleMember(true);
                eaFddContextProvider.SelectionCapabilities = crSelectionCapabilities;
                return eaFddContextProvider;
            }

            // Single and Multiple have their own cases; every other type, including the boundary
            // modes, goes to the range case.
            switch (kind)
            {
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple:
                    // The current selection is copied so the dialog opens with what is already
                    // filtered; ranges and intervals are turned off, so only member lists can be
                    // chosen.
                    if (qvCharacteristic.getSelectionStateCapabilities().supportsMultipleComponents())
                    {
                        IComponentList crComponents = qvCharacteristic.createSelectionComponentList();
                        crComponents.copyContent(qvCharacteristic.getSelectionState());

                        var crSelectorSelectionCapabilities =
                            new CrSelectorSelectionCapabilities(qvCharacteristic.getSelectionStateCapabilities());
                        crSelectorSelectionCapabilities.setSupportsRange(false);
                        crSelectorSelectionCapabilities.setSupportsInterval(false);
                        //other usage is the free disjunction for structure
                        var qvStructure = qvCharacteristic as IQvStructure;
                        // A structure lying on its query view's free axis cannot take several
                        // components, so multiple components are turned off for it as well.
                        if (qvStructure != null && qvStructure.getAxis()
                                .Equals(qvStructure.getQueryView().getFreeAxis()))
                        {
                            crSelectorSelectionCapabilities.setSupportsMultipleComponents(false);
                        }

                        eaFddContextProvider.SelectionCapabilities = crSelectorSelectionCapabilities;
                        eaFddContextProvider.ComponentList = crComponents;
                        break;
                    }

                    // Reached only when multiple components are not supported. The break leaves
                    // the provider without a list and without capabilities, and
                    // SetFilterUsingValueHelp still opens the dialog with it.
                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                        105062)
                    {
                        Var1 =qvCharacteristic.getText()
                    };
                    CnSession.Instance.Messenger.Add(msg);
                    break;

                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single:
                    // Single mode preselects the current member only when the current selection is
                    // exactly one member; otherwise the list starts empty.
                    if (qvCharacteristic.getSelectionStateCapabilities().supportsSingleMember())
                    {
                        IComponentList crSingleMember = qvCharacteristic.createSelectionComponentList();

                        // The member's own selection is added, so the dialog shows that member as
                        // selected.
                        IComponent component = qvCharacteristic.getSelectionState();
                        if (component.isSingleMemberSelection())
                        {
                            crSingleMember.getComponents()
                                .add(component.getSingleMember().createSelection());
                        }
                        var crSelectorSelectionCapabilities =
                            new CrSelectorSelectionCapabilities(qvCharacteristic.getSelectionStateCapabilities());
                        crSelectorSelectionCapabilities.setSupportsRange(false);
                        crSelectorSelectionCapabilities.setSupportsInterval(false);
                        crSelectorSelectionCapabilities.setSupportsMultipleComponents(false);
                        eaFddContextProvider.SelectionCapabilities = crSelectorSelectionCapabilities;
                        eaFddContextProvider.ComponentList = crSingleMember;
                        break;
                    }

                    var msg2 = new CoMessengerConfig(CoeMessageType.Warning,
                        105063)
                    {
                        Var1 = qvCharacteristic.getText()
                    };
                    CnSession.Instance.Messenger.Add(msg2);
                    break;
                default:
                    // Range mode shows only the bound being edited: for a current interval [A, B],
                    // LowerBoundary starts with A and UpperBoundary with B.
                    if (qvCharacteristic.getSelectionStateCapabilities().supportsRange())
                    {
                        IInterval setComponent = null;
                        // The current components are read as one component; a list holding exactly
                        // one entry is unwrapped, so a lone interval is found.
                        IComponent component = (IComponent)qvCharacteristic.getSelectionState().getComponents();
                        IComponentList cl;
                        if ((cl = (component as IComponentList)) != null)
                        {
                            List components = cl.getComponents();
                            if (components.size() == 1)
                            {
                                component = (IComponent) components.get(0);
                            }
                        }
                        // Only an interval is used; any other current selection leaves the
                        // boundary unset, and the dialog starts empty.
                        if (component is IInterval range)
                        {
                            setComponent = range;
                        }

                        IComponentList contextComponentList = qvCharacteristic.createSelectionComponentList();
                        IComponent componentBoundary = null;
                        if (setComponent != null)
                        {
                            // Types other than the two boundaries leave componentBoundary null
                            // even when a current interval exists.
                            switch (kind)
                            {
                                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.LowerBoundary:
                                    if (setComponent.getLow() != null)
                                    {
                                        componentBoundary = setComponent.getLow().createSelection();
                                    }
                                    break;
                                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.UpperBoundary:
                                    if (setComponent.getHigh() != null)
                                    {
                                        componentBoundary = setComponent.getHigh().createSelection();
                                    }
                                    break;
                            }
                        }

                        // The list holds at most one member, namely the chosen bound of the
                        // current interval.
                        if (componentBoundary != null)
                        {
                            contextComponentList.getComponents().add(componentBoundary);
                        }

                        // The dialog may only pick one single member, because that member becomes
                        // just one bound of the range.
                        var crSelectorSelectionCapabilities =
                            new CrSelectorSelectionCapabilities(qvCharacteristic.getSelectionStateCapabilities());
                        crSelectorSelectionCapabilities.setSupportsRange(false);
                        crSelectorSelectionCapabilities.setSupportsInterval(false);
                        crSelectorSelectionCapabilities.setSupportsMultipleComponents(false);
                        eaFddContextProvider.SelectionCapabilities = crSelectorSelectionCapabilities;
                        eaFddContextProvider.ComponentList = contextComponentList;
                        break;
                    }

                    // Reached when the dimension does not support ranges; the provider is returned
                    // without a list or capabilities.
                    var msg3 = new CoMessengerConfig(CoeMessageType.Warning,
                        105064)
                    {
                        Var1 =qvCharacteristic.getText()
                    };
                    CnSession.Instance.Messenger.Add(msg3);
                    break;
            }

            // Never null; callers that check for null can only see a provider that may lack its
            // list and capabilities.
            return eaFddContextProvider;
        }

        //Create a selection component for given selection type.
        public IComponent CreateSelectionComponent(IQvCharacteristic dimension, EaUdfSetFilterByDropDownBox.SelectionTypeEnum selectionType, string value, bool ignoreEscapingForSlashHashAndSlashDoubleHash)
        {
            // Builds one component on a dimension from typed text: empty text gives an empty list,
            // list modes give a member list, Single gives one member, and other types give an
            // interval or range. On any failure a warning is posted and null is returned. The last
            // flag is passed unchanged to EaFormulaHelper.UnEscapeFormulaMember.
            IComponent setComponent = null;

            // The first result-set presentation decides between key parsing and display-text
            // lookup for all the selection types below.
            Presentation defaultPresentation = GetDefaultResultSetPresentation(dimension);

            //Empty selection shortcut, no matter what selection type
            if (string.IsNullOrEmpty(value))
            {
                // A structure on its query view's free axis cannot be cleared, so empty text there
                // posts a warning and returns null.
                if (dimension is IQvStructure && dimension.getAxis()
                        .Equals(((IQvContext) dimension).getQueryView().getFreeAxis()))
                {
                    CnSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Warning,
                            105065));
                }
                else
                {
                    // An empty list is returned, so applying it clears the filter.
                    setComponent = dimension.createSelectionComponentList();
                }
            }
            else
            {
                switch (selectionType)
                {
                    case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple:
                    case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector:
                    case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange:
                        // All three list modes need a dimension that allows several components;
                        // otherwise a warning is posted and null is returned.
                        if (dimension.getSelectionStateCapabilities().supportsMultipleComponents())
                        {
                            IComponentList compList = dimension.createSelectionComponentList();

                            //Iterate through the semicolon-delimited values that represent the selection, without escape characters
                            var hasError = true;
                            // In key presentation the whole text goes to setInputString, which
                            // parses it itself. When the text is rejected, the flag is cleared and
                            // null is returned.
                            if (defaultPresentation.isKeyPresentation())
                            {
                                // hasError starts true and is cleared by every failure; the list
                                // is returned only when it is still true at the end.
                                if (!compList.setInputString(value))
                                {
                                    hasError = false;
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning, 
                                105039)
                                    {
                                        Var1 = value,
                                        Var2 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                }
                            }
                            else
                            {
                                // Text presentation splits on semicolons and trims and unescapes
                                // each part. For example, "North; South" is looked up as "North"
                                // and then "South".
                                string[] splittedMembers = CoEscapeUtil.Split(value, ';');
                                for (int i = 0; i < splittedMembers.Length; i++)
                                {
                                    //dealing with \\ in bids hierarchy nodes
                                    var unescapedMember =
                                        EaFormulaHelper.UnEscapeFormulaMember(
                                            splittedMembers[i].Trim(), ignoreEscapingForSlashHashAndSlashDoubleHash);
                                    IInfoObjectMember singleMember = null;
                                    // With a hierarchy, each part becomes a literal member in the
                                    // default presentation and is matched against the hierarchy.
                                    // The first match is taken when several nodes fit.
                                    if (dimension.isHierarchyAssigned())
                                    {
                                        //We do not take structure member as single member since this would hurt in qv
                                        if (dimension.isStructure())
                                        {
                                            // Structures with a hierarchy are rejected as soon as
                                            // the first part is handled, with one warning, and the
                                            // loop stops there.
                                            hasError = false;
                                            var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                                113001)
                                            {
                                                Var1 = dimension.getText()
                                            };
                                            CnSession.Instance.Messenger.Add(msg);
                                            break;
                                        }
                                        var sm = (ISingleMember) dimension.createSelectionComponent(
                                            Selection.ComponentType.SINGLE_MEMBER);
                                        var presentation = dimension.createPresentationLiteralMember();
                                        presentation.setValue(defaultPresentation, unescapedMember);
                                        sm.set(presentation);
                                        // getMembers may return several nodes for one text, for
                                        // example when the same text appears at different levels;
                                        // only the first one is used.
                                        var nodes = ((IInfoObjectMemberAccessor) dimension.getHierarchy()).getMembers(sm);
                                        if (nodes.size() > 0)
                                        {
                                            singleMember = (IInfoObjectMember) nodes.get(0);
                                        }
                                    }
                                    else
                                    {
                                        // Without a hierarchy, the member is found by its value in
                                        // the default presentation.
                                        singleMember = dimension.getMember(unescapedMember, defaultPresentation);
                                    }

                                    // Found members are added in the order they were typed.
                                    if (singleMember != null)
                                    {
                                        compList.addMember(singleMember);
                                    }
                                    else
                                    {
                                        // An unresolved part posts a warning, but the loop goes
                                        // on, so every bad part gets its own warning before null
                                        // is returned.
                                        hasError = false;
                                        var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                            105039)
                                        {
                                            Var1 = unescapedMember,
                                            Var2 = dimension.getText()
                                        };
                                        CnSession.Instance.Messenger.Add(msg);
                                    }
                                }
                            }
                            // The list is returned only when every part was resolved.
                            if (hasError)
                            {
                                setComponent = compList;
                            }
                        }
                        else
                        {
                            // Posted when a list mode is used on a dimension that does not support
                            // multiple components.
                            var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                105043)
                            {
                                Var1 = dimension.getText()
                            };
                            CnSession.Instance.Messenger.Add(msg);
                        }
                        break;
                    case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single:
                        // Single mode needs single-member support; otherwise a warning is posted
                        // and null is returned.
                        if (dimension.getSelectionStateCapabilities().supportsSingleMember())
                        {
                            // In key presentation the text is set as the single member's input
                            // string; the result of setInputString is not checked here, so the
                            // caller's validate call has to catch bad keys.
                            if (defaultPresentation.isKeyPresentation())
                            {
                                setComponent = dimension.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                                setComponent.setInputString(value);
                            }
                            else
                            {
                                // In text presentation the member is found by its unescaped text;
                                // a miss posts a warning and leaves the result null.
                                var singleMember = dimension.getMember(
                                    EaFormulaHelper.UnEscapeFormulaMember(value.Trim(), ignoreEscapingForSlashHashAndSlashDoubleHash),
                                    defaultPresentation);
                                if (singleMember != null)
                                {
                                    setComponent = singleMember.createSelection();
                                }
                                else
                                {
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                        105056)
                                    {
                                        Var1 = value,
                                        Var2 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                }
                            }
                        }
                        else
                        {
                            var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                105044)
                            {
                                Var1 = dimension.getText()
                            };
                            CnSession.Instance.Messenger.Add(msg);
                        }
                        break;
                    default:
                        // Boundary modes keep the other bound of the current selection and set
                        // only the edited one, in the same way as ApplyNewSelectionFromValueHelp.
                        if (dimension.getSelectionStateCapabilities().supportsRange())
                        {
                            IInterval intervall = null;
                            // The current components are read as one component; a list with
                            // exactly one entry is unwrapped.
                            IComponent component = (IComponent) dimension.getSelectionState().getComponents();
                            IComponentList cl;
                            if ((cl = (component as IComponentList)) != null)
                            {
                                List components = cl.getComponents();
                                if (components.size() == 1)
                                {
                                    component = (IComponent) components.get(0);
                                }
                            }

                            // A current range is copied and switched to BETWEEN, and an interval
                            // is copied unchanged; anything else starts an empty BETWEEN range.
                            if (component is IRange)
                            {
                                //if single value and mode is range, copy content from single value view
                                intervall = (IInterval) dimension.createSelectionComponent(
                                    Selection.ComponentType.RANGE);
                                intervall.copyContent(component);
                                ((IRange) intervall).setOperator(Selection.RangeOperator.BETWEEN);
                            }
                            else if (component is IInterval)
                            {
                                intervall = (IInterval) dimension.createSelectionComponent(
                                    Selection.ComponentType.INTERVAL);
                                intervall.copyContent(component);
                            }
                            else
                            {
                                //fill the borders with the default value
                                intervall = (IInterval) dimension.createSelectionComponent(
                                    Selection.ComponentType.RANGE);
                                ((IRange) intervall).setOperator(Selection.RangeOperator.BETWEEN);
                            }
                            // LowerBoundary sets the low bound, and every other type reaching this
                            // point sets the high bound.
                            if (selectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.LowerBoundary)
                            {
                                IInfoObjectMember member =
                                    GetMemberForRangeComponent(dimension, value, defaultPresentation, ignoreEscapingForSlashHashAndSlashDoubleHash);
                                // An unknown low value returns null at once, so the half-built
                                // range is thrown away.
                                if (member == null)
                                {
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                        105056)
                                    {
                                        Var1 = value,
                                        Var2 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                    return null;
                                }

                                // With no high bound yet, both bounds get the same member. For
                                // example, typing X into an empty selection gives BETWEEN X and X.
                                intervall.setLow(member);
                                if (intervall.getHigh() == null)
                                {
                                    intervall.setHigh(member);
                                }
                            }
                            else
                            {
                                // UpperBoundary and any remaining types set the high bound and
                                // fill a missing low bound in the same way.
                                IInfoObjectMember member = null;
                                member = GetMemberForRangeComponent(dimension, value, defaultPresentation, ignoreEscapingForSlashHashAndSlashDoubleHash);
                                if (member == null)
                                {
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                        105056)
                                    {
                                        Var1 = value,
                                        Var2 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                    return null;
                                }

                                intervall.setHigh(member);
                                if (intervall.getLow() == null)
                                {
                                    intervall.setLow(member);
                                }
                            }

                            // The range is returned even when the opposite bound came from the
                            // current selection; validation against the capabilities is left to
                            // the caller.
                            setComponent = intervall;
                        }
                        else
                        {
                            var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                105042)
                            {
                                Var1 = dimension.getText()
                            };
                            CnSession.Instance.Messenger.Add(msg);
                        }
                        break;
                }
            }
            return setComponent;
        }

        //Create a selection component for given selection type.
        private IComponent CreateSelectionComponent(IQvCharacteristic dimension,
            EaUdfSetFilterByDropDownBox.SelectionTypeEnum selectionType, IComponent toSetComponent)
        {
            // Rebuilds a component made on the source dimension for a target dimension by
            // resolving each member or bound again on the target. The item is fetched only so that
            // warnings can name the source data provider. The method returns null when resolution
            // fails or the capability is missing.
            var fddItem = (EaFddItem) EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(FddItemKey);
            IComponent setComponent = null;
            switch (selectionType)
            {
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Multiple:
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelector:
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.MemberSelectorByRange:
                    // When the target lacks multiple-component support, null is returned without a
                    // warning, and the caller then leaves that target unchanged.
                    if (dimension.getSelectionStateCapabilities().supportsMultipleComponents())
                    {
                        //Iterate through the semicolon-delimited values that represent the selection
                        IComponentList compList = dimension.createSelectionComponentList();
                        var noWarningsAndNoErrors = true;
                        // The source component's info object is used only for the hierarchy
                        // comparison below.
                        var fromSetComponent = (IQvCharacteristic) toSetComponent.getInfoObject();
                        // When the target has a hierarchy, the source must have one with the same
                        // name; otherwise a warning is posted and null is returned.
                        if (dimension.isHierarchyAssigned())
                        {
                            if (!fromSetComponent.isHierarchyAssigned() ||
                                fromSetComponent.getHierarchy().getName() !=
                                dimension.getHierarchy().getName())
                            {
                                var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                    105085)
                                {
                                    Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                    Var2 = dimension.getText()
                                };
                                CnSession.Instance.Messenger.Add(msg);
                                noWarningsAndNoErrors = false;
                            }
                            else if (toSetComponent.isOnlySingleMembersSelection(true))
                            {
                                // Hierarchy members are resolved by name, through their node type
                                // for hierarchy nodes. The first miss stops the loop with a
                                // warning. A source that holds more than single members returns an
                                // empty list, and that empty list clears the target.
                                List singleMembers = toSetComponent.getSingleMembers();
                                for (int j = 0, c = singleMembers.size(); j < c; ++j)
                                {
                                    var singleMember = (ICharacteristicMember) singleMembers.get(j);
                                    IInfoObjectMember member = null;
                                    // Node members are found inside the target hierarchy's node
                                    // type of the same name; leaves are found directly in the
                                    // hierarchy.
                                    if (singleMember.getType() ==
                                        MemberType.HIERARCHY_NODE)
                                    {
                                        member =
                                            ((IInfoObjectMemberAccessor) dimension.getHierarchy()
                                                .getNodeType(singleMember.getNode().getNodeType()
                                                    .getName())).getMember(singleMember.getName());
                                    }
                                    else
                                    {
                                        member = ((IInfoObjectMemberAccessor) dimension.getHierarchy()).getMember(singleMember.getName());
                                    }

                                    // Resolved members keep the order of the source list.
                                    if (member != null)
                                    {
                                        compList.addMember(member);
                                    }
                                    else
                                    {
                                        var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                            105088)
                                        {
                                            Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                            Var2 = singleMember.getNode().getDisplayString(),
                                            Var3 = dimension.getText()
                                        };
                                        CnSession.Instance.Messenger.Add(msg);
                                        noWarningsAndNoErrors = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (toSetComponent.isOnlySingleMembersSelection(true))
                        {
                            // Without a hierarchy, empty-key and null-key members map to the
                            // target's special members, and all others are matched by name.
                            List singleMembers = toSetComponent.getSingleMembers();
                            for (int j = 0, c = singleMembers.size(); j < c; ++j)
                            {
                                var singleMember = (ICharacteristicMember) singleMembers.get(j);
                                var keyType = singleMember?.getKeyType();
                                IInfoObjectMember member;
                                // The key type is checked before the name lookup, because empty
                                // and null members are not found by name.
                                if (MemberKeyType.EMPTY_KEY.Equals(keyType))
                                {
                                    member = dimension.getEmptyMember();
                                }
                                else if (MemberKeyType.NULL_KEY.Equals(keyType))
                                {
                                    member = dimension.getNullMember();
                                }
                                else
                                {
                                    member = ((IInfoObjectMemberAccessor) dimension).getMember(singleMember.getName());
                                }
                                // The first unresolved member stops the loop with one warning, and
                                // null is returned.
                                if (member == null)
                                {
                                    noWarningsAndNoErrors = false;
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                        105088)
                                    {
                                        Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                        Var2 = singleMember.getDisplayString(),
                                        Var3 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                    break;
                                }

                                compList.addMember(member);
                            }
                        }

                        // Returned only when every member resolved or no member needed resolving.
                        if (noWarningsAndNoErrors)
                        {
                            setComponent = compList;
                        }
                    }
                    break;
                case EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single:
                    // When single-member support is missing, null is returned without a warning.
                    if (dimension.getSelectionStateCapabilities().supportsSingleMember())
                    {
                        // The source info object is needed only for the hierarchy name comparison.
                        var fromSetComponent = (IQvCharacteristic) toSetComponent.getInfoObject();
                        if (dimension.isHierarchyAssigned())
                        {
                            // A hierarchy mismatch posts a warning and returns null; here the
                            // first message value is the provider key object itself, not its
                            // StringValue.
                            if (!fromSetComponent.isHierarchyAssigned() ||
                                fromSetComponent.getHierarchy().getName() !=
                                dimension.getHierarchy().getName())
                            {
                                var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                    105085)
                                {
                                    Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key,
                                    Var2 = fddItem.UdfFunction.SourceQvDimension.getText()
                                };
                                CnSession.Instance.Messenger.Add(msg);
                            }
                            else
                            {
                                // The one member of the source component is resolved in the target
                                // hierarchy, through its node type when it is a hierarchy node.
                                var singleMember = (ICharacteristicMember) toSetComponent.getSingleMember();
                                IInfoObjectMember member = null;
                                if (singleMember.getType() == MemberType.HIERARCHY_NODE)
                                {
                                    member =
                                        ((IInfoObjectMemberAccessor) dimension.getHierarchy()
                                            .getNodeType(singleMember.getNode().getNodeType().getName()))
                                        .getMember(singleMember.getName());
                                }
                                else
                                {
                                    member = ((IInfoObjectMemberAccessor) dimension.getHierarchy()).getMember(
                                        singleMember
                                            .getName());
                                }

                                if (member != null)
                                {
                                    setComponent = member.createSelection();
                                }
                                else
                                {
                                    var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                        105088)
                                    {
                                        Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                        Var2 = singleMember.getNode().getDisplayString(),
                                        Var3 = dimension.getText()
                                    };
                                    CnSession.Instance.Messenger.Add(msg);
                                }
                            }
                        }
                        else
                        {
                            // Without a hierarchy, the member is first looked up by the source
                            // member object; when that succeeds, it is looked up again by name to
                            // create the selection.
                            var singleMember =
                                (ICharacteristicMember) ((IInfoObjectMemberAccessor) dimension).getMember(
                                    toSetComponent
                                        .getSingleMember());
                            if (singleMember != null)
                            {
                                // The second lookup by name runs only after the first lookup
                                // succeeded.
                                setComponent =
                                    ((IInfoObjectMemberAccessor) dimension)
                                    .getMember(singleMember.getName()).createSelection();
                            }
                            else
                            {
                                var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                    105088)
                                {
                                    Var1 = ((ICoModel) fddItem.UdfFunction.SourceDp).Key.StringValue,
                                    Var2 = toSetComponent.getSingleMember().getDisplayString(),
                                    Var3 = dimension.getText()
                                };
                                CnSession.Instance.Messenger.Add(msg);
                            }
                        }
                    }
                    break;
                default:
                    // Boundary modes copy or start a range exactly as in the public overload, then
                    // take the bound from the source interval instead of from text.
                    if (dimension.getSelectionStateCapabilities().supportsRange())
                    {
                        IInterval intervall = null;
                        IComponent component = (IComponent) dimension.getSelectionState().getComponents();
                        IComponentList cl;
                        if ((cl = (component as IComponentList)) != null)
                        {
                            List components = cl.getComponents();
                            if (components.size() == 1)
                            {
                                component = (IComponent) components.get(0);
                            }
                        }
                        if (component is IRange)
                        {
                            //if single value and mode is range, copy content from single value view
                            intervall = (IInterval) dimension.createSelectionComponent(
                                Selection.ComponentType.RANGE);
                            intervall.copyContent(component);
                            ((IRange) intervall).setOperator(Selection.RangeOperator.BETWEEN);
                        }
                        else if (component is IInterval)
                        {
                            intervall = (IInterval) dimension.createSelectionComponent(
                                Selection.ComponentType.INTERVAL);
                            intervall.copyContent(component);
                        }
                        else
                        {
                            //fill the borders with the default value
                            intervall = (IInterval) dimension.createSelectionComponent(Selection.ComponentType.RANGE);
                            ((IRange) intervall).setOperator(Selection.RangeOperator.BETWEEN);
                        }

                        // LowerBoundary reads the source's low bound, and every other type
                        // reaching this point reads its high bound.
                        if (selectionType == EaUdfSetFilterByDropDownBox.SelectionTypeEnum.LowerBoundary)
                        {
                            // The source bound is resolved on the target dimension; a miss posts a
                            // warning with the bound's display string and returns null.
                            var lowBound = ((IInfoObjectMemberAccessor) dimension).getMember(
                                ((IInterval) toSetComponent).getLow());
                            if (lowBound == null)
                            {
                                var msg = new CoMessengerConfig(CoeMessageType.Warning,
                                    105056)
                                {
                                    Var1 = ((IInterval) (IRange) toSetComponent).getLow().getDisplayString(),
                                    Var2 = dimension.getText()
                                };
                                CnSession.Instance.Messenger.Add(msg);
                                return null;
                            }

                            // A missing high bound is filled with the same member, so the target
                            // gets a single-member range.
                            intervall.setLow(lowBound);
                            if (intervall.getHigh() == null)
                            {
                                intervall.setHigh(lowBound);
                            }
                        }
                        else
                        {
                            // The high bound is resolved in the same way; a miss returns null
                            // before the range is used.
                            var upperBound = ((IInfoObjectMemberAccessor) dimension).getMember(
                                ((IInterval) toSetComponent).getHigh());
                            if (upperBound == null)
                            {
                                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning,
                                    105056)
                                {
                                    Var1 = ((IInterval) (IRange) toSetComponent).getHigh(),
                                    Var2 = dimension.getText()
                                });
                                return null;
                            }

                            // A missing low bound is filled with the same member as the high one.
                            intervall.setHigh(upperBound);
                            if (intervall.getLow() == null)
                            {
                                intervall.setLow(upperBound);
                            }
                        }

                        // The range keeps the target's other bound from the target's own current
                        // selection, not from the source.
                        setComponent = intervall;
                    }
                    else
                    {
                        var msg = new CoMessengerConfig(CoeMessageType.Warning,
                            105042)
                        {
                            Var1 = dimension.getText()
                        };
                        CnSession.Instance.Messenger.Add(msg);
                    }
                    break;
            }
            return setComponent;
        }

        /// <summary>
        /// Gives a member for one bound of a range. Text presentation looks up the real member and
        /// may return null. Any other presentation returns a literal member that holds the
        /// unescaped text, so an unknown key is not caught by this method.
        /// </summary>
        public IInfoObjectMember GetMemberForRangeComponent(IQvCharacteristic dimension, String value,
            Presentation defaultPresentation, bool ignoreEscapingForSlashHashAndSlashDoubleHash)
        {
            // Text presentation needs an actual lookup, because the display text has to be mapped
            // to a member.
            if (defaultPresentation.isTextPresentation())
            {
                return
                    dimension.getMember(EaFormulaHelper.UnEscapeFormulaMember(value.Trim(), ignoreEscapingForSlashHashAndSlashDoubleHash),
                        defaultPresentation);
            }

            // For key and other presentations the value is wrapped as a literal in the default
            // presentation; the caller later validates it against the dimension.
            var lm = dimension.createPresentationLiteralMember();
            lm.setValue(defaultPresentation, EaFormulaHelper.UnEscapeFormulaMember(value.Trim(), ignoreEscapingForSlashHashAndSlashDoubleHash));
            return lm;
        }

        /// <summary>
        /// The first result set presentation is used when there is at least one. With none, the
        /// result is key presentation.
        /// </summary>
        private Presentation GetDefaultResultSetPresentation(IQvCharacteristic dimension)
        {
            // Every path that decides between key and text handling calls this method, so all of
            // them agree for a given dimension.
            var list = dimension.getResultSetPresentations();
            if (list.size() > 0)
            {
                return (Presentation) list.get(0);
            }
            return Presentation.KEY;
        }

        /// <summary>
        /// Set by CaptureUndoState only when it finds at least one target key; until then it
        /// returns null.
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get { return _undoRedoText; }
        }

        /// <summary>
        /// Returns (-1, -1, -1, -1) until it is set, and SetFilterUsingValueHelp treats that as "no
        /// cell".
        /// </summary>
        public Rectangle CellRectangle
        {
            get { return new Rectangle(_left, _top, _width, _height); }
            // Every field is set from the rectangle, so one assignment is enough to enable the
            // value help path.
            set
            {
                _left = value.X;
                _top = value.Y;
                _height = value.Height;
                _width = value.Width;
            }
        }

        /// <summary>
        /// A non-null value makes the next execution apply it as text instead of opening a dialog.
        /// ExecuteCommandIntern resets it to null after it has been applied, or replaces it with
        /// the item's old value when synchronization blocks the change.
        /// </summary>
        public string NewStringValue
        {
            get { return _newStringValue; }
            // Assigning an empty string is not the same as null: it takes the text route, which
            // clears the filter.
            set { _newStringValue = value; }
        }
        /// <summary>
        /// Excluded from serialization, so a deserialized command has a null array, and Undo and
        /// Redo then do nothing and return true.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange[] _undoQueryViewStateChange;

        /// <summary>
        /// Holds the localized undo label naming the source dimension; it is serialized together
        /// with the command.
        /// </summary>
        private string _undoRedoText;


        /// <summary>
        /// Every method resolves the drop-down item again through this key in the active workbook's
        /// item manager. The key must be set before the command runs, and it must name a drop-down
        /// item.
        /// </summary>
        internal string FddItemKey;
    }
}
