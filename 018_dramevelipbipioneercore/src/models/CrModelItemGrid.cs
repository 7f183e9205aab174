/*
 * Defines an abstract base model item for tables and charts that keeps their display settings as
 * named property objects, tracks dependent items, and manages a grid for entering new lines. The
 * constructor creates each setting with its default value, reading the new-line limits and check
 * mode from configuration and clamping the count. FillGridSettings copies part of these settings
 * into a CrGridSettings object, and FillFromTemplate copies them from another grid item. The
 * new-line grid is built lazily from the data provider's query view, so the provider and its query
 * view must exist before NewLineGrid returns anything. LogNewLineGridMessages reads that grid's
 * messages and passes them to the session messenger.
 */
namespace dramevel.ip.bi.pioneer.core.models
{
    // Import classes
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using System;
    using System.Collections.Generic;
    using dramevel.ip.bi.pioneer.core.models.items;
    using DrameVel.Cof.Interfaces.Logging;
    using dramevel.ip.bi.@base.application.message; 
    using dramevel.ip.bi.pioneer.common.Logging;

    using dramevel.ip.bi.pioneer.common.messagehandling;  
    using dramevel.ip.bi.pioneer.core.main; 
    using dramevel.ip.bi.pioneer.core.Configuration; 
    using dramevel.ip.bi.pioneer.common.Configuration; 
    using dramevel.ip.bi.pioneer.core.messagehandling;
    /// <summary>
    /// Model item grid is the main class for tables and charts
    /// </summary>
    [System.Serializable]
    public abstract class CrModelItemGrid : CrModelItemDataProvider
    {
        /// <summary>
        /// Names given to the setting properties in the constructor, so each setting can be
        /// identified by name.
        /// </summary>
        public const string PROPERTY_DISPLAY_REPEATED_TEXTS = "DisplayRepeatedTexts";
        public const string PROPERTY_DISPLAY_REPEATED_TITLES = "DisplayRepeatedTitles";
        public const string PROPERTY_DISPLAY_SCALING_UNIT_IN_HEADER = "DisplayScalingUnitsInHeader";
        public const string PROPERTY_WRAP_HEADER_TEXT_WITH_LINEBREAK = "WrapHeaderTextWithLinebreak";
        public const string PROPERTY_COL_HEADER_VISIBLE = "ColHeaderVisible ";
        public const string PROPERTY_ROW_HEADER_VISIBLE = "RowHeaderVisible";
        public const string PROPERTY_DATA_CELLS_VISIBLE = "DataCellsVisible";
        public const string PROPERTY_SHOW_VALUES_AS_FORMULAS = "ShowFormulas";

        /// <summary>
        /// NumberOfNewLines is clamped to this maximum only when new-lines legacy mode is switched
        /// on in configuration.
        /// </summary>
        public const string PROPERTY_NUMBER_OF_NEW_LINES = "NumberOfNewLines";
        public const int MAX_NUMBER_OF_NEW_LINES = 1000;

        [NonSerialized]
        public const string PROPERTY_NEW_LINE_CHECK_MODE = "NewLineCheckMode";

        /// <summary>
        /// Cached grid returned by NewLineGrid; ResetNewLineGrid sets it back to null so the next
        /// read builds a new one.
        /// </summary>
        private INewLineGrid _newLineGrid = null;

        private CoPropertyString _newLineCheckMode;

        public INewLineGrid NewLineGrid
        {
            get
            {
                // The fill-initial flag is read from a new PlanningConfiguration on every access,
                // so a change in configuration is picked up the next time the property is read.
                bool fillInitialDefault = new PlanningConfiguration().BicsNewLineFillInitial.Value;

                // The grid is rebuilt when there is none yet or when its initial-as-default flag
                // no longer matches the configuration.
                if (_newLineGrid == null || _newLineGrid.isInitialAsDefault() != fillInitialDefault)
                {
                    IQueryView queryView = DataProvider?.CrQueryView?.QueryView;
                    // Without a query view nothing is built, and the cached grid is returned
                    // unchanged, which may be null.
                    if (queryView != null)
                    {
                        // A new grid starts with four fixed options: new lines are cleared after a
                        // check, the configured fill-initial default is applied, and fallback
                        // presentation and member trimming are both forced.
                        _newLineGrid = new NewLineGrid(queryView);
                        _newLineGrid.setClearNewLinesAfterCheck(true);
                        _newLineGrid.setInitialAsDefault(fillInitialDefault);
                        _newLineGrid.setForceFallbackPresentation(true);
                        _newLineGrid.setForceMemberTrim(true);
                    }
                }
                return _newLineGrid;
            }
        }

        public CoPropertyString NewLineCheckMode
        {
            get
            {
                return _newLineCheckMode;
            }
            set
            {
                _newLineCheckMode = value;
            }
        }

        protected CrGrid2 mGrid;

        /// <summary>
        /// Creates a CrGrid2 for this item on first access and returns the same instance
        /// afterwards.
        /// </summary>
        public virtual ICrGrid Grid
        {
            get
            {
                if (mGrid == null)
                {
                    mGrid = new CrGrid2(this);
                }
                return mGrid;
            }
        }

        /// <summary>
        /// Items that depend on this grid; Delete(true) deletes them, and
        /// FindDirectlyDependingModels reports them.
        /// </summary>
        private List<CrModelItem> _listOfDependantItems;

        public List<CrModelItem> ListOfDependantItems
        {
            get => _listOfDependantItems;
            set => _listOfDependantItems = value;
        }

        /// <summary>
        /// Exists only between StartMeasuresTracking and StopMeasuresTracking, and is null at all
        /// other times.
        /// </summary>
        public Dictionary<KeyValuePair<string, string>, KeyValuePair<string, bool>> ListOfMeasuresWithNewValues { get; set; }

        public CoPropertyBool DisplayScalingUnitsInHeader { get; }

        public CoPropertyBool DisplayRepeatedTexts { get; }
        public CoPropertyBool DisplayRepeatedTitles { get; }

        public CoPropertyBool WrapHeaderTextWithLinebreak { get; }

        public CoPropertyBool ColHeaderVisible { get; }

        public CoPropertyBool RowHeaderVisible { get; }
        public CoPropertyBool DataCellsVisible { get; }
        public CoPropertyBool ShowValuesAsFormulas { get; }

        public CoPropertyInt NumberOfNewLines { get; }

        public bool IsMaster { get; set; }

        public bool IsDependent { get; set; }

        /// <summary>
        /// True when the item is a master, a dependent, or both.
        /// </summary>
        public bool IsPartOfGridContainer { get { return IsMaster || IsDependent; } }

        /// <summary>
        /// Each setting gets its name constant, this item as owner, a default value and a
        /// subscription to EhPropertyChangedEvent. Repeated texts, repeated titles and formulas
        /// start off, and the remaining flags start on.
        /// </summary>
        public CrModelItemGrid(ICrModel iParent, string iKey) : base(iParent, iKey)
        {
            _listOfDependantItems = new List<CrModelItem>();

            // A key that starts with Crosstab and has a suffix gets a description built from the
            // localized crosstab label, a space and that suffix. For example, the key Crosstab3
            // gives suffix 3 and a description such as CrossTab 3. A key that is exactly Crosstab
            // keeps its description.
            if (mKey.StringValue.StartsWith("Crosstab") && mKey.StringValue.Length > "Crosstab".Length)
            {
                string newDescription = mKey.StringValue.Substring("Crosstab".Length);
                newDescription = newDescription.Insert(0, CoLanguageOptions.GetLocalizedText("lbl.crosstabDefault", "CrossTab") + " ");
                Description.StringValue = newDescription;
            }

            DisplayRepeatedTexts = new CoPropertyBool();
            DisplayRepeatedTexts.Name = PROPERTY_DISPLAY_REPEATED_TEXTS;
            DisplayRepeatedTexts.Text = CoLanguageOptions.GetLocalizedText("chk.RepeatHeaderText", "Repeat Members");
            DisplayRepeatedTexts.Owner = this;
            DisplayRepeatedTexts.BoolValue = false;
            DisplayRepeatedTexts.PropertyChangedEvent += this.EhPropertyChangedEvent;

            DisplayRepeatedTitles = new CoPropertyBool();
            DisplayRepeatedTitles.Name = PROPERTY_DISPLAY_REPEATED_TITLES;
            DisplayRepeatedTitles.Text = CoLanguageOptions.GetLocalizedText("chk.RepeatTitlesText", "Repeat Titles");
            DisplayRepeatedTitles.Owner = this;
            DisplayRepeatedTitles.BoolValue = false;
            DisplayRepeatedTitles.PropertyChangedEvent += this.EhPropertyChangedEvent;

            DisplayScalingUnitsInHeader = new CoPropertyBool();
            DisplayScalingUnitsInHeader.Name = PROPERTY_DISPLAY_SCALING_UNIT_IN_HEADER;
            DisplayScalingUnitsInHeader.Owner = this;
            DisplayScalingUnitsInHeader.BoolValue = true;
            DisplayScalingUnitsInHeader.PropertyChangedEvent += this.EhPropertyChangedEvent;

            WrapHeaderTextWithLinebreak = new CoPropertyBool();
            WrapHeaderTextWithLinebreak.Name = PROPERTY_WRAP_HEADER_TEXT_WITH_LINEBREAK;
            WrapHeaderTextWithLinebreak.Owner = this;
            WrapHeaderTextWithLinebreak.BoolValue = true;
            WrapHeaderTextWithLinebreak.PropertyChangedEvent += this.EhPropertyChangedEvent;

            ColHeaderVisible = new CoPropertyBool();
            ColHeaderVisible.Name = PROPERTY_COL_HEADER_VISIBLE;
            ColHeaderVisible.Owner = this;
            ColHeaderVisible.BoolValue = true;
            ColHeaderVisible.PropertyChangedEvent += this.EhPropertyChangedEvent;

            RowHeaderVisible = new CoPropertyBool();
            RowHeaderVisible.Name = PROPERTY_ROW_HEADER_VISIBLE;
            RowHeaderVisible.Owner = this;
            RowHeaderVisible.BoolValue = true;
            RowHeaderVisible.PropertyChangedEvent += this.EhPropertyChangedEvent;

            DataCellsVisible = new CoPropertyBool();
            DataCellsVisible.Name = PROPERTY_DATA_CELLS_VISIBLE;
            DataCellsVisible.Owner = this;
            DataCellsVisible.BoolValue = true;
            DataCellsVisible.PropertyChangedEvent += this.EhPropertyChangedEvent;

            ShowValuesAsFormulas = new CoPropertyBool();
            ShowValuesAsFormulas.Name = PROPERTY_SHOW_VALUES_AS_FORMULAS;
            ShowValuesAsFormulas.Owner = this;
            ShowValuesAsFormulas.BoolValue = false;
            ShowValuesAsFormulas.PropertyChangedEvent += this.EhPropertyChangedEvent;

            NumberOfNewLines = new CoPropertyInt();
            NumberOfNewLines.Name = PROPERTY_NUMBER_OF_NEW_LINES;
            NumberOfNewLines.Owner = this;
            // Example with legacy mode on: a configured 1500 is logged as a warning and lowered to
            // 1000. With legacy mode off, 1500 stays, and a negative value such as -5 becomes 0 in
            // either mode.
            int maxNumberOfNewLinesProfile = new PlanningConfiguration().NumberOfNewLines.Value;
            bool useNewLinesLegacyMode = new NewLinesConfiguration().UseNewLinesLegacyMode.Value;
            if (maxNumberOfNewLinesProfile > MAX_NUMBER_OF_NEW_LINES && useNewLinesLegacyMode)
            {
                CoLogger.Write("NewLinesLegacyMode: NumberOfNewLines setting was " + maxNumberOfNewLinesProfile + " which is above MAX_NUMBER_OF_NEW_LINES of " + MAX_NUMBER_OF_NEW_LINES, CoLogger.Severity.Warning);
                maxNumberOfNewLinesProfile = MAX_NUMBER_OF_NEW_LINES;
            }

            if (maxNumberOfNewLinesProfile < 0)
            {
                maxNumberOfNewLinesProfile = 0;
            }

            NumberOfNewLines.IntegerValue = maxNumberOfNewLinesProfile;
            NumberOfNewLines.PropertyChangedEvent += this.EhPropertyChangedEvent;

            // The check mode starts from the PlanningConfiguration value and is reported to
            // EhPropertyChangedEvent like the other settings.
            _newLineCheckMode = new CoPropertyString();
            _newLineCheckMode.Name = PROPERTY_NEW_LINE_CHECK_MODE;
            _newLineCheckMode.StringValue = new PlanningConfiguration().NewLineCheckMode.Value;
            _newLineCheckMode.Text = CoLanguageOptions.GetLocalizedText("lbl.NewLineVal", "New Line Validation");
            _newLineCheckMode.PropertyChangedEvent += this.EhPropertyChangedEvent;

        }

        /// <summary>
        /// Creates the dictionary only when it is absent, so calling it again keeps the entries
        /// already collected.
        /// </summary>
        public void StartMeasuresTracking()
        {
            if (ListOfMeasuresWithNewValues == null)
                ListOfMeasuresWithNewValues = new Dictionary<KeyValuePair<string, string>, KeyValuePair<string, bool>>();
        }

        /// <summary>
        /// Clears and then drops the dictionary, so any later reader sees null until tracking is
        /// started again.
        /// </summary>
        public void StopMeasuresTracking()
        {
            if (ListOfMeasuresWithNewValues != null)
            {
                if (ListOfMeasuresWithNewValues.Count > 0)
                    ListOfMeasuresWithNewValues.Clear();
            }
            ListOfMeasuresWithNewValues = null;
        }

        /// <summary>
        /// Copies only data-cell visibility, the two repetition flags, scaling units and the
        /// new-line count, plus the query view when one is available. Header visibility, wrapping
        /// and formulas are not copied.
        /// </summary>
        public virtual void FillGridSettings(CrGridSettings cSettings)
        {
            if (DataProvider != null)
            {
                // Without a data provider or query view, the QueryView already held by cSettings
                // is left as it is.
                if (DataProvider.CrQueryView != null)
                    cSettings.QueryView = DataProvider.CrQueryView.QueryView;
            }
            cSettings.IsDataVisible = this.DataCellsVisible.BoolValue;
            cSettings.HasRepetitionTexts = this.DisplayRepeatedTexts.BoolValue;
            cSettings.HasRepetitionTitles = this.DisplayRepeatedTitles.BoolValue;
            cSettings.HasScalingFactors = this.DisplayScalingUnitsInHeader.BoolValue;

            cSettings.NewLinesCount = NumberOfNewLines.IntegerValue;
        }

        /// <summary>
        /// Passes the call on to the grid, which is created first if needed.
        /// </summary>
        public virtual bool DiscardNewLines()
        {
            return Grid.DiscardNewLines();
        }

        /// <summary>
        /// The next read of NewLineGrid then builds a new grid from the current query view and
        /// configuration.
        /// </summary>
        public void ResetNewLineGrid()
        {
            _newLineGrid = null;
        }

        /// <summary>
        /// Deleting through the override always deletes the dependent items too.
        /// </summary>
        public override void Delete()
        {
            Delete(true);
        }

        public void Delete(bool iWithDependentItems)
        {
            // An item that is already deleted is skipped, so repeated calls do nothing.
            if (Deleted)
                return;

            // Release runs before the dependent items are deleted, and base.Delete runs last.
            Release();

            // delete dependend child entities
            if (iWithDependentItems)
            {
                // The loop works on a copy, because changing a List while a foreach runs over it
                // throws InvalidOperationException, and a child's Delete could change the original
                // list.
                List<ICrModelItem> listTemp = new List<ICrModelItem>();
                {
                    foreach (ICrModelItem child in _listOfDependantItems)
                        listTemp.Add(child);
                }

                // Each dependent item must also be an ICrModel, or the cast throws
                // InvalidCastException.
                foreach (ICrModelItem child in listTemp)
                {
                    ((ICrModel)child).Delete();
                }
            }

            base.Delete();
        }

        /// <summary>
        /// Adds the dependent items to the caller's list without clearing it first, then lets the
        /// base class add its own.
        /// </summary>
        public override void FindDirectlyDependingModels(List<ICrModel> cDepending)
        {
            foreach (ICrModelItem child in _listOfDependantItems)
                cDepending.Add((ICrModel)child);

            base.FindDirectlyDependingModels(cDepending);
        }

        /// <summary>
        /// Returns an empty list here, so every call gives a new, separate list.
        /// </summary>
        public virtual List<CrQueryView> RetrieveDependentQueryViews()
        {
            return new List<CrQueryView>();
        }

        /// <summary>
        /// After the base copy, the Crosstab description is rebuilt from this item's own key, in
        /// the same way as in the constructor.
        /// </summary>
        public void FillFromTemplate(CrModelItemGrid iTemplate)
        {
            base.FillFromTemplate(iTemplate);
            if (mKey.StringValue.StartsWith("Crosstab") && mKey.StringValue.Length > "Crosstab".Length)
            {
                string newDescription = mKey.StringValue.Substring("Crosstab".Length);
                newDescription = newDescription.Insert(0, CoLanguageOptions.GetLocalizedText("lbl.crosstabDefault", "CrossTab") + " ");
                Description.Value = newDescription;
            }
            // Copies seven flags and the new-line count from the template; formulas and the
            // new-line check mode keep their current values.
            this.ColHeaderVisible.BoolValue = iTemplate.ColHeaderVisible.BoolValue;
            this.DataCellsVisible.BoolValue = iTemplate.DataCellsVisible.BoolValue;
            this.DisplayRepeatedTexts.BoolValue = iTemplate.DisplayRepeatedTexts.BoolValue;
            this.DisplayRepeatedTitles.BoolValue = iTemplate.DisplayRepeatedTitles.BoolValue;
            this.DisplayScalingUnitsInHeader.BoolValue = iTemplate.DisplayScalingUnitsInHeader.BoolValue;
            this.RowHeaderVisible.BoolValue = iTemplate.RowHeaderVisible.BoolValue;
            this.WrapHeaderTextWithLinebreak.BoolValue = iTemplate.WrapHeaderTextWithLinebreak.BoolValue;

            this.NumberOfNewLines.IntegerValue = iTemplate.NumberOfNewLines.IntegerValue;
        }

        /// <summary>
        /// Requires the new-line grid to have been built, because it reads _newLineGrid directly
        /// and not through NewLineGrid.
        /// </summary>
        public void LogNewLineGridMessages()
        {
            if (_newLineGrid.hasMessages())
            {
                foreach (DataGridMessage message in _newLineGrid.getMessages())
                LogNewLineGridMessage(message);
            }
             // Flushes the messages even when there were none, so messages already logged are not
             // handled again on the next call.
             _newLineGrid.flushMessagesAll();
        }
       
        /// <summary>
        /// A message that has no BICS message, or whose conversion returns null, is dropped without
        /// any output.
        /// </summary>
        private static void LogNewLineGridMessage(DataGridMessage message)
        {

            IMessage bicsMessage = message.getBICSMessage();
            if (bicsMessage != null)
            {
                // The conversion uses the BICS application of the session's active connectivity
                // context, and the result is sent as a one-item list with default messenger
                // settings.
                CoMessage coMessage = CrMessenger.MessageFromBicsMessage(bicsMessage, CrSession.Instance.ActiveConnectivityContext.BicsApplication);
                if (coMessage != null)
                {
                    List<CoMessage> messageList = new List<CoMessage>();
                    messageList.Add(coMessage);
                    CoMessengerConfig messengerSettings = new CoMessengerConfig();
                    messengerSettings.MessageList = messageList;
                    CrSession.Instance.Messenger.Add(messengerSettings, null);
                }
            }
        }
    }
}
