/*
 * Shows the information pane for one data provider: query metadata, per-characteristic filters,
 * measure and BEx conditions, and query variables, each as rows inside nested split panels. The
 * DataProvider setter moves the result-set-changed listener registration from the old query view
 * to the new one and sets the redisplay flag, and onEvent sets it again whenever such an event
 * arrives. Redisplay runs only while both the active taskpane and this control are visible. When
 * hidden, it records a deferred redisplay that the visibility handlers replay later. Each real
 * rebuild first calls Init, which resets the fixed rows and disposes the dynamic ones, then fills
 * general info, filters and variables in that order. Tab and Shift+Tab are handled by hand to move
 * focus between the four sections.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{  
    /// <summary>
    /// Information control bound to one data provider. As an event listener, it receives the
    /// result-set-changed events of the query view that the DataProvider setter registers it on.
    /// </summary>
    public class CnDPInformationControl : CnInformationControl, dramevel.ip.bi.@base.@event.IEventListener
    {
        #region Members and Properties       

        /// <summary>
        /// The provider currently displayed. Assign it only through DataProvider so that listener
        /// registration and unregistration stay paired.
        /// </summary>
        private dramevel.ip.bi.pioneer.core.models.ICrDataProvider mDataProvider;
        /// <summary>
        /// How many effective-selection components go into a filter row's visible text before the
        /// "more filters" message is appended. With 12 components, the first 10 are shown and the
        /// message follows.
        /// </summary>
        private int mFilterValuesLimit = 10;
        /// <summary>
        /// Upper bound, counted from the start of the component list, for the components listed in
        /// a filter row's tooltip. With 12 components the tooltip lists all 12. With 40 it lists
        /// the first 30 and appends the "more filters" message.
        /// </summary>
        private int mFilterValuesTooltipLimit = 30;

        /// <summary>
        /// Maximum length of a variable value, in characters, before
        /// GetDisplayStringWithCharactersLimit cuts it and appends the "more values" text.
        /// </summary>
        public const int FILTER_VALUES_CHARACTERS_LIMIT = 500;
        public const int FILTER_VALUES_CHARACTERS_LIMIT_TOOLTIP = 500;

        /// <summary>
        /// Set by Redisplay when it was called while the taskpane or this control was hidden.
        /// _OnVisibleChanged reads it to replay the redisplay once both are visible again.
        /// </summary>
        protected bool mRedisplayDeferred;

        public override String InfoControlName
        {
            get
            {
                // Identifies this pane type by returning the base class's data-provider constant.
                return INFO_CONTROL_DATA_PROVIDER;
            }
        }

        /// <summary>
        /// the data provider to be used in the Information Pane
        /// </summary>
        public ICrDataProvider DataProvider
        {
            // Returns the provider without side effects. It can be null or a provider that has
            // since been released.
            get
            {
                return mDataProvider;
            }
            set
            {
                // Assigning the provider that is already set does nothing: no re-registration and
                // no forced redisplay.
                if (mDataProvider != value)
                {
                    // Unregister from the old provider's query view before replacing it. Otherwise
                    // that view would keep delivering result-set-changed events and flagging
                    // redisplays for a provider no longer shown.
                    if (mDataProvider != null && mDataProvider.CrQueryView != null && mDataProvider.CrQueryView.QueryView != null)
                    {
                        mDataProvider.CrQueryView.QueryView.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this);
                    }
                    mDataProvider = value;
                    // Registration happens only when the whole provider → CrQueryView → QueryView
                    // chain exists. A provider without a query view never triggers onEvent.
                    if (mDataProvider != null && mDataProvider.CrQueryView != null && mDataProvider.CrQueryView.QueryView != null)
                    {
                        mDataProvider.CrQueryView.QueryView.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_CHANGED, this);
                    }
                    // Only marks the pane as stale. Nothing is redrawn until Redisplay is called.
                    mRedisplayNecessary = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public CnDPInformationControl()
        {
            // The designer layout must exist before the header labels below can be changed.
            InitializeComponent();

            // Under Office 2013 the three section header captions are shown in upper case. The
            // check is skipped when no application object is available.
            if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                mLabelAdditionalInfoText.Text = mLabelAdditionalInfoText.Text.ToUpperInvariant();
                mLabelVariableText.Text = mLabelVariableText.Text.ToUpperInvariant();
                mLabelFilterText.Text = mLabelFilterText.Text.ToUpperInvariant();
            }
            // Bold font kept in the inherited item-font field for the information rows.
            mItemFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Subscribes to the taskpane that is active at construction time, so a redisplay
            // deferred while it was hidden can run when it becomes visible. A taskpane activated
            // later is not subscribed here.
            CnAbstractTaskpaneBase taskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
            if (taskpane != null)
            {
                taskpane.VisibilityChanged += Taskpane_VisibilityChanged;
            }

            // Double-clicking a splitter resizes its panels to fit their content; see the three
            // DoubleClick handlers.
            mSplitterTopBottom.DoubleClick += new System.EventHandler(this.mSplitterTopBottom_DoubleClick);
            mSplitterFilterInfo.DoubleClick += new System.EventHandler(this.mSplitterFilterInfo_DoubleClick);
            mSplitterVariablesBottom.DoubleClick += new System.EventHandler(this.mSplitterVariablesBottom_DoubleClick);

            // The variables section starts collapsed. DisplayVariablesInformation expands it only
            // when at least one variable row is created.
            SetVariablesVisible(false);
        }

        #region Public Methods
        /// <summary>
        /// Initializes this AA instance
        /// </summary>
        public override void Init()
        {
            // Each fixed row gets its localized header, an empty value and a Tag holding the field
            // type's name. Because Redisplay calls Init first, values from a previous provider
            // never survive a rebuild.
            mInfoItemQueryDesc.Header = CrInfoField.GetLabel(CreInfoFieldType.QueryName);
            mInfoItemQueryDesc.Value = "";
            mInfoItemQueryDesc.Tag = CreInfoFieldType.QueryName.ToString();

            mInfoItemLastDataUpdate.Header = CrInfoField.GetLabel(CreInfoFieldType.LastDataUpdate);
            mInfoItemLastDataUpdate.Value = "";
            mInfoItemLastDataUpdate.Tag = CreInfoFieldType.LastDataUpdate.ToString();

            mInfoItemKeyDate.Header = CrInfoField.GetLabel(CreInfoFieldType.KeyDate);
            mInfoItemKeyDate.Value = "";
            mInfoItemKeyDate.Tag = CreInfoFieldType.KeyDate.ToString();

            mInfoItemQueryTechName.Header = CrInfoField.GetLabel(CreInfoFieldType.QueryTechName);
            mInfoItemQueryTechName.Value = "";
            mInfoItemQueryTechName.Tag = CreInfoFieldType.QueryTechName.ToString();

            mInfoItemInfoProvName.Header = CrInfoField.GetLabel(CreInfoFieldType.InfoProviderTechName);
            mInfoItemInfoProvName.Value = "";
            mInfoItemInfoProvName.Tag = CreInfoFieldType.InfoProviderTechName.ToString();

            mInfoItemInfoProvDesc.Header = CrInfoField.GetLabel(CreInfoFieldType.InfoProviderName);
            mInfoItemInfoProvDesc.Value = "";
            mInfoItemInfoProvDesc.Tag = CreInfoFieldType.InfoProviderName.ToString();

            mInfoItemCreatedBy.Header = CrInfoField.GetLabel(CreInfoFieldType.CreatedBy);
            mInfoItemCreatedBy.Value = "";
            mInfoItemCreatedBy.Tag = CreInfoFieldType.QueryCreatedBy.ToString();

            mInfoItemChangedBy.Header = CrInfoField.GetLabel(CreInfoFieldType.LastChangedBy);
            mInfoItemChangedBy.Value = "";
            mInfoItemChangedBy.Tag = CreInfoFieldType.LastChangedBy.ToString();

            mInfoItemChangedAt.Header = CrInfoField.GetLabel(CreInfoFieldType.LastChangedAt);
            mInfoItemChangedAt.Value = "";
            mInfoItemChangedAt.Tag = CreInfoFieldType.LastChangedAt.ToString();

            mInfoItemSystem.Header = CrInfoField.GetLabel(CreInfoFieldType.System);
            mInfoItemSystem.Value = "";
            mInfoItemSystem.Tag = CreInfoFieldType.System.ToString();

            // Hooks the manual Tab navigation into every fixed row of the top panel.
            // Panel_PreviewKeyDown must see Tab first so that Panel_KeyDown receives it.
            foreach (CnInformationControlItem item in mPanelInfo.Controls)
            {
                item.PreviewKeyDown += Panel_PreviewKeyDown;
                item.KeyDown += Panel_KeyDown;
            }

            // The same hookup for the additional-info rows, including the logon-user row, which is
            // a child of this panel.
            foreach (CnInformationControlItem item in mPanelAdditionalInfo.Controls)
            {
                item.PreviewKeyDown += Panel_PreviewKeyDown;
                item.KeyDown += Panel_KeyDown;
            }

            mInfoItemLogonUser.Header = CrInfoField.GetLabel(CreInfoFieldType.LogonUser);
            mInfoItemLogonUser.Value = "";
            mInfoItemLogonUser.Tag = CreInfoFieldType.LogonUser.ToString();

            // Collapses the variables section and removes the dynamic variable and filter rows.
            // They are disposed before the collections are cleared, because Clear only detaches
            // controls and would leave their handles alive.
            SetVariablesVisible(false);
            DisposeControls(mPanelVariables.Controls);
            mPanelVariables.Controls.Clear();
            DisposeControls(mPanelFilter.Controls);
            mPanelFilter.Controls.Clear();
            // Border colours are reapplied on every Init, so a theme change takes effect at the
            // next rebuild.
            RefreshAccordingToTheme();
        }

        /// <summary>
        /// Adjust the UI elements (e.g. colors) according to the current theme
        /// </summary>
        protected virtual void RefreshAccordingToTheme()
        {
            // All four section borders share the single panel border colour of the current
            // taskpane theme.
            Color panelBorderColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mPanelAdditionalInfoBorder.BorderColor = panelBorderColor;
            mPanelVariablesBorder.BorderColor = panelBorderColor;
            mPanelInfoBorder.BorderColor = panelBorderColor;
            mPanelFilterBorder.BorderColor = panelBorderColor;
        }
        /// <summary>
        /// Redisplays this AA instance
        /// </summary>
        public override void Redisplay()
        {
            // If the Taskpane or this control is not visible, then a redisplay is not necessary. When the control 
            // gets visible, the redisplay is necessary.
            CnAbstractTaskpaneBase taskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
            // Without an active taskpane the call returns without setting the deferred flag, so
            // nothing is replayed later.
            if (taskpane == null)
            {
                return;
            }

            // While hidden, nothing is rebuilt. The deferred flag is set, and the redisplay flag
            // keeps its value for the later replay.
            if (!taskpane.Visible || !this.Visible)
            {
                mRedisplayDeferred = true;
                return;
            }

            // Repeated calls do nothing unless something has flagged a redisplay, such as the
            // DataProvider setter, onEvent or the visibility replay.
            if (mRedisplayNecessary)
            {
                // Init runs before the provider checks. A null or released provider, or one
                // without a query view, therefore leaves the pane blank rather than stale.
                Init();
                if (mDataProvider != null && !mDataProvider.IsReleased)
                {
                    if (mDataProvider.CrQueryView?.QueryView != null)
                    {
                        // Filter and variable rows are built after the fixed rows. Tooltips are
                        // attached last, once all fixed values are filled.
                        DisplayGeneralInformation(mDataProvider);
                        DisplayFilterInformation(mDataProvider.CrQueryView);
                        DisplayVariablesInformation(mDataProvider);
                        SetToolTips();
                    }
                }
                // The flag is cleared even when nothing could be displayed, so the blank pane
                // stays until the next flag.
                mRedisplayNecessary = false;
            }
        }

        /// <summary>
        /// Changes to the control's own visibility go through the same replay check as changes to
        /// the taskpane's visibility.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            _OnVisibleChanged();

            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Raised by the taskpane subscribed in the constructor.
        /// </summary>
        private void Taskpane_VisibilityChanged(CnAbstractTaskpaneBase iControl)
        {
            _OnVisibleChanged();
        }

        /// <summary>
        /// Replays a deferred redisplay only when both the taskpane and this control are visible.
        /// It forces the redisplay flag on so that Redisplay rebuilds even if the flag had been
        /// cleared.
        /// </summary>
        private void _OnVisibleChanged()
        {
            CnAbstractTaskpaneBase taskpane = CnSession.Instance.TaskpaneManager.GetActiveTaskpane();
            if (taskpane == null)
            {
                return;
            }

            if (taskpane.Visible && this.Visible && mRedisplayDeferred)
            {
                mRedisplayNecessary = true;
                Redisplay();
            }
        }


        /// <summary>
        /// Attaches the shared tooltip to each fixed information row. Redisplay calls this after
        /// all values have been assigned.
        /// </summary>
        private void SetToolTips()
        {
            mInfoItemQueryDesc.SetToolTip(mToolTip);
            mInfoItemQueryTechName.SetToolTip(mToolTip);
            mInfoItemSystem.SetToolTip(mToolTip);
            mInfoItemLogonUser.SetToolTip(mToolTip);
            mInfoItemLastDataUpdate.SetToolTip(mToolTip);
            mInfoItemKeyDate.SetToolTip(mToolTip);
            mInfoItemInfoProvName.SetToolTip(mToolTip);
            mInfoItemInfoProvDesc.SetToolTip(mToolTip);
            mInfoItemCreatedBy.SetToolTip(mToolTip);
            mInfoItemChangedBy.SetToolTip(mToolTip);
            mInfoItemChangedAt.SetToolTip(mToolTip);
        }

        /// <summary>
        /// Fills the fixed rows from several sources: provider text, query-view metadata,
        /// data-source system info, the live connection's user, result-set up-to-dateness, and the
        /// info provider. A missing link in that chain leaves the affected rows with Init's empty
        /// values.
        /// </summary>
        private void DisplayGeneralInformation(ICrDataProvider iDataProvider)
        {
            if (iDataProvider != null)
            {

                // The provider text is preferred. If it is empty, the query's technical name is
                // used as the description (see below).
                mInfoItemQueryDesc.Value = iDataProvider.GetText();

                CrQueryView crQueryView = iDataProvider.CrQueryView;
                if (crQueryView != null)
                {
                    IQueryView queryView = crQueryView.QueryView;
                    if (queryView != null)
                    {
                        mInfoItemQueryTechName.Value = queryView.getName();

                        if (String.IsNullOrEmpty(mInfoItemQueryDesc.Value))
                        {
                            mInfoItemQueryDesc.Value = mInfoItemQueryTechName.Value;
                        }

                        mInfoItemCreatedBy.Value = queryView.getCreatedBy();
                        // Creator and last changer rows are hidden when the query view reports no
                        // value.
                        mInfoItemCreatedBy.Visible = !String.IsNullOrEmpty(mInfoItemCreatedBy.Value);
                        mInfoItemChangedBy.Value = queryView.getUpdatedBy();
                        mInfoItemChangedBy.Visible = !String.IsNullOrEmpty(mInfoItemChangedBy.Value);

                        IDataSourceInfo dataSourceInfo = null;
                        dataSourceInfo = iDataProvider.DataSourceInfo;
                        if (dataSourceInfo != null)
                        {

                            // System id comes from the data-source system info, which is assumed
                            // non-null whenever DataSourceInfo is.
                            mInfoItemSystem.Value = dataSourceInfo.SystemInfo.SystemId;

                            string systemAlias = dataSourceInfo.SystemInfo.Alias;
                            dramevel.ip.bi.pioneer.core.Connections.Interfaces.IConnectionManager connectionManager = CrSession.Instance.ConnectionManager;
                            // The logon user is resolved through the connection found by the
                            // system alias. If the alias, the connection manager or the connection
                            // is missing, the value stays empty from Init and the row is hidden
                            // below.
                            if ((systemAlias != null) && (connectionManager != null))
                            {
                                dramevel.ip.bi.pioneer.core.Connections.CrConnection connection = connectionManager.GetConnection(systemAlias);

                                if (connection != null)
                                {
                                    // For SSO-enabled systems or secure RFC systems, the current
                                    // user is shown, or a localized "Logged on via Single Sign-On"
                                    // text when the user is empty. Other systems show the current
                                    // user as is, so an empty user hides the row.
                                    if ((connection.SystemInfo.SsoEnabled) || connection.SystemInfo is IBwRfcSystemInfo && ((IBwRfcSystemInfo)connection.SystemInfo).IsSecure)
                                    {
                                        if (!string.IsNullOrEmpty(connection.CurrentUser))
                                        {
                                            mInfoItemLogonUser.Value = connection.CurrentUser;
                                        }
                                        else
                                        {
                                            mInfoItemLogonUser.Value = CoLanguageOptions.GetLocalizedText("msg.SSOLogon", "Logged on via Single Sign-On");
                                        }
                                    }
                                    else
                                    {
                                        mInfoItemLogonUser.Value = connection.CurrentUser;
                                    }
                                }
                            }

                            // Row visibility is only recomputed when data-source info exists.
                            // Otherwise the row keeps whatever visibility it had before.
                            mInfoItemLogonUser.Visible = !String.IsNullOrEmpty(mInfoItemLogonUser.Value);
                        }

                        java.util.Date dataUpToDateness = null;
                        // The last-data-update row is filled only for providers that resolve to a
                        // model application. For other providers it keeps its empty value and its
                        // previous visibility.
                        dramevel.ip.bi.pioneer.core.models.CrModelApplication crModelApplicationModel = dramevel.ip.bi.pioneer.core.utils.CrTypes.Instance.TryGetCrModelApplication(iDataProvider);
                        if (crModelApplicationModel != null)
                        {
                            // When refresh is paused, no result-set date is read, and the row
                            // shows a localized "Data Source is not connected" text instead.
                            if (!crModelApplicationModel.IsRefreshPaused)
                            {
                                // Minimum and maximum up-to-dateness are compared. If they are
                                // equal, the row shows one "long date long time". If they differ,
                                // it shows a range, e.g. "Monday, 2 March … 10:00:00 - Tuesday, 3
                                // March … 08:30:00".
                                dataUpToDateness = crQueryView.GetResultSet().getDataUpToDateness();
                                if (dataUpToDateness != null)
                                {
                                    try
                                    {
                                        DateTime currentDate = dataUpToDateness.ToDateTime();
                                        // Dates equal to the tick value IsInitial checks for are
                                        // treated as unset and produce no text. The same applies
                                        // to the maximum date in the range case.
                                        if (!IsInitial(currentDate))
                                        {
                                            // Any exception from the conversions or the
                                            // comparison, including a missing maximum date, is
                                            // caught and logged below. The row then keeps its
                                            // empty value.
                                            java.util.Date maxDate = crQueryView.GetResultSet().getMaximumDataUpToDateness();
                                            if (maxDate.Equals(dataUpToDateness))
                                            {
                                                mInfoItemLastDataUpdate.Value = string.Format("{0} {1}", currentDate.ToLongDateString(), currentDate.ToLongTimeString());
                                            }
                                            else
                                            {
                                                DateTime maxDateTime = maxDate.ToDateTime();
                                                if (!IsInitial(maxDateTime))
                                                {
                                                    mInfoItemLastDataUpdate.Value = string.Format("{0} {1} - {2} {3}", currentDate.ToLongDateString(), currentDate.ToLongTimeString(), maxDateTime.ToLongDateString(), maxDateTime.ToLongTimeString());
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        CoLogger.Write(e);
                                    }
                                }
                            }
                            else
                            {
                                mInfoItemLastDataUpdate.Value = CoLanguageOptions.GetLocalizedText("lbl.DataSourceDisconnected", "Data Source is not connected");
                            }

                            // The row is shown only if one of the branches above produced text.
                            mInfoItemLastDataUpdate.Visible = !String.IsNullOrEmpty(mInfoItemLastDataUpdate.Value);
                        }

                        // The key date comes from the query view's due date, converted as UTC and
                        // shown as a long date only. If it is absent, the row is hidden. If
                        // conversion fails, the error is logged and the row's visibility is left
                        // unchanged.
                        dataUpToDateness = queryView.getDueDate();
                        if (dataUpToDateness != null)
                        {
                            try
                            {
                                DateTime currentDate = dataUpToDateness.ToUtcDateTime();
                                mInfoItemKeyDate.Value = currentDate.ToLongDateString();
                                mInfoItemKeyDate.Visible = true;
                            }
                            catch (Exception e)
                            {
                                CoLogger.Write(e);
                            }
                        }
                        else
                        {
                            mInfoItemKeyDate.Visible = false;
                        }

                        // The last-changed timestamp is formatted like the data update. Its
                        // visibility is not changed here.
                        dataUpToDateness = queryView.getUpdatedOn();
                        if (dataUpToDateness != null)
                        {
                            try
                            {
                                DateTime currentDate = dataUpToDateness.ToDateTime();
                                mInfoItemChangedAt.Value = string.Format("{0} {1}", currentDate.ToLongDateString(), currentDate.ToLongTimeString());
                            }
                            catch (Exception e)
                            {
                                CoLogger.Write(e);
                            }
                        }

                        IMdInfoProvider infoProvider = null;
                        infoProvider = queryView.getInfoProvider();

                        // Both info-provider rows are filled only when the query view reports an
                        // info provider. The name row prefers the query view's alternative name
                        // over the provider's own name.
                        if (infoProvider != null)
                        {
                            if (!String.IsNullOrEmpty(queryView.getAlternativeName()))
                            {
                                mInfoItemInfoProvName.Value = queryView.getAlternativeName();
                            }
                            else
                            {
                                mInfoItemInfoProvName.Value = infoProvider.getName();
                            }
                            mInfoItemInfoProvDesc.Value = infoProvider.getText();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the ticks equal one fixed constant. Callers use it to skip a date
        /// value that should not be displayed.
        /// </summary>
        private bool IsInitial(DateTime iDateTime)
        {
            bool dateTimeIsInitial = false;
            if (iDateTime.Ticks == 315258048000000000L)
            {
                dateTimeIsInitial = true;
            }
            return dateTimeIsInitial;
        }

        /// <summary>
        /// Builds one filter row per characteristic, sorted by a text key, then one combined
        /// BEx-conditions row. Characteristics come from two sources: drill-down-capable
        /// characteristics of the query view, and characteristics found only in the selection
        /// space's Cartesian product.
        /// </summary>
        private void DisplayFilterInformation(CrQueryView iQueryView)
        {
            java.util.Iterator it = null;
            IQvCharacteristic characteristic = null;
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList characteristics = null ;
            SortedList<string, IQvCharacteristic> characteristicsSortedlist = new SortedList<string, IQvCharacteristic>();

            // Everything, including removal of the old filter rows, is skipped when the query view
            // is missing. Redisplay only calls this when it exists.
            if (iQueryView != null && iQueryView.QueryView != null)
            {
                characteristics = iQueryView.QueryView.getCharacteristicsExt();
                if (characteristics != null)
                {
                    it = characteristics.iterator();
                    if (it != null)
                    {
                        while (it.hasNext())
                        {
                            characteristic = (IQvCharacteristic)it.next();
                            if (characteristic.supportsDrillDown())
                            {
                                // Keys are text plus a counter starting at 1, so texts that repeat
                                // still get distinct keys. For example, two "Region"
                                // characteristics become "Region1" and "Region2". The SortedList
                                // then orders the rows by these keys.
                                int index = 1;
                                String text = characteristic.getText();
                                while (characteristicsSortedlist.ContainsKey(text + index))
                                {
                                    index++;
                                }
                                characteristicsSortedlist.Add(text + index, characteristic);
                            }
                        }
                    }
                }

                //filters must contain also characteristics not available in the characteristic list for BW
                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection = iQueryView.QueryView.getSelectionSpace();
                // Characteristics that are filtered but not in the drill-down list are added from
                // the Cartesian-product components. Objects already collected by value are
                // skipped.
                if (selection != null && selection.isCartesianProduct())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cartesianProduct = selection.getCartesianProduct();
                    if (cartesianProduct != null)
                    {
                        dramevel.ip.bi.@base.application.@base.IModifiableList selectionRegions = cartesianProduct.getComponents();
                        if (selectionRegions != null)
                        {
                            it = selectionRegions.iterator();
                            if (it != null)
                            {
                                while (it.hasNext())
                                {
                                    IComponentList selectionRegion = (IComponentList)it.next();
                                    if (selectionRegion != null)
                                    {
                                        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iobj = selectionRegion.getInfoObject();
                                        if (iobj is IQvCharacteristic && !characteristicsSortedlist.ContainsValue((IQvCharacteristic)iobj))
                                        {
                                            String text = ((IQvCharacteristic)iobj).getText();
                                            // These keys carry no counter, so they collide only
                                            // with other entries from this loop. On a clash the
                                            // technical name is appended: a second "Region" whose
                                            // name is 0REGION becomes "Region_0REGION".
                                            if (characteristicsSortedlist.ContainsKey(text))
                                            {
                                                text = String.Format("{0}_{1}", text, ((IQvCharacteristic)iobj).getName());
                                            }
                                            characteristicsSortedlist.Add(text, (IQvCharacteristic)iobj);
                                        }


                                    }
                                }
                            }
                        }
                    }
                }


                // The previous provider's filter rows are disposed and removed before new ones are
                // added.
                DisposeControls(mPanelFilter.Controls);
                mPanelFilter.Controls.Clear();


                String topic = null;
                String value = "";
                List<String> listValuesFilter = null;
                Boolean cMoreFilterValuesAvailable = false;
                String cTooltip = "";

                // Per characteristic: selection text, then conditions, then merge the two. A row
                // is created only if the result is non-empty.
                foreach (IQvCharacteristic item in characteristicsSortedlist.Values)
                {

                    CnInformationControlItem controlItem = null;

                    // All per-row outputs are reset, because the variables are shared across loop
                    // passes.
                    value = "";
                    listValuesFilter = null;
                    cMoreFilterValuesAvailable = false;
                    cTooltip = "";

                    // The view object stored in a row's Tag identifies what the row stands for:
                    // type Filter with the characteristic's name, unless changed below.
                    CnInformationPaneView.InformationPaneViewObject iPVOfilter;
                    iPVOfilter.Type = CnInformationPaneView.InformationPaneViewType.Filter;
                    iPVOfilter.Key = item.getName(); 

                    // Row header text from the characteristic, using the inherited key/text
                    // display setting.
                    topic = CrBicsTextHelper.GetText(mKeyTextDisplay, item);

                    // Visible text and tooltip from the effective selection. The tooltip is only
                    // non-empty when the selection exceeds mFilterValuesLimit.
                    value = DisplayFilterInformation(item, out cMoreFilterValuesAvailable, out cTooltip);


                    // A structure that contains key figures is shown under the localized header
                    // "Measures", and its value-based conditions are appended. If there are
                    // conditions and a selection text, the Key is cleared so the row gets no Tag
                    // or handlers. If there are conditions but no selection, the row becomes a
                    // MeasureFilters row with key "MEASURE".
                    if (item is IQvStructure)
                    {
                        if (((IQvStructure)item).containsKeyfigures())
                        {
                            topic = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");

                            listValuesFilter = DisplayMeasuresConditionInformation(iQueryView);
                            if (listValuesFilter?.Count > 0)
                            {

                                if (!string.IsNullOrEmpty(value))
                                {
                                    iPVOfilter.Key = null;
                                }
                                else
                                {
                                    iPVOfilter.Type = CnInformationPaneView.InformationPaneViewType.MeasureFilters;
                                    iPVOfilter.Key = "MEASURE";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other characteristics contribute member-based condition lines only when
                        // they support a selection state.
                        if (item.supportsSelectionState())
                        {
                            listValuesFilter = DisplayConditionInformation(iQueryView, item);
                        }
                    }



                    if (listValuesFilter != null && listValuesFilter.Count > 0)
                    {
                        // When there is a selection text, each condition line follows on its own
                        // line. It is also added to the tooltip, but only when a tooltip already
                        // exists, which is the case of more components than the visible limit.
                        if (!String.IsNullOrEmpty(value))
                        {
                            Boolean isApplicable = !String.IsNullOrEmpty(cTooltip);
                            for (int i = 0; i < listValuesFilter.Count; i++)
                            {
                                value += Environment.NewLine + listValuesFilter[i];
                                if (isApplicable)
                                {
                                    cTooltip += Environment.NewLine + listValuesFilter[i];
                                }
                            }
                        }
                        else
                        {
                            // Without a selection text, the lines are joined by new lines, except
                            // after an element that is itself a new line, to avoid a blank line.
                            // The last line is added without a trailing break. For example, ["A",
                            // "Or B"] becomes "A⏎Or B".
                            for (int i = 0; i < listValuesFilter.Count - 1; i++)
                            {
                                value += listValuesFilter[i];

                                if (listValuesFilter[i] != Environment.NewLine)
                                {
                                    value += Environment.NewLine;
                                }
                            }
                            value += listValuesFilter[listValuesFilter.Count - 1];
                        }
                    }

                    // Characteristics with neither a selection text nor conditions produce no row.
                    if (!string.IsNullOrEmpty(value))
                    {
                        controlItem = new CnInformationControlItem();
                        controlItem.ForeColor = System.Drawing.SystemColors.WindowText;
                        controlItem.Header = topic;
                        controlItem.Value = value;
                        controlItem.ToolTipText = cTooltip;
                        controlItem.SetToolTip(mToolTip);
                        controlItem.TabStop = false;
                        mPanelFilter.Controls.Add(controlItem);

                        // Only rows with a key get the Tag and the mouse and Tab handlers. A
                        // measures row whose Key was cleared above stays passive.
                        if (!string.IsNullOrEmpty(iPVOfilter.Key))
                        {
                            controlItem.Tag = iPVOfilter;

                            controlItem.MouseDown += InfoField_MouseDown;
                            controlItem.MouseMove += InfoField_MouseMove;

                            controlItem.PreviewKeyDown += Panel_PreviewKeyDown;
                            controlItem.KeyDown += Panel_KeyDown;
                        }
                    }

                }

                //BEx condition
                topic = CoLanguageOptions.GetLocalizedText("lbl.BExConditions", "BEx Conditions");
                // All active BEx condition rules go into one row whose tooltip repeats the full
                // text. The lines are joined by the same rule as the condition-only case above.
                listValuesFilter = DisplayBExConditionInformation(iQueryView);
                value = string.Empty;
                if (listValuesFilter != null && listValuesFilter.Count > 0)
                {
                    for (int i = 0; i < listValuesFilter.Count - 1; i++)
                    {
                        value += listValuesFilter[i];
                        if (listValuesFilter[i] != Environment.NewLine)
                        {
                            value += Environment.NewLine;
                        }
                    }
                    value += listValuesFilter[listValuesFilter.Count - 1];

                    CnInformationControlItem controlItem = new CnInformationControlItem();
                    controlItem.ForeColor = System.Drawing.SystemColors.WindowText;
                    controlItem.Header = topic;
                    controlItem.Value = value;
                    controlItem.ToolTipText = value;
                    controlItem.SetToolTip(mToolTip);
                    controlItem.TabStop = false;
                    mPanelFilter.Controls.Add(controlItem);
               

                    // The BEx row is tagged as MeasureFilters with key "BEX", so the mouse
                    // handlers can tell it apart from the "MEASURE" row.
                    CnInformationPaneView.InformationPaneViewObject iPVOfilter;
                    iPVOfilter.Type = CnInformationPaneView.InformationPaneViewType.MeasureFilters;
                    iPVOfilter.Key = "BEX";
                    controlItem.Tag = iPVOfilter;


                    controlItem.MouseDown += InfoField_MouseDown;
                    controlItem.MouseMove += InfoField_MouseMove;

                    controlItem.PreviewKeyDown += Panel_PreviewKeyDown;
                    controlItem.KeyDown += Panel_KeyDown;

                }

            }

        }


        /// <summary>
        /// Builds a filter row's visible text and tooltip from the characteristic's effective
        /// selection. With at most mFilterValuesLimit components, the visible text is the component
        /// list's own display string passed through ProcessText, and the tooltip stays empty. Above
        /// the limit, the text lists the first components, each followed by ", ", and then the
        /// "More Filters available" message.
        /// </summary>
        private String DisplayFilterInformation(IQvCharacteristic iCharacteristic, out Boolean cMoreFilterValuesAvailable, out String cTooltipText)
        {
            String retVal = "";
            String longDisplayString = "";
            cTooltipText = "";
            cMoreFilterValuesAvailable = false;
            String MsgMoreValues = CoLanguageOptions.GetLocalizedText("lbl.TooManyFilterValues", "More Filters available");
       
            if(iCharacteristic !=null)
            {
                IComponentList componentList = iCharacteristic.getEffectiveSelection();
                if (componentList != null)
                {
                    dramevel.ip.bi.@base.application.@base.IModifiableList listOfComponents = componentList.getComponents();
                    // Components that are neither single members nor intervals contribute no text
                    // but still count toward both limits.
                    if (listOfComponents != null && listOfComponents.size() > mFilterValuesLimit)
                    {
                        cMoreFilterValuesAvailable = true;
                        for (int i = 0; i < mFilterValuesLimit; i++)
                        {
                            object comp = listOfComponents.get(i);
                            if (comp is ISingleMember)
                            {
                                longDisplayString += String.Format("{0}, ", ((ISingleMember)comp).getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
                            }
                            else if (comp is IInterval)
                            {
                                longDisplayString += String.Format("{0}, ", ((IInterval)comp).getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
                            }
                        }
                        // The visible text is fixed now. The tooltip continues from the same
                        // accumulated string with the components from the visible limit up to the
                        // tooltip limit.
                        retVal = longDisplayString;
                        retVal += MsgMoreValues;

                        var isGreater = listOfComponents.size() > mFilterValuesTooltipLimit;
                        // The tooltip loop stops at mFilterValuesTooltipLimit or at the list size,
                        // whichever is smaller. With 12 components it covers indexes 10 and 11;
                        // with 40 it covers 10 to 29.
                        for (int i = mFilterValuesLimit; i < (isGreater ? mFilterValuesTooltipLimit : listOfComponents.size()); i++)
                        {
                            object comp = listOfComponents.get(i);
                            if (comp is ISingleMember)
                            {
                                longDisplayString += String.Format("{0}, ", ((ISingleMember)comp).getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
                            }
                            else if (comp is IInterval)
                            {
                                longDisplayString += String.Format("{0}, ", ((IInterval)comp).getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
                            }
                        }

                        // Only trailing spaces are trimmed, so the tooltip keeps a final comma.
                        // For example, "A, B," or, past the tooltip limit, "A, …, Z,More Filters
                        // available".
                        cTooltipText = longDisplayString.TrimEnd(' ');
                        if (isGreater) cTooltipText += MsgMoreValues;
                    }
                    // If no text was accumulated, the generic display string is used.
                    if (longDisplayString == "")
                    {
                        retVal = ProcessText(componentList.getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET));
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Rebuilds the variables section from the model application's variable container. The
        /// section is collapsed when there is no container, when the container is a merged runtime,
        /// when there are no variables, or when every variable was skipped. Assumes the provider's
        /// ModelApplication is non-null.
        /// </summary>
        private void DisplayVariablesInformation(ICrDataProvider iDataProvider)
        {
            CrVariableContainer variableContainer = iDataProvider.ModelApplication.VariableContainer;
            if (variableContainer != null)
            {
                if (!variableContainer.MergedRuntime)
                {
                    DisposeControls(mPanelVariables.Controls);
                    mPanelVariables.Controls.Clear();

                    // Variable rows are disposed and recreated only in the non-merged case. A
                    // merged runtime keeps the previous rows, which are collapsed with the
                    // section.
                    List<CrVariable> variables = variableContainer.GetVariables(iDataProvider, false);
                    if (variables != null && variables.Count > 0)
                    {
                        Boolean variableDisplayed = false;
                        for (int i = 0; i < variables.Count; i++)
                        {
                            CrVariable variable = variables[i];
                            if (variable.Variable != null)
                            {
                                dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable processorVariable = variable.Variable;
                                // State variables are never listed.
                                if (processorVariable.isStateVariable())
                                {
                                    continue;
                                }
                                CnInformationControlItem controlItem = new CnInformationControlItem();
                                controlItem.ForeColor = System.Drawing.SystemColors.WindowText;
                                controlItem.Header = processorVariable.getText();

                                String value = processorVariable.getDisplayString();
                                // The visible value and the tooltip both pass through the
                                // 500-character cut. A 650-character value shows its first 500
                                // characters, then "...", then the localized "more values" text.
                                controlItem.Value = GetDisplayStringWithCharactersLimit(value, false);
                                controlItem.ToolTipText = GetDisplayStringWithCharactersLimit(value, true);
                                controlItem.SetToolTip(mToolTip);

                                controlItem.TabStop = false;
                                mPanelVariables.Controls.Add(controlItem);

                                // The Tag identifies the variable by its technical name, for the
                                // inherited mouse handlers.
                                CnInformationPaneView.InformationPaneViewObject iPVO;
                                iPVO.Type = CnInformationPaneView.InformationPaneViewType.Variable;
                                iPVO.Key = processorVariable.getTechnicalName();
                                controlItem.Tag = iPVO;

                                controlItem.MouseDown += InfoField_MouseDown;
                                controlItem.MouseMove += InfoField_MouseMove;

                                controlItem.PreviewKeyDown += Panel_PreviewKeyDown;
                                controlItem.KeyDown += Panel_KeyDown;

                                // Records that at least one row exists, so the section is expanded
                                // after the loop.
                                variableDisplayed = true;
                            }
                        }
                        SetVariablesVisible(variableDisplayed);
                    }
                    else
                    {
                        SetVariablesVisible(false);
                    }
                }
                else
                {
                    SetVariablesVisible(false);
                }
            }
            else
            {
                SetVariablesVisible(false);
            }
        }

        /// <summary>
        /// Returns "" for null or empty input, returns the input unchanged up to
        /// FILTER_VALUES_CHARACTERS_LIMIT characters, and otherwise returns the cut prefix plus
        /// "..." and a localized notice.
        /// </summary>
        public static String GetDisplayStringWithCharactersLimit(String iDisplayString, Boolean iIsTooltip)
        {
            if (String.IsNullOrEmpty(iDisplayString))
            {
                return "";
            }
            int limit = FILTER_VALUES_CHARACTERS_LIMIT;
            if (iIsTooltip)
            {
                limit = FILTER_VALUES_CHARACTERS_LIMIT;
            }
            if (iDisplayString.Length > limit)
            {
                return iDisplayString.Substring(0, limit) + "..." + CoLanguageOptions.GetLocalizedText("lbl.TooManyVariableValues", "More Variable values available");
            }
            return iDisplayString;
        }

        /// <summary>
        /// Converts the characteristic's member-based condition into display lines. The first rule
        /// stands alone, and each later rule is prefixed with the string form of the condition's
        /// rule operator value. An empty list means there is no condition.
        /// </summary>
        private List<String> DisplayConditionInformation(CrQueryView iQueryView, IQvCharacteristic iCharacteristic)
        {
            List<string> retVal = new List<string>();

            if (iQueryView != null && iCharacteristic != null)
            {
                CrMemberBasedCondition condition = CrMemberBasedCondition.TransferFromBICS(iQueryView, iCharacteristic);
                if (condition != null && condition.Rules != null && condition.Rules.Count > 0)
                {
                    string filterStr = ProcessText(condition.Rules[0].GetDisplayString());
                    retVal.Add(filterStr);
                    for (int i = 1; i < condition.Rules.Count; i++)
                    {
                        filterStr = ProcessText(condition.Rules[i].GetDisplayString());
                        retVal.Add(condition.RuleOperator.RuleOperatorValue.ToString() + " " + filterStr);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Concatenates the value-based condition lines for the assignments DetailCols, All and
        /// DetailRows, in that order.
        /// </summary>
        private List<String> DisplayMeasuresConditionInformation(CrQueryView iQueryView)
        {
            List<string> retVal = new List<string>();

            List<string> tempRetVal = null;
            tempRetVal = DisplayMeasuresConditionInformation(iQueryView, CreCharacteristicAssignment.DetailCols);
            retVal.AddRange(tempRetVal);

            tempRetVal = DisplayMeasuresConditionInformation(iQueryView, CreCharacteristicAssignment.All);
            if (tempRetVal.Count > 0)
            {
                retVal.AddRange(tempRetVal);
            }
            tempRetVal = DisplayMeasuresConditionInformation(iQueryView, CreCharacteristicAssignment.DetailRows);
            if (tempRetVal.Count > 0)
            {
                retVal.AddRange(tempRetVal);
            }

            return retVal;
        }

        /// <summary>
        /// The value-based variant of DisplayConditionInformation, for one characteristic
        /// assignment, using the same first-rule-bare, later-rules-prefixed format.
        /// </summary>
        private List<String> DisplayMeasuresConditionInformation(CrQueryView iQueryView, CreCharacteristicAssignment iCharacteristicAssignment)
        {
            List<string> retVal = new List<string>();

            if (iQueryView != null)
            {
                CrValueBasedCondition condition = CrValueBasedCondition.TransferFromBICS(iQueryView, iCharacteristicAssignment);
                if (condition != null && condition.Rules != null && condition.Rules.Count > 0)
                {
                    string filterStr = ProcessText(condition.Rules[0].GetDisplayString());
                    retVal.Add(filterStr);
                    for (int i = 1; i < condition.Rules.Count; i++)
                    {
                        filterStr = ProcessText(condition.Rules[i].GetDisplayString());
                        retVal.Add(condition.RuleOperator.RuleOperatorValue.ToString() + " " + filterStr);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Collects display lines from every BEx condition that is active and whose applicability
        /// is Active. Within one condition, the later rules are prefixed with "And". The lines of
        /// all qualifying conditions end up in one list. Requires a non-null QueryView, which the
        /// caller guarantees.
        /// </summary>
        private List<String> DisplayBExConditionInformation(CrQueryView iQueryView)
        {
            List<string> retVal = new List<string>();

            dramevel.ip.bi.@base.application.@base.IModifiableList conditions = iQueryView.QueryView.getConditions();
            if (conditions != null)
            {
                java.util.Iterator it = conditions.iterator();
                if (it != null)
                {
                    while (it.hasNext())
                    {
                        IQvCondition qvCondition = it.next() as IQvCondition;

                        if (qvCondition != null)
                        {
                            //get the bex conditions for the measures
                            if (CrCondition.IsBExCondition(qvCondition) && qvCondition.isActive() && CrCondition.GetApplicability(qvCondition) == CrCondition.Applicability.Active)
                            {
                                if (String.IsNullOrEmpty(qvCondition.getText()))
                                {
                                    qvCondition.getName();
                                }

                                // A fresh CrCondition bound to this query view is filled from the
                                // BEx condition. Its rules supply the display strings.
                                CrCondition condition = new CrCondition();
                                condition.QueryView = iQueryView;
                                CrCondition.TransferFromBICS(qvCondition, condition);

                                if (condition != null && condition.Rules.Count > 0)
                                {
                                    string filterStr = ProcessText(condition.Rules[0].GetDisplayString());
                                    retVal.Add(filterStr);
                                    for (int i = 1; i < condition.Rules.Count; i++)
                                    {
                                        filterStr = ProcessText(condition.Rules[i].GetDisplayString());
                                        retVal.Add(CreConditionRuleOperator.And.ToString() + " " + filterStr);
                                    }
                                }

                            }

                        }


                    }
                }
            }

            return retVal;
        }


        #endregion

        #region Event handling

        private void CnDPInformationControl_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fits the top panel to the preferred heights of the fixed info rows plus their border, so
        /// all of them are visible without scrolling.
        /// </summary>
        private void mSplitterTopBottom_DoubleClick(object sender, EventArgs e)
        {
            mSplitterTopBottom.SplitterDistance = mPanelInfo.PreferredSize.Height + mPanelInfoBorder.PreferredSize.Height;
        }

        private void mSplitterVariablesBottom_DoubleClick(object sender, EventArgs e)
        {
            // Sets the variables panel height to half the sum of the header and border heights of
            // both the variables and filter sections.
            int commonHeigthForFilterAndVariables = mPanelVariablesHeader.Height + mPanelVariablesBorder.Height + mPanelFilterHeader.Height + mPanelFilterBorder.Height;
            mSplitterVariablesBottom.SplitterDistance = commonHeigthForFilterAndVariables / 2;
        }

        private void mSplitterFilterInfo_DoubleClick(object sender, EventArgs e)
        {
            // Height the additional-info section needs: its header, its border's preferred height,
            // and the preferred height of its rows.
            int bottomPanelNeededHeight = mPanelAdditionalInfoHeader.Size.Height + mPanelAdditionalInfoBorder.PreferredSize.Height + mPanelAdditionalInfo.PreferredSize.Height;

            // The splitter is moved so the bottom section gets exactly that height. If the
            // container is smaller, it is moved to 0. For example, a 415-pixel container that
            // needs 300 pixels gets a distance of 115.
            if (mSplitterFilterInfo.Height - bottomPanelNeededHeight > 0)
            {
                mSplitterFilterInfo.SplitterDistance = mSplitterFilterInfo.Height - bottomPanelNeededHeight;
            }
            else
            {
                mSplitterFilterInfo.SplitterDistance = 0;
            }
        }

        /// <summary>
        /// Every delivered event, which means a result-set change of the registered query view,
        /// only flags the pane as stale. Nothing is redrawn here.
        /// </summary>
        public void onEvent(dramevel.ip.bi.@base.@event.IEvent ie)
        {
            RedisplayNecessary = true;
        }


        protected override void InfoField_MouseDown(object sender, MouseEventArgs e)
        {
            base.InfoField_MouseDown(sender, e);
        }

        protected override void InfoField_MouseMove(object sender, MouseEventArgs e)
        {
            base.InfoField_MouseMove(sender, e);
        }
        #endregion

        #region Call Back

        /// <summary>
        /// The base class's model adapter is the data provider itself, and may be null before one
        /// is assigned.
        /// </summary>
        protected override pioneer.common.models.ICoModel CreateModelAdapter()
        {
            return mDataProvider;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Collapsing Panel1 hides both the variables header and its list, and the filter and info
        /// sections take the freed space.
        /// </summary>
        private void SetVariablesVisible(Boolean iVisible)
        {
            mSplitterVariablesBottom.Panel1Collapsed = !iVisible;
        }

        /// <summary>
        /// Disposes the dynamically created rows of a panel before they are removed.
        /// </summary>
        private static void DisposeControls(Control.ControlCollection iControls)
        {
            // Works from the end of the collection, because disposing a WinForms child also
            // removes it from its parent's Controls. Going backwards keeps the remaining indexes
            // valid.
            for (int i = iControls.Count - 1; i >= 0; i--)
            {
                iControls[i].Dispose();
            }
        }
        #endregion

        #region Private Helpers

        /// <summary>
        /// Marks Tab as an input key, so it reaches Panel_KeyDown instead of triggering the default
        /// focus change.
        /// </summary>
        private void Panel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys KeysPressed = e.KeyCode;
            switch (KeysPressed)
            {
                case Keys.Tab:
                    e.IsInputKey = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves focus through the sections: top info, then variables (when visible and non-empty),
        /// then filters (when non-empty), then additional info, then out of the control; Shift+Tab
        /// goes in reverse. Flow panels enter at Controls[0], their top row. The docked panels
        /// enter at their last control, which the designer docks topmost (query description and
        /// query technical name, both at y 5).
        /// </summary>
        private void Panel_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeysPressed = e.KeyCode;
            switch (KeysPressed)
            {
                case Keys.Tab:
                    {
                        CnInformationControlItem cOwner = sender as CnInformationControlItem;
                        if (cOwner != null)
                        {
                            if (cOwner.Parent == mPanelInfo)
                            {
                                // Shift+Tab from the top section leaves this control through the
                                // base class's tab handling.
                                if (e.Shift)
                                {
                                    //Focus goes to the previous control
                                    OnTabPressed(true);
                                }
                                else
                                {
                                    if (mPanelVariables.Visible && mPanelVariables.Controls.Count > 0)
                                    {
                                        mPanelVariables.Controls[0].Select();
                                        mPanelVariables.Controls[0].Focus();
                                    }
                                    else if (mPanelFilter.Controls.Count > 0)
                                    {
                                        mPanelFilter.Controls[0].Select();
                                        mPanelFilter.Controls[0].Focus();
                                    }
                                    else
                                    {
                                        mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Select();
                                        mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Focus();
                                    }
                                }
                            }
                            else if (cOwner.Parent == mPanelVariables)
                            {
                                if (e.Shift)
                                {
                                    mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Select();
                                    mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Focus();
                                }
                                else
                                {
                                    if (mPanelFilter.Controls.Count > 0)
                                    {
                                        mPanelFilter.Controls[0].Select();
                                        mPanelFilter.Controls[0].Focus();
                                    }
                                    else
                                    {
                                        mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Select();
                                        mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Focus();
                                    }
                                }
                            }
                            else if (cOwner.Parent == mPanelFilter)
                            {
                                if (e.Shift)
                                {
                                    // Unlike the forward path, this step checks only the variable
                                    // row count and not the panel's visibility.
                                    if (mPanelVariables.Controls.Count > 0)
                                    {
                                        mPanelVariables.Controls[0].Select();
                                        mPanelVariables.Controls[0].Focus();
                                    }
                                    else
                                    {
                                        mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Select();
                                        mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Focus();
                                    }
                                }
                                else
                                {
                                    mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Select();
                                    mPanelAdditionalInfo.Controls[(mPanelAdditionalInfo.Controls.Count - 1)].Focus();
                                }
                            }
                            else if (cOwner.Parent == mPanelAdditionalInfo)
                            {
                                if (e.Shift)
                                {
                                    if (mPanelFilter.Controls.Count > 0)
                                    {
                                        mPanelFilter.Controls[0].Select();
                                        mPanelFilter.Controls[0].Focus();
                                    }
                                    else if (mPanelVariables.Visible && mPanelVariables.Controls.Count > 0)
                                    {
                                        mPanelVariables.Controls[0].Select();
                                        mPanelVariables.Controls[0].Focus();

                                    }
                                    else
                                    {
                                        mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Select();
                                        mPanelInfo.Controls[(mPanelInfo.Controls.Count - 1)].Focus();
                                    }
                                }
                                else
                                {
                                    //go to next control outside the Taskpane Control
                                    OnTabPressed(false);
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }


        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mPanelFilterHeader;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelFilterText;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelFilterIcon;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mPanelAdditionalInfoHeader;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelAdditionalInfoText;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelAdditionalInfoIcon;
        private dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl mPanelInfoBorder;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mPanelInfo;
        private CnInformationControlItem mInfoItemLastDataUpdate;
        private CnInformationControlItem mInfoItemKeyDate;
        private CnInformationControlItem mInfoItemQueryDesc;
        private dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl mPanelAdditionalInfoBorder;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mPanelAdditionalInfo;
        private CnInformationControlItem mInfoItemSystem;
        private CnInformationControlItem mInfoItemChangedAt;
        private CnInformationControlItem mInfoItemChangedBy;
        private CnInformationControlItem mInfoItemCreatedBy;
        private CnInformationControlItem mInfoItemInfoProvDesc;
        private CnInformationControlItem mInfoItemInfoProvName;
        private CnInformationControlItem mInfoItemQueryTechName;
        private dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl mPanelFilterBorder;
        private CnInformationControlItem mInfoItemLogonUser;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mPanelVariablesHeader;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelVariableText;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLabelVariableIcon;
        private dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl mPanelVariablesBorder;
        /// <summary>
        /// Layout: mSplitterTopBottom holds the info panel in its fixed Panel1. Its Panel2 holds
        /// mSplitterVariablesBottom, whose Panel1 holds the variables section and whose Panel2
        /// holds mSplitterFilterInfo. That splitter puts the filters above the fixed-height
        /// additional-info section.
        /// </summary>
        private System.Windows.Forms.SplitContainer mSplitterFilterInfo;
        private System.Windows.Forms.SplitContainer mSplitterVariablesBottom;
        private System.Windows.Forms.SplitContainer mSplitterTopBottom;
        /// <summary>
        /// Filter and variable rows are added at run time. Top-down flow without wrapping stacks
        /// them vertically, and Controls[0] is always the top row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel mPanelFilter;
        private System.Windows.Forms.FlowLayoutPanel mPanelVariables;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The headers and values assigned here to the info rows are
        /// overwritten by Init before anything is displayed.
        /// </summary>
        private void InitializeComponent()
        {
            this.mPanelFilterHeader = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mLabelFilterText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mLabelFilterIcon = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPanelAdditionalInfoHeader = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mLabelAdditionalInfoText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mLabelAdditionalInfoIcon = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPanelInfoBorder = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mPanelInfo = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mInfoItemLastDataUpdate = new CnInformationControlItem();
            this.mInfoItemKeyDate = new CnInformationControlItem();
            this.mInfoItemQueryDesc = new CnInformationControlItem();
            this.mPanelAdditionalInfoBorder = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mPanelAdditionalInfo = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mInfoItemLogonUser = new CnInformationControlItem();
            this.mInfoItemSystem = new CnInformationControlItem();
            this.mInfoItemChangedAt = new CnInformationControlItem();
            this.mInfoItemChangedBy = new CnInformationControlItem();
            this.mInfoItemCreatedBy = new CnInformationControlItem();
            this.mInfoItemInfoProvDesc = new CnInformationControlItem();
            this.mInfoItemInfoProvName = new CnInformationControlItem();
            this.mInfoItemQueryTechName = new CnInformationControlItem();
            this.mPanelFilterBorder = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mPanelFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.mPanelVariablesHeader = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mLabelVariableText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mLabelVariableIcon = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mPanelVariablesBorder = new dramevel.ip.bi.pioneer.controls.exceptions.CnRoundBorderControl();
            this.mPanelVariables = new System.Windows.Forms.FlowLayoutPanel();
            this.mSplitterFilterInfo = new System.Windows.Forms.SplitContainer();
            this.mSplitterVariablesBottom = new System.Windows.Forms.SplitContainer();
            this.mSplitterTopBottom = new System.Windows.Forms.SplitContainer();
            this.mPanelFilterHeader.SuspendLayout();
            this.mPanelAdditionalInfoHeader.SuspendLayout();
            this.mPanelInfoBorder.SuspendLayout();
            this.mPanelInfo.SuspendLayout();
            this.mPanelAdditionalInfoBorder.SuspendLayout();
            this.mPanelAdditionalInfo.SuspendLayout();
            this.mPanelFilterBorder.SuspendLayout();
            this.mPanelVariablesHeader.SuspendLayout();
            this.mPanelVariablesBorder.SuspendLayout();
            this.mSplitterFilterInfo.Panel1.SuspendLayout();
            this.mSplitterFilterInfo.Panel2.SuspendLayout();
            this.mSplitterFilterInfo.SuspendLayout();
            this.mSplitterVariablesBottom.Panel1.SuspendLayout();
            this.mSplitterVariablesBottom.Panel2.SuspendLayout();
            this.mSplitterVariablesBottom.SuspendLayout();
            this.mSplitterTopBottom.Panel1.SuspendLayout();
            this.mSplitterTopBottom.Panel2.SuspendLayout();
            this.mSplitterTopBottom.SuspendLayout();
            this.SuspendLayout();

            this.mPanelFilterHeader.BackColor = System.Drawing.Color.Transparent;
            this.mPanelFilterHeader.Controls.Add(this.mLabelFilterText);
            this.mPanelFilterHeader.Controls.Add(this.mLabelFilterIcon);
            this.mPanelFilterHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelFilterHeader.Location = new System.Drawing.Point(0, 0);
            this.mPanelFilterHeader.Name = "mPanelFilterHeader";
            this.mPanelFilterHeader.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.mPanelFilterHeader.Size = new System.Drawing.Size(213, 28);
            this.mPanelFilterHeader.TabIndex = 0;

            this.mLabelFilterText.BackColor = System.Drawing.Color.Transparent;
            this.mLabelFilterText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabelFilterText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelFilterText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelFilterText.ImageListKey = "";
            this.mLabelFilterText.Location = new System.Drawing.Point(24, 6);
            this.mLabelFilterText.Name = "mLabelFilterText";
            this.mLabelFilterText.Size = new System.Drawing.Size(189, 22);
            this.mLabelFilterText.TabIndex = 1;
            this.mLabelFilterText.Text = "Filter";
            this.mLabelFilterText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelFilterText.TextKey = "lbl.Info.Filter";

            this.mLabelFilterIcon.BackColor = System.Drawing.Color.Transparent;
            this.mLabelFilterIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.mLabelFilterIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelFilterIcon.ImageListKey = "Selector_Filter";
            this.mLabelFilterIcon.Location = new System.Drawing.Point(0, 6);
            this.mLabelFilterIcon.Margin = new System.Windows.Forms.Padding(0);
            this.mLabelFilterIcon.Name = "mLabelFilterIcon";
            this.mLabelFilterIcon.Size = new System.Drawing.Size(24, 22);
            this.mLabelFilterIcon.TabIndex = 0;
            this.mLabelFilterIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelFilterIcon.TextKey = "";

            this.mPanelAdditionalInfoHeader.BackColor = System.Drawing.Color.Transparent;
            this.mPanelAdditionalInfoHeader.Controls.Add(this.mLabelAdditionalInfoText);
            this.mPanelAdditionalInfoHeader.Controls.Add(this.mLabelAdditionalInfoIcon);
            this.mPanelAdditionalInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelAdditionalInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.mPanelAdditionalInfoHeader.Name = "mPanelAdditionalInfoHeader";
            this.mPanelAdditionalInfoHeader.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.mPanelAdditionalInfoHeader.Size = new System.Drawing.Size(213, 28);
            this.mPanelAdditionalInfoHeader.TabIndex = 0;

            this.mLabelAdditionalInfoText.BackColor = System.Drawing.Color.Transparent;
            this.mLabelAdditionalInfoText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabelAdditionalInfoText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelAdditionalInfoText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelAdditionalInfoText.ImageListKey = "";
            this.mLabelAdditionalInfoText.Location = new System.Drawing.Point(24, 6);
            this.mLabelAdditionalInfoText.Name = "mLabelAdditionalInfoText";
            this.mLabelAdditionalInfoText.Size = new System.Drawing.Size(189, 22);
            this.mLabelAdditionalInfoText.TabIndex = 1;
            this.mLabelAdditionalInfoText.Text = "Information";
            this.mLabelAdditionalInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelAdditionalInfoText.TextKey = "ttt.xl.infpane.title";

            this.mLabelAdditionalInfoIcon.BackColor = System.Drawing.Color.Transparent;
            this.mLabelAdditionalInfoIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.mLabelAdditionalInfoIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelAdditionalInfoIcon.ImageListKey = "Ribbon_Info_field";
            this.mLabelAdditionalInfoIcon.Location = new System.Drawing.Point(0, 6);
            this.mLabelAdditionalInfoIcon.Margin = new System.Windows.Forms.Padding(0);
            this.mLabelAdditionalInfoIcon.Name = "mLabelAdditionalInfoIcon";
            this.mLabelAdditionalInfoIcon.Size = new System.Drawing.Size(24, 22);
            this.mLabelAdditionalInfoIcon.TabIndex = 0;
            this.mLabelAdditionalInfoIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelAdditionalInfoIcon.TextKey = "";

            this.mPanelInfoBorder.BackColor = System.Drawing.Color.Transparent;
            this.mPanelInfoBorder.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.mPanelInfoBorder.Controls.Add(this.mPanelInfo);
            this.mPanelInfoBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelInfoBorder.Location = new System.Drawing.Point(0, 0);
            this.mPanelInfoBorder.Name = "mPanelInfoBorder";
            this.mPanelInfoBorder.Padding = new System.Windows.Forms.Padding(2);
            this.mPanelInfoBorder.RoundBorder = false;
            this.mPanelInfoBorder.Size = new System.Drawing.Size(213, 102);
            this.mPanelInfoBorder.TabIndex = 0;

            this.mPanelInfo.AutoScroll = true;
            this.mPanelInfo.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelInfo.Controls.Add(this.mInfoItemLastDataUpdate);
            this.mPanelInfo.Controls.Add(this.mInfoItemKeyDate);
            this.mPanelInfo.Controls.Add(this.mInfoItemQueryDesc);
            this.mPanelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelInfo.Location = new System.Drawing.Point(2, 2);
            this.mPanelInfo.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelInfo.Name = "mPanelInfo";
            this.mPanelInfo.Padding = new System.Windows.Forms.Padding(5);
            this.mPanelInfo.Size = new System.Drawing.Size(209, 98);
            this.mPanelInfo.TabIndex = 0;

            this.mInfoItemLastDataUpdate.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemLastDataUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemLastDataUpdate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemLastDataUpdate.Header = "Last Data Update";
            this.mInfoItemLastDataUpdate.Location = new System.Drawing.Point(5, 57);
            this.mInfoItemLastDataUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemLastDataUpdate.Name = "mInfoItemLastDataUpdate";
            this.mInfoItemLastDataUpdate.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemLastDataUpdate.TabIndex = 4;
            this.mInfoItemLastDataUpdate.TabStop = false;
            this.mInfoItemLastDataUpdate.Value = "date of last data update";
            this.mInfoItemLastDataUpdate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemLastDataUpdate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemKeyDate.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemKeyDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemKeyDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemKeyDate.Header = "Key Date";
            this.mInfoItemKeyDate.Location = new System.Drawing.Point(5, 31);
            this.mInfoItemKeyDate.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemKeyDate.Name = "mInfoItemKeyDate";
            this.mInfoItemKeyDate.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemKeyDate.TabIndex = 1;
            this.mInfoItemKeyDate.TabStop = false;
            this.mInfoItemKeyDate.Value = "key date for query execution";
            this.mInfoItemKeyDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemKeyDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemQueryDesc.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemQueryDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemQueryDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemQueryDesc.Header = "Query Description";
            this.mInfoItemQueryDesc.Location = new System.Drawing.Point(5, 5);
            this.mInfoItemQueryDesc.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemQueryDesc.Name = "mInfoItemQueryDesc";
            this.mInfoItemQueryDesc.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemQueryDesc.TabIndex = 0;
            this.mInfoItemQueryDesc.Value = "description of the query";
            this.mInfoItemQueryDesc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemQueryDesc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mPanelAdditionalInfoBorder.BackColor = System.Drawing.Color.Transparent;
            this.mPanelAdditionalInfoBorder.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.mPanelAdditionalInfoBorder.Controls.Add(this.mPanelAdditionalInfo);
            this.mPanelAdditionalInfoBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelAdditionalInfoBorder.Location = new System.Drawing.Point(0, 28);
            this.mPanelAdditionalInfoBorder.Name = "mPanelAdditionalInfoBorder";
            this.mPanelAdditionalInfoBorder.Padding = new System.Windows.Forms.Padding(2);
            this.mPanelAdditionalInfoBorder.RoundBorder = false;
            this.mPanelAdditionalInfoBorder.Size = new System.Drawing.Size(213, 253);
            this.mPanelAdditionalInfoBorder.TabIndex = 1;

            this.mPanelAdditionalInfo.AutoScroll = true;
            this.mPanelAdditionalInfo.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemLogonUser);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemSystem);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemChangedAt);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemChangedBy);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemCreatedBy);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemInfoProvDesc);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemInfoProvName);
            this.mPanelAdditionalInfo.Controls.Add(this.mInfoItemQueryTechName);
            this.mPanelAdditionalInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelAdditionalInfo.Location = new System.Drawing.Point(2, 2);
            this.mPanelAdditionalInfo.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelAdditionalInfo.Name = "mPanelAdditionalInfo";
            this.mPanelAdditionalInfo.Padding = new System.Windows.Forms.Padding(5);
            this.mPanelAdditionalInfo.Size = new System.Drawing.Size(209, 249);
            this.mPanelAdditionalInfo.TabIndex = 0;

            this.mInfoItemLogonUser.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemLogonUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemLogonUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemLogonUser.Header = "Header";
            this.mInfoItemLogonUser.Location = new System.Drawing.Point(5, 187);
            this.mInfoItemLogonUser.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemLogonUser.Name = "mInfoItemLogonUser";
            this.mInfoItemLogonUser.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemLogonUser.TabIndex = 7;
            this.mInfoItemLogonUser.TabStop = false;
            this.mInfoItemLogonUser.Value = "Value";
            this.mInfoItemLogonUser.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemLogonUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemSystem.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemSystem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemSystem.Header = "Header";
            this.mInfoItemSystem.Location = new System.Drawing.Point(5, 161);
            this.mInfoItemSystem.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemSystem.Name = "mInfoItemSystem";
            this.mInfoItemSystem.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemSystem.TabIndex = 6;
            this.mInfoItemSystem.TabStop = false;
            this.mInfoItemSystem.Value = "Value";
            this.mInfoItemSystem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemChangedAt.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemChangedAt.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemChangedAt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemChangedAt.Header = "Header";
            this.mInfoItemChangedAt.Location = new System.Drawing.Point(5, 135);
            this.mInfoItemChangedAt.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemChangedAt.Name = "mInfoItemChangedAt";
            this.mInfoItemChangedAt.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemChangedAt.TabIndex = 5;
            this.mInfoItemChangedAt.TabStop = false;
            this.mInfoItemChangedAt.Value = "Value";
            this.mInfoItemChangedAt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemChangedAt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemChangedBy.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemChangedBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemChangedBy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemChangedBy.Header = "Header";
            this.mInfoItemChangedBy.Location = new System.Drawing.Point(5, 109);
            this.mInfoItemChangedBy.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemChangedBy.Name = "mInfoItemChangedBy";
            this.mInfoItemChangedBy.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemChangedBy.TabIndex = 4;
            this.mInfoItemChangedBy.TabStop = false;
            this.mInfoItemChangedBy.Value = "Value";
            this.mInfoItemChangedBy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemChangedBy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemCreatedBy.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemCreatedBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemCreatedBy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemCreatedBy.Header = "Header";
            this.mInfoItemCreatedBy.Location = new System.Drawing.Point(5, 83);
            this.mInfoItemCreatedBy.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemCreatedBy.Name = "mInfoItemCreatedBy";
            this.mInfoItemCreatedBy.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemCreatedBy.TabIndex = 3;
            this.mInfoItemCreatedBy.TabStop = false;
            this.mInfoItemCreatedBy.Value = "Value";
            this.mInfoItemCreatedBy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemCreatedBy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemInfoProvDesc.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemInfoProvDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemInfoProvDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemInfoProvDesc.Header = "Header";
            this.mInfoItemInfoProvDesc.Location = new System.Drawing.Point(5, 57);
            this.mInfoItemInfoProvDesc.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemInfoProvDesc.Name = "mInfoItemInfoProvDesc";
            this.mInfoItemInfoProvDesc.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemInfoProvDesc.TabIndex = 2;
            this.mInfoItemInfoProvDesc.TabStop = false;
            this.mInfoItemInfoProvDesc.Value = "Value";
            this.mInfoItemInfoProvDesc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemInfoProvDesc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemInfoProvName.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemInfoProvName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemInfoProvName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemInfoProvName.Header = "Header";
            this.mInfoItemInfoProvName.Location = new System.Drawing.Point(5, 31);
            this.mInfoItemInfoProvName.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemInfoProvName.Name = "mInfoItemInfoProvName";
            this.mInfoItemInfoProvName.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemInfoProvName.TabIndex = 1;
            this.mInfoItemInfoProvName.TabStop = false;
            this.mInfoItemInfoProvName.Value = "Value";
            this.mInfoItemInfoProvName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemInfoProvName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mInfoItemQueryTechName.BackColor = System.Drawing.Color.Transparent;
            this.mInfoItemQueryTechName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mInfoItemQueryTechName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mInfoItemQueryTechName.Header = "Header";
            this.mInfoItemQueryTechName.Location = new System.Drawing.Point(5, 5);
            this.mInfoItemQueryTechName.Margin = new System.Windows.Forms.Padding(0);
            this.mInfoItemQueryTechName.Name = "mInfoItemQueryTechName";
            this.mInfoItemQueryTechName.Size = new System.Drawing.Size(199, 26);
            this.mInfoItemQueryTechName.TabIndex = 0;
            this.mInfoItemQueryTechName.Value = "Value";
            this.mInfoItemQueryTechName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseMove);
            this.mInfoItemQueryTechName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InfoField_MouseDown);

            this.mPanelFilterBorder.BackColor = System.Drawing.Color.Transparent;
            this.mPanelFilterBorder.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.mPanelFilterBorder.Controls.Add(this.mPanelFilter);
            this.mPanelFilterBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelFilterBorder.Location = new System.Drawing.Point(0, 28);
            this.mPanelFilterBorder.Name = "mPanelFilterBorder";
            this.mPanelFilterBorder.Padding = new System.Windows.Forms.Padding(2);
            this.mPanelFilterBorder.RoundBorder = false;
            this.mPanelFilterBorder.Size = new System.Drawing.Size(213, 102);
            this.mPanelFilterBorder.TabIndex = 1;

            this.mPanelFilter.AutoScroll = true;
            this.mPanelFilter.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelFilter.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mPanelFilter.Location = new System.Drawing.Point(2, 2);
            this.mPanelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelFilter.Name = "mPanelFilter";
            this.mPanelFilter.Padding = new System.Windows.Forms.Padding(5);
            this.mPanelFilter.Size = new System.Drawing.Size(209, 98);
            this.mPanelFilter.TabIndex = 0;
            this.mPanelFilter.WrapContents = false;

            this.mPanelVariablesHeader.BackColor = System.Drawing.Color.Transparent;
            this.mPanelVariablesHeader.Controls.Add(this.mLabelVariableText);
            this.mPanelVariablesHeader.Controls.Add(this.mLabelVariableIcon);
            this.mPanelVariablesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelVariablesHeader.Location = new System.Drawing.Point(0, 0);
            this.mPanelVariablesHeader.Name = "mPanelVariablesHeader";
            this.mPanelVariablesHeader.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.mPanelVariablesHeader.Size = new System.Drawing.Size(213, 28);
            this.mPanelVariablesHeader.TabIndex = 0;

            this.mLabelVariableText.BackColor = System.Drawing.Color.Transparent;
            this.mLabelVariableText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabelVariableText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelVariableText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelVariableText.ImageListKey = "";
            this.mLabelVariableText.Location = new System.Drawing.Point(24, 6);
            this.mLabelVariableText.Name = "mLabelVariableText";
            this.mLabelVariableText.Size = new System.Drawing.Size(189, 22);
            this.mLabelVariableText.TabIndex = 1;
            this.mLabelVariableText.Text = "Variables";
            this.mLabelVariableText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelVariableText.TextKey = "lbl.Info.Variables";

            this.mLabelVariableIcon.BackColor = System.Drawing.Color.Transparent;
            this.mLabelVariableIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.mLabelVariableIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelVariableIcon.ImageListKey = "Ribbon_Prompts";
            this.mLabelVariableIcon.Location = new System.Drawing.Point(0, 6);
            this.mLabelVariableIcon.Margin = new System.Windows.Forms.Padding(0);
            this.mLabelVariableIcon.Name = "mLabelVariableIcon";
            this.mLabelVariableIcon.Size = new System.Drawing.Size(24, 22);
            this.mLabelVariableIcon.TabIndex = 0;
            this.mLabelVariableIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLabelVariableIcon.TextKey = "";

            this.mPanelVariablesBorder.BackColor = System.Drawing.Color.Transparent;
            this.mPanelVariablesBorder.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.mPanelVariablesBorder.Controls.Add(this.mPanelVariables);
            this.mPanelVariablesBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelVariablesBorder.Location = new System.Drawing.Point(0, 28);
            this.mPanelVariablesBorder.Name = "mPanelVariablesBorder";
            this.mPanelVariablesBorder.Padding = new System.Windows.Forms.Padding(2);
            this.mPanelVariablesBorder.RoundBorder = false;
            this.mPanelVariablesBorder.Size = new System.Drawing.Size(213, 79);
            this.mPanelVariablesBorder.TabIndex = 1;

            this.mPanelVariables.AutoScroll = true;
            this.mPanelVariables.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelVariables.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.mPanelVariables.Location = new System.Drawing.Point(2, 2);
            this.mPanelVariables.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelVariables.Name = "mPanelVariables";
            this.mPanelVariables.Padding = new System.Windows.Forms.Padding(5);
            this.mPanelVariables.Size = new System.Drawing.Size(209, 75);
            this.mPanelVariables.TabIndex = 0;
            this.mPanelVariables.WrapContents = false;

            this.mSplitterFilterInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitterFilterInfo.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mSplitterFilterInfo.Location = new System.Drawing.Point(0, 0);
            this.mSplitterFilterInfo.Name = "mSplitterFilterInfo";
            this.mSplitterFilterInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mSplitterFilterInfo.Size = new System.Drawing.Size(213, 415);
            this.mSplitterFilterInfo.SplitterDistance = 130;
            this.mSplitterFilterInfo.TabIndex = 0;
            this.mSplitterFilterInfo.TabStop = false;
            this.mSplitterFilterInfo.Panel1.Controls.Add(this.mPanelFilterBorder);
            this.mSplitterFilterInfo.Panel1.Controls.Add(this.mPanelFilterHeader);
            this.mSplitterFilterInfo.Panel2.Controls.Add(this.mPanelAdditionalInfoBorder);
            this.mSplitterFilterInfo.Panel2.Controls.Add(this.mPanelAdditionalInfoHeader);

            this.mSplitterVariablesBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitterVariablesBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mSplitterVariablesBottom.Location = new System.Drawing.Point(0, 0);
            this.mSplitterVariablesBottom.Name = "mSplitterVariablesBottom";
            this.mSplitterVariablesBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mSplitterVariablesBottom.Panel1.Controls.Add(this.mPanelVariablesBorder);
            this.mSplitterVariablesBottom.Panel1.Controls.Add(this.mPanelVariablesHeader);
            this.mSplitterVariablesBottom.Panel2.Controls.Add(this.mSplitterFilterInfo);
            this.mSplitterVariablesBottom.Size = new System.Drawing.Size(213, 526);
            this.mSplitterVariablesBottom.SplitterDistance = 107;
            this.mSplitterVariablesBottom.TabIndex = 0;
            this.mSplitterVariablesBottom.TabStop = false;

            this.mSplitterTopBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSplitterTopBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mSplitterTopBottom.Location = new System.Drawing.Point(0, 0);
            this.mSplitterTopBottom.Name = "mSplitterTopBottom";
            this.mSplitterTopBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mSplitterTopBottom.Panel1.Controls.Add(this.mPanelInfoBorder);
            this.mSplitterTopBottom.Panel2.Controls.Add(this.mSplitterVariablesBottom);
            this.mSplitterTopBottom.Size = new System.Drawing.Size(213, 632);
            this.mSplitterTopBottom.SplitterDistance = 108;
            this.mSplitterTopBottom.TabIndex = 0;
            this.mSplitterTopBottom.TabStop = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSplitterTopBottom);
            this.Name = "CnDPInformationControl";
            this.Size = new System.Drawing.Size(213, 632);
            this.Resize += new System.EventHandler(this.CnDPInformationControl_Resize);
            this.mPanelFilterHeader.ResumeLayout(false);
            this.mPanelAdditionalInfoHeader.ResumeLayout(false);
            this.mPanelInfoBorder.ResumeLayout(false);
            this.mPanelInfo.ResumeLayout(false);
            this.mPanelAdditionalInfoBorder.ResumeLayout(false);
            this.mPanelAdditionalInfo.ResumeLayout(false);
            this.mPanelFilterBorder.ResumeLayout(false);
            this.mPanelVariablesHeader.ResumeLayout(false);
            this.mPanelVariablesBorder.ResumeLayout(false);
            this.mSplitterFilterInfo.Panel1.ResumeLayout(false);
            this.mSplitterFilterInfo.Panel2.ResumeLayout(false);
            this.mSplitterFilterInfo.ResumeLayout(false);
            this.mSplitterVariablesBottom.Panel1.ResumeLayout(false);
            this.mSplitterVariablesBottom.Panel2.ResumeLayout(false);
            this.mSplitterVariablesBottom.ResumeLayout(false);
            this.mSplitterTopBottom.Panel1.ResumeLayout(false);
            this.mSplitterTopBottom.Panel2.ResumeLayout(false);
            this.mSplitterTopBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
