/*
 * Shows information for either the workbook (the application) or one of its data providers, chosen
 * in a drop-down. A context change takes the application from the first view and rebuilds the
 * drop-down as the workbook followed by the data providers. It then selects an entry, and the
 * selection puts the matching child control into the panel. Events from the application and its
 * data provider manager add or remove entries, refresh entry texts, or flag the data-provider
 * control for redisplay. Deserialized commands and contexts restore the selection by matching
 * model keys. ControlCommandProcessor must be set before Init, because InitCommands uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    public partial class CnInformationPane : CnBaseControl, ICnThemedControl
    {
        /// <summary>
        /// Set only through the ModelApplication property, so that event subscriptions always
        /// follow the current application.
        /// </summary>
        private CrModelApplication mModelApplication;
        /// <summary>
        /// Set by RegisterDropZonePane. While it is null, drags started in the child controls show
        /// nothing.
        /// </summary>
        private CnDragDropPane mDragDropPane;
        /// <summary>
        /// Keeps its default value until TextKeyDisplay_ValueChanged fires, so Init hands that
        /// default to mInfoDp.
        /// </summary>
        private CoeKeyTextDisplay mKeyTextDisplay;
        protected CnAppInformationControl mInfoApp;
        protected CnDPInformationControl mInfoDp;
        /// <summary>
        /// Drop-down entry wrapping one model. The combo box shows ToString, and RecreateContext
        /// finds the workbook entry by its "Workbook" text.
        /// </summary>
        protected class SourceItem
        {
            public SourceItem(ICrModel iModel)
            {
                Model = iModel;
            }

            public ICrModel Model { get; set; }

            public override string ToString()
            {
                string result = "";

                // A data provider shows its own description and the application shows "Workbook".
                // Any other model gives an empty string.
                if (Model is ICrDataProvider)
                {
                    result = ((ICrDataProvider)Model).DisplayDescription;
                }
                else if (Model is CrModelApplication)
                {
                    result = "Workbook";
                }

                return result;
            }
        }

        private CrModelApplication ModelApplication
        {
            get
            {
                return mModelApplication;
            }
            set
            {
                // Unsubscribe from the previous application and its manager first, so events from
                // a replaced workbook no longer reach this pane.
                if (mModelApplication != null)
                {
                    mModelApplication.ModelChangedEvent -= ModelApplication_ModelChanged;

                    if (mModelApplication.DataProviderManager != null)
                    {
                        mModelApplication.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                    }
                }

                mModelApplication = value;
                // Passes the same application to the app information control, which handles its
                // own subscription and redisplay flag.
                mInfoApp.ModelApplication = value;

                if (mModelApplication != null)
                {
                    mModelApplication.ModelChangedEvent += ModelApplication_ModelChanged;

                    if (mModelApplication.DataProviderManager != null)
                    {
                        mModelApplication.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChanged;
                    }
                }
            }
        }

        public override CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return base.ControlCommandProcessor;
            }
            set
            {
                base.ControlCommandProcessor = value;

                if (base.ControlCommandProcessor != null)
                {
                    // These handlers let RecreateContext restore the drop-down selection when this
                    // processor deserializes commands or contexts.
                    ControlCommandProcessor.CommandDeserialized += CommandDeserializedHandler;
                    ControlCommandProcessor.ContextDeserialized += ContextDeserializedHandler;
                }
            }
        }

        public CnInformationPane()
        {
            InitializeComponent();

            // The child controls are created here but are given the command processor, drag
            // handlers and key text display only in Init.
            mInfoApp = new CnAppInformationControl();
            mInfoApp.Dock = DockStyle.Fill;

            mInfoDp = new CnDPInformationControl();
            mInfoDp.Dock = DockStyle.Fill;

            // The system flat style applies until Init replaces it with the taskpane theme style.
            mComboSource.FlatStyle = FlatStyle.System;

            // The configuration object is only a local variable. Only its
            // TextKeyDisplay.ValueChanged subscription is kept.
            UiCommonConfiguration uiCommonConfiguration = new UiCommonConfiguration();
            uiCommonConfiguration.TextKeyDisplay.ValueChanged += new System.EventHandler<DrameVel.Cof.Interfaces.Configuration.ValueChangedEventArgs<CoeKeyTextDisplay>>(TextKeyDisplay_ValueChanged);

            mInfoDp.Init();
        }

        public override void Init(CoCommandContext commandContext)
        {
            // InitCommands must run before ContextChanged so that both child controls already hold
            // the command processor when they are first displayed.
            InitCommands();

            mInfoApp.DragStarted += InformationControl_DragStarted;
            mInfoDp.DragStarted += InformationControl_DragStarted;
            mInfoApp.DragStopped += InformationControl_DragStopped;
            mInfoDp.DragStopped += InformationControl_DragStopped;

            mInfoDp.KeyTextDisplay = mKeyTextDisplay;
            mInfoDp.TabPressed += new CnInformationControl.TabPressedDelegate(InformationControl_TabPressed);

            // Loads the application and the drop-down entries from the starting context.
            ContextChanged(commandContext);

            // If ContextChanged filled the drop-down but left nothing selected, index 0 (the
            // workbook entry) is selected so the panel shows the app control.
            if (mComboSource.Items.Count > 0 && mComboSource.SelectedIndex == -1)
            {
                mComboSource.SelectedIndex = 0;
            }

            mComboSource.FlatStyle = CnThemeHelper.Taskpane.ComboBoxFlatStyle;
            mComboSource.FlatBorderColor = CnThemeHelper.Taskpane.ComboBoxBorderColor;

            RegisterThemeChanged();
        }

        protected virtual void InitCommands()
        {
            // The drag command is added before EndInit. Afterwards the same processor is given to
            // both child controls.
            ControlCommandProcessor.AddCommand(new CoCommandDrag(ControlCommandProcessor));

            ControlCommandProcessor.EndInit();

            mInfoApp.CommandProcessor = ControlCommandProcessor;
            mInfoDp.CommandProcessor = ControlCommandProcessor;
        }

        public override void Reset()
        {
            base.Reset();
        }

        /// <summary>
        /// Returns true only when the first view's model object resolves to an application. A null
        /// context or one with no views gives false.
        /// </summary>
        public override bool CanIWorkWithContext(CoCommandContext context)
        {
            bool result = false;

            if (context != null && context.Views != null && context.Views.Count > 0)
            {
                ICoSelectable selectable = context.FirstView;

                if (CrTypes.Instance.TryGetCrModelApplication(selectable.ModelObject) != null)
                {
                    result = true;
                }
            }

            return result;
        }

        public override void ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            if (eventArgs != null)
            {
                ContextChanged(eventArgs.CommandContext);
            }
        }

        /// <summary>
        /// Only the first view is examined. For example, switching from workbook A to B with a view
        /// on data provider D of B sets ModelApplication to B and clears mInfoDp if its provider
        /// belongs to A. It rebuilds the drop-down as Workbook followed by B's providers, and
        /// selects D's entry, which fires Source_SelectedIndexChanged.
        /// </summary>
        private void ContextChanged(CoCommandContext iCommandContext)
        {
            if (iCommandContext != null && iCommandContext.Views != null && iCommandContext.Views.Count > 0)
            {
                CrModelApplication newApp = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);

                if (newApp != null)
                {
                    if (newApp != mModelApplication)
                    {
                        ModelApplication = newApp;

                        // The data-provider control must redraw even if it keeps its provider,
                        // because the application behind it changed.
                        mInfoDp.RedisplayNecessary = true;

                        // Drops a provider that belongs to the previous application so stale
                        // information is not shown.
                        if (mInfoDp.DataProvider != null && mInfoDp.DataProvider.ModelApplication != newApp)
                        {
                            mInfoDp.DataProvider = null;
                        }

                        ReloadSourceDropDown(null);
                    }

                    ICrDataProvider dp = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);

                    if (dp != null)
                    {
                        // Matches by reference. If dp has no entry, the current selection is left
                        // unchanged.
                        foreach (SourceItem item in mComboSource.Items)
                        {
                            if (dp == item.Model)
                            {
                                mComboSource.SelectedItem = item;

                                break;
                            }
                        }
                    }
                    else
                    {
                        // With no data provider in the view and none shown, the workbook entry at
                        // index 0 is selected.
                        if (mInfoDp.DataProvider == null)
                        {
                            mComboSource.SelectedIndex = 0;
                        }
                    }
                }

                // Only children flagged by the ModelApplication setter, by the step above, or by
                // model events are redrawn.
                if (mInfoApp.RedisplayNecessary)
                {
                    mInfoApp.Redisplay();
                }

                if (mInfoDp.RedisplayNecessary)
                {
                    mInfoDp.Redisplay();
                }
            }
        }

        /// <summary>
        /// Clearing the items drops the selection, so callers must select again, as ContextChanged
        /// does afterwards. iDeletedDp leaves out a provider that is being removed, and null keeps
        /// all providers.
        /// </summary>
        private void ReloadSourceDropDown(ICrDataProvider iDeletedDp)
        {
            mComboSource.Items.Clear();
            SourceItem[] dropDownValues = GetSourceDropDownValues(iDeletedDp);
            mComboSource.Items.AddRange((dropDownValues));
        }

        /// <summary>
        /// Returns an empty array without an application, and only the workbook entry without a
        /// manager. Otherwise it returns the workbook followed by the manager's providers in
        /// enumeration order, minus iDeletedDp. Example: providers P1, P2, P3 with iDeletedDp P2
        /// give Workbook, P1, P3.
        /// </summary>
        private SourceItem[] GetSourceDropDownValues(ICrDataProvider iDeletedDp)
        {
            if (mModelApplication == null)
            {
                return new SourceItem[] { };
            }

            SourceItem[] workbook = new SourceItem[]
                                    {
                                        new SourceItem(mModelApplication),
                                    };

            if (mModelApplication.DataProviderManager == null)
            {
                return workbook;
            }

            var dataProviders = mModelApplication.DataProviderManager.Where(dataProvider => dataProvider != iDeletedDp).Select(dataProvider => new SourceItem(dataProvider));
            return workbook.Concat(dataProviders).ToArray();
        }

        /// <summary>
        /// Applies redisplay flags that model events set during command processing, such as a
        /// changed query result or updated properties.
        /// </summary>
        public override void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (mInfoDp.RedisplayNecessary)
            {
                mInfoDp.Redisplay();
            }
        }

        /// <summary>
        /// Keeps exactly one child in the panel, matching the selected entry. A selection that is
        /// not a SourceItem changes nothing.
        /// </summary>
        protected virtual void Source_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SourceItem sourceItem = mComboSource.SelectedItem as SourceItem;

            if (sourceItem != null)
            {
                if (sourceItem.Model is CrModelApplication)
                {
                    mPanelInformation.Controls.Clear();
                    mPanelInformation.Controls.Add(mInfoApp);
                }
                else if (sourceItem.Model is ICrDataProvider)
                {
                    ICrDataProvider dataProvider = (ICrDataProvider)sourceItem.Model;

                    if ( ! dataProvider.Equals(mInfoDp.DataProvider))
                    {
                        mInfoDp.Redisplay();
                    }

                    // Assigned before the panel swap, so the control already holds the selected
                    // provider when it is added.
                    mInfoDp.DataProvider = dataProvider;
                    mPanelInformation.Controls.Clear();
                    mPanelInformation.Controls.Add(mInfoDp);
                }
            }
        }

        private void ModelApplication_ModelChanged(CoEventArgs iEventArgs)
        {
            _ModelApplication_ModelChanged(iEventArgs);
        }

        /// <summary>
        /// Dispatches on the concrete event-args type, and the first matching type wins.
        /// WorkbookSwitch resets the drop-down to the workbook entry alone. Removing a grid item
        /// whose provider is shown clears mInfoDp. A query result or property update on the shown
        /// provider only sets a flag, which ProcessingFinished or ContextChanged acts on.
        /// </summary>
        private void _ModelApplication_ModelChanged(CoEventArgs e)
        {
            ModelAppEventArgs modelAppEventArgs = e as ModelAppEventArgs;

            if (modelAppEventArgs != null)
            {
                if (modelAppEventArgs.Type == AppEvents.WorkbookSwitch)
                {
                    mInfoDp.DataProvider = null;

                    // Skips the reset when there is no application or the combo box has already
                    // been disposed.
                    if (mModelApplication != null && ! mComboSource.IsDisposed)
                    {
                        mComboSource.Items.Clear();
                        mComboSource.Items.Add(new SourceItem(mModelApplication));
                        mComboSource.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                CrItemManager.EventArgs itemManagerEventArgs = e as CrItemManager.EventArgs;

                if (itemManagerEventArgs != null)
                {
                    if (itemManagerEventArgs.Type == CrItemManager.EventType.BeforeItemRemove)
                    {
                        CrModelItemGrid crModelItemGrid = itemManagerEventArgs.Item as CrModelItemGrid;
                        if (crModelItemGrid != null)
                        {
                            if (crModelItemGrid.DataProvider != null && crModelItemGrid.DataProvider.Equals(mInfoDp.DataProvider))
                            {
                                mInfoDp.DataProvider = null;
                            }
                        }
                    }
                }
                else
                {
                    CrQueryView.EventArgs queryViewEventArgs = e as CrQueryView.EventArgs;

                    if (queryViewEventArgs != null)
                    {
                        if (queryViewEventArgs.Type == CrQueryView.EventType.QueryResultSetChanged)
                        {
                            // The null-conditional covers a query view without a data provider,
                            // which is then ignored.
                            if (queryViewEventArgs.CrQueryView?.DataProvider != null &&
                                queryViewEventArgs.CrQueryView.DataProvider.Equals(mInfoDp.DataProvider))
                            {
                                mInfoDp.RedisplayNecessary = true;
                            }
                        }
                    }
                    else
                    {
                        CrDataProviderEventArgs dataProviderEventArgs = e as CrDataProviderEventArgs;

                        if (dataProviderEventArgs != null && dataProviderEventArgs.Type == CrDataProviderEventType.UpdateProperties
                            && dataProviderEventArgs.DataProvider != null && dataProviderEventArgs.DataProvider.Equals(mInfoDp.DataProvider))
                        {
                            mInfoDp.RedisplayNecessary = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Manager add and remove events change the drop-down entries. Description, options and
        /// "Formula Alias" property changes only refresh the shown texts.
        /// </summary>
        private void DataProviderManager_ModelChanged(CoEventArgs iEventArgs)
        {
            CoEventArgs argument = iEventArgs;
            if (argument != null)
            {
                CrDataProviderManager.EventArgs managerArgs;
                CrDataProviderEventArgs eventArgs;
                CoPropertyBase.EventArgs propertyArgs;

                if ((managerArgs = argument as CrDataProviderManager.EventArgs) != null)
                {
                    CrDataProviderManager.EventArgs args = managerArgs;
                    if (args.Type == CrDataProviderManager.EventType.BeforeDataProviderRemove)
                    {
                        // The entry is removed before the refresh, so the refresh loop does not
                        // visit the departing provider.
                        RemoveDataProviderFromDropDown(args.DataProvider);
                        UpdateDataProvidersInDropDown();
                    }
                    if (args.Type == CrDataProviderManager.EventType.DataProviderAdded)
                    {
                        AddDataProviderToDropDown(args.DataProvider);
                        UpdateDataProvidersInDropDown();
                    }
                    return;
                } 
                else if ((eventArgs = argument as CrDataProviderEventArgs) != null)
                {
                    CrDataProviderEventArgs args = eventArgs;
                    if (args.Type == CrDataProviderEventType.Description || args.Type == CrDataProviderEventType.Options)
                    {
                        UpdateDataProvidersInDropDown();
                    }
                    return;
                }
                else if ((propertyArgs = argument as CoPropertyBase.EventArgs) != null)
                {
                    CoPropertyBase.EventArgs args = propertyArgs;
                    // The property is recognised by its text "Formula Alias" and by its owner
                    // being a data provider.
                    if (args.Type == CoPropertyBase.EventType.PropertyValueChanged && args.Property.Owner is ICrDataProvider && args.Property.Text == "Formula Alias")
                    {
                        UpdateDataProvidersInDropDown();
                    }
                }
            }
        }

        /// <summary>
        /// Assigning each item to itself makes the combo box fetch SourceItem.ToString again, so
        /// changed descriptions appear without rebuilding the list.
        /// </summary>
        private void UpdateDataProvidersInDropDown()
        {
            for (int i = 0; i < mComboSource.Items.Count; i++)
            {
                mComboSource.Items[i] = mComboSource.Items[i];
            }
        }

        /// <summary>
        /// Clears the data-provider control first if it shows the provider being removed, then
        /// removes the entry whose model is that same reference.
        /// </summary>
        private void RemoveDataProviderFromDropDown(ICrDataProvider dataProvider)
        {
            if (dataProvider.Equals(mInfoDp.DataProvider))
            {
                mInfoDp.DataProvider = null;
            }

            SourceItem sourceItem = mComboSource.Items.OfType<SourceItem>().FirstOrDefault(sourceItem2 => sourceItem2.Model == dataProvider);
            mComboSource.Items.Remove(sourceItem);
        }

        private void AddDataProviderToDropDown(ICrDataProvider dataProvider)
        {
            // Appended at the end, so the workbook entry stays at index 0.
            mComboSource.Items.Add(new SourceItem(dataProvider));
        }

        public void ContextDeserializedHandler(CoCommandProcessor iCommandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            // Ignores events raised by other command processors.
            if (ControlCommandProcessor.Equals(iCommandProcessor))
            {
                if (iEventArgs.Context != null)
                {
                    RecreateContext(iEventArgs.Context);
                }
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            if (ControlCommandProcessor.Equals(iCommandProcessor))
            {
                if (iEventArgs.Command != null && iEventArgs.Command.CommandContext != null)
                {
                    RecreateContext(iEventArgs.Command.CommandContext);
                }
            }
        }

        /// <summary>
        /// For each CnInformationPaneView, this selects the entry whose model key string equals the
        /// view's ModelObjectKey and rebinds the view's ModelObject, which is not serialized. If no
        /// key matches, it falls back to the workbook entry. The context is recalculated after each
        /// view.
        /// </summary>
        private void RecreateContext(CoCommandContext iContext)
        {
            if (iContext.Views != null)
            {
                int oldSourceIndex = mComboSource.SelectedIndex;

                // Collects entry texts across all views. The first pass adds them in combo order,
                // so FindIndex's first match equals the entry's combo index.
                List<String> sourceItemModels = new List<string>();

                foreach (ICoSelectable selectable in iContext.Views)
                {
                    int newSourceIndex = oldSourceIndex;
                    ICrModel iCrModel = null;

                    if (selectable is CnInformationPaneView)
                    {
                        CnInformationPaneView view = (CnInformationPaneView)selectable;

                        foreach (SourceItem item in mComboSource.Items)
                        {
                            sourceItemModels.Add(item.ToString());

                            // Cast to ICoModel to reach Key. If keys repeat, the last matching
                            // entry wins.
                            if (((ICoModel)item.Model).Key.StringValue.Equals(view.ModelObjectKey))
                            {
                                newSourceIndex = mComboSource.Items.IndexOf(item);
                                iCrModel = item.Model;
                            }
                        }
                    }

                    if (oldSourceIndex != newSourceIndex)
                    {
                        mComboSource.SelectedIndex = newSourceIndex;
                    }

                    if (iCrModel != null)
                    {
                        selectable.ModelObject = iCrModel;
                    }
                    else
                    {
                        // For views of other types, the list may still be empty, so no workbook
                        // fallback happens and ModelObject stays unchanged.
                        int workbookIndex = sourceItemModels.FindIndex(x => x.Equals("Workbook"));
                        if (workbookIndex > -1 && workbookIndex < sourceItemModels.Count)
                        {
                            SourceItem workbookItem = (SourceItem)mComboSource.Items[workbookIndex];
                            mComboSource.SelectedIndex = workbookIndex;
                            selectable.ModelObject = workbookItem.Model;
                        }
                    }

                    // Runs once per view, after that view's ModelObject has been rebound.
                    ControlCommandProcessor.CalculateContext(iContext.Views);
                }
            }
        }

        private void TextKeyDisplay_ValueChanged(object sender, EventArgs e)
        {
            // Reads the current setting from CoDisplayUtils instead of the event arguments, then
            // redraws the data-provider control at once.
            mKeyTextDisplay = CoDisplayUtils.CurrentKeyTextDisplay;
            mInfoDp.KeyTextDisplay = mKeyTextDisplay;
            mInfoDp.Redisplay();
        }

        protected virtual void InformationControl_TabPressed(bool iShift)
        {
        }

        public void RegisterDropZonePane(CnDragDropPane iDropZonePane)
        {
            mDragDropPane = iDropZonePane;
        }

        /// <summary>
        /// Shared by both child controls, so a drag from either shows the same drop zone pane.
        /// </summary>
        protected void InformationControl_DragStarted()
        {
            if (mDragDropPane != null)
            {
                mDragDropPane.Show();
            }
        }

        protected void InformationControl_DragStopped()
        {
            if (mDragDropPane != null)
            {
                mDragDropPane.Hide();
            }
        }

        private void RegisterThemeChanged()
        {
        }

        public void RefreshAccordingToTheme()
        {
            // Reapplies the same taskpane combo box theme values that Init sets.
            mComboSource.FlatStyle = CnThemeHelper.Taskpane.ComboBoxFlatStyle;
            mComboSource.FlatBorderColor = CnThemeHelper.Taskpane.ComboBoxBorderColor;
        }
    }
}
