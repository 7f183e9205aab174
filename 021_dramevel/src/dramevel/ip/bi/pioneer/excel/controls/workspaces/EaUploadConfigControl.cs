/*
 * Configures an upload in a wizard step: a description and technical name in two text boxes, and a
 * four-column grid with one row per column info of a local provider config. SetInputParamAndUpdate
 * and RefreshInputParamAndUpdate load the wizard result, rebuild the per-row name validity
 * tracker, fill the grid and report Back/Next/OK enablement through WsWizardStatusChanged. Edits
 * pass through a command processor whose context, set by CalculateContext, is either the provider
 * config or one grid row. ProcessingFinishedHandler copies changed models back into the grid and
 * text boxes. The tracker is indexed by 1-based grid row, so it and FillGrid must walk the column
 * infos in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using dramevel.ip.bi.pioneer;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.views;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    /// <summary>
    /// The public handler methods further down (InitializeCommandsHandler,
    /// CommandDeserializedHandler, ContextDeserializedHandler, ProcessingFinishedHandler) are
    /// called with the processor's commands and contexts. The processor is the one held in
    /// ControlCommandProcessor; ProcessingFinishedHandler and ContextDeserializedHandler use it to
    /// read and set state.
    /// </summary>
    public class EaUploadConfigControl : UserControl, ICnWsWizardStep, ICnCommandEnabledControl
    {
        #region class EaUploadGridRowValidity
        /// <summary>
        /// Keeps one validity flag per grid row for the column name column, in grid row order. A
        /// name counts as valid when it is non-empty after trimming and its trimmed length is at
        /// most MAX_COL_NAME_LENGTH. The nested class reads that private constant of the outer
        /// class, which C# allows.
        /// </summary>
        [Serializable]
        internal class EaUploadGridRowValidiy
        {
            /// <summary>
            /// Backing field for ValidityChangingRowIndex. It stays 0 until the first SetNewValue
            /// call, which sets it to -1 or to a row index.
            /// </summary>
            int mValidityChangedRowIndex;

            #region class EaRowElement
            /// <summary>
            /// Holds one row's flag together with the 1-based index assigned when the row was
            /// added.
            /// </summary>
            [Serializable]
            internal class EaRowElement
            {
                public int Index;
                public bool IsValid;

                /// <summary>
                /// Initializes a new instance of the <see cref="EaRowElement"/> class.
                /// </summary>
                /// <param name="iValueToCheck">Value to check the validity state within.</param>
                /// <param name="iIndex">The 1-based row index.</param>
                public EaRowElement(string iValueToCheck, int iIndex)
                {
                    // Validity is computed at once, so IsValid already holds the right value
                    // before any edit reaches this row.
                    IsValid = IsColumnTextboxContentValid(iValueToCheck);
                    Index = iIndex;
                }

                /// <summary>
                /// Applies a new value to the validator.
                /// </summary>
                /// <param name="iValueToCheck">The value to check the validity within.</param>
                public void ApplyNewValue(string iValueToCheck)
                {
                    IsValid = IsColumnTextboxContentValid(iValueToCheck);
                }

                private bool IsColumnTextboxContentValid(string iValue)
                {
                    // Leading and trailing spaces do not count toward the limit. For example,
                    // null, "" and "   " fail; "Sales" passes; a name of 60 characters after
                    // trimming passes, and one of 61 fails.
                    return !(string.IsNullOrEmpty(iValue) || iValue.Trim().Equals(string.Empty) || iValue.Trim().Length > MAX_COL_NAME_LENGTH);
                }
            }
            #endregion

            /// <summary>
            /// Position i in this list belongs to grid row i + 1, because AddElement numbers
            /// entries from 1 in the order they are added.
            /// </summary>
            private readonly List<EaRowElement> mRows = new List<EaRowElement>();

            /// <summary>
            /// Gets the validity representing elements.
            /// </summary>
            /// <value>A list of <see cref="EaRowElement"/> instances.</value>
            public List<EaRowElement> Rows { get { return mRows; } }

            /// <summary>
            /// Determines whether the upload grid is valid in total.
            /// </summary>
            /// <returns>True if the grid is completely valid; false otherwise.</returns>
            public bool IsValid()
            {
                // Starts at true, so an empty list reports a valid grid. The loop stops at the
                // first invalid row, leaving false as the result.
                bool lIsValid = true;

                foreach (EaRowElement lRow in Rows)
                {
                    lIsValid = lRow.IsValid;

                    if (!lIsValid)
                    {
                        break;
                    }
                }

                return lIsValid;
            }

            /// <summary>
            /// Adds a new element, to test or set validity within.
            /// </summary>
            /// <param name="iHeader">The unvalidated value to determine validity from.</param>
            public void AddElement(string iHeader)
            {
                // Uses the count before adding plus one, so the first element gets index 1,
                // matching the first data row below the grid header.
                mRows.Add(new EaRowElement(iHeader, mRows.Count + 1));
            }

            /// <summary>
            /// Sets a new value to check the grids validity state for.
            /// </summary>
            /// <param name="iValueToCheck">The value to check the valdity state for.</param>
            /// <param name="iOneBasedRowIndex">The 1-based row index corresponding the current grid scheme.</param>
            /// <returns>True if all values of the grid are valid; false otherwise.</returns>
            public bool SetNewValue(string iValueToCheck, int iOneBasedRowIndex)
            {
                bool lValidityHasChanged;
                // Discards the change flags for callers that only need the overall grid validity,
                // such as CommandDeserializedHandler.
                return SetNewValue(iValueToCheck, iOneBasedRowIndex, out lValidityHasChanged);
            }

            /// <summary>
            /// Sets a new value to check the grids validity state for.
            /// </summary>
            /// <param name="iValueToCheck">The value to check the valdity state for.</param>
            /// <param name="iOneBasedRowIndex">The 1-based row index corresponding the current grid scheme.</param>
            /// <param name="oHasValidityChanged">True if the validitiy of the row has changed by applying the new value; false otherwise.</param>
            /// <returns>True if all values of the grid are valid; false otherwise.</returns>
            public bool SetNewValue(string iValueToCheck, int iOneBasedRowIndex, out bool oHasValidityChanged)
            {
                bool lHasRowValidityChanged;
                return SetNewValue(iValueToCheck, iOneBasedRowIndex, out oHasValidityChanged, out lHasRowValidityChanged);
            }

            /// <summary>
            /// Sets a new value to check the grids validity state for.
            /// </summary>
            /// <param name="iValueToCheck">The value to check the valdity state for.</param>
            /// <param name="iOneBasedRowIndex">The 1-based row index corresponding the current grid scheme.</param>
            /// <param name="oHasValidityChanged">True if the validitiy of the grid has changed by applying the new value; false otherwise.</param>
            /// <param name="oHasRowValidityChanged">True if the validitiy of the row has changed by applying the new value; false otherwise.</param>
            /// <returns>True if all values of the grid are valid; false otherwise.</returns>
            public bool SetNewValue(string iValueToCheck, int iOneBasedRowIndex, out bool oHasValidityChanged, out bool oHasRowValidityChanged)
            {
                // The grid state is measured by a full scan before and after the edit, so the
                // result covers every row and not only the touched one. Row 3 maps to mRows[2]; an
                // index of 0 or beyond the count does not map to any entry.
                Predicate<EaRowElement> lValidationPredicate = delegate(EaRowElement iRow){ return iRow.IsValid; };

                EaRowElement lTouchingItem = mRows[iOneBasedRowIndex - 1];

                bool lGridPreValidityState = mRows.TrueForAll(lValidationPredicate);
                bool lRowPreValidityState = lTouchingItem.IsValid;

                lTouchingItem.ApplyNewValue(iValueToCheck);

                bool lRowPostValidityState = lTouchingItem.IsValid;
                bool lGridPostValidityState = mRows.TrueForAll(lValidationPredicate);

                oHasRowValidityChanged = lRowPreValidityState != lRowPostValidityState;
                // Example: all rows are valid and row 2 becomes "". Then the grid goes from true
                // to false, both flags are true, and ValidityChangingRowIndex is 2. If row 5 was
                // already invalid, the same edit leaves the grid false→false, so only the row flag
                // reports a change.
                oHasValidityChanged = lGridPreValidityState != lGridPostValidityState;

                // Reset on every call, so the property describes only the latest edit and reads -1
                // whenever the grid-wide state did not flip.
                ValidityChangingRowIndex = -1;

                if (oHasValidityChanged)
                {
                    ValidityChangingRowIndex = iOneBasedRowIndex;
                }

                // Returns validity of the whole grid after the edit, not of the edited row.
                return lGridPostValidityState;
            }

            /// <summary>
            /// Gets or sets a vlaue representing the row index which initialized a change of validity of the grid.
            /// </summary>
            /// <value>A value representing the 1-based row index of the validitiy representing rows; if there are no changes in validity by the last operation, the value is -1.</value>
            public int ValidityChangingRowIndex
            {
                get
                {
                    return mValidityChangedRowIndex;
                }
                private set
                {
                    mValidityChangedRowIndex = value;
                }
            }
        }
        #endregion

        #region class CnCommandLaunchValueHelp
        [Serializable]
        private class CnCommandLaunchValueHelp : CoCommandBase
        {
            /// <summary>
            /// This name is used with GetCommandClone to look up the prototype registered in
            /// InitializeCommandsHandler.
            /// </summary>
            public const string COMMAND_NAME = "CnCommandLaunchValueHelp";

            /// <summary>
            /// Not serialized, so a deserialized instance has no workspace until SetWorkspace is
            /// called again; CommandDeserializedHandler does that.
            /// </summary>
            [NonSerialized]
            CrWorkspace mWorkspace;

            /// <summary>
            /// Passed to the picker dialog so it can list info objects for measures or for
            /// dimensions; set through SetIsMeasure before execution.
            /// </summary>
            bool mIsMeasure;
            /// <summary>
            /// Holds the picked info object name. ProcessingFinishedHandler reads it after the
            /// command finishes.
            /// </summary>
            string mColumnInfoConfigInfoObjectName;

            public CnCommandLaunchValueHelp(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                string lText = "ValueHelp";
                Init(COMMAND_NAME, -1, lText);
            }

            protected override void Init(String iName, int iIconId, String iText)
            {
                base.Init(iName, iIconId, iText);

                Visible = true;
                // Marked as changing but not undoable; the value help result is written straight
                // into the model without an undo step.
                IsUndoable = false;
                IsChanging = true;
                IsContextDependent = false;
            }

            protected override bool ExecuteCommand()
            {
                bool lRet = false;
                DialogResult lResult;

                // The dialog is created and shown inside the DPI context block. It is owned by the
                // Office application window whose Hwnd comes from the session.
                using (new DefaultWinFormsDpiContextBlock(null))
                {
                    CnWsInfoObjectList lWsInfoObjectList = new CnWsInfoObjectList(mIsMeasure);
                    // Requests the workspace's info objects for the ProviderNotFound role and
                    // loads them into the picker before it is shown.
                    List<ICrInfoObject> lInfoObjectList = mWorkspace.GetInfoObjects(CreProviderRole.ProviderNotFound);
                    lWsInfoObjectList.FillInfoObjects(lInfoObjectList);
                    lResult = lWsInfoObjectList.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                    // OK with a selection stores its name, and Cancel clears the stored name. Any
                    // other dialog result leaves the stored name as it was.
                    switch (lResult)
                    {
                        case System.Windows.Forms.DialogResult.OK:
                            if(lWsInfoObjectList.InfoObject != null)
                            {
                                mColumnInfoConfigInfoObjectName = lWsInfoObjectList.InfoObject.Name;
                            }
                            break;
                        case System.Windows.Forms.DialogResult.Cancel:
                            mColumnInfoConfigInfoObjectName = null;
                            break;
                    }

                    // Disposed explicitly, because ShowDialog does not dispose the form when it
                    // closes.
                    lWsInfoObjectList.Dispose();
                }
                
                // Writes into the model of the context's first view only when that model is a
                // column info config and the dialog ended with OK. Only that case returns true.
                if (CommandContext != null)
                {
                    CrColumnInfoConfig lColumnInfoConfig = CommandContext.FirstView.ModelObject as CrColumnInfoConfig;

                    if (lColumnInfoConfig != null && lResult == System.Windows.Forms.DialogResult.OK)
                    {
                        lColumnInfoConfig.InfoObjectName.StringValue = mColumnInfoConfigInfoObjectName;

                        lRet = true;
                    }
                }

                return lRet;
            }

            public void SetWorkspace(CrWorkspace iWorkspace)
            {
                mWorkspace = iWorkspace;
            }

            public void SetIsMeasure(bool iIsMeasure)
            {
                mIsMeasure = iIsMeasure;
            }

            public string ColumnInfoConfigInfoObjectName
            {
                get
                {
                    return mColumnInfoConfigInfoObjectName;
                }
            }
        }
        #endregion

        #region class EaCommandColumnNameValidityChanged
        /// <summary>
        /// Carries the new column name text through the command processor. ExecuteCommand does no
        /// work. Running it lets ProcessingFinishedHandler recompute the wizard buttons, and lets
        /// CommandDeserializedHandler apply CellValue to the validity tracker again when the
        /// command is deserialized.
        /// </summary>
        [Serializable]
        private class EaCommandColumnNameValidityChanged : CoCommandBase
        {
            public const string COMMAND_NAME = "EaCommandColumnNameValidityChanged";

            /// <summary>
            /// Set by cnCommandGrid_CurrentCellChanged from the edited cell before the command is
            /// executed.
            /// </summary>
            public string CellValue = "";

            public EaCommandColumnNameValidityChanged(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                Init(COMMAND_NAME, -1, "");
            }

            protected override void Init(String iName, int iIconId, String iText)
            {
                base.Init(iName, iIconId, iText);

                Visible = true;
                IsUndoable = false;
                IsChanging = true;
                IsContextDependent = false;
            }

            protected override bool ExecuteCommand()
            {
                // Reports success unconditionally, so the processing-finished path always follows.
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Used with &gt;= in IsUiStateValidForNext, so a trimmed technical name of 16 characters
        /// is rejected and 15 is the longest accepted.
        /// </summary>
        private const int MAX_TECH_NAME_LENGTH = 16;
        /// <summary>
        /// A trimmed column name of exactly 60 characters is accepted, and 61 is rejected; see
        /// EaRowElement.
        /// </summary>
        private const int MAX_COL_NAME_LENGTH = 60;
        //fallback to this max chavl length if backend doesn't provide value
        private const int MAX_CHAVL_LENGTH_FALLBACK = 60;
        
        /// <summary>
        /// Set in SetInputParamAndUpdate from the backend workspaces version. UpdateGridUI uses it
        /// to decide whether column 4 shows its value help button.
        /// </summary>
        private bool mShowF4Help;
        public const string CONTROL_ID = "UploadConfigControl";
        private CnWorkspaceWizardResult mWizardResult;
        /// <summary>
        /// The last model handed to the processor's context. CalculateContext compares against it
        /// to skip repeated work, and ProcessingFinishedHandler uses it to find which column or
        /// config a finished command changed.
        /// </summary>
        private ICoModel mCurrentContextModel;
        private readonly string mId;
        private readonly string mStateId;
        private string mHeaderText;
        private CoPropertyString mPropertyDescription;
        private CoPropertyString mPropertyTechnicalName;
        //column
        private CoPropertyString mPropertyColName;
        private CoPropertyBool mPropertyIsMeasure;
        private CoPropertyGeneric<CreColumnType> mPropertyColumnType;
        private CoPropertyString mPropertyTypeDetail;
        /// <summary>
        /// Compared with the connection's WorkspacesVersion: 1 disables the value help button,
        /// while 2 or higher enables it.
        /// </summary>
        private const int BACKEND_VERSION_SUPPORTING_VALUE_HELP = 2;
        /// <summary>
        /// Built once by InitColumnTypeComboBox. FillTypeCombobox compares a cell's DataSource to
        /// these two lists by reference to see whether the cell already holds the right one.
        /// </summary>
        private List<EaComboBoxItem<CreColumnType>> mColumnTypesDimension;
        private List<EaComboBoxItem<CreColumnType>> mColumnTypesMeasure;
        private CoCommandProcessor mControlCommandProcessor;
        /// <summary>
        /// Rebuilt by FillColumnValidity whenever the column infos are displayed. It is updated per
        /// edit by cnCommandGrid_CurrentCellChanged and by CommandDeserializedHandler.
        /// </summary>
        private EaUploadGridRowValidiy mEaUploadGridRowValidiy;

        #region Event Source Definitions for WsWiardStatus
        public event WsWizardStatusChangedHandler WsWizardStatusChanged;
        public event WsWizardEnterPressedHandler WsWizardEnterPressed;
        public event WsWizardEscPressedHandler WsWizardEscPressed;

        /// <summary>
        /// The arguments are the Back, Next and OK enablement in that order. Without subscribers
        /// the call does nothing.
        /// </summary>
        protected virtual void OnWsWizardStatusChanged(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled)
        {
            if (WsWizardStatusChanged != null)
                WsWizardStatusChanged(iBackEnabled, iNextEnabled, iOkEnabled);
        }

        protected virtual void OnWsWizardEnterPressed()
        {
            if (WsWizardEnterPressed != null)
                WsWizardEnterPressed();
        }

        protected virtual void OnWsWizardEscPressed()
        {
            if (WsWizardEscPressed != null)
                WsWizardEscPressed();
        }
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="EaUploadConfigControl"/> class.
        /// </summary>
        /// <param name="iId">The id.</param>
        /// <param name="iStateId">The state id.</param>
        /// <param name="iHeaderText">The header text.</param>
        /// <param name="iWizardResult">The input param.</param>
        public EaUploadConfigControl(string iId, string iStateId, string iHeaderText, CnWorkspaceWizardResult iWizardResult)
        {
            // Child controls must exist before the properties and grid below are attached to them.
            InitializeComponent();
            mEaUploadGridRowValidiy = new EaUploadGridRowValidiy();

            mWizardResult = iWizardResult;
            mId = iId;
            mStateId = iStateId;
            mHeaderText = iHeaderText;

            // Only outside design mode are the two text boxes bound to their properties and given
            // TextChanged handlers. The grid setup after this block runs in both modes.
            if (!DesignMode)
            {
                mPropertyDescription = new CoPropertyString();
                mPropertyDescription.Name = "Description";
                mPropertyDescription.StringValue = "";
                mTxtDescription.Property = mPropertyDescription;
                // Every keystroke in either text box recomputes the wizard buttons and the message
                // line through TextBox_TextChanged.
                mTxtDescription.TextChanged += new EventHandler(TextBox_TextChanged);

                mPropertyTechnicalName = new CoPropertyString();
                mPropertyTechnicalName.Name = "Name";
                mPropertyTechnicalName.StringValue = "";
                mTxtTechName.Property = mPropertyTechnicalName;
                mTxtTechName.TextChanged += new EventHandler(TextBox_TextChanged);
            }

            InitColConfigGrid();
        }

        /// <summary>
        /// Initializes the col config grid.
        /// </summary>
        private void InitColConfigGrid()
        {
            // Row 0 holds the localized headers, and data rows start at 1. Row headers are turned
            // off in InitializeComponent, so columns 1 to 4 are the visible ones.
            cnCommandGrid.ColCount = 4;
            cnCommandGrid[0, 1].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.name", "Column Name");
            cnCommandGrid.ColWidths[1] = 150;
            cnCommandGrid[0, 2].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.measure", "Measure");
            cnCommandGrid.ColWidths[2] = 70;
            cnCommandGrid[0, 3].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.type", "Type (Optional)");
            cnCommandGrid.ColWidths[3] = 150;
            cnCommandGrid[0, 4].Text = CoLanguageOptions.GetLocalizedText("lbl.wsp.column.type.details", "Type Details  (Optional)");
            cnCommandGrid.ColWidths[4] = 150;
            cnCommandGrid.ControlCommandProcessor = ControlCommandProcessor;

            // Each property is bound to one grid column. CreateConfigRow and
            // ProcessingFinishedHandler reset and refill these properties while a row is current,
            // which is how row values reach the grid.
            mPropertyColName = new CoPropertyString();
            mPropertyColName.Name = "ColumnName";
            cnCommandGrid.SetColumnProperty(mPropertyColName, 1);
            cnCommandGrid.ColStyles[1].CellType = "TextBox";

            mPropertyIsMeasure = new CoPropertyBool();
            mPropertyIsMeasure.Name = "IsMeasure";
            cnCommandGrid.SetColumnProperty(mPropertyIsMeasure, 2);
            // The check box column stores "True" and "False" as its checked and unchecked values,
            // with bool as the cell value type.
            cnCommandGrid.ColStyles[2].CellType = GridCellType.CheckBox.ToString();
            cnCommandGrid.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Center;
            cnCommandGrid.ColStyles[2].CellValueType = typeof(bool);
            cnCommandGrid.ColStyles[2].CheckBoxOptions.CheckedValue = bool.TrueString;
            cnCommandGrid.ColStyles[2].CheckBoxOptions.UncheckedValue = bool.FalseString;

            mPropertyColumnType = new CoPropertyGeneric<CreColumnType>();
            mPropertyColumnType.Name = "Type";
            cnCommandGrid.SetColumnProperty(mPropertyColumnType, 3);
            // An exclusive drop-down accepts only list entries. The list itself is attached per
            // cell by FillTypeCombobox, because measure and dimension rows offer different types.
            cnCommandGrid.ColStyles[3].CellType = GridCellType.ComboBox.ToString();
            cnCommandGrid.ColStyles[3].DropDownStyle = GridDropDownStyle.Exclusive;
            InitColumnTypeComboBox();

            mPropertyTypeDetail = new CoPropertyString();
            // Column 4 starts as a text box. UpdateGridUI switches single cells to a numeric
            // up-down when the row's type is INITIAL, and back again otherwise.
            mPropertyTypeDetail.Name = "InfoObjectName";
            cnCommandGrid.SetColumnProperty(mPropertyTypeDetail, 4);
            cnCommandGrid.ColStyles[4].CellType = GridCellType.TextBox.ToString();
        }

        /// <summary>
        /// Initializes the column type combo box.
        /// </summary>
        private void InitColumnTypeComboBox()
        {
            string lText;

            // All values of the enum; they are split by name prefix below.
            List<CreColumnType> lColumnTypes = new List<CreColumnType>((CreColumnType[])Enum.GetValues(typeof(CreColumnType)));

            mColumnTypesDimension = new List<EaComboBoxItem<CreColumnType>>();
            // Dimension types are the enum values whose names start with "NOKF_", and measure
            // types start with "KF_". A name starting with "NOKF_" does not start with "KF_", so
            // no value appears in both lists.
            List<CreColumnType> lColumnTypeDimensionValues = lColumnTypes.FindAll(
                    delegate(CreColumnType lVal)
                    {
                        return lVal.ToString().StartsWith("NOKF_");
                    });
            // INITIAL goes first in each list with empty display text, giving a blank top entry.
            lColumnTypeDimensionValues.Insert(0, CreColumnType.INITIAL);
            foreach (CreColumnType lColumnType in lColumnTypeDimensionValues)
            {
                lText = "";
                if (lColumnType != CreColumnType.INITIAL)
                {
                    // The label key is built from the lower-cased enum name, with the raw name as
                    // fallback; NOKF_CHAR looks up "lbl.wsp.coltp.nokf_char" and falls back to
                    // "NOKF_CHAR".
                    lText = CoLanguageOptions.GetLocalizedText("lbl.wsp.coltp." + lColumnType.ToString().ToLower(), lColumnType.ToString());
                }
                EaComboBoxItem<CreColumnType> lCbi = new EaComboBoxItem<CreColumnType>(lText, lColumnType);
                mColumnTypesDimension.Add(lCbi);
            }

            mColumnTypesMeasure = new List<EaComboBoxItem<CreColumnType>>();
            List<CreColumnType> lColumnTypesMeasureValues = lColumnTypes.FindAll(
                    delegate(CreColumnType lVal)
                    {
                        return lVal.ToString().StartsWith("KF_");
                    });
            lColumnTypesMeasureValues.Insert(0, CreColumnType.INITIAL);
            foreach (CreColumnType lColumnType in lColumnTypesMeasureValues)
            {
                lText = "";
                if (lColumnType != CreColumnType.INITIAL)
                {
                    lText = CoLanguageOptions.GetLocalizedText("lbl.wsp.coltp." + lColumnType.ToString().ToLower(), lColumnType.ToString());
                }
                EaComboBoxItem<CreColumnType> lCbi = new EaComboBoxItem<CreColumnType>(lText, lColumnType);
                mColumnTypesMeasure.Add(lCbi);
            }
        }
        #endregion

        #region ICnWsWizardStep Members

        public string Id
        {
            get { return mId; }
            // The setter discards its value; the id set in the constructor stays fixed.
            set { ; }
        }
        public string StateId { get { return mStateId; } }
        public string HeaderText
        {
            get { return mHeaderText; }
            set { mHeaderText = value; }
        }
        public object OutputParam
        {
            get { return mWizardResult; }
        }

        /// <summary>
        /// Replaces the held wizard result and reloads everything from its provider config's
        /// workspace. SetInputParamAndUpdate already calls Redisplay, so the call below repeats it.
        /// </summary>
        public void UpdateControl(CnWorkspaceWizardResult iWizardResult)
        {
            mWizardResult = iWizardResult;
            SetInputParamAndUpdate(mWizardResult.ProviderConfig.Workspace);
            Redisplay();
        }

        #region ICnWizardStep Members

        public object Result
        {
            get
            {
                return mWizardResult;
            }
        }

        public CnWorkspaceWizardResult WizardResult
        {
            get
            {
                return Result as CnWorkspaceWizardResult;
            }
        }

        /// <summary>
        /// Sets the input param.
        /// </summary>
        /// <param name="iInputParam">The i input param.</param>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            // Returns true only when the input is a CrWorkspace. The redisplay, button update,
            // length check and message still run for other input, using the current wizard result.
            bool lRet = false;
            CrWorkspace lWorkspace = iInputParam as CrWorkspace;

            if (lWorkspace != null)
            {
                // Example: WorkspacesVersion 1 gives false, so no value help buttons; 2 or 3 gives
                // true.
                mShowF4Help = lWorkspace.Connection.WorkspacesVersion >= BACKEND_VERSION_SUPPORTING_VALUE_HELP;
                mWizardResult.ProviderConfig.Workspace = lWorkspace;
                // Forced so the provider config becomes the processor's context even if it already
                // was mCurrentContextModel.
                CalculateContext(mWizardResult.ProviderConfig, mWizardResult.ProviderConfig.GetType().Name, true);
                DisplayColumnInfos();
                ((CrProviderLocalConfig)mWizardResult.ProviderConfig).GenerateNameProposalFromColumns();
                lRet = true;
            }
            Redisplay();
            // Here the buttons follow model validity only. Back is always enabled, and OK uses the
            // same check as Next.
            bool lOkState = IsModelStateValidForOk();
            bool lNextState = IsModelStateValidForNext();
            OnWsWizardStatusChanged(true, lNextState, lOkState);

            // The column length check needs both BW system info from the connection and a local
            // provider config; otherwise it is skipped.
            IBwSystemInfo lSystemInfo = lWorkspace != null ? lWorkspace.Connection.SystemInfo as IBwSystemInfo : null;
            CrProviderLocalConfig lLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;
            if (lSystemInfo != null && lLocalConfig != null)
            {
                HandleMaxLengthOfColumnValues(lSystemInfo, lLocalConfig.ColumnInfos);
            }

            // Updates the message line from the UI checks, which include the tracker just rebuilt
            // by DisplayColumnInfos.
            ValidityStateMessage();

            return lRet;
        }

        public void RefreshInputParamAndUpdate(CnWorkspaceWizardResult iWizardResult)
        {
            mWizardResult = iWizardResult;

            // Unlike SetInputParamAndUpdate, this path does not force the context, does not
            // regenerate the name proposal and raises no status event.
            CalculateContext(mWizardResult.ProviderConfig, mWizardResult.ProviderConfig.GetType().Name);
            DisplayColumnInfos();
            Redisplay();
        }

        private void DisplayColumnInfos()
        {
            CrProviderLocalConfig lProviderLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;

            // Only a local provider config has column infos. For any other config type the grid
            // and tracker keep their previous content.
            if (lProviderLocalConfig != null)
            {
                FillColumnValidity(lProviderLocalConfig.ColumnInfos);
                FillGrid(lProviderLocalConfig.ColumnInfos);
            }
        }

        /// <summary>
        /// A null list returns without clearing, so the previous validity entries stay in place.
        /// </summary>
        private void FillColumnValidity(IEnumerable<CrColumnInfoConfig> iColumnInfos)
        {
            if (iColumnInfos != null)
            {
                mEaUploadGridRowValidiy.Rows.Clear();

                foreach (CrColumnInfoConfig lColumnInfo in iColumnInfos)
                {
                    // Validity entries are rebuilt on each call, one per column in grid row
                    // order, so the 1-based lookup matches the rows filled by FillGrid.
                    mEaUploadGridRowValidiy.AddElement(lColumnInfo.ColumnName.StringValue);
                }
            }
        }

        public void AfterBack()
        {
            // Both checks run GetIsResultOkForUpload, which posts an error message to the
            // messenger whenever the name check fails.
            bool lNextState = BeforeNext();
            bool lOkState = BeforeOk();
            OnWsWizardStatusChanged(true, lNextState, lOkState);
        }

        public bool BeforeBack()
        {
            return true;
        }

        /// <summary>
        /// Needs a provider config with a workspace; otherwise it returns false without any name
        /// check.
        /// </summary>
        public bool BeforeNext()
        {
            bool lRet = false;

            if (mWizardResult.ProviderConfig != null &&
                mWizardResult.ProviderConfig.Workspace != null)
            {
                lRet = GetIsResultOkForUpload();
            }

            return lRet;
        }

        /// <summary>
        /// Same check as BeforeNext: the name must pass CheckName and the provider config must be
        /// valid.
        /// </summary>
        public bool BeforeOk()
        {
            bool lRet = false;

            if (mWizardResult.ProviderConfig != null &&
                mWizardResult.ProviderConfig.Workspace != null)
            {
                lRet = GetIsResultOkForUpload();
            }

            return lRet;
        }

        public ICnWizardStepState GetWizardStep()
        {
            // The saved state holds only StateId and the workspace, which is null when the wizard
            // result has none.
            CrWorkspace lWorkspace = null;

            if (mWizardResult != null && mWizardResult.ProviderConfig != null &&
                mWizardResult.ProviderConfig.Workspace != null)
            {
                lWorkspace = mWizardResult.ProviderConfig.Workspace;
            }

            return new EaWorkspaceControlState(StateId, lWorkspace);
        }

        public bool SetWizardStep(ICnWizardStepState iState)
        {
            // Compares exact runtime types, so a subclass of EaWorkspaceControlState is rejected
            // as well.
            if (iState.GetType() != typeof(EaWorkspaceControlState))
            {
                return false;
            }

            EaWorkspaceControlState lState = iState as EaWorkspaceControlState;

            if (lState.Workspace == null)
            {
                return false;
            }

            // Restoring runs the full load, including grid fill, name proposal and button update.
            SetInputParamAndUpdate(lState.Workspace);

            return true;
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed from the command processor before the components are
                // disposed, so the processor no longer calls into a disposed control.
                TryCommandProcessorUnregisterHandler();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private void HandleMaxLengthOfColumnValues(IBwSystemInfo iBwSystemInfo, List<CrColumnInfoConfig> iColumnInfoConfigs)
        {
            // The connection is looked up by the BW system alias. If it is not a CrBwConnection,
            // nothing is checked or reported.
            CrBwConnection connection = CrSession.Instance.GetConnectionManager().GetConnection(iBwSystemInfo.Alias) as CrBwConnection;
            if (connection != null)
            {
                int maxLength = connection.MaxChavlLength;
                // A negative backend value falls back to 60; zero and positive values are used as
                // they are.
                if (maxLength < 0)
                {
                    maxLength = MAX_CHAVL_LENGTH_FALLBACK; //fallback length in case we didn't get proper length from backend
                }

                StringBuilder sb = new StringBuilder();
                bool anyColumnTooLong = false;
                // Example: with a limit of 60 and columns A (MaxLength 80), B (40) and C (70), the
                // builder ends up as "A, C, ".
                foreach (var columnInfo in iColumnInfoConfigs)
                {
                    if (columnInfo.MaxLength > maxLength)
                    {
                        anyColumnTooLong = true;
                        sb.Append(columnInfo.ColumnName.StringValue);
                        sb.Append(", ");
                    }
                }

                if (!anyColumnTooLong)
                {
                    return; //no issues
                }

                string cols = sb.ToString();
                // Cuts the final ", ", turning "A, C, " into "A, C". There is always at least one
                // name here, because the early return handles the case with none.
                cols = cols.Remove(cols.Length - 2);

                // The error is added to the session messenger only; it does not change the wizard
                // buttons.
                string msg = CoLanguageOptions.GetLocalizedText("msg.wsp.uplvalexceedinglength", "The following columns contain data which is too long: {0}", cols);
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, msg);
                CrSession.Instance.Messenger.Add(config);
            }
        }

        /// <summary>
        /// Redisplays this instance.
        /// </summary>
        private void Redisplay()
        {
            // Copies description, technical name and the full prefix label from the provider
            // config. The text box properties are skipped when they were not created in design
            // mode.
            if (mWizardResult != null && mWizardResult.ProviderConfig != null)
            {
                if (mPropertyDescription != null)
                {
                    mPropertyDescription.StringValue = mWizardResult.ProviderConfig.Description.StringValue;
                }

                cnLblPrefix.Text = mWizardResult.ProviderConfig.GetFullPrefix();

                if (mPropertyTechnicalName != null)
                {
                    mPropertyTechnicalName.StringValue = mWizardResult.ProviderConfig.Name.StringValue;
                }
            }
        }

        private bool GetIsResultOkForUpload()
        {
            string lInvalidReason = "";
            CrProviderConfig lProvider = mWizardResult.ProviderConfig;

            // When the name is rejected, CheckName puts a suggested alternative in the out
            // parameter; it is formatted into "Provided name is not valid. Consider to use {0}
            // instead" and posted as an error.
            bool lRet = lProvider.Workspace.CheckName(lProvider, false, out lInvalidReason);

            if (!lRet)
            {
                lInvalidReason = string.Format(CoLanguageOptions.GetLocalizedText("lbl.wsp.upl.invalidname", "Provided name is not valid. Consider to use {0} instead"), lInvalidReason);

                CoMessengerConfig lConfig = new CoMessengerConfig(CoeMessageType.Error, lInvalidReason);
                CnSession.Instance.Messenger.Add(lConfig);
            }
            else
            {
                // Full provider validity is checked only after the name has been accepted.
                lRet = mWizardResult.ProviderConfig.IsValid();
            }

            return lRet;
        }

        private void CalculateContextOnCurrentGridRow(int iRowIndex)
        {
            // Each grid row's tag holds its column info, set in FillGrid. The context key is the
            // row index as text, which CommandDeserializedHandler and ContextDeserializedHandler
            // later parse back into a row.
            CrColumnInfoConfig lColumn = cnCommandGrid.RowStyles[iRowIndex].Tag as CrColumnInfoConfig;

            if (lColumn != null && lColumn != mCurrentContextModel)
            {
                CalculateContext(lColumn, iRowIndex.ToString());
            }
        }

        #region Handle Context/Commands
        /// <summary>
        /// Calculates the context.
        /// </summary>
        /// <param name="iModel">The i model.</param>
        /// <param name="iIdentifyer">The i indentifyer.</param>
        private void CalculateContext(ICoModel iModel, string iIdentifyer)
        {
            CalculateContext(iModel, iIdentifyer, false);
        }

        /// <summary>
        /// Calculates the context.
        /// </summary>
        /// <param name="iModel">The i model.</param>
        /// <param name="iIdentifyer">The i indentifyer.</param>
        /// <param name="iForce">if set to <c>true</c> [i force].</param>
        private void CalculateContext(ICoModel iModel, string iIdentifyer, bool iForce)
        {
            // Runs when the model differs from the current context or when forced. The context
            // then becomes a single CrView whose key identifies the source: a row number or the
            // provider config type name.
            if (!(iModel == mCurrentContextModel) | iForce)
            {
                mCurrentContextModel = iModel;
                CrView lView = new CrView();
                lView.Key = iIdentifyer;
                lView.ModelObject = iModel;
                List<ICoSelectable> lSelection = new List<ICoSelectable>();
                lSelection.Add(lView);
                ControlCommandProcessor.CalculateContext(lSelection);
            }
        }
        #endregion

        #region State handling

        /// <summary>
        /// Determines whether [is model state valid for ok].
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if [is model state valid for ok]. <c>false</c> otherwise.
        /// </returns>
        private bool IsModelStateValidForOk()
        {
            // OK uses exactly the model check used for Next.
            return IsModelStateValidForNext();
        }

        /// <summary>
        /// Determines whether [is model state valid for next].
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if [is model state valid for next]. <c>false</c> otherwise.
        /// </returns>
        private bool IsModelStateValidForNext()
        {
            // Model-side check: a wizard result with a provider config, and that config reports
            // valid.
            if (mWizardResult == null)
            {
                return false;
            }
            if (mWizardResult.ProviderConfig == null)
            {
                return false;
            }

            return mWizardResult.ProviderConfig.IsValid();
        }

        /// <summary>
        /// Determines whether [is UI state valid for ok].
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if [is UI state valid for ok]. <c>false</c> otherwise.
        /// </returns>
        private bool IsUiStateValidForOk()
        {
            // OK additionally needs the wizard result's range to be valid on top of the Next
            // checks.
            bool lRet = IsUiStateValidForNext();

            if (lRet)
            {
                lRet = mWizardResult.IsRangeValid;
            }

            return lRet;
        }

        /// <summary>
        /// Determines whether [is UI state valid for next].
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if [is UI state valid for next]. <c>false</c> otherwise.
        /// </returns>
        private bool IsUiStateValidForNext()
        {
            // Checks run in order, and the first failure returns false: the wizard result must
            // exist, the technical name must be non-empty and shorter than 16 characters after
            // trimming, the description must be non-empty, and every grid name must be valid.
            if (mWizardResult == null)
            {
                return false;
            }
            else if (mTxtTechName.Text.Trim() == string.Empty)
            {
                return false;
            }
            else if (mTxtTechName.Text.Trim().Length >= MAX_TECH_NAME_LENGTH)
            {
                return false;
            }
            else if (mTxtDescription.Text.Trim() == string.Empty)
            {
                return false;
            }
            else if (!mEaUploadGridRowValidiy.IsValid())
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Fired when a command did a state change.
        /// </summary>
        /// <param name="iSender">The i sender.</param>
        /// <param name="iEventArgs">The i event args.</param>
        private void ControlCommandProcessor_ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            bool lUiState = IsUiStateValidForNext();
            // Model and UI states are combined with a non-short-circuit &, so both model checks
            // always run.
            bool lOkState = IsModelStateValidForOk() & lUiState;
            bool lNextState = IsModelStateValidForNext() & lUiState;
            OnWsWizardStatusChanged(true, lNextState, lOkState);
        }        

        /// <summary>
        /// Fired if command processing is over.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="CoProcessingFinishedEventArgs"/> instance containing the event data.</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Events from other processors are ignored; only commands run by this control's
            // processor update it.
            if (ControlCommandProcessor != null && sender == ControlCommandProcessor)
            {
                CrCommandMultiPropertyChange lCommandMultiPropertyChange = eventArgs.Command as CrCommandMultiPropertyChange;
                CnCommandLaunchValueHelp lCommandLaunchValueHelp = eventArgs.Command as CnCommandLaunchValueHelp;
                EaCommandColumnNameValidityChanged lCommandColumnNameCheck = eventArgs.Command as EaCommandColumnNameValidityChanged;

                if (lCommandMultiPropertyChange != null)
                {
                    // After a property change on a grid row, its four column properties are reset
                    // and refilled from the model, then UpdateGridUI adjusts that row's type list,
                    // measure cell and column 4 cell.
                    CrColumnInfoConfig lColumnInfoConfig = mCurrentContextModel as CrColumnInfoConfig;

                    if (lColumnInfoConfig != null)
                    {
                        mPropertyColName.ResetValue();
                        mPropertyIsMeasure.ResetValue();
                        mPropertyColumnType.ResetValue();
                        mPropertyTypeDetail.ResetValue();

                        mPropertyColName.StringValue = lColumnInfoConfig.ColumnName.StringValue;
                        mPropertyIsMeasure.BoolValue = lColumnInfoConfig.IsMeasure.BoolValue;
                        mPropertyColumnType.GenericValue = lColumnInfoConfig.Type.GenericValue;
                        mPropertyTypeDetail.StringValue = lColumnInfoConfig.InfoObjectName.StringValue;

                        UpdateGridUI(lColumnInfoConfig);
                    }

                    // When the context is the provider config, its description and name are pushed
                    // into the two text boxes.
                    CrProviderLocalConfig lProviderLocalConfig = mCurrentContextModel as CrProviderLocalConfig;

                    if (lProviderLocalConfig != null)
                    {
                        UpdateTextboxUi(lProviderLocalConfig);
                    }
                }
                else if (lCommandLaunchValueHelp != null)
                {
                    string lColumnInfoConfigInfoObjectName = lCommandLaunchValueHelp.ColumnInfoConfigInfoObjectName;
                    CrColumnInfoConfig lColumnInfoConfig = mCurrentContextModel as CrColumnInfoConfig;

                    // Copies the model's info object name into the type detail property only when
                    // the command ended with a non-empty name and a column is the current context.
                    if (lColumnInfoConfig != null && !string.IsNullOrEmpty(lColumnInfoConfigInfoObjectName))
                    {
                        mPropertyTypeDetail.StringValue = lColumnInfoConfig.InfoObjectName.StringValue;
                    }
                }
                else if (lCommandColumnNameCheck != null)
                {
                    // Buttons are enabled only when every column name is valid and the UI checks
                    // pass; otherwise Next and OK are both disabled while Back stays enabled.
                    bool lIsNamingOk = mEaUploadGridRowValidiy.IsValid();
                    bool lOkState = false;
                    bool lNextState = false;

                    if(lIsNamingOk)
                    {
                        lOkState = IsUiStateValidForOk();
                        lNextState = IsUiStateValidForNext();
                    }

                    OnWsWizardStatusChanged(true, lNextState, lOkState);
                }
            }
        }

        private Color GetColorForValidityState(bool iIsValid)
        {
           // Invalid names get a light pink background, and valid names get opaque white from ARGB
           // 255, 255, 255.
           return !iIsValid ? Color.LightPink : Color.FromArgb(255, 255, 255);
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandLaunchValueHelp lCommandLaunchValueHelp = iEventArgs.Command as CnCommandLaunchValueHelp;
            EaCommandColumnNameValidityChanged lCommandColumnNameValidChanged = iEventArgs.Command as EaCommandColumnNameValidityChanged;

            // A deserialized value help command has lost its workspace, which is not serialized,
            // so it is handed the current one again.
            if (lCommandLaunchValueHelp != null)
            {
                if (mWizardResult != null && mWizardResult.ProviderConfig != null)
                {
                    lCommandLaunchValueHelp.SetWorkspace(mWizardResult.ProviderConfig.Workspace);
                }
            }
            else if(lCommandColumnNameValidChanged != null)
            {
                int lRowIndex;
                // The context key was set from the grid row index in
                // CalculateContextOnCurrentGridRow. A key that does not parse, such as the
                // provider config type name, leaves the tracker unchanged.
                bool lParseState = int.TryParse(lCommandColumnNameValidChanged.CommandContext.FirstView.Key, out lRowIndex);
                
                if(lParseState)
                {
                    mEaUploadGridRowValidiy.SetNewValue(lCommandColumnNameValidChanged.CellValue, lRowIndex);
                }
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            ICoSelectable lFirstView = iEventArgs.Context.FirstView;
            // Only a local provider config is handled. Its type name marks a provider context, and
            // any numeric key marks a grid row context.
            CrProviderLocalConfig lLocalConfig = mWizardResult.ProviderConfig as CrProviderLocalConfig;

            if (lLocalConfig != null)
            {                
                string lKey = lFirstView.Key;

                foreach (ICoSelectable lSelectable in iEventArgs.Context.Views)
                {
                    // The key comes from the first view and does not change inside the loop. After
                    // the first pass, CalculateContext finds the same model already current and
                    // does nothing.
                    if (lLocalConfig.GetType().Name == lKey)
                    {
                        CalculateContext(lLocalConfig, lKey);
                    }
                    else
                    {
                        int lRowNumber;
                        bool lParseState = int.TryParse(lKey, out lRowNumber);

                        if (lParseState)
                        {
                            // The row becomes the current cell again before its column info is
                            // read from the row tag and restored as the context.
                            cnCommandGrid.CurrentCell.MoveTo(lRowNumber, 1);
                            CrColumnInfoConfig lColumnInfoConfig = cnCommandGrid.RowStyles[lRowNumber].Tag as CrColumnInfoConfig;
                            CalculateContext(lColumnInfoConfig, lKey);
                        }
                    }
                }           
            }
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Registers the prototypes that GetCommandClone later copies by COMMAND_NAME.
            commandProcessor.AddCommand(new CrCommandMultiPropertyChange(commandProcessor));
            commandProcessor.AddCommand(new CnCommandLaunchValueHelp(commandProcessor));
            commandProcessor.AddCommand(new EaCommandColumnNameValidityChanged(commandProcessor));
        }


        /// <summary>
        /// Gets or sets the control command processor.
        /// </summary>
        /// <value>The control command processor.</value>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mControlCommandProcessor;
            }
            set
            {

                // Unsubscribes from the previous processor before switching, so only the new one
                // raises ContextChanged on this control.
                TryCommandProcessorUnregisterHandler();
                mControlCommandProcessor = value;

                if (mControlCommandProcessor != null)
                {
                    mControlCommandProcessor.ContextChanged += new CoCommandProcessor.ContextChangedEventHandler(ControlCommandProcessor_ContextChanged);
                }
            }
        }

        private void TryCommandProcessorUnregisterHandler()
        {
            if (ControlCommandProcessor != null)
            {
                ControlCommandProcessor.ContextChanged -= new CoCommandProcessor.ContextChangedEventHandler(ControlCommandProcessor_ContextChanged);
            }
        }

        private void UploadConfigControl_Enter(object sender, EventArgs e)
        {
            // Entering either text box makes the provider config the context, keyed by its type
            // name as ContextDeserializedHandler expects.
            CalculateContext(mWizardResult.ProviderConfig, mWizardResult.ProviderConfig.GetType().Name);
        }

        private void cnCommandGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            int lRowIndex = cnCommandGrid.CurrentCell.RowIndex;
            GridCurrentCell lCellRef = cnCommandGrid.CurrentCell;

            // Only the column name column is tracked. The grid row index is used directly as the
            // tracker's 1-based index, because data rows start at 1.
            if (lCellRef.RowIndex >= 0 && lCellRef.ColIndex == 1)
            {
                string lValue = lCellRef.Renderer.ControlText;
                bool lValidityHasChanged;
                bool lRowHasValidityChanged;
                bool lIsCellValueValid = mEaUploadGridRowValidiy.SetNewValue(lValue, lRowIndex, out lValidityHasChanged, out lRowHasValidityChanged);

                // The row colour and message line are refreshed on every change of the current
                // cell, whether or not validity flipped.
                ValidityStateToUi(lCellRef.RowIndex);
                
                // The command runs only when this row's validity flipped.
                // ProcessingFinishedHandler then recomputes the buttons, and the command carries
                // the text so it can be applied again on deserialization.
                if (lRowHasValidityChanged)
                {
                    EaCommandColumnNameValidityChanged lCommand = ControlCommandProcessor.GetCommandClone(EaCommandColumnNameValidityChanged.COMMAND_NAME) as EaCommandColumnNameValidityChanged;

                    lCommand.CellValue = lValue;

                    ControlCommandProcessor.DoExecuteCommand(lCommand);
                }
            }
        }
        
        private void cnCommandGrid_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
        {
            // Only the type detail column has a button. Moving the current cell to the clicked
            // cell comes before mCurrentContextModel is read, so the row's activation can set the
            // context.
            if (e.ColIndex == 4)
            {
                cnCommandGrid.CurrentCell.MoveTo(e.RowIndex, e.ColIndex);
                CrColumnInfoConfig lColumnInfoConfig = mCurrentContextModel as CrColumnInfoConfig;
                 // Rows with type INITIAL show a numeric up-down in column 4 and get no value
                 // help.
                 if (lColumnInfoConfig != null && lColumnInfoConfig.Type.GenericValue != CreColumnType.INITIAL)
                 {
                     CnCommandLaunchValueHelp lCommand = ControlCommandProcessor.GetCommandClone(CnCommandLaunchValueHelp.COMMAND_NAME) as CnCommandLaunchValueHelp;
                     if (lCommand != null)
                     {
                         lCommand.SetWorkspace(mWizardResult.ProviderConfig.Workspace);
                         lCommand.SetIsMeasure(lColumnInfoConfig.IsMeasure.BoolValue);
                         ControlCommandProcessor.DoExecuteCommand(lCommand);
                     }
                 }
            }
        }

        void cnCommandGrid_CurrentCellActivating(object sender, GridCurrentCellActivatingEventArgs e)
        {
            int lRowIndex = e.RowIndex;
            CalculateContextOnCurrentGridRow(lRowIndex);
        }

        private void cnCommandGrid_Resize(object sender, EventArgs e)
        {
            // Column 3 takes whatever width is left. With a client width of 600, it becomes 600 -
            // 150 - 70 - 150 = 230.
            cnCommandGrid.ColWidths[3] = cnCommandGrid.ClientSize.Width - cnCommandGrid.ColWidths[1] - cnCommandGrid.ColWidths[2] - cnCommandGrid.ColWidths[4];
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Any text change re-evaluates the UI checks, the message line and the buttons; the
            // model is not consulted here.
            bool lOkState = IsUiStateValidForOk();
            bool lNextState = IsUiStateValidForNext();
            ValidityStateMessage();
            OnWsWizardStatusChanged(true, lNextState, lOkState);
        }
        #endregion

        #region Grid Handling
        /// <summary>
        /// Fills the grid.
        /// </summary>
        /// <param name="iColumnInfos">The i view fields.</param>
        private void FillGrid(List<CrColumnInfoConfig> iColumnInfos)
        {
            if (iColumnInfos != null)
            {
                // The row count equals the number of column infos, and rows 1 to n are filled in
                // list order, the same order FillColumnValidity uses.
                cnCommandGrid.RowCount = iColumnInfos.Count;
                int lRowNumber = 1;

                foreach (CrColumnInfoConfig lObj in iColumnInfos)
                {
                    // The tag is set before CreateConfigRow, because UpdateGridUI finds the row by
                    // comparing tags with the column info.
                    cnCommandGrid.RowStyles[lRowNumber].Tag = lObj;
                    CreateConfigRow(lObj, lRowNumber);
                    lRowNumber++;
                }
            }
        }

        /// <summary>
        /// Creates the config row.
        /// </summary>
        /// <param name="iColumnInfoConfig">The i column info config.</param>
        /// <param name="lRowNumber">The l row number.</param>
        private void CreateConfigRow(CrColumnInfoConfig iColumnInfoConfig, int lRowNumber)
        {
            // The column properties write into the current row, so each row is made current while
            // its values are set, then deactivated at the end.
            cnCommandGrid.CurrentCell.MoveTo(lRowNumber, 1);

            mPropertyColName.ResetValue();
            mPropertyIsMeasure.ResetValue();
            mPropertyColumnType.ResetValue();
            mPropertyTypeDetail.ResetValue();
            
            mPropertyColName.StringValue = iColumnInfoConfig.ColumnName.StringValue;
            mPropertyIsMeasure.BoolValue = iColumnInfoConfig.IsMeasure.BoolValue;
            mPropertyColumnType.GenericValue = iColumnInfoConfig.Type.GenericValue;
            // FillTypeCombobox runs before the type detail is set, because it may change the
            // model's type from INITIAL to a default.
            FillTypeCombobox(iColumnInfoConfig, cnCommandGrid[lRowNumber, 3]);
            mPropertyTypeDetail.StringValue = iColumnInfoConfig.InfoObjectName.StringValue;
            UpdateGridUI(iColumnInfoConfig);

            cnCommandGrid.CurrentCell.Deactivate(false);
        }

        private void FillTypeCombobox(CrColumnInfoConfig iColInfoConfig, GridStyleInfo iCell)
        {
            bool lInsert = true;
            // A cell with no list always gets one. A cell with a list is rebound only when the
            // list does not match the measure flag; for example, a measure row holding the
            // dimension list is switched.
            if(iCell.DataSource != null)
            {
                lInsert = (iColInfoConfig.IsMeasure.BoolValue && iCell.DataSource != mColumnTypesMeasure) || (!iColInfoConfig.IsMeasure.BoolValue && iCell.DataSource != mColumnTypesDimension);
            }

            if(lInsert)
            {
                iCell.DataSource = iColInfoConfig.IsMeasure.BoolValue ? mColumnTypesMeasure : mColumnTypesDimension;
                iCell.ValueMember = "GenericValue";
                iCell.DisplayMember = "StringValue";

                //If combobox is filled, we ensure a default type accommodating the isMeasure state of the config.
                if (!iColInfoConfig.IsMeasure.BoolValue)
                {
                    // Only when a list is attached does an INITIAL type get a default: NOKF_CHAR
                    // for dimensions and KF_DECIMAL for measures, written to both the model and
                    // the cell.
                    if (iColInfoConfig.Type.Value.Equals(CreColumnType.INITIAL))
                    {
                        iColInfoConfig.Type.Value = CreColumnType.NOKF_CHAR;
                        iCell.CellValue = CreColumnType.NOKF_CHAR;
                    }
                }
                else //if it is a measure
                {
                    if (iColInfoConfig.Type.Value.Equals(CreColumnType.INITIAL))
                    {
                        iColInfoConfig.Type.Value = CreColumnType.KF_DECIMAL;
                        iCell.CellValue = CreColumnType.KF_DECIMAL;
                    }
                }
            }
        }

        private void UpdateGridUI(CrColumnInfoConfig iColInfoConfig)
        {
            // Searches rows by reference equality of the tag and stops at the first match.
            for (int rowIndex = 1; rowIndex <= cnCommandGrid.RowCount; rowIndex++)
            {
                CrColumnInfoConfig lColumnInfoConfig = cnCommandGrid.RowStyles[rowIndex].Tag as CrColumnInfoConfig;

                if (lColumnInfoConfig != null && lColumnInfoConfig == iColInfoConfig)
                {
                    FillTypeCombobox(iColInfoConfig, cnCommandGrid[rowIndex, 3]);

                    // The measure check box can be changed only when the column info allows it to
                    // be a measure.
                    cnCommandGrid[rowIndex, 2].Enabled = iColInfoConfig.IsMeasurePossible;

                    if (iColInfoConfig.Type.GenericValue == CreColumnType.INITIAL)
                    {
                        int lNumber;
                        // Example: an info object name of "20" gives 20, while "" or "0" fails the
                        // test below and gives 12. The up-down range is 1 to 99 in steps of 1.
                        int.TryParse(iColInfoConfig.InfoObjectName.StringValue, out lNumber);
                        if (lNumber < 1)
                        {
                            lNumber = 12;
                        }
                        SetCellState(cnCommandGrid[rowIndex, 4], true);
                        cnCommandGrid[rowIndex, 4].CellType = GridCellType.NumericUpDown.ToString();
                        cnCommandGrid[rowIndex, 4].CellValue = lNumber;
                        cnCommandGrid[rowIndex, 4].NumericUpDown = new GridNumericUpDownCellInfo(1, 99, lNumber, 1, false);
                        // Returns here, so INITIAL rows skip ValidityStateToUi in this method.
                        return;
                    }
                    else
                    {
                        // A cell left as a numeric up-down from an earlier INITIAL type goes back
                        // to a text box and is disabled first.
                        if (cnCommandGrid[rowIndex, 4].CellType == GridCellType.NumericUpDown.ToString())
                        {
                            cnCommandGrid[rowIndex, 4].CellType = GridCellType.TextBox.ToString();
                            SetCellState(cnCommandGrid[rowIndex, 4], false);
                        }

                        // The button appears only for Value_Help_Attr_ID and Other_Attr_ID types
                        // when the backend supports value help. The cell stays enabled for those
                        // two types even without the button.
                        bool lShowButton = iColInfoConfig.Type.GenericValue == CreColumnType.Value_Help_Attr_ID || iColInfoConfig.Type.GenericValue == CreColumnType.Other_Attr_ID;
                        cnCommandGrid.ShowButton(cnCommandGrid[rowIndex, 4], lShowButton && mShowF4Help);
                        SetCellState(cnCommandGrid[rowIndex, 4], lShowButton);
                    }

                    ValidityStateToUi(rowIndex);
                    break;
                }
            }
        }

        /// <summary>
        /// Updates the textbox UI.
        /// </summary>
        /// <param name="iLocalConfig">The local config.</param>
        private void UpdateTextboxUi(CrProviderLocalConfig iLocalConfig)
        {
            // Writes through the text boxes' bound properties.
            mTxtDescription.Property.StringValue = iLocalConfig.Description.StringValue;
            mTxtTechName.Property.StringValue = iLocalConfig.Name.StringValue;
        }

        private void SetCellState(GridStyleInfo iCell, bool iEnabled)
        {
            iCell.Enabled = iEnabled;
            iCell.BackColor = iEnabled ? Color.White : Color.LightGray;
        }

        private void ValidityStateToUi(int iRowIndex)
        {
            // Maps the 1-based grid row to the tracker's 0-based list, so row 1 reads Rows[0].
            bool lIsValid = mEaUploadGridRowValidiy.Rows[iRowIndex - 1].IsValid;
            cnCommandGrid[iRowIndex, 1].BackColor = GetColorForValidityState(lIsValid);
            ValidityStateMessage();
        }

        private void ValidityStateMessage()
        {
            bool lValid = IsUiStateValidForNext();
            // The same localized text appears for every failing check in IsUiStateValidForNext,
            // including an empty description or technical name, and is cleared when all checks
            // pass.
            mTxtMessage.Text = lValid ? "" : CoLanguageOptions.GetLocalizedText("msg.Wsp.EmptyOrTooLongColHeader", "Name is empty or too long");
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private CnLabel mLblDescription;
        private CnCommandTextBox mTxtDescription;
        private CnLabel mLblTechName;
        private CnCommandTextBox mTxtTechName;
        private CnPanel mPanelName;
        private CnPanel mPanelDescription;
        private CnLabel cnLblPrefix;
        private CnTextBox mTxtMessage;
        private CnPanel mPanelMessage;
        private CnCommandGrid cnCommandGrid;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mPanelMessage = new CnPanel();
            this.mTxtMessage = new CnTextBox();
            this.mPanelName = new CnPanel();
            this.cnLblPrefix = new CnLabel();
            this.mLblTechName = new CnLabel();
            this.mTxtTechName = new CnCommandTextBox();
            this.mPanelDescription = new CnPanel();
            this.mTxtDescription = new CnCommandTextBox();
            this.mLblDescription = new CnLabel();
            this.cnCommandGrid = new CnCommandGrid();
            this.mPanelMessage.SuspendLayout();
            this.mPanelName.SuspendLayout();
            this.mPanelDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cnCommandGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelMessage
            // 
            this.mPanelMessage.Controls.Add(this.mTxtMessage);
            this.mPanelMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelMessage.Location = new System.Drawing.Point(0, 550);
            this.mPanelMessage.Name = "mPanelMessage";
            this.mPanelMessage.Size = new System.Drawing.Size(471, 22);
            this.mPanelMessage.TabIndex = 26;
            // 
            // mTxtMessage
            // 
            this.mTxtMessage.BorderColor = System.Drawing.Color.Empty;
            this.mTxtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTxtMessage.Location = new System.Drawing.Point(0, 0);
            this.mTxtMessage.Name = "mTxtMessage";
            this.mTxtMessage.ReadOnly = true;
            this.mTxtMessage.Size = new System.Drawing.Size(471, 20);
            this.mTxtMessage.TabIndex = 0;
            this.mTxtMessage.TextKey = "";
            // 
            // mPanelName
            // 
            this.mPanelName.Controls.Add(this.cnLblPrefix);
            this.mPanelName.Controls.Add(this.mLblTechName);
            this.mPanelName.Controls.Add(this.mTxtTechName);
            this.mPanelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelName.Location = new System.Drawing.Point(0, 36);
            this.mPanelName.Name = "mPanelName";
            this.mPanelName.Size = new System.Drawing.Size(471, 34);
            this.mPanelName.TabIndex = 22;
            // 
            // cnLblPrefix
            // 
            this.cnLblPrefix.AutoSize = true;
            this.cnLblPrefix.ImageListKey = "";
            this.cnLblPrefix.Location = new System.Drawing.Point(109, 9);
            this.cnLblPrefix.Name = "cnLblPrefix";
            this.cnLblPrefix.Size = new System.Drawing.Size(46, 13);
            this.cnLblPrefix.TabIndex = 21;
            this.cnLblPrefix.Text = "@3PRE";
            this.cnLblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cnLblPrefix.TextKey = "";
            // 
            // mLblTechName
            // 
            this.mLblTechName.AutoSize = true;
            this.mLblTechName.ImageListKey = "";
            this.mLblTechName.Location = new System.Drawing.Point(3, 9);
            this.mLblTechName.Name = "mLblTechName";
            this.mLblTechName.Size = new System.Drawing.Size(85, 13);
            this.mLblTechName.TabIndex = 16;
            this.mLblTechName.Text = "Technical Name";
            this.mLblTechName.TextKey = "lbl.wsp.prov.name";
            // 
            // mTxtTechName
            // 
            this.mTxtTechName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTxtTechName.BorderColor = System.Drawing.Color.Empty;
            this.mTxtTechName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mTxtTechName.ControlCommandProcessor = null;
            this.mTxtTechName.Location = new System.Drawing.Point(164, 6);
            this.mTxtTechName.Name = "mTxtTechName";
            this.mTxtTechName.Property = null;
            this.mTxtTechName.Size = new System.Drawing.Size(300, 20);
            this.mTxtTechName.TabIndex = 20;
            this.mTxtTechName.TextKey = "";
            this.mTxtTechName.Enter += new System.EventHandler(this.UploadConfigControl_Enter);
            // 
            // mPanelDescription
            // 
            this.mPanelDescription.Controls.Add(this.mTxtDescription);
            this.mPanelDescription.Controls.Add(this.mLblDescription);
            this.mPanelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelDescription.Location = new System.Drawing.Point(0, 0);
            this.mPanelDescription.Name = "mPanelDescription";
            this.mPanelDescription.Size = new System.Drawing.Size(471, 36);
            this.mPanelDescription.TabIndex = 21;
            // 
            // mTxtDescription
            // 
            this.mTxtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTxtDescription.BorderColor = System.Drawing.Color.Empty;
            this.mTxtDescription.ControlCommandProcessor = null;
            this.mTxtDescription.Location = new System.Drawing.Point(108, 8);
            this.mTxtDescription.Name = "mTxtDescription";
            this.mTxtDescription.Property = null;
            this.mTxtDescription.Size = new System.Drawing.Size(356, 20);
            this.mTxtDescription.TabIndex = 18;
            this.mTxtDescription.TextKey = "";
            this.mTxtDescription.Enter += new System.EventHandler(this.UploadConfigControl_Enter);
            // 
            // mLblDescription
            // 
            this.mLblDescription.AutoSize = true;
            this.mLblDescription.ImageListKey = "";
            this.mLblDescription.Location = new System.Drawing.Point(3, 11);
            this.mLblDescription.Name = "mLblDescription";
            this.mLblDescription.Size = new System.Drawing.Size(60, 13);
            this.mLblDescription.TabIndex = 19;
            this.mLblDescription.Text = "Description";
            this.mLblDescription.TextKey = "lbl.wsp.prov.description";
            // 
            // cnCommandGrid
            // 
            this.cnCommandGrid.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard) 
            | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.cnCommandGrid.ColCount = 4;
            this.cnCommandGrid.ControlCommandProcessor = null;
            this.cnCommandGrid.ControllerOptions = ((Syncfusion.Windows.Forms.Grid.GridControllerOptions)((((Syncfusion.Windows.Forms.Grid.GridControllerOptions.ClickCells | Syncfusion.Windows.Forms.Grid.GridControllerOptions.OleDataSource) 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.ResizeCells) 
            | Syncfusion.Windows.Forms.Grid.GridControllerOptions.ExcelLikeSelectionFrame)));
            this.cnCommandGrid.DefaultRowHeight = 20;
            this.cnCommandGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cnCommandGrid.Location = new System.Drawing.Point(0, 70);
            this.cnCommandGrid.Name = "cnCommandGrid";
            this.cnCommandGrid.Properties.RowHeaders = false;
            this.cnCommandGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.cnCommandGrid.ShowDisabledGridAsGray = true;
            this.cnCommandGrid.ShowRowHeaders = false;
            this.cnCommandGrid.Size = new System.Drawing.Size(471, 480);
            this.cnCommandGrid.SmartSizeBox = false;
            this.cnCommandGrid.TabIndex = 27;
            this.cnCommandGrid.Text = "cnCommandGrid";
            this.cnCommandGrid.ThemesEnabled = true;
            this.cnCommandGrid.UseRightToLeftCompatibleTextBox = true;
            this.cnCommandGrid.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            this.cnCommandGrid.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(this.cnCommandGrid_CellButtonClicked);
            this.cnCommandGrid.CurrentCellActivating += new Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventHandler(this.cnCommandGrid_CurrentCellActivating);
            this.cnCommandGrid.CurrentCellChanged += new System.EventHandler(this.cnCommandGrid_CurrentCellChanged);
            this.cnCommandGrid.Resize += new System.EventHandler(this.cnCommandGrid_Resize);
            // 
            // EaUploadConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cnCommandGrid);
            this.Controls.Add(this.mPanelMessage);
            this.Controls.Add(this.mPanelName);
            this.Controls.Add(this.mPanelDescription);
            this.Name = "EaUploadConfigControl";
            this.Size = new System.Drawing.Size(471, 572);
            this.mPanelMessage.ResumeLayout(false);
            this.mPanelMessage.PerformLayout();
            this.mPanelName.ResumeLayout(false);
            this.mPanelName.PerformLayout();
            this.mPanelDescription.ResumeLayout(false);
            this.mPanelDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cnCommandGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
