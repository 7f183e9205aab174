/*
 * Shows a workbook's structure as a tree above a properties area and keeps both in step with the
 * command context of the pane's own command processor. Init registers the pane's commands, wires
 * the context, deserialization and keyboard events, and builds the tree's context menu. When the
 * context changes, ControlCommandProcessor_ContextChanged reuses or swaps in a single properties
 * control for the selected object and rebuilds the menu strip. The radio buttons do not switch the
 * tree themselves: they execute EaCommandRadioButtonSelected, and ProcessingFinished applies the
 * choice once the command has finished. Model change events only set UpdateNecessary. Redraw
 * rebuilds the tree only when the pane is visible, a workbook is attached and that flag is set;
 * CurrentlyDrawing and an ignore list stop changes caused by the redraw, or listed properties,
 * from marking the tree dirty again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using BiExcelBase.ViewModels;
using BiExcelBase.views.Controls;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using static dramevel.ip.bi.pioneer.controls.CommonControls.CnTabChangeByCommandImpl;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.menu;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.SharedAxis;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    public partial class EaStructurePane : dramevel.ip.bi.pioneer.controls.UIFramework.CnBaseControl
    {
        /// <summary>
        /// Menu model whose items are turned into entries of _contextMenuStrip. It is kept so
        /// InsertSeparatorsInContextMenu can regenerate the strip from the same items on every
        /// context change.
        /// </summary>
        private CnMenu _menuStructurePane;
        /// <summary>
        /// Workbook application shown in the tree. EhModelApplicationChangedEvent is subscribed to
        /// its ModelChangedEvent while it is set, and Redraw leaves the tree alone while it is
        /// null.
        /// </summary>
        private EaModelWbApplication _modelWbApplication;
        /// <summary>
        /// Assigning through this property also hands the workbook to the tree; writes to the
        /// backing field alone do not reach the tree.
        /// </summary>
        private EaModelWbApplication ModelWbApp
        {
            get { return _modelWbApplication; }
            set
            {
                _modelWbApplication = value;
                _treeByDp.ModelWbApp = _modelWbApplication;
            }

        }
        /// <summary>
        /// Raised while the constructor and Reset check the data-source button in code. It keeps
        /// EhRbtBoth_CheckedChanged from executing the radio button command, and it makes
        /// ProcessingFinished stop before it resets the tree.
        /// </summary>
        private bool _ignoreViewRadioButton;
        /// <summary>
        /// Command id used to look up the radio button command and also, in
        /// EaCommandRadioButtonSelected.Init, to register it, so both sides always use the same
        /// string.
        /// </summary>
        private const string CommandRadioButtonSelected = "cmd.RadioButtonSelected";
        private const string CommandNodeSelected = "cmd.NodeSelected";

       

        /// <summary>
        /// Redraw returns at once while the pane is hidden and leaves UpdateNecessary set. Changes
        /// that arrive while the pane is hidden are therefore drawn here, once it becomes visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                Redraw();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// True only during the tree redraw inside Redraw. EhModelApplicationChangedEvent checks it
        /// so model events raised by the redraw itself do not mark the tree dirty again.
        /// </summary>
        public bool CurrentlyDrawing { get; set; }
        /// <summary>
        /// Dirty flag for the tree. It starts true so the first Redraw with a workbook attached
        /// builds the tree, and Redraw clears it whether or not it drew.
        /// </summary>
        public bool UpdateNecessary { get; set; } = true;
        /// <summary>
        /// Product of every factor passed to ScaleControl; for example, 1.25 followed by 1.2 gives
        /// 1.5. OnLoad applies the accumulated value to the tree and the header panel.
        /// </summary>
        private SizeF _currentScaleFactor = new SizeF(1.0f, 1.0f);
        /// <summary>
        /// Properties whose change events must not mark the tree dirty. Entries come only through
        /// AddPropertyToBeIgnored and leave only through RemovePropertyToBeIgnored.
        /// </summary>
        private readonly List<CoPropertyBase> _propertyChangesToBeIgnored = new List<CoPropertyBase>();


        public EaStructurePane()
        {
            InitializeComponent();
            // The pane starts hidden, so Redraw and the visibility handler do no work until a host
            // shows it.
            Visible = false;

            _treeByDp.TextHeaderVisible = false;
            _treeByDp.IconHeaderLeftVisible = false;
            // Checking the button raises CheckedChanged; the guard keeps that default selection
            // from executing the radio button command.
            _ignoreViewRadioButton = true;
            _rbtByDp.Checked = true;
            _treeByDp.ShowBySheet = false;
            _ignoreViewRadioButton = false;
            // The properties half stays collapsed until ControlCommandProcessor_ContextChanged
            // places a properties control in it.
            _mainSplitContainer.Panel2Collapsed = true;
            _mainSplitContainer.SplitterDistance = 200;
            // Office 2013 and later use the alternative icon key, and only exactly Office 2013
            // also upper-cases the header text. When CofApplication is null, the else branch
            // applies.
            if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                _iconLabel.ImageListKey = "NavigationPane_2013_Properties";
                if (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
                {
                    _textLabel.Text = _textLabel.Text.ToUpperInvariant();
                }

            }
            else
                _iconLabel.ImageListKey = "NavigationPane_Properties";

            // Sets the scaling base and switches to DPI-based automatic scaling, under which the
            // framework passes its factors to ScaleControl below.
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Dpi;
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Factors are multiplied into the stored value rather than replacing it, so repeated
            // scaling passes accumulate.
            _currentScaleFactor = new SizeF(_currentScaleFactor.Width * factor.Width, _currentScaleFactor.Height * factor.Height);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _currentScaleFactor = new SizeF(_currentScaleFactor.Width, _currentScaleFactor.Height);
            // The tree and the header panel get the accumulated factor only after the base load
            // has run.
            _treeByDp.Scale(_currentScaleFactor);
            _headerPanel.Scale(_currentScaleFactor);
        }

        public override void Init(CoCommandContext commandContext)
        {
            // The base initialization runs first; every registration below reads
            // ControlCommandProcessor after it.
            base.Init(commandContext);

            #region init commands

            // Commands that the pane, its tree, its menu and its properties controls execute or
            // look up by id are registered here, before EndInit. A lookup such as the radio button
            // command's GetCommand returns null for a command left out of this list.
            ControlCommandProcessor.AddCommand(new dramevel.ip.bi.pioneer.common.commands.CoCommandPaste(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new dramevel.ip.bi.pioneer.common.commands.CoCommandCopy(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new dramevel.ip.bi.pioneer.common.commands.CoCommandCut(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandDelete(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandCopy(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandMultiPropertyChange(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandMoveItemsTo(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandUseDataSourceStructurePane(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandMigrationWizard(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandInsertTableForExistingSource(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandLocateInSheet(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandChangeDataSource(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandRadioButtonSelected(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandRefreshSingleDp(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandRefreshSinglePlanningObject(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandRefreshAll(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandRefreshAllDecision(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandLoadBIPComments(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandToggleFddControlDpCheckBox(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandGetDataSourceInfoChangeDataSource(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandChangeMerge(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandAsyRSwitchDataSourceMode(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new BiExcelBase.commands.EaCommandAsyRShowScalingFactor(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new BiExcelBase.commands.EaCommandAsyRShowUnits(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSaveBWComments(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandSaveBWDocumentFilter(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandUsePlanningFunction(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandUsePlanningSequence(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandExecutePlanningFunction(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandExecutePlanningSequence(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandLogOffAndRefreshAll(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandLogOff(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandLogOffAndReconnect(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandAssignFilter(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandAssignDeltaALVL(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandShowValueHelp(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CnCommandShowSelector(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new commands.EaCommandPlanPropertyChange(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CommandTabSelected(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new BiControls.Commands.CnCommandReloadDataSource(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandAssignPlanningModel(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new BiExcelBase.commands.EaCommandChangeWorksheetType(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandRemoveDependent(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandShareAxisValueList(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandHighlightGridContainer(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandHighlightGridMaster(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandHighlightGridDependent(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new EaCommandChangeDocumentApplication(ControlCommandProcessor));
            ControlCommandProcessor.AddCommand(new CrCommandSetNewLineValidationMode(ControlCommandProcessor));
            // EndInit follows the last AddCommand and comes before the processor is handed to the
            // tree and its events are subscribed.
            ControlCommandProcessor.EndInit();

            // The tree shares this pane's processor, whose ContextChanged and CommandDeserialized
            // events are subscribed next.
            _treeByDp.CommandProcessor = ControlCommandProcessor;

            ControlCommandProcessor.ContextChanged += ControlCommandProcessor_ContextChanged;
            ControlCommandProcessor.CommandDeserialized += ControlCommandProcessor_CommandDeserialized;

            // A configuration object is created here only to subscribe to its TextKeyDisplay
            // value; a change to that value forces a full tree redraw through
            // TextKeyDisplay_ValueChanged.
            var config = new dramevel.ip.bi.pioneer.common.Configuration.UiCommonConfiguration();
            config.TextKeyDisplay.ValueChanged += TextKeyDisplay_ValueChanged;

            #endregion init

            // The tree gets a back reference to the pane. The tree and the properties panel share
            // the Tab handling: PreviewKeyDown marks Tab as an input key so that Structure_KeyDown
            // receives it.
            _treeByDp.StructurePane = this;
            _treeByDp.Tree.PreviewKeyDown += Structure_PreviewKeyDown;
            _treeByDp.Tree.KeyDown += Structure_KeyDown;
            _propertiesContentPanel.PreviewKeyDown += Structure_PreviewKeyDown;
            _propertiesContentPanel.KeyDown += Structure_KeyDown;

            // Runs last because the menu reads ControlCommandProcessor and binds to the commands
            // registered above.
            InitContextMenu();

        }

        /// <summary>
        /// Handles only Tab, moving focus between the radio buttons, the tree and the properties
        /// area; other keys pass through untouched.
        /// </summary>
        private void Structure_KeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case System.Windows.Forms.Keys.Tab:
                    if (sender == _treeByDp.Tree)
                    {
                        if (e.Shift)
                        {
                            // Shift+Tab from the tree goes to the data-source button. Setting
                            // Checked raises CheckedChanged, so if the sheet view was active this
                            // executes the radio button command and switches the tree back to the
                            // data-source view.
                            _rbtByDp.Checked = true;
                            _rbtByDp.Select();
                            _rbtByDp.Focus();
                        }
                        else if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            // Tab forward enters the properties area only when its first child is
                            // one of the controls accepted by GetSelectedControl; otherwise
                            // nothing is done here.
                            var selectedPropertiesControl = _propertiesContentPanel.Controls[0];
                            if (GetSelectedControl(selectedPropertiesControl))
                            {
                                selectedPropertiesControl.Select();
                                selectedPropertiesControl.Focus();
                            }
                        }
                    }
                    else if (_propertiesContentPanel.Controls.Count > 0 && sender == _propertiesContentPanel.Controls[0])
                    {
                        // From the first properties control, Shift+Tab returns to the tree and
                        // plain Tab leaves the pane through SetFocusOnSelectedTab.
                        if (e.Shift)
                        {
                            _treeByDp.Tree.Select();
                            _treeByDp.Tree.Focus();
                        }
                        else
                            SetFocusOnSelectedTab(_propertiesContentPanel);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when the control is one of eight accepted kinds: the seven properties
        /// control types or an ElementHost whose child is the WPF planning object control. Any
        /// other control, including an ElementHost with a different child, gives false.
        /// </summary>
        private static bool GetSelectedControl(Control selectedPropertiesControlPanel)
        {
            if (!(selectedPropertiesControlPanel is EaWorkbookPropertiesControl)
                && !(selectedPropertiesControlPanel is EaDataProviderPropertiesControl)
                && !(selectedPropertiesControlPanel is EaTablePropertiesControl)
                && !(selectedPropertiesControlPanel is EaSheetPropertiesControl)
                && !(selectedPropertiesControlPanel is EaChartPropertiesControl)
                && !(selectedPropertiesControlPanel is EaPlanObjectPropertiesControl)
                && !(selectedPropertiesControlPanel is ElementHost && (selectedPropertiesControlPanel as ElementHost).Child is PlanningObjectPropertiesControl)
                && !(selectedPropertiesControlPanel is EaFddPropertiesControl))
            {
                return false;
            }
            return true;
        }

        private void Structure_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            System.Windows.Forms.Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case System.Windows.Forms.Keys.Tab:
                    // With IsInputKey set, Tab reaches KeyDown instead of being taken by the
                    // default focus navigation.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void SetFocusOnSelectedTab(Control nextControl)
        {
            // When the pane sits on a Syncfusion TabPageAdv, focus goes to the page's parent
            // instead of the passed control, so Tab moves out of the pane to the tab control.
            if (Parent is Syncfusion.Windows.Forms.Tools.TabPageAdv tab)
            {
                nextControl = tab.Parent;
            }
            nextControl.Select();
            nextControl.Focus();
        }
        private void TextKeyDisplay_ValueChanged(object sender, EventArgs e)
        {
            // The flag is set first because Redraw skips the tree while UpdateNecessary is false.
            UpdateNecessary = true;
            Redraw();
        }

        private void ControlCommandProcessor_CommandDeserialized(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
        {
            // Deserialization events from other processors are ignored.
            if (!ControlCommandProcessor.Equals(commandProcessor))
            {
                return;
            }
            // A deserialized toggle command is re-attached to the live properties half of the
            // split container, and FirstExecute is cleared before the command runs.
            if (eventArgs.Command is EaCommandToggleFddControlDpCheckBox cmd)
            {
                cmd.ParentControlInstance = _mainSplitContainer.Panel2;
                cmd.FirstExecute = false;

            }
        }

        /// <summary>
        /// Item order matters: InsertSeparatorsInContextMenu puts separators at fixed strip
        /// positions, so adding, removing or reordering items here shifts where the separators
        /// fall.
        /// </summary>
        private void InitContextMenu()
        {
            CnMenuItemCommand subitem = null;

            _menuStructurePane = new CnMenu("StructurePane", "StructurePane");

            var commandProcessor = ControlCommandProcessor;
            // Without a processor the menu stays empty, but InitCommands and the strip assignment
            // below still run.
            if (commandProcessor != null)
            {
                subitem = new CnMenuItemCommand(CoSharedConstants.Copy, true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand(CoSharedConstants.InsertTableForExistingSource, true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand(CoSharedConstants.MoveItemsTo, true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.executePlanningFunction", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.executePlanningSequence", true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.delete", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand(CoSharedConstants.Locate, true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.reloadDs", true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.useDataSource", true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.usePlanningFunction", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.useplansequence", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.assignplanningmodel", true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.command.refreshAllDecision", true);
                _menuStructurePane.AddItem(subitem);


                // Parameters for the log-off item are built once, from the workbook application
                // that is active when the menu is created. Regenerating the strip reuses these
                // same items, so a later workbook switch keeps these parameters.
                var parameters = new CrCommandParametersLogOffAndRefreshAll((CrModelApplication)EaSession.Instance.ActiveWbApplication, true);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.LogOff", true, parameters);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.controls.command.migrationWizard", true);
                _menuStructurePane.AddItem(subitem);

                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightContainer", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightMaster", true);
                _menuStructurePane.AddItem(subitem);
                subitem = new CnMenuItemCommand("dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightSlave", true);
                _menuStructurePane.AddItem(subitem);
            }
            // The items are bound to the processor's commands before they are turned into strip
            // entries.
            _menuStructurePane.InitCommands(commandProcessor);
            foreach (CnMenuItem contextMenuItem in _menuStructurePane.Items)
            {
                CnSession.Instance.CreateMenuItem(contextMenuItem, _contextMenuStrip);
            }
            // The strip is attached only to the tree.
            _treeByDp.ContextMenu = _contextMenuStrip;
        }

        /// <summary>
        /// Takes the workbook from the first view of the main command processor's context, not from
        /// this pane's own processor.
        /// </summary>
        private void CnStructurePane_Load(object sender, EventArgs e)
        {
            EaModelWbApplication app = null;
            var context = EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext;
            // A null context or one without views leaves app null, and the handler returns without
            // changing anything.
            if (context?.Views.Count > 0)
                app = (EaModelWbApplication)CrTypes.Instance.TryGetCrModelApplication(context.FirstView.ModelObject);
            if (app == null)
                return;
            // The same workbook is already attached, so returning here keeps a single subscription
            // to its events.
            if (app.Equals(_modelWbApplication))
                return;
            // The previous workbook is unsubscribed before the switch. When no workbook was
            // attached before, the tree is marked dirty for its first build.
            if (_modelWbApplication != null)
                ModelWbApp.ModelChangedEvent -= EhModelApplicationChangedEvent;
            else
                UpdateNecessary = true;

            // Assigning through ModelWbApp also passes the workbook to the tree.
            ModelWbApp = app;
            ModelWbApp.ModelChangedEvent += EhModelApplicationChangedEvent;
        }

        public override void Reset()
        {
            // The tree is reset, then the data-source view is restored under the guard, so neither
            // the handler nor the radio button command runs.
            _treeByDp.Reset();
            _ignoreViewRadioButton = true;
            _rbtByDp.Checked = true;
            _treeByDp.ShowBySheet = false;
            _ignoreViewRadioButton = false;

        }

        /// <summary>
        /// Both buttons share this handler. A switch raises CheckedChanged on the button being
        /// unchecked and on the one being checked; the !rbt.Checked test lets only the second
        /// through, so one switch executes the command once.
        /// </summary>
        private void EhRbtBoth_CheckedChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(((Control)sender), delegate
            {
                var rbt = (CnRadioButton)sender;
                if (_ignoreViewRadioButton || !rbt.Checked)
                    return;
                if (ControlCommandProcessor == null)
                    return;
                // The command registered in Init is looked up by its id. If it is missing or of
                // another type, nothing happens.
                if (!(ControlCommandProcessor.GetCommand(CommandRadioButtonSelected) is EaCommandRadioButtonSelected cmd))
                    return;
                // The choice is read from the buttons themselves; None is used when neither is
                // checked.
                if (_rbtByDp.Checked)
                    cmd.SelectedRadioButton = EaCommandRadioButtonSelected.RdButton.ByDataProvider;
                else if (_rbtBySheet.Checked)
                    cmd.SelectedRadioButton = EaCommandRadioButtonSelected.RdButton.BySheet;
                else
                    cmd.SelectedRadioButton = EaCommandRadioButtonSelected.RdButton.None;

                // The tree is not switched here; ProcessingFinished does that after the command
                // has been processed.
                ControlCommandProcessor.DoExecuteCommand(cmd);

            });
        }

        /// <summary>
        /// Replaces the processor context with a single view for the whole workbook, keyed through
        /// the tree. ProcessingFinished calls it after a view switch has reset the tree; without a
        /// workbook it does nothing.
        /// </summary>
        private void FillContextWithModelApp()
        {
            if (_modelWbApplication == null)
                return;
            var ctxViews = new List<ICoSelectable>();

            var view = new EaStructurePaneView();
            view.ModelObject = ModelWbApp;
            view.Key = _treeByDp.AddViewTypeKey(_modelWbApplication.Workbook.Name);
            ctxViews.Add(view);

            ControlCommandProcessor.CalculateContext(ctxViews);
        }

        /// <summary>
        /// Reacts to each finished command, and at most one branch runs, tested in the order below.
        /// A null eventArgs leaves every cast null, so only the last branch runs: it redraws and
        /// then returns.
        /// </summary>
        public override void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            EaCommandRadioButtonSelected cmdRadioButtonSelected = null;
            EaCommandAssignFilter cmdAssignFilter = null;
            EaCommandAssignDeltaALVL cmdAssignDeltaALVL = null;
            EaCommandAssignPlanningModel cmdAssignPlanningModel = null;
            commands.EaCommandPlanPropertyChange cmdPlanPropertyChange = null;
            CommandTabSelected cmdTabSelected = null;
            CnCommandShowSelector cmdShowSelector = null;
            CrCommandMultiPropertyChange cmdMultiPropertyChange = null;
            CnCommandSynchronizeDimension cmdSynchronizeDimension = null;
            CnCommandUnsynchronizeDimension cmdUnSynchronizeDimension = null;

            if (eventArgs != null)
            {
                cmdRadioButtonSelected = eventArgs.Command as EaCommandRadioButtonSelected;
                cmdAssignFilter = eventArgs.Command as EaCommandAssignFilter;
                cmdAssignDeltaALVL = eventArgs.Command as EaCommandAssignDeltaALVL;
                cmdAssignPlanningModel = eventArgs.Command as EaCommandAssignPlanningModel;
                cmdPlanPropertyChange = eventArgs.Command as commands.EaCommandPlanPropertyChange;
                cmdTabSelected = eventArgs.Command as CommandTabSelected;
                cmdShowSelector = eventArgs.Command as CnCommandShowSelector;
                cmdMultiPropertyChange = eventArgs.Command as CrCommandMultiPropertyChange;
                cmdSynchronizeDimension = eventArgs.Command as CnCommandSynchronizeDimension;
                cmdUnSynchronizeDimension = eventArgs.Command as CnCommandUnsynchronizeDimension;
            }


            #region command handling

            if (cmdRadioButtonSelected != null)
            {
                // Handlers are detached while the buttons are set to the command's choice, so
                // syncing the buttons does not execute the command again. RdButton.None leaves
                // both buttons unchanged.
                _rbtByDp.CheckedChanged -= EhRbtBoth_CheckedChanged;
                _rbtBySheet.CheckedChanged -= EhRbtBoth_CheckedChanged;
                switch (cmdRadioButtonSelected.SelectedRadioButton)
                {
                    case EaCommandRadioButtonSelected.RdButton.ByDataProvider:
                        _rbtByDp.Checked = true;
                        break;
                    case EaCommandRadioButtonSelected.RdButton.BySheet:
                        _rbtBySheet.Checked = true;
                        break;
                }
                _rbtByDp.CheckedChanged += EhRbtBoth_CheckedChanged;
                _rbtBySheet.CheckedChanged += EhRbtBoth_CheckedChanged;
                // Under the guard the buttons are synced, but the tree keeps its current view.
                if (_ignoreViewRadioButton)
                    return;

                // Order matters: reset the tree, set the view mode from the buttons, mark it
                // dirty, point the context at the whole workbook, and then let Redraw build the
                // tree in the new mode.
                _treeByDp.Reset();
                _treeByDp.ShowBySheet = _rbtBySheet.Checked;
                UpdateNecessary = true;
                FillContextWithModelApp();
                Redraw();
            }

            else if (cmdAssignFilter != null ||
                     cmdAssignDeltaALVL != null ||
                     cmdSynchronizeDimension != null ||
                     cmdUnSynchronizeDimension != null ||
                    (cmdAssignPlanningModel != null && cmdAssignPlanningModel.ExecutionResult))
            {
                // These commands change what the tree shows, so it is always rebuilt. A planning
                // model assignment with ExecutionResult false falls through to the last branch and
                // only gets a plain Redraw.
                UpdateNecessary = true;
                Redraw();
            }
            else if (cmdTabSelected != null)
            {
                // Tabs with these two sender names cause no Redraw. For other tabs Redraw runs
                // without setting the flag, so the tree is rebuilt only if something else already
                // marked it dirty.
                if (cmdTabSelected.SenderName != "cnTabAdvFilter" &&
                    cmdTabSelected.SenderName != "cnTabProperties")
                {
                    Redraw();
                }
            }

            else if (cmdShowSelector == null && cmdPlanPropertyChange == null)
            {
                // Any other command except the selector and plan property change commands lands
                // here. A multi-property change whose first source property is named
                // VariantDpAlias skips the redraw entirely.
                if (cmdMultiPropertyChange != null && cmdMultiPropertyChange.SourceProperties.Count > 0 && cmdMultiPropertyChange.SourceProperties[0].Name.Equals("VariantDpAlias"))
                    return;

                // Rebuilds the tree only if it was already marked dirty.
                Redraw();

                if (eventArgs == null)
                    return;
                var cmd = eventArgs.Command;
                // When the command created a new context on this pane's own processor, the tree
                // reselects that context's views after the redraw.
                if (cmd != null && (cmd.IsNewCommandContext && ControlCommandProcessor != null) && cmd.CommandProcessorID.Equals(ControlCommandProcessor.ID))
                {
                    if (cmd.NewCommandContext?.Views != null)
                    {
                        _treeByDp.Reselect(cmd.NewCommandContext.Views);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Follows the workbook of the incoming context. Moving from workbook A to B first detaches
        /// A and clears the field, then attaches B through ModelWbApp. The same workbook skips both
        /// blocks and causes no redraw, and a context without views detaches the current workbook.
        /// </summary>
        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {

            EaModelWbApplication app = null;
            if (eventArgs.CommandContext?.Views?.Count > 0)
                app = (EaModelWbApplication)CrTypes.Instance.TryGetCrModelApplication(eventArgs.CommandContext.FirstView.ModelObject);
            var contextChanged = false;
            if (_modelWbApplication != null && !_modelWbApplication.Equals(app))
            {
                ModelWbApp.ModelChangedEvent -= EhModelApplicationChangedEvent;
                contextChanged = true;
                _modelWbApplication = null;
                UpdateNecessary = true;
            }

            if (app != null && !app.Equals(_modelWbApplication))
            {
                ModelWbApp = app;
                ModelWbApp.ModelChangedEvent += EhModelApplicationChangedEvent;
                contextChanged = true;
                UpdateNecessary = true;
            }

            // The insert-table command's visible state is refreshed from the processor's current
            // context on every call, even when the workbook is unchanged.
            CoCommandBase contextCommand = ControlCommandProcessor?.GetCommand(CoSharedConstants.InsertTableForExistingSource);
            if (contextCommand != null)
                contextCommand.UpdateVisibleState(ControlCommandProcessor.CommandContext);

            // Redraw runs only when the workbook changed; UpdateNecessary was set above, so the
            // tree is rebuilt.
            if (contextChanged)
            {
                Redraw();
            }
        }

        /// <summary>
        /// Puts a properties control matching the first selected object into the lower half of the
        /// split container, then regenerates the context menu strip.
        /// </summary>
        private void ControlCommandProcessor_ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            // Timing is taken only when performance logging is on, and the start key must match
            // the key passed to EndTime below.
            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
            {
                CoTicker.StartTime("EaStructurePane.ControlCommandProcessor_ContextChanged");
            }

            // A context without a first view leaves the properties area as it is, and only the
            // menu is rebuilt.
            if (eventArgs.CommandContext?.FirstView != null)
            {
                // If more than one model object is selected the structure panel will be cleared
                if (eventArgs.CommandContext.Views.Count > 1)
                {
                    // A selection of more than one object empties the properties area; the
                    // collapsed state of the split container is left unchanged.
                    _propertiesContentPanel.Controls.Clear();
                }

                // Check whether a workbook is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is EaModelWbApplication modelApp)
                {
                    // Each type branch follows the same pattern. It shows the properties half,
                    // reuses the control at Controls[0] when it already has the needed type, and
                    // otherwise disposes and removes the old control and adds a new one sized to
                    // the panel's client area. The checks run in this order and the first match
                    // wins; because only Controls[0] is ever inspected, the panel is kept to one
                    // child.
                    _mainSplitContainer.Panel2Collapsed = false;
                    EaWorkbookPropertiesControl ctrl = null;
                    if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaWorkbookPropertiesControl)
                    {
                        ctrl = (EaWorkbookPropertiesControl)_propertiesContentPanel.Controls[0];
                    }
                    else
                    {
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            _propertiesContentPanel.Controls[0].Dispose();
                            _propertiesContentPanel.Controls.Clear();
                        }
                        ctrl = new EaWorkbookPropertiesControl
                        {
                            ControlCommandProcessor = ControlCommandProcessor,
                            StructurePane = this,
                            Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                            TabIndex = 3,
                            Size = _propertiesContentPanel.ClientSize
                        };
                        _propertiesContentPanel.Controls.Add(ctrl);
                    }
                    // A reused control is given the newly selected workbook as well.
                    ctrl.SetWorkbook(modelApp);
                }
                // Check whether a worksheet is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is EaWorksheet worksheet)
                {
                    _mainSplitContainer.Panel2Collapsed = false;
                    EaSheetPropertiesControl ctrl = null;
                    if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaSheetPropertiesControl)
                    {
                        ctrl = (EaSheetPropertiesControl)_propertiesContentPanel.Controls[0];
                    }
                    else
                    {
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            _propertiesContentPanel.Controls[0].Dispose();
                            _propertiesContentPanel.Controls.Clear();
                        }
                        ctrl = new EaSheetPropertiesControl
                        {
                            Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                            TabIndex = 3,
                            Size = _propertiesContentPanel.ClientSize
                        };
                        _propertiesContentPanel.Controls.Add(ctrl);
                    }
                    // Unlike the other branches, the sheet control gets the processor on every
                    // selection, including when it is reused.
                    ctrl.ControlCommandProcessor = ControlCommandProcessor;
                    ctrl.SetWorksheet(worksheet);
                }
                // Check whether a data provider is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is ICrDataProvider)
                {
                    _mainSplitContainer.Panel2Collapsed = false;
                    EaDataProviderPropertiesControl ctrl = null;
                    if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaDataProviderPropertiesControl)
                    {
                        ctrl = (EaDataProviderPropertiesControl)_propertiesContentPanel.Controls[0];
                    }
                    else
                    {
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            _propertiesContentPanel.Controls[0].Dispose();
                            _propertiesContentPanel.Controls.Clear();
                        }
                        ctrl = new EaDataProviderPropertiesControl
                        {
                            ControlCommandProcessor = ControlCommandProcessor,
                            Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                            TabIndex = 3,
                            Size = _propertiesContentPanel.ClientSize
                        };
                        _propertiesContentPanel.Controls.Add(ctrl);
                    }
                    ctrl.SetDataProvider((ICrDataProvider)eventArgs.CommandContext.FirstView.ModelObject);
                }
                // Check whether a table is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is EaItemGrid)
                {
                    _mainSplitContainer.Panel2Collapsed = false;
                    EaTablePropertiesControl ctrl = null;
                    if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaTablePropertiesControl)
                    {
                        ctrl = (EaTablePropertiesControl)_propertiesContentPanel.Controls[0];
                    }
                    else
                    {
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            _propertiesContentPanel.Controls[0].Dispose();
                            _propertiesContentPanel.Controls.Clear();
                        }
                        ctrl = new EaTablePropertiesControl
                        {
                            ControlCommandProcessor = ControlCommandProcessor,
                            StructurePane = this,
                            AutoScroll = true,
                            AutoSizeMode = AutoSizeMode.GrowAndShrink,
                            Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                            Dock = DockStyle.Fill,
                            TabIndex = 3,
                            Size = _propertiesContentPanel.ClientSize
                        };
                        _propertiesContentPanel.Controls.Add(ctrl);
                    }
                    ctrl.SetTableItem((EaItemGrid)eventArgs.CommandContext.FirstView.ModelObject);
                }
                // Check whether a chart is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is EaItemChart)
                {
                    _mainSplitContainer.Panel2Collapsed = false;
                    ((EaItemChart)eventArgs.CommandContext.FirstView.ModelObject).SyncChart();
                    // The chart is synced first. A chart that reports IsReleased afterwards gets
                    // no control, and the previous properties control stays in the panel.
                    if (!(eventArgs.CommandContext.FirstView.ModelObject as EaItemChart).IsReleased)
                    {
                        EaChartPropertiesControl ctrl = null;
                        if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaChartPropertiesControl)
                        {
                            ctrl = (EaChartPropertiesControl)_propertiesContentPanel.Controls[0];
                        }
                        else
                        {
                            if (_propertiesContentPanel.Controls.Count > 0)
                            {
                                _propertiesContentPanel.Controls[0].Dispose();
                                _propertiesContentPanel.Controls.Clear();
                            }
                            ctrl = new EaChartPropertiesControl
                            {
                                ControlCommandProcessor = ControlCommandProcessor,
                                StructurePane = this,
                                Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                                TabIndex = 3,
                                Size = _propertiesContentPanel.ClientSize
                            };
                            _propertiesContentPanel.Controls.Add(ctrl);
                        }
                        ctrl.SetChartItem((EaItemChart)eventArgs.CommandContext.FirstView.ModelObject);
                    }
                }
                // Check whether a fdd item is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is EaFddItem)
                {
                    _mainSplitContainer.Panel2Collapsed = false;
                    EaFddPropertiesControl ctrl = null;
                    if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaFddPropertiesControl)
                    {
                        ctrl = (EaFddPropertiesControl)_propertiesContentPanel.Controls[0];
                    }
                    else
                    {
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            _propertiesContentPanel.Controls[0].Dispose();
                            _propertiesContentPanel.Controls.Clear();
                        }
                        ctrl = new EaFddPropertiesControl
                        {
                            ControlCommandProcessor = ControlCommandProcessor,
                            Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                            TabIndex = 3,
                            Size = _propertiesContentPanel.ClientSize
                        };
                        _propertiesContentPanel.Controls.Add(ctrl);
                    }
                    ctrl.SetFddItem((EaFddItem)eventArgs.CommandContext.FirstView.ModelObject);
                }
                //Check whether a planning function is selected
                else if (eventArgs.CommandContext.FirstView.ModelObject is CrPlanningObjectUsage)
                {
                    _mainSplitContainer.Panel2Collapsed = false;

                    // A configuration switch chooses between the WPF control hosted in an
                    // ElementHost and the WinForms control.
                    if (StructurePanelConfiguration.Instance.UseWpfPlanObjectPropertiesControl.Value)
                    {
                        PlanningObjectPropertiesControl planningObjectPropertiesControl = null;
                        PlanningObjectPropertiesViewModel viewModel = null;

                        // Reuse needs an ElementHost whose child is the WPF control with a
                        // PlanningObjectPropertiesViewModel as its DataContext; anything else is
                        // replaced.
                        if (_propertiesContentPanel.Controls.Count > 0)
                        {
                            if (_propertiesContentPanel.Controls[0] is ElementHost elementHost)
                            {
                                if (elementHost.Child is PlanningObjectPropertiesControl propertiesControl)
                                {
                                    if (propertiesControl.DataContext is PlanningObjectPropertiesViewModel localViewModel)
                                    {
                                        planningObjectPropertiesControl = propertiesControl;
                                        viewModel = localViewModel;
                                    }
                                }
                            }
                        }

                        if (viewModel == null)
                        {
                            if (_propertiesContentPanel.Controls.Count > 0)
                            {
                                _propertiesContentPanel.Controls[0].Dispose();
                                _propertiesContentPanel.Controls.Clear();
                            }

                            // A new view model bound to this processor becomes the DataContext of
                            // a new WPF control, which is then hosted in an ElementHost sized to
                            // the panel.
                            viewModel = new PlanningObjectPropertiesViewModel(ControlCommandProcessor);
                            planningObjectPropertiesControl = new PlanningObjectPropertiesControl
                            {
                                DataContext = viewModel
                            };
                            var elementHost = new ElementHost
                            {
                                Child = planningObjectPropertiesControl,
                                Size = _propertiesContentPanel.ClientSize,
                                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                                TabIndex = 3
                            };

                            _propertiesContentPanel.Controls.Add(elementHost);
                        }

                        viewModel.FillProperties((CrPlanningObjectUsage)eventArgs.CommandContext.FirstView.ModelObject);
                        // When the view model hides the planning object filter, the control
                        // switches to its variable tab.
                        if (!viewModel.IsPlanningObjectFilterVisible) {
                            planningObjectPropertiesControl.ShowVariableTab();
                        }
                    }
                    else
                    {
                        EaPlanObjectPropertiesControl ctrl = null;
                        if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaPlanObjectPropertiesControl)
                        {
                            ctrl = (EaPlanObjectPropertiesControl)_propertiesContentPanel.Controls[0];
                        }
                        else
                        {
                            if (_propertiesContentPanel.Controls.Count > 0)
                            {
                                _propertiesContentPanel.Controls[0].Dispose();
                                _propertiesContentPanel.Controls.Clear();
                            }
                            ctrl = new EaPlanObjectPropertiesControl
                            {
                                ControlCommandProcessor = ControlCommandProcessor,
                                StructurePane = this,
                                Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right,
                                TabIndex = 3,
                                Size = _propertiesContentPanel.ClientSize
                            };
                            _propertiesContentPanel.Controls.Add(ctrl);
                        }
                        ctrl.FillProperties((CrPlanningObjectUsage)eventArgs.CommandContext.FirstView.ModelObject);
                    }

                }


            }
            // The context menu strip is regenerated on every context change, whether or not the
            // context has a first view.
            InsertSeparatorsInContextMenu();

            if (CoLogger.IsLogged(CoLogger.Severity.Performance))
            {
                CoLogger.Write(CoTicker.EndTime("EaStructurePane.ControlCommandProcessor_ContextChanged") + ": EaStructurePane.ControlCommandProcessor_ContextChanged",
                    CoLogger.Severity.Performance);
            }
        }

        /// <summary>
        /// Regenerates the strip from _menuStructurePane, inserts separators at fixed positions and
        /// removes trailing separators. With 22 entries, the separator at 8 makes 23, so the later
        /// inserts at 15, 17 and 20 count the separators already added; with 10 entries only the
        /// first separator is inserted.
        /// </summary>
        private void InsertSeparatorsInContextMenu()
        {
            // Without a strip there is nothing to rebuild.
            if (_contextMenuStrip == null)
                return;
            _contextMenuStrip.MenuItems.Clear();
            foreach (CnMenuItem contextMenuItem in _menuStructurePane.Items)
            {
                CnSession.Instance.CreateMenuItem(contextMenuItem, _contextMenuStrip);
            }
            // Each insert is guarded by a count test, so a short strip gets only the separators
            // whose positions exist.
            if (_contextMenuStrip.MenuItems.Count > 8)
                _contextMenuStrip.MenuItems.Add(8, new MenuItem("-"));
            if (_contextMenuStrip.MenuItems.Count > 15)
                _contextMenuStrip.MenuItems.Add(15, new MenuItem("-"));
            if (_contextMenuStrip.MenuItems.Count > 17)
                _contextMenuStrip.MenuItems.Add(17, new MenuItem("-"));
            if (_contextMenuStrip.MenuItems.Count > 20)
                _contextMenuStrip.MenuItems.Add(20, new MenuItem("-"));

            // Walks back from the end and removes separators until a visible non-separator entry
            // is reached. Hidden entries are passed over but kept, and index 0 is never examined.
            // Removing the current entry does not disturb the positions still to be visited,
            // because the walk moves downward.
            for (int i = _contextMenuStrip.MenuItems.Count - 1; i > 0; i--)
            {
                MenuItem mi = _contextMenuStrip.MenuItems[i];
                if (mi.Visible && mi.Text != "-")
                    break;
                if (mi.Text == "-")
                    _contextMenuStrip.MenuItems.Remove(mi);
            }
        }
        
        // Is raised whenever the current workbook has been informed of changes
        private void EhModelApplicationChangedEvent(CoEventArgs eventArgs)
        {
            // While the tree redraws, everything except the migration check below is skipped.
            if (!CurrentlyDrawing)
            {
                bool ignoreEvent = false;

                // A planning function event is ignored only when the first ignore-list entry is a
                // plan config entry of a usage of that same function and its variable processor
                // reports submitted. Only entry 0 is checked.
                if (eventArgs is CrPlanningFunction.EventArgs functionEventArgs)
                {
                    if (_propertyChangesToBeIgnored.Count > 0
                        && _propertyChangesToBeIgnored[0] is CrPropertyPlanConfigEntry functionConfigEntry
                        && functionConfigEntry.Owner is CrPlanningFunctionUsage functionUsage
                        && functionEventArgs.PlanningFunction == functionUsage.PlanningObject)
                    {
                        ignoreEvent = functionEventArgs.PlanningFunction.VariableProcessor.isSubmitted();
                    }
                }
                else if (eventArgs is CrPlanningSequence.EventArgs sequenceEventArgs)
                {
                    // For a planning sequence the same match on entry 0 is enough, with no
                    // submission check.
                    if (_propertyChangesToBeIgnored.Count > 0
                        && _propertyChangesToBeIgnored[0] is CrPropertyPlanConfigEntry sequenceConfigEntry
                        && sequenceConfigEntry.Owner is CrPlanningSequenceUsage sequenceUsage
                        && sequenceEventArgs.PlanningSequence == sequenceUsage.PlanningObject)
                    {
                        ignoreEvent = true;
                    }
                }

                // Property events are ignored for any property in the list, not just the first.
                if (!ignoreEvent && eventArgs is CoPropertyBase.EventArgs event1 && _propertyChangesToBeIgnored.Contains(event1.Property))
                    ignoreEvent = true;

                if (!ignoreEvent)
                {
                    // Only the flag is set here. Drawing waits for the next Redraw, for example
                    // from ProcessingFinished or when the pane becomes visible.
                    UpdateNecessary = true;
                }

                if (eventArgs is ModelAppEventArgs args)
                {
                    // Before a workbook is deleted, the pane detaches from it through
                    // WorkbookBeforeDelete.
                    if (args.Type == AppEvents.BeforeApplicationDelete)
                        WorkbookBeforeDelete(args.ModelApplication);
                }
            }
            // This check sits outside the drawing check. A migration event refreshes a shown
            // workbook properties control from the current workbook even during a redraw.
            if ((eventArgs is CnCommandMigrationWizard.CoSystemMigrationEventArgs) && (_propertiesContentPanel.Controls.Count > 0))
            {
                if (_propertiesContentPanel.Controls[0] is EaWorkbookPropertiesControl ctrl)
                    ctrl.SetWorkbook(ModelWbApp);
            }
        }

        public void WorkbookBeforeDelete(CrModelApplication modelApplication)
        {
            // Detaches only when the deleted application is the one shown; ModelWbApp also clears
            // the tree's workbook.
            if (ModelWbApp != null && ModelWbApp.Equals(modelApplication))
            {
                ModelWbApp.ModelChangedEvent -= EhModelApplicationChangedEvent;
                ModelWbApp = null;
            }

            // A shown data provider properties control is cleared in every case, whether or not
            // the workbook matched.
            if (_propertiesContentPanel.Controls.Count > 0 && _propertiesContentPanel.Controls[0] is EaDataProviderPropertiesControl ctrl)
                ctrl.SetDataProvider(null);

        }
        /// <summary>
        /// Accepts a context only when its first view's model object resolves to a workbook
        /// application. A null context, view or model object gives false.
        /// </summary>
        public override bool CanIWorkWithContext(CoCommandContext context)
        {
            EaModelWbApplication app = null;
            if (context?.FirstView?.ModelObject != null)
                app = (EaModelWbApplication)CrTypes.Instance.TryGetCrModelApplication(context.FirstView.ModelObject);
            
            return app != null;
        }

        protected void Redraw()
        {
            // While hidden, the method returns before clearing the flag, so OnVisibleChanged can
            // draw later.
            if (!Visible)
                return;

            if (UpdateNecessary && _modelWbApplication != null)
            {
                

                    // CurrentlyDrawing brackets the tree redraw and reselection, and the finally
                    // block resets it even if the redraw throws, so later model events are handled
                    // again.
                    CurrentlyDrawing = true;
                    try
                    {
                        _treeByDp.Redraw();
                        _treeByDp.Reselect();
                    }
                    finally
                    {
                        CurrentlyDrawing = false;
                    }

               

            }

            // The flag is cleared even without a workbook. Attaching one later in Load or
            // ContextChanged sets it again, so the tree is still built.
            UpdateNecessary = false;
        }

        public void AddPropertyToBeIgnored(CoPropertyBase property)
        {
            // Duplicates are not added. The planning checks in EhModelApplicationChangedEvent look
            // only at entry 0, so the earliest property still in the list governs them.
            if (!_propertyChangesToBeIgnored.Contains(property))
                _propertyChangesToBeIgnored.Add(property);
        }

        public void RemovePropertyToBeIgnored(CoPropertyBase property)
        {
            // Removing a property that is not in the list does nothing.
            if (_propertyChangesToBeIgnored.Contains(property))
                _propertyChangesToBeIgnored.Remove(property);
        }


        /// <summary>
        /// Serializable command that carries only the chosen structure view.
        /// EhRbtBoth_CheckedChanged sets it before execution, and ProcessingFinished reads it back.
        /// </summary>
        [Serializable()]
        public class EaCommandRadioButtonSelected : CoCommandBase
        {
            /// <summary>
            /// None is used when neither button is checked; ProcessingFinished then leaves both
            /// buttons as they are.
            /// </summary>
            public enum RdButton { None, ByDataProvider, BySheet }
            private RdButton _selectedRadioButton;

            public RdButton SelectedRadioButton
            {
                get { return _selectedRadioButton; }
                set { _selectedRadioButton = value; }
            }

            public EaCommandRadioButtonSelected(CoCommandProcessor commandProcessor)
                : base(commandProcessor)
            {
            }

            protected override void Init()
            {
                // Registers under the same id constant that EhRbtBoth_CheckedChanged uses for its
                // lookup.
                Init(CommandRadioButtonSelected, -1, "RadioButtonSelected");
            }


        }
    }
}
