/*
 * Shows a plan function or plan sequence in a task pane control and turns the user's edits into
 * commands on that plan object. FillProperties is the entry point. It loads names, alias and the
 * changed-data flag, fills the plan variable grid and, for functions only, the filter grid of
 * selector characteristics, and at the end disables the editing controls when the protection check
 * refuses actions. Both grids use the same columns (name, reference type, value) and share one set
 * of handlers, and a row's reference type is kept only as localized text in column 2, which
 * Convert2RefType maps back to the enum. Each edit builds a CrPlanningConfigEntry from the row's
 * tag and sends it through ControlCommandProcessor, which must be set before any handler runs. For
 * value help the control is both context provider and receiver of the selector command, so the
 * chosen characteristic and components wait in fields between the button click and
 * ControlCommandProcessor_ProcessingFinished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
	/// <summary>
	/// Shows and edits the properties of a plan function or plan sequence.
	/// </summary>
	public partial class EaPlanObjectPropertiesControl : UserControl, ICrSelectorMemberContextProvider,
	                                                      ICrSelectorMemberReceiver, ICnThemedControl
	{
		/// <summary>
		/// Column 3 is the value column in both grids, column 1 the name and column 2 the reference
		/// type. Handlers compare ColIndex against this to tell whether an event concerns a value.
		/// </summary>
		private const int cValueColIndex = 3;

        /// <summary>
        /// Grid cell type names. AddCellButton resets every value cell to the text box type before
        /// it decides on a button, and the reference type cells use the combo box type.
        /// </summary>
        private static string cCellTypeTextBox = "TextBox";
        private static string cCellTypeComboBox = "ComboBox";
        
        /// <summary>
        /// The labels are localized once per instance and stored as the visible text of column 2.
        /// Convert2RefType and SetCellProperties compare against these exact strings, so the grid
        /// text is the only record of a row's reference type. mRefTypeIgnore maps to the Ignore
        /// type even though it reads Display.
        /// </summary>
        private string mRefTypeValue = CoLanguageOptions.GetLocalizedText("lbl.Value", "Value");
	    private string mRefTypeCell = CoLanguageOptions.GetLocalizedText("lbl.Cell", "Cell");
	    private string mRefTypeIgnore = CoLanguageOptions.GetLocalizedText("lbl.Display", "Display");
        private string mRefTypeFilter = CoLanguageOptions.GetLocalizedText("lbl.RefFilter", "from Filter");

		/// <summary>
		/// Index of the tab last selected in cnTabAdvFilter.
		/// ControlCommandProcessor_ProcessingFinished records it from tab selection commands, and
		/// it is restored when a plan function is filled. It starts at 0.
		/// </summary>
		private int mCurrentConfigTab;
        /// <summary>
        /// Set during Init, FillProperties and OnPlanFilterEdit. The drop-down close, lost-focus
        /// and checkbox handlers read it, so changes made by code do not turn into commands.
        /// </summary>
        private bool mIgnoreEvents = false;    // if true, events are ignored
        /// <summary>
        /// Plan object on display, replaced on every FillProperties call. The handlers read it, and
        /// several of them cast it to CrPlanningFunctionUsage.
        /// </summary>
        private CrPlanningObjectUsage mPlanObject;
        private CoCommandProcessor mControlCommandProcessor;
		private EaStructurePane mStructurePane;
        /// <summary>
        /// Choice list for column 2 of variable rows, built in Init in the order Value, Cell,
        /// Display. Variable rows cannot choose from Filter.
        /// </summary>
        private StringCollection mPlanVariableRefTypes;  // Available reference types for ObjectVariables
        /// <summary>
        /// Choice list for characteristic rows, in the order Value, Cell, from Filter. These rows
        /// have no Display choice.
        /// </summary>
        private StringCollection mALVLRefTypes;  // Available reference types for selector Characteristics
        /// <summary>
        /// Row of the value cell that became current, or -1 when no value edit is pending.
        /// ProcessCellValue uses it together with mCurrentCellValue and resets both after sending.
        /// </summary>
        private int mCurrentRow = -1;
	    /// <summary>
	    /// Characteristic the selector works on. It is set as a side effect of
	    /// CreatePlanConfigFromCellTag and read by the selector context members and by
	    /// SetValueInConfigEntry.
	    /// </summary>
	    private ICharacteristic mSelectorContextCharacteristic;
        /// <summary>
        /// Components chosen in the selector. applySelectionComponents stores them, and they are
        /// cleared before each selector run. They are read once the command returns and in
        /// ControlCommandProcessor_ProcessingFinished.
        /// </summary>
        private IComponentList mSelectorContextComponents;

		/// <summary>
		/// Column 1 tag of the row whose value button was clicked. The ComponentList getter reads
		/// it to start the selector from the row's current selection, and it is cleared after an
		/// edit is sent.
		/// </summary>
		private Object mCurrentCellTag;

		/// <summary>
		/// True while an assign-filter command started from the filter menu or the delete button
		/// runs. During that time FillPlanFunctionProperties does not rebuild the menu entries.
		/// </summary>
		private bool mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked;
		/// <summary>
		/// Value column text captured by sgridControl_CurrentCellChanged or by a switch from Cell
		/// to Value. ProcessCellValue sends it.
		/// </summary>
		private String mCurrentCellValue;
		/// <summary>
		/// Property bound to ctbFilter. A new one is created on every function fill.
		/// </summary>
		private CoPropertyString mPropertyPlanFunctionFilter;
		/// <summary>
		/// Entry built by the latest reference type change or value edit, then handed to
		/// OnPlanFilterEdit.
		/// </summary>
		private CrPlanningConfigEntry mConfigEntry;

	    /// <summary>
		/// default constructor
		/// </summary>
		public EaPlanObjectPropertiesControl()
		{
			// Init runs the designer code and wires the handlers before the auto-scale settings
			// below are applied.
			Init();
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

        /// <summary>
        /// Initializes the control - constructor method
        /// <para>!! Avoid call of virtual method from constructors !!</para>
        /// </summary>
		protected virtual void Init()
        {
			// The designer controls must exist before any of the following lines touch them.
			InitializeComponent();
			// Applies the task pane theme to the four buttons. InitializeButtonTheme decides which
			// properties each button type receives.
			InitializeButtonTheme(cnBtnF4ChangedData);
			InitializeButtonTheme(cnBtnDeleteALVLAssignment);
			InitializeButtonTheme(csbFilter);
			InitializeButtonTheme(cbtDeleteFilterAssignment);
             
            // The alias icon, the filter split button and both aggregation level buttons are wired
            // here. The delete-filter button and the checkbox are wired in the designer code.
            prpPlanObjectAlias.ChangeIconLabel.Click += EhChangeFormulaAliasClick;
			csbFilter.Click += csbFilter_Click;
			cnBtnF4ChangedData.Click += cnBtnF4ChangedData_Click;
			cnBtnDeleteALVLAssignment.Click += cnBtnDeleteALVLAssignment_Click;

			// Grid handlers are attached during the setup below, so events stay suppressed until
			// setup ends.
			mIgnoreEvents = true;  // set inside the function, reset after finish

		    cnTabAdvFilter.VSLikeScrollButton = true;

		    cnTabAdvFilter.ThemesEnabled = true;
			// Replaces the combined colour scheme from the designer code with Custom alone.
			cnTabAdvFilter.Office2007ColorScheme = Office2007Theme.Custom;
			tabPlanVariables.ThemesEnabled = true;
            tabALVLFilter.ThemesEnabled = true;
            tabALVLFilter.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.filter", "Filter");  

            // ALVL Dims Grid
            lblFilter.TextKey = "lbl.xl.plan.restrictdimensions";
            // The filter grid starts with no data rows and three columns. FillPlanFilters sets
            // RowCount later.
            this.sgrdALVLDims.Clear(false);
            // Horizontal scrolling is off and the grid does not scroll to the current cell.
            // ResizeGrids fits the columns to the visible width instead.
            this.sgrdALVLDims.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.sgrdALVLDims.AllowScrollCurrentCellInView = Syncfusion.Windows.Forms.Grid.GridScrollCurrentCellReason.None;
            this.sgrdALVLDims.RowCount = 0;
            this.sgrdALVLDims.ColCount = 3;
            // These widths are only the starting values. ResizeGrids replaces them on every
            // resize.
            this.sgrdALVLDims.ColWidths[1 ] = 150;  // Dimension Name
            this.sgrdALVLDims.ColWidths[2] = 80;    // Reference Type
            this.sgrdALVLDims.ColWidths[3] = 150;   // Value

            // set header texts
            this.sgrdALVLDims[0,1].Text = CoLanguageOptions.GetLocalizedText("lbl.Name", "Name");
            // Row 0 is the header row, so data rows start at 1 in every row calculation below.
            this.sgrdALVLDims[0,2].Text = CoLanguageOptions.GetLocalizedText("lbl.Type", "Type");
            this.sgrdALVLDims[0,3].Text = CoLanguageOptions.GetLocalizedText("lbl.Value", "Value");

            // Both grids share the same four handlers, and each handler recovers its grid from the
            // sender.
            sgrdALVLDims.CurrentCellCloseDropDown += sgridControl_CurrentCellCloseDropDown; 
		    sgrdALVLDims.CellButtonClicked += sgridControl_CellButtonClicked;
            sgrdALVLDims.CurrentCellChanged += sgridControl_CurrentCellChanged; 
            sgrdALVLDims.CurrentCellControlLostFocus += sgridControl_CurrentCellControlLostFocus;   

            // Variables grid
            this.sgrdPlanVariables.Clear(false);
			this.sgrdPlanVariables.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.sgrdPlanVariables.AllowScrollCurrentCellInView = Syncfusion.Windows.Forms.Grid.GridScrollCurrentCellReason.None;
			this.sgrdPlanVariables.ColCount = 3;       // variable name, reference type, value
            this.sgrdPlanVariables.RowCount = 0;       // contains no rows

			this.sgrdPlanVariables.ColWidths[ 1 ] = 150;  // variable name
			this.sgrdPlanVariables.ColWidths[ 2 ] = 80;   // reference type
			this.sgrdPlanVariables.ColWidths[ 3 ] = 150;  // variable value

            // set header texts
            this.sgrdPlanVariables[0,1].Text = CoLanguageOptions.GetLocalizedText("lbl.Name", "Name");
            this.sgrdPlanVariables[0,2].Text = CoLanguageOptions.GetLocalizedText("lbl.Type", "Type");
            this.sgrdPlanVariables[0,3].Text = CoLanguageOptions.GetLocalizedText("lbl.Value", "Value");   

            sgrdPlanVariables.CurrentCellCloseDropDown += sgridControl_CurrentCellCloseDropDown;
            sgrdPlanVariables.CellButtonClicked += sgridControl_CellButtonClicked;
            sgrdPlanVariables.CurrentCellChanged += sgridControl_CurrentCellChanged;
            sgrdPlanVariables.CurrentCellControlLostFocus += sgridControl_CurrentCellControlLostFocus;    
			
			// The order of the Add calls is the order of the drop-down choices.
			mPlanVariableRefTypes = new StringCollection();
			mPlanVariableRefTypes.Add(mRefTypeValue);
			mPlanVariableRefTypes.Add(mRefTypeCell);
			mPlanVariableRefTypes.Add(mRefTypeIgnore);

            mALVLRefTypes = new StringCollection();
            mALVLRefTypes.Add(mRefTypeValue);
            mALVLRefTypes.Add(mRefTypeCell);
            mALVLRefTypes.Add(mRefTypeFilter);

            // Registers the ButtonEdit cell model on both grids, so AddCellButton can switch value
            // cells to that type.
            RegisterCellModel.GridCellType(sgrdALVLDims, CustomCellTypes.ButtonEdit);
            RegisterCellModel.GridCellType(sgrdPlanVariables, CustomCellTypes.ButtonEdit);

            prpPlanObjectAlias.HeaderTextKey = "lbl.FormulaAlias";
          
            // Theme colours are applied while events are still suppressed.
            RefreshAccordingToTheme();

            mIgnoreEvents = false;

            mToolTip.SetToolTip(prpPlanObjectAlias.ChangeIconLabel, CoLanguageOptions.GetLocalizedText("ttp.pane.edFormAlias", "Edit Formula Alias"));
            mToolTip.SetToolTip(cnBtnF4ChangedData, CoLanguageOptions.GetLocalizedText("ttp.pane.plSelectALVL", "Select Aggregation Level"));
            mToolTip.SetToolTip(cnBtnDeleteALVLAssignment, CoLanguageOptions.GetLocalizedText("ttp.pane.plRemoveALVL", "Remove Aggregation Level"));
            mToolTip.SetToolTip(csbFilter, CoLanguageOptions.GetLocalizedText("ttp.pane.plSelectFilter", "Select Filter"));
            mToolTip.SetToolTip(cbtDeleteFilterAssignment, CoLanguageOptions.GetLocalizedText("ttp.pane.plRemoveFilter", "Remove Filter"));
		}

        /// <summary>
        /// A CnButton gets flat style, border colour, the custom-border flag and the visual style
        /// back colour. A CnSplitButton gets only flat style and the visual style back colour. Any
        /// other control is left unchanged.
        /// </summary>
        private void InitializeButtonTheme(Control iControl)
        {
            CnButton CNbutton = iControl as CnButton;
            CnSplitButton CNSplitbutton = iControl as CnSplitButton;

            if (CNbutton != null)
            {
                CNbutton.FlatStyle = CnThemeHelper.Taskpane.ButtonFlatStyle;
                CNbutton.BorderColor = CnThemeHelper.Taskpane.TextBoxBorderColor;
                CNbutton.DrawCustomBorder = CnThemeHelper.Taskpane.IsCustomBorderColor;
                CNbutton.UseVisualStyleBackColor = true;
            }
            else if (CNSplitbutton != null)
            {
                CNSplitbutton.FlatStyle = CnThemeHelper.Taskpane.ButtonFlatStyle;
                CNSplitbutton.UseVisualStyleBackColor = true;
            }

        }

	    /// <summary>
	    /// Gets the control command processor.
	    /// </summary>
	    public CoCommandProcessor ControlCommandProcessor
	    {
	        get { return mControlCommandProcessor; }
	        // The setter detaches ProcessingFinished from the previous processor before storing
	        // the new one, so a swap leaves exactly one subscription. Assigning null only
	        // detaches, and Dispose also calls RemoveEventHandlers.
	        set
	        {
	            RemoveEventHandlers();
	            mControlCommandProcessor = value;
	            if (mControlCommandProcessor != null)
	            {
	                mControlCommandProcessor.ProcessingFinished += ControlCommandProcessor_ProcessingFinished;
	            }
	        }
	    }

	    /// <summary>
	    /// Selects the tab with the given index, when the tab control has it.
	    /// </summary>
	    private void SetCurrentConfigTab(int iTabIndex)
	    {
	        // Indexes outside 0 to Count - 1 are ignored. For example, with two tab pages an index
	        // of 2 does nothing.
	        if (iTabIndex >= 0 && iTabIndex < cnTabAdvFilter.TabPages.Count)
	        {
	            cnTabAdvFilter.SelectedIndex = iTabIndex;
	        }
	    }

	    /// <summary>
	    /// Only ProcessingFinished is detached. This runs from the ControlCommandProcessor setter
	    /// and from Dispose.
	    /// </summary>
	    private void RemoveEventHandlers()
	    {
	        if (mControlCommandProcessor != null)
	        {
	            mControlCommandProcessor.ProcessingFinished -= ControlCommandProcessor_ProcessingFinished;
	        }
	    }

	    /// <summary>
		/// Gets/sets the structure pane the control belongs to.
		/// </summary>
		public EaStructurePane StructurePane
		{
			// Must be set before any edit. The value button and OnPlanFilterEdit use it to mark
			// the plan config property as ignored while commands run.
			get { return mStructurePane; }
			set { mStructurePane = value; }
		}

		/// <summary>
        /// Fills in the control with the properties of a Plan Object (Plan Function or Plan Sequence)
		/// </summary>
		public void FillProperties( CrPlanningObjectUsage iPO ) 
		{
		    // Every editable control is re-enabled first, because an earlier call may have
		    // disabled them. The Fill methods below may disable some again, and the protection
		    // check at the end overrides all of them.
		    prpPlanObjectAlias.ChangeIconLabel.Enabled = true;
		    chkDeltaHandling.Enabled = true;
		    cnBtnDeleteALVLAssignment.Enabled = true;
		    cnBtnF4ChangedData.Enabled = true;
		    cnTxtbALVLName.Enabled = true;
		    sgrdPlanVariables.Enabled = true;
		    sgrdALVLDims.Enabled = true;
		    cbtDeleteFilterAssignment.Enabled = true;
		    ctbFilter.Enabled = true;
		    csbFilter.Enabled = true;

		    CrPlanningObjectManager lPFManager = null;
			// Cleared so that the selector does not reuse a characteristic from the previous plan
			// object.
			mSelectorContextCharacteristic = null;

			mIgnoreEvents = true;  // set here, reset before returning from function

			// Layout is suspended while many controls change, and PerformLayout applies it once at
			// the end.
			base.SuspendLayout();

			mPlanObject = iPO;         // updates the local copy of the Planning Object

			// For a null plan object the displayed fields keep their previous values. Only the
			// enable states and the protection check are applied.
			if( mPlanObject != null )
			{
				// Detaches PlanObjectManager_ModelChanged from the parent manager's
				// ModelChangedEvent.
				lPFManager = mPlanObject.Parent as CrPlanningObjectManager;
				if( lPFManager != null ) // Manager can be NULL if a new object has been created but not added yet
					lPFManager.ModelChangedEvent -= new CommonEventHandler( PlanObjectManager_ModelChanged );
				                                                                                                
				string lTitleNameKey, lTitleTechNameKey;
				// Here sequences and functions differ only in the header keys and the title of the
				// variable tab.
				CrPlanningSequenceUsage lPSU = mPlanObject as CrPlanningSequenceUsage;
				if(lPSU != null)  // Plan Sequence
				{
					lTitleNameKey     = "lbl.xl.plan.sequence";
					lTitleTechNameKey = "lbl.xl.plan.sequencetech";
                    tabPlanVariables.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.sequencevariables", "Plan Variables");
				}
				else
				{
					lTitleNameKey     = "lbl.xl.plan.function";  // Function is default
					lTitleTechNameKey = "lbl.xl.plan.functiontech";
                    tabPlanVariables.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.functionvariables", "Plan Variables");
				}
                prpPlanObjectName.HeaderTextKey = lTitleNameKey;
                prpPlanObjectTechName.HeaderTextKey = lTitleTechNameKey;
                // Name and id come from ObjectInfo. The alias shown below is the plan object's Key
                // property.
                prpPlanObjectName.ValueLabel.Text    = mPlanObject.ObjectInfo.Name;
                prpPlanObjectTechName.ValueLabel.Text    = mPlanObject.ObjectInfo.Id;

                // fills the properties
                prpPlanObjectAlias.ValueLabel.Text = mPlanObject.Key.StringValue;
				// Setting Checked raises CheckStateChanged. mIgnoreEvents is true here, so
				// EhChangedData_CheckedChanged does not send a command.
				chkDeltaHandling.Checked = mPlanObject.ChangedData.BoolValue;

                // Cleared here. FillPlanSequenceProperties or FillPlanFunctionProperties then
                // write the actual aggregation level text.
                cnTxtbALVLName.Text = "";

                // The filter label, text box, split button and grid are visible only for a
                // CrPlanningFunctionUsage and are hidden for a sequence.
                bool lFunctionAvailable = false;
					
				if(mPlanObject is CrPlanningFunctionUsage)
				{
					lFunctionAvailable = true;
				}

    			lblFilter.Visible = lFunctionAvailable;
				ctbFilter.Visible = lFunctionAvailable;
				csbFilter.Visible = lFunctionAvailable;
				sgrdALVLDims.Visible    = lFunctionAvailable;

                // Set all the other view components
                FillPlanObjectProperties();
			}

            // This runs after filling, so it overrides every enable state set above. It also runs
            // when iPO is null.
            if (!ProtectionCheck.Instance.IsActionAllowed())
            {
                prpPlanObjectAlias.ChangeIconLabel.Enabled = false;
                chkDeltaHandling.Enabled = false;
                cnBtnDeleteALVLAssignment.Enabled = false;
                cnBtnF4ChangedData.Enabled = false;
                cnTxtbALVLName.Enabled = false;
                sgrdPlanVariables.Enabled = false;
                sgrdALVLDims.Enabled = false;
                cbtDeleteFilterAssignment.Enabled = false;
                ctbFilter.Enabled = false;
                csbFilter.Enabled = false;
            }

            base.ResumeLayout(false);
			base.PerformLayout();
			// Events are accepted again only after the layout has been applied.
			mIgnoreEvents = false;

			return;
		}
        
        /// <summary>
        /// Fills in the Plan Object properties that are specific to the Plan Object type (Plan Sequence / Plan Function)
        /// </summary>
		private void FillPlanObjectProperties()
		{
			// Anything that is not a sequence usage is treated as a function usage, and
			// FillPlanFunctionProperties casts it directly.
			CrPlanningSequenceUsage lPSU = mPlanObject as CrPlanningSequenceUsage;
			if( lPSU != null )
				FillPlanSequenceProperties();
			else
				FillPlanFunctionProperties();

            // Only functions restore the remembered tab. For sequences FillPlanSequenceProperties
            // already selects tab 0 and hides the filter tab.
            if (mPlanObject is CrPlanningFunctionUsage && this.cnTabAdvFilter.SelectedIndex != mCurrentConfigTab)
            {
                SetCurrentConfigTab(mCurrentConfigTab);
            }
        }

	    /// <summary>
	    /// Fills in the control with the Plan Sequence properties
	    /// </summary>
	    private void FillPlanSequenceProperties()
	    {
		    IPlanningSequence lIpsequence = null;
		    // The usage's PlanningObject is expected to be a CrPlanningSequence. If it is not, an
		    // error is logged and no variables are filled.
		    CrPlanningSequence lCRpsequence = (mPlanObject as CrPlanningSequenceUsage).PlanningObject as CrPlanningSequence;
		    
		    // Sequences show a fixed localized text in place of an aggregation level name.
		    cnTxtbALVLName.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.alvlDefText", "as defined per step");

		    if( lCRpsequence != null ) 
		    {
		      lIpsequence = lCRpsequence.BicsPlanningSequence;
		      if( lIpsequence != null )
		      {
		        // The checkbox is enabled only when the BICS sequence supports delta processing.
		        // The aggregation level controls also need ChangedData to be true. Value help is
		        // passed as false, so the select button stays disabled for sequences.
		        chkDeltaHandling.Enabled = lIpsequence.supportsDeltaProcessing();
		        EnableAggregationLevelProperties(lIpsequence.supportsDeltaProcessing() && mPlanObject.ChangedData.BoolValue, false);
		      }
		      // tabPlanVariables has TabIndex 1 in the designer code, so this selects tab 0, the
		      // variable tab.
		      SetCurrentConfigTab(tabPlanVariables.TabIndex - 1);   // view the variable tab by default
		      FillPlanVariables(lCRpsequence.InputVariables);
		    }
		    else
		    {
				CoLogger.Write("'EaPlanObjectProperties.FillPlanObjectProperties(..): CrPlanningSequenceUsage: lPSU.PlanningObject' is NULL", CoLogger.Severity.Error);            
		    }

		    // The filter tab is hidden for sequences, and ResizeGrids skips hidden tabs.
		    tabALVLFilter.TabVisible = false;
	    }

	    /// <summary>
	    /// Fills in the control with the Plan Function properties
	    /// </summary>
	    private void FillPlanFunctionProperties()
	    {
		    IPlanningFunction lIpfunction  = null;
		    CrPlanningFunctionUsage lPFU = (CrPlanningFunctionUsage)mPlanObject;
		    CrPlanningFunction lCRpfunction = mPlanObject.PlanningObject as CrPlanningFunction;		
		    // Fallback aggregation level name: the info provider name of the function's selector,
		    // or empty when there is no selector.
		    string lDeltaALVL = "";

		    if( lCRpfunction != null ) 
		    {
		      lIpfunction = lCRpfunction.BicsPlanningFunction;
		      if( lIpfunction != null )
		      {

		        if( lIpfunction.getSelector() != null )
		        {
		          lDeltaALVL = lIpfunction.getSelector().getInfoProvider().getName();
		        }

		        // An assigned DeltaALVL takes priority over the selector's info provider name. For
		        // example, with no DeltaALVL and a selector on provider P, the text box shows P.
		        this.cnTxtbALVLName.Text = mPlanObject.DeltaALVL != null ? mPlanObject.DeltaALVL.Id : lDeltaALVL;

		        chkDeltaHandling.Enabled = lIpfunction.supportsDeltaProcessing();

		        // True is passed for value help, so the select button follows the enable flag. The
		        // delete button also needs a DeltaALVL assignment.
		        EnableAggregationLevelProperties(lIpfunction.supportsDeltaProcessing() && mPlanObject.ChangedData.BoolValue, true);

		        // A new property is bound to the filter text box on every fill.
		        mPropertyPlanFunctionFilter = new CoPropertyString();
		        mPropertyPlanFunctionFilter.Name = "PlanFunctionFilter";

		        ctbFilter.Property = mPropertyPlanFunctionFilter;

		        // Delete-filter starts disabled. It is enabled only when a selector data provider
		        // is assigned, and that provider's display text is then shown.
		        cbtDeleteFilterAssignment.Enabled = false;

		        if(lPFU.SelectorDataProvider != null)
		        {
		          CoeKeyTextDisplay lDisplayValue = GetKeyTextDisplayValue();

		          ctbFilter.Text = GetDisplayText(lPFU.SelectorDataProvider, lDisplayValue);
			      
		          cbtDeleteFilterAssignment.Enabled = true;
		        }

		        // The data sources menu is created on the first fill and reused afterwards. Its
		        // ItemClicked handler is attached only at creation, so later fills add no second
		        // handler.
		        EaDataSourcesMenuStrip lPlanFilterWsVarMenu = null;
		        if (csbFilter.SplitMenuStrip == null)
		        {
		          lPlanFilterWsVarMenu = new EaDataSourcesMenuStrip(mPlanObject.ModelApplication);
		          csbFilter.SplitMenuStrip = lPlanFilterWsVarMenu;

		          lPlanFilterWsVarMenu.ItemClicked += Eh_DataSourceUsageAsFilterChosen;
		        }
		        else
		        {
		          lPlanFilterWsVarMenu = (EaDataSourcesMenuStrip) csbFilter.SplitMenuStrip;
		        }
		        // The entries are rebuilt on each fill, except while a menu-triggered assignment
		        // command is running.
		        if ( ! mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked )
		        {
		          lPlanFilterWsVarMenu.BuildDataSourceEntries();
		        }
		        // The arrow is enabled only when the menu has at least one entry. The check marks
		        // follow the currently assigned selector data provider.
		        csbFilter.ArrowEnabled = lPlanFilterWsVarMenu.Items.Count > 0;
		        lPlanFilterWsVarMenu.RefreshCheckmarks(lPFU.SelectorDataProvider);

		        tabALVLFilter.TabVisible = true;

		        // Filter rows are filled only when the function's variable processor reports that
		        // it is submitted.
		        if (mPlanObject.PlanningObject.VariableProcessor.isSubmitted())
		        {
		          FillPlanFilters(lPFU);
		        }

		        // For functions, as for sequences, the variables come from the planning object's
		        // InputVariables and are filled after the filters.
		        FillPlanVariables(lCRpfunction.InputVariables);
		      }
		    }
		    else
		    {
		      // Without a CrPlanningFunction the filter grid is disabled, an error is logged and
		      // no variables are filled.
		      sgrdALVLDims.Enabled = false;
				CoLogger.Write("'EaPlanObjectProperties.FillPlanObjectProperties(..): CrPlanningFunctionUsage: lPSU.PlanningObject' is NULL", CoLogger.Severity.Error);
		    }
    	}


		/// <summary>
		/// Returns the filter text for a data provider. Providers whose DataSourceInfo.Type is
		/// "Filter" use their selector's BICS object, and all others use their query view's. A null
		/// provider gives an empty string, and the text form follows iKeyTextDisplay.
		/// </summary>
		protected string GetDisplayText(ICrDataProvider iSelectorDataProvider, CoeKeyTextDisplay iKeyTextDisplay)
		{
            if (iSelectorDataProvider == null)
                return "";

			IObject lobj = null;
			if (iSelectorDataProvider.DataSourceInfo.Type == "Filter")
			{
				if (iSelectorDataProvider.CrSelector != null)
					lobj = iSelectorDataProvider.CrSelector.BicsObject as IObject;
			}
			else
			{
				if (iSelectorDataProvider.CrQueryView != null)
					lobj = iSelectorDataProvider.CrQueryView.BicsObject as IObject;
			}
			return CrBicsTextHelper.GetText(iKeyTextDisplay, lobj, true);
		}


        /// <summary>
        /// Globally enable/disable aggregation level properties.
        /// </summary>
        /// <param name="iEnable">True, to enable, false to disable.</param>
        /// <param name="iValueHelpEnabled">True, to allow the aggregation level value help.</param>
        private void EnableAggregationLevelProperties(bool iEnable, bool iValueHelpEnabled)
        {
            // The label follows iEnable. The select button also needs iValueHelpEnabled, and the
            // delete button also needs an assigned DeltaALVL. Example: a function with delta
            // support, ChangedData true and no DeltaALVL gets label and select enabled but delete
            // disabled.
            cnLblAggregationLevel.Enabled = iEnable;
            cnBtnF4ChangedData.Enabled = iEnable && iValueHelpEnabled;
            cnBtnDeleteALVLAssignment.Enabled = iEnable && mPlanObject.DeltaALVL != null;
        }
       
        /// <summary>
        /// Fills one filter row per selector characteristic that supports a selection state. It
        /// then writes the effective selection's input strings into the value column and finally
        /// applies stored cell references and filter keys. Any exception is logged and reported to
        /// the session messenger as an error, and the grid stays partly filled.
        /// </summary>
        private void FillPlanFilters(CrPlanningFunctionUsage iPFU)
        {
            CrPlanningFunction lPF = iPFU.PlanningObject as CrPlanningFunction;
            if (lPF == null)
            {
                return;
            }
            ICharacteristic lCharacteristic = null;
            IPlanningFunction lPlanFunctionBics = lPF.BicsPlanningFunction;
            try
            {
                ISelector lSelector = lPlanFunctionBics.getSelector();
                IUnmodifiableList lCharacteristics = lSelector.getCharacteristicsExt();

                // RowCount starts at the full characteristic count and is reduced after the loop.
                // Rows are packed, so characteristic i lands in row i + 1 minus the number of
                // skipped characteristics before it.
                sgrdALVLDims.RowCount = lCharacteristics.size();
                int lCharactericsHidden = 0;
                for (int i = 0; i < lCharacteristics.size(); i++)
                {
                    lCharacteristic = (ICharacteristic)lCharacteristics.get(i);
                    if (lCharacteristic != null)
                    {
                        if (lCharacteristic.supportsSelectionState())
                        {
                            // Example: for characteristics A, B, C where B has no selection state,
                            // A goes to row 1. B is skipped and the counter becomes 1, so C goes
                            // to row 3 - 1 = 2.
                            int rowIdx = i + 1 - lCharactericsHidden;

                            FillPlanFilterGridRow(lCharacteristic, rowIdx);

                            // Every filled row starts as Value. ApplyReferenceConfig_Filters may
                            // later switch it to Cell or Filter.
                            SetCellProperties(rowIdx, mRefTypeValue, sgrdALVLDims);
                        }
                        else
                        {
                            lCharactericsHidden++;
                        }
                    }
                }

                // reduces the number of rows of grid by hidden characteristics
                sgrdALVLDims.RowCount -= lCharactericsHidden;
                

                // Fill the filter values.
                java.util.Iterator iterator = lSelector.getEffectiveSelection().getCartesianProduct().getComponents().unmodifiableIterator();
                
                // Walks the components of the cartesian product of the selector's effective
                // selection. Each component is matched by info object name to a characteristic
                // that has a selection state, and its input string goes into that characteristic's
                // row.
                while (iterator.hasNext())
                {
                    IComponent lComponent = (IComponent)iterator.next();
                    ICharacteristic lChar = lSelector.getCharacteristic(lComponent.getInfoObject().getName());

                    if (lChar != null && lChar.supportsSelectionState())
                    {
                        for (int i = 0; i < lCharacteristics.size(); i++)
                        {
                            lCharacteristic = (ICharacteristic)lCharacteristics.get(i);

                            if (lCharacteristic.getName() == lComponent.getInfoObject().getName())
                            {
                                String input = ((IInputEnabled)lComponent).getInputString();
                                // Rows are addressed like the rows filled above, leaving out
                                // characteristics without selection state.
                                sgrdALVLDims[GetFilterRowIndex(lCharacteristics, i), cValueColIndex].Text = input;
                                break;
                            }
                        }

                    }
                }

                // Stored configuration is applied last, so it overrides the default Value type and
                // the selection values written above.
                ApplyReferenceConfig_Filters(iPFU, lCharacteristics);
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Critical);
                int MESSAGE_CODE_FILL_PLAN_FILTER_FAILED = 109002;
                CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, MESSAGE_CODE_FILL_PLAN_FILTER_FAILED);
                lMessengerConfig.InsertAtPosition = 0;
                EaSession.Instance.Messenger.Add(lMessengerConfig, null);  //add to the log
            }
        }

         /// <summary>
        /// fills one row in the ALVL Grid with the given characteristic
        /// </summary>
        /// <param name="iCharDimension"></param>
        /// <param name="iRowIndex"></param>
        private void FillPlanFilterGridRow(ICharacteristic iCharDimension, int iRowIndex)
        {
            // Column 1 shows the characteristic in the current key/text display and is disabled.
            // All three cells carry the characteristic as Tag, which the handlers use to rebuild
            // config entries and AddCellButton uses to decide on a button.
            CoeKeyTextDisplay lKeyTextDisplay = GetKeyTextDisplayValue();

            sgrdALVLDims[iRowIndex, 1].Text = CrBicsTextHelper.GetText(lKeyTextDisplay, iCharDimension);
            sgrdALVLDims[iRowIndex, 1].Tag = iCharDimension;
            sgrdALVLDims[iRowIndex, 1].Enabled = false;

            // Column 2 is a resizable combo box over mALVLRefTypes that defaults to Value. Column
            // 3 starts empty.
            sgrdALVLDims[iRowIndex, 2].CellType = cCellTypeComboBox;
			sgrdALVLDims[iRowIndex, 2].ChoiceList = mALVLRefTypes;
            sgrdALVLDims[iRowIndex, 2].DropDownStyle = GridDropDownStyle.Resizable;
            sgrdALVLDims[iRowIndex, 2].Text = mRefTypeValue;  // default
            sgrdALVLDims[iRowIndex, 2].Tag = iCharDimension;

            sgrdALVLDims[iRowIndex, 3].Text = "";
            sgrdALVLDims[iRowIndex, 3].Tag = iCharDimension;
        }

        /// <summary>
        /// Applies stored configuration to the filter rows. Characteristics with a cell reference
        /// get the address text and the Cell type. Characteristics listed in the filter keys then
        /// get the Filter type, so one present in both ends as Filter with the address still in its
        /// value cell. A null or empty collection skips its pass.
        /// </summary>
        private void ApplyReferenceConfig_Filters(CrPlanningFunctionUsage iPFU, IUnmodifiableList iALVL_Dims)
        {
            ICharacteristic lChar;
			Dictionary<string, string> lCellReferences = iPFU.GetCellReferences();
            if (lCellReferences != null && lCellReferences.Count > 0)
            {
                for (int i = 0; i < iALVL_Dims.size(); i++)
                {
                    lChar = (ICharacteristic)iALVL_Dims.get(i);
                    // Only characteristics with a selection state have rows, so all others are
                    // skipped before a row index is computed.
                    if (lChar.supportsSelectionState() && lCellReferences.ContainsKey(lChar.getName()))
                    {
                        // Same row addressing as the filter values, leaving out characteristics
                        // skipped while the rows were filled.
                        sgrdALVLDims[GetFilterRowIndex(iALVL_Dims, i), cValueColIndex].Text = lCellReferences[lChar.getName()];
						SetCellProperties(GetFilterRowIndex(iALVL_Dims, i), mRefTypeCell, sgrdALVLDims);
                    }
                }
            }

            List<string> lFilterKeys = iPFU.GetFilterKeys();
            if (lFilterKeys != null && lFilterKeys.Count > 0)
            {
                for (int i = 0; i < iALVL_Dims.size(); i++)
                {
                    lChar = (ICharacteristic)iALVL_Dims.get(i);
                    if (lChar.supportsSelectionState() && lFilterKeys.Contains(lChar.getName()))
                    {
						SetCellProperties(GetFilterRowIndex(iALVL_Dims, i), mRefTypeFilter, sgrdALVLDims);
                    }
                }
            }
        }

		/// <summary>
		/// Maps position iIndex in the characteristic list to its grid row: one past the index,
		/// minus each earlier characteristic without a selection state. Null entries are not
		/// subtracted, which matches the row numbering in FillPlanFilters. Example: for A, B (no
		/// selection state), C and iIndex 2, the row is 3 - 1 = 2.
		/// </summary>
		private int GetFilterRowIndex(IUnmodifiableList iCharacteristics, int iIndex)
		{
			int lRow = iIndex + 1;
			for (int i = 0; i < iIndex; i++)
			{
				ICharacteristic lChar = iCharacteristics.get(i) as ICharacteristic;
				if (lChar != null && !lChar.supportsSelectionState())
				{
					lRow--;
				}
			}
			return lRow;
		}

		private void FillPlanVariables( List<IVariable> iInputVariables )
		{
			// The variable tab is shown even when there are no variables.
			tabPlanVariables.TabVisible = true;   

			if( iInputVariables != null )
			{
				// One row per input variable, and row i + 1 belongs to variable i. Rows of
				// variables without a BICS variable or without string input stay empty but still
				// count.
				sgrdPlanVariables.RowCount = iInputVariables.Count;
						
				for(int i = 0; i < iInputVariables.Count; i++)
				{
					// Each variable is wrapped in a CrVariable bound to the model application,
					// which supplies its BICS variable, display name and input string.
					CrVariable lCrVariable = new CrVariable( iInputVariables[i], mPlanObject.ModelApplication );
					IVariable lIVariable = lCrVariable.BicsVariable;
					if( lIVariable != null )
					{
						if( lIVariable.supportsStringInput() )
						{
							FillPlanVariablesGridRow( lCrVariable, i );
							// AddCellButton must run before AddComboBox. The button step resets
							// the cell to a text box, and the combo step may then turn an OBJECT
							// variable's cell into a combo box.
							AddCellButton( sgrdPlanVariables[ i + 1, cValueColIndex ], mRefTypeValue );
							AddComboBox( sgrdPlanVariables[ i + 1, cValueColIndex ], mRefTypeValue );
						}
					}	
				}

				// Reference configuration is applied first and value configuration second. Each
				// pass touches only its own kind of entry.
				ApplyReferenceConfig_Variables( iInputVariables );
				ApplyValueConfig_Variables( iInputVariables );      
			}
			else  // No Input Variables for current Plan Object! 
			{
				CoLogger.Write("PlanFunction / PlanSequence not assigned?", CoLogger.Severity.Information);
			}
		}

		/// <summary>
		/// Fills variable row iRowIndex + 1 with three cells. The name cell is disabled and uses
		/// the current key/text display. The reference type is a combo over mPlanVariableRefTypes
		/// defaulting to Value, and the value cell is an editable text box holding the variable's
		/// input string. Every cell carries the BICS variable as Tag.
		/// </summary>
		private void FillPlanVariablesGridRow(CrVariable iCrVariable, int iRowIndex)
		{
			this.sgrdPlanVariables[ iRowIndex + 1, 1 ].Tag = iCrVariable.BicsVariable;
		    CoeKeyTextDisplay lKeyTextDisplay = GetKeyTextDisplayValue();
			this.sgrdPlanVariables[ iRowIndex + 1, 1 ].Text = iCrVariable.GetDisplayName(lKeyTextDisplay);
			this.sgrdPlanVariables[ iRowIndex + 1, 1 ].Enabled = false;

			this.sgrdPlanVariables[ iRowIndex + 1, 2 ].Tag = iCrVariable.BicsVariable;
			this.sgrdPlanVariables[ iRowIndex + 1, 2 ].CellType = cCellTypeComboBox;
			this.sgrdPlanVariables[ iRowIndex + 1, 2 ].ChoiceList = mPlanVariableRefTypes;
			this.sgrdPlanVariables[ iRowIndex + 1, 2 ].DropDownStyle = GridDropDownStyle.Resizable;
			this.sgrdPlanVariables[ iRowIndex + 1, 2 ].Text = mRefTypeValue;
			
			this.sgrdPlanVariables[ iRowIndex + 1, 3 ].Enabled = true;
			this.sgrdPlanVariables[ iRowIndex + 1, 3 ].Tag = iCrVariable.BicsVariable;
			this.sgrdPlanVariables[ iRowIndex + 1, 3 ].CellType = cCellTypeTextBox;
		    
			this.sgrdPlanVariables[ iRowIndex + 1, 3 ].Text = iCrVariable.GetInputString();
		}

        /// <summary>
        /// Reads the global key/text display setting on each call, so texts follow the setting in
        /// force at fill time.
        /// </summary>
        private CoeKeyTextDisplay GetKeyTextDisplayValue()
        {
            CoeKeyTextDisplay lKeyTextDisplay = CoDisplayUtils.CurrentKeyTextDisplay;
            return lKeyTextDisplay;
        }

		/// <summary>
		/// Marks variable rows from stored configuration. A variable with a cell reference whose
		/// reference entry is a variable entry shows the address and the Cell type. Otherwise a
		/// variable in the ignore list gets the Display type, and a name with a cell reference is
		/// never checked against the ignore list. Nothing happens when both collections are empty.
		/// </summary>
		private void ApplyReferenceConfig_Variables(List<IVariable> iInputVariables)
		{
            string lVariableString;

            IDictionary lCellReferences = mPlanObject.GetCellReferences();       // entries: variablename => cell address (A:1 style)
            List<string> lIgnoreVariables = mPlanObject.GetIgnoreVariables(true);  // List of variable names

            if (lCellReferences.Count > 0 || lIgnoreVariables.Count > 0)
            {
                for (int i = 0; i < iInputVariables.Count; i++)
                {
                    lVariableString = iInputVariables[i].getTechnicalName();
                    
                    if (lCellReferences.Contains(lVariableString))
                    {
                        // Cell references are keyed by name and may belong to a filter
                        // characteristic, so only variable entries are applied to this grid.
                        if (mPlanObject.GetReferenceConfigEntry(lVariableString).IsVariableEntry)
                        {
                            sgrdPlanVariables[i + 1, cValueColIndex].Text = (string) lCellReferences[lVariableString];
                            SetCellProperties(i + 1, mRefTypeCell, sgrdPlanVariables);
                        }
                    }
                    else if (lIgnoreVariables.Contains(lVariableString))
                    {
                        SetCellProperties(i + 1, mRefTypeIgnore, sgrdPlanVariables);
                    }
                }
            }
		}

		/// <summary>
		/// Writes stored values back into Value rows. For each variable whose value config entry is
		/// a variable entry of type Value, InputValue is shown, and a ComponentListInputString,
		/// when present, replaces it. The row is then marked as Value again, which also re-adds its
		/// button or combo box.
		/// </summary>
		private void ApplyValueConfig_Variables(List<IVariable> iInputVariables)
		{
		    for (int i = 0; i < iInputVariables.Count; i++)
		    {
		      string lVarStr = iInputVariables[i].getTechnicalName();
        
		      CrPlanningConfigEntry lEntry = mPlanObject.GetValueConfigEntry(lVarStr);
		      if (lEntry != null)
		      {
		        if ((lEntry.IsVariableEntry) && (lEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value))
		        {
		          if (lEntry.InputValue != null)
		          {
		            sgrdPlanVariables[i + 1, cValueColIndex].Text = lEntry.InputValue;
		          }

							if(lEntry.ComponentListInputString != null)
							{
								sgrdPlanVariables[ i + 1, cValueColIndex ].Text = lEntry.ComponentListInputString;
							}
              
		          SetCellProperties(i + 1, mRefTypeValue, sgrdPlanVariables);
		        }
		      }
		    }
		}

	    /// <summary>
	    /// Sets a row's reference type text and the state of its value cell. Filter and Display
	    /// disable the value cell, and Filter also greys its background, while Value and Cell leave
	    /// it editable. The button and combo are then recomputed for the new type. Example:
	    /// switching a characteristic row to Filter gives a disabled grey text box with no button.
	    /// </summary>
	    private void SetCellProperties(int iRow, string iRefType, GridControl iGridControl)
		{
            iGridControl[iRow, 2].Text = iRefType;
            iGridControl[iRow, 3].Enabled = (iRefType != mRefTypeFilter) && (iRefType != mRefTypeIgnore);
			iGridControl[iRow, 3].BackColor = (iRefType == mRefTypeFilter ? SystemColors.Control : SystemColors.Window);
            AddCellButton(iGridControl[iRow, 3], iRefType);
            AddComboBox(iGridControl[iRow, 3], iRefType);
		}

        /// <summary>
        /// Checks if a combox should be added to the cell passed. For hierarchy variables combos are supported.
        /// </summary>
        /// <param name="iCell">The cell to check</param>
        private void AddComboBox(GridStyleInfo iCell, string iRefType)
        {
            // Only the Value type can get a combo box. The cell's Tag must be an IObjectVariable
            // of type OBJECT, and the choices come from GetHierarchyValues. Characteristic rows
            // and other variables keep the type set by AddCellButton.
            if (iRefType != mRefTypeValue)        // no combo support for cell / filter / ignore refTypes
            {
                return;
            }
            IObjectVariable lVariable = iCell.Tag as IObjectVariable;

            if (lVariable != null && lVariable.getVariableType() == VariableType.OBJECT)  // only for infoObject variables
            {
                iCell.CellType = cCellTypeComboBox;
                iCell.ChoiceList = GetHierarchyValues(lVariable);
            }
        }

        /// <summary>
        /// Gets all strings provided from the given <paramref name="iHierarchyVariable"/> as string collection.
        /// </summary>
        /// <param name="iHierarchyVariable">Hierarchy variable</param>
        /// <returns>Collection containing the names of all objects available for this variable</returns>
        private StringCollection GetHierarchyValues(IObjectVariable iHierarchyVariable)
        {
            // Lists the names of the variable's objects in getObjects order. An empty list gives
            // an empty choice list.
            StringCollection lCol = new StringCollection();
            
            IUnmodifiableList lInfoObjects = iHierarchyVariable.getObjects();

            for (int i = 0; i < lInfoObjects.size(); i++)
            {
                IObject lInfoObj = (IObject)lInfoObjects.get(i);
                lCol.Add(lInfoObj.getName());
            }
            return lCol;
        }
       
        /// <summary>
        /// Sets a value cell's type and decides whether it gets a button. The cell always becomes a
        /// text box first, and Filter never gets a button. Variables get one for Cell, or for any
        /// other type when they support value help and are not OBJECT variables. Characteristics
        /// get one for every non-Filter type. The button is sized square and the cell switched to
        /// the registered ButtonEdit type.
        /// </summary>
        private void AddCellButton( GridStyleInfo iCell, string iRefType )
		{
            // Ensure default style
            iCell.CellType = cCellTypeTextBox;

            // No cell button for filters, since filter do not allow the linking or display of values 
            if (iRefType == mRefTypeFilter)
                return;

            bool lAddButton = false;

            IVariable lCrVariable  = iCell.Tag as IVariable;
            
            // add buttons
            ICharacteristic lCrCharacteristic = iCell.Tag as ICharacteristic;
			
            if (lCrVariable != null)  // no entries added for variables of unsupported types
            {
                // Cell always qualifies. Any other type qualifies only with value help, and OBJECT
                // variables are excluded because AddComboBox gives them a combo box.
                if (iRefType == mRefTypeCell || ( lCrVariable.supportsValueHelp() &&
                        lCrVariable.getVariableType() != VariableType.OBJECT )) // objects evolve a hierarchy editor (combo)
                {
                    lAddButton = true;
                }
            }
            else if (lCrCharacteristic != null)
            {
                if (iRefType != mRefTypeFilter)
                {
                    lAddButton = true;
                }
            }

            if (lAddButton)
            {
                ButtonEditStyleProperties lButtonEditStyleProperties = new ButtonEditStyleProperties(iCell);
                lButtonEditStyleProperties.ButtonEditInfo.ButtonEditType = ButtonType.Calendar;

                // The width equals the height of data row 1, which gives a square button.
                int cellHeight = iCell.GetGridModel().RowHeights[1];
                lButtonEditStyleProperties.ButtonEditInfo.Width = cellHeight;

                iCell.CellType = CustomCellTypes.ButtonEdit.ToString();
            }
		}

        #region Controls Event handling

        /// <summary>
        /// Keeps PlanObject_ModelChanged attached to plan objects as the manager adds and removes
        /// them. Other manager event types are ignored.
        /// </summary>
        private void PlanObjectManager_ModelChanged(CoEventArgs iEventArgs)
		{
            CrPlanningObjectManager.EventArgs lModelArgs = iEventArgs as CrPlanningObjectManager.EventArgs;
            if (lModelArgs != null)
            {
                CrPlanningObjectUsage lPO = lModelArgs.PlanObject;

                switch (lModelArgs.Type)
                {
                    case CrPlanningObjectManager.EventType.BeforePlanObjectRemove:
                        {
                            lPO.ModelChangedEvent -= new CommonEventHandler(PlanObject_ModelChanged);
                            break;
                        }

                    case CrPlanningObjectManager.EventType.PlanObjectAdded:
                        {
                            lPO.ModelChangedEvent += new CommonEventHandler(PlanObject_ModelChanged);
                            break;
                        }
                }
            }
        }

		private void PlanObject_ModelChanged( CoEventArgs iEventArgs) { } //Nothing to do here

        /// <summary>
        /// Runs after each command of the processor. It first ends any edit in the variable grid.
        /// For a finished selector command it copies the components stored by
        /// applySelectionComponents into the value cell of the first row whose tag name equals
        /// ContextProviderTag, checking variable rows before filter rows. For a tab selection
        /// command it records the selected tab.
        /// </summary>
        private void ControlCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            if (sgrdPlanVariables.CurrentCell != null)
            {
                sgrdPlanVariables.CurrentCell.EndEdit();
            }

            CnCommandShowSelector lSelectorCommand = iEventArgs.Command as CnCommandShowSelector;
            CnTabChangeByCommandImpl.CommandTabSelected lTabSelected = iEventArgs.Command as CnTabChangeByCommandImpl.CommandTabSelected;

			if(lSelectorCommand != null)
			{
				for (int i = 0; i < sgrdPlanVariables.RowCount; i++)
				{
                    if (sgrdPlanVariables[i + 1, 1].Tag != null && ((IVariable)sgrdPlanVariables[i + 1, 1].Tag).getName() == lSelectorCommand.ContextProviderTag && mSelectorContextComponents != null)
					{
                        sgrdPlanVariables[i + 1, cValueColIndex].Text = ((IInputEnabled)mSelectorContextComponents).getInputString();
						return;
					}
				}
                for (int i = 0; i < sgrdALVLDims.RowCount; i++)
                {
                    if (((ICharacteristic)sgrdALVLDims[i + 1, 1].Tag).getName() == lSelectorCommand.ContextProviderTag && mSelectorContextComponents != null)
                    {
                        sgrdALVLDims[i + 1, cValueColIndex].Text = ((IInputEnabled)mSelectorContextComponents).getInputString();
                        return;
                    }
                }
				// A selector command never updates the remembered tab.
				return;
			}

            // SenderName is compared with the tab control's Name, so tab commands from other
            // controls are ignored.
            if (lTabSelected != null && lTabSelected.SenderName.Equals(cnTabAdvFilter.Name))
            {
                mCurrentConfigTab = lTabSelected.SelectedTab;
            }
        }
        /// <summary>
        /// Handles a reference type change when a drop-down closes. The renderer text is the new
        /// choice and the stored cell value is the old one. Nothing happens in the value column or
        /// when the two are equal. Otherwise an entry is built from the row's tag, given the new
        /// type and filled according to the switch; the row's cell properties are updated and the
        /// entry is sent.
        /// </summary>
        private void sgridControl_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            if (mIgnoreEvents)
                return;

            EaSession.Instance.DoControlUserAction((Control)sender, () =>
            {
                GridControl lSender = (GridControl)sender;
                GridCurrentCell lCurrentCell = lSender.CurrentCell;
                GridStyleInfo lGridStyleInfo = lSender[lCurrentCell.RowIndex, lCurrentCell.ColIndex];
                string lRenderText = lCurrentCell.Renderer.GetCellValue().ToString();
                string lCurrentCellValue = lGridStyleInfo.CellValue.ToString();
                //if the new value (renderer) is not equal to  current cell value then processvalue again.

                //Value handling is done via cell button click
                if (lCurrentCell.ColIndex == cValueColIndex)
                {
                    return;
                }

                if (lRenderText != lCurrentCellValue)
                {
                    // The entry is built with the old type from column 2, which also sets
                    // mSelectorContextCharacteristic, and is then given the new type.
                    mConfigEntry = CreatePlanConfigFromCellTag(lSender[lCurrentCell.RowIndex, 1].Tag, lSender[lCurrentCell.RowIndex, 2].Text);
                    mConfigEntry.ReferenceType = Convert2RefType(lRenderText);

                    // Filter: the value becomes the current effective selection of the same
                    // characteristic in the assigned data provider. It comes from the selector
                    // when that is a ready selector, otherwise from a ready query view. Without
                    // provider, selector or characteristic the value cell is cleared. The
                    // components are also stored in the entry.
                    if (lRenderText == mRefTypeFilter)
                    {
                        CrPlanningFunctionUsage lPlanObject = mPlanObject as CrPlanningFunctionUsage;
                        if (lPlanObject != null)
                        {
                            string lCompval = "";
                            if (lPlanObject.SelectorDataProvider != null)
                            {
                                ISelector lSelector = null;
                                if (lPlanObject.SelectorDataProvider.IsSelector() && lPlanObject.SelectorDataProvider.IsSelectorReady())
                                {
                                    lSelector = lPlanObject.SelectorDataProvider.CrSelector.BicsSelector;
                                }
								else if (lPlanObject.SelectorDataProvider.IsQueryViewReady())
								{
                                    lSelector = lPlanObject.SelectorDataProvider.CrQueryView.QueryView;
								}
                                ICharacteristic lSelectorCharacteristic = lSender[lCurrentCell.RowIndex, 1].Tag as ICharacteristic;
                                if (lSelector != null && lSelectorCharacteristic != null)
                                {
                                    ICharacteristic lChar = lSelector.getCharacteristic(lSelectorCharacteristic.getName());
                                    if (lChar != null)
                                    {
                                        IComponentList lComponentList = lChar.getEffectiveSelection();
                                        if (lComponentList != null)
                                        {
                                            lCompval = ((IInputEnabled)lComponentList).getInputString();
                                            mConfigEntry.Components = lComponentList;
                                        }
                                        else
                                        {
                                            lCompval = "";
                                        }
                                    }
                                }
                            }
                            lSender[lCurrentCell.RowIndex, cValueColIndex].Text = lCompval;
                        }

                    }
					else if(lRenderText == mRefTypeCell)
					{
						// Cell: the entry starts without an address, and the user picks one with
						// the value button.
						mConfigEntry.CellReference = "";
					}
					else
					{
                        // Value or Display: the value text is kept when switching from Filter to
                        // Value or from Display, and Cell to Value is handled below. Otherwise the
                        // value starts empty. Example: switching from Value to Display sends an
                        // empty value.
                        String val = "";
                        if ((lCurrentCellValue == mRefTypeFilter && lRenderText == mRefTypeValue) || (lCurrentCellValue == mRefTypeIgnore))
                        {
                            val = lSender[lCurrentCell.RowIndex, cValueColIndex].Text;
                        }

                        if (lCurrentCellValue == mRefTypeCell && lRenderText == mRefTypeValue)
                        {
							// Cell to Value: the address in the value cell is resolved through the
							// model application, or becomes empty if it cannot be resolved, and
							// the result replaces the address. mCurrentRow and mCurrentCellValue
							// are set as for a pending value edit.
							val = mPlanObject.ModelApplication.ResolveAddress(lSender[lCurrentCell.RowIndex, cValueColIndex].Text) ?? "";
                            mCurrentRow = lCurrentCell.RowIndex;
                            mCurrentCellValue = val;
                            lSender[lCurrentCell.RowIndex, cValueColIndex].Text = val;
                        }

                        SetValueInConfigEntry(mConfigEntry, val, mSelectorContextCharacteristic);
					}

                    // The row shows the new type before the command runs.
                    SetCellProperties(lCurrentCell.RowIndex, lRenderText, lSender);
                    OnPlanFilterEdit(lSender, mConfigEntry);
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Handles the button in a value cell. A pending typed value is sent first and the row's
        /// config entry is rebuilt. For Value the selector command runs with this control as
        /// context provider; for Cell a range picker dialog opens. Only a successful selector run
        /// or OK in the dialog sends the entry through OnPlanFilterEdit.
        /// </summary>
        private void sgridControl_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
        {
            EaSession.Instance.DoControlUserAction((Control)sender, () =>
            {
                int iRow = e.RowIndex;

                if (e.ColIndex != cValueColIndex || !(e.Button is ButtonEditCellButton))
                    return;

                bool lDoRefresh = false;

                GridControl lgrdControl = (GridControl)sender;

                CrPlanningConfigEntry lEntry = new CrPlanningConfigEntry(mPlanObject);

                // mCurrentRow > 0 excludes both the header row and the -1 that means no edit is
                // pending.
                if (lgrdControl != null && lgrdControl.CurrentCell.ColIndex == cValueColIndex && mCurrentRow > 0)
                {
                    ProcessCellValue(lgrdControl, lgrdControl.CurrentCell.ColIndex);
                }

                // Stored for the ComponentList getter, which the selector reads to start from the
                // row's current selection.
                mCurrentCellTag = lgrdControl[iRow, 1].Tag;

                // Rebuilding the entry also sets mSelectorContextCharacteristic. It becomes the
                // row's characteristic, or for a characteristic member variable that variable's
                // characteristic.
                lEntry = CreatePlanConfigFromCellTag(mCurrentCellTag, lgrdControl[iRow, 2].Text);

                if (lEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
                {
                    lEntry.Characteristic = mSelectorContextCharacteristic;

                    CnCommandShowSelector lCmdShowSelector = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector") as CnCommandShowSelector;
                    if (lCmdShowSelector != null && ControlCommandProcessor != null)
                    {
                        // Cleared so that only components delivered during this selector run are
                        // used.
                        mSelectorContextComponents = null;
                        // The tag is the characteristic name, and
                        // ControlCommandProcessor_ProcessingFinished matches row tag names against
                        // it.
                        lCmdShowSelector.ContextProviderTag = mSelectorContextCharacteristic.getName();
                        lCmdShowSelector.ContextProvider = this;
                        lCmdShowSelector.IsUndoable = false;

                        // Switches the characteristic to its dimension table or master data member
                        // access mode before the selector reads members.
                        SetMemberAccessMode2MasterData(mSelectorContextCharacteristic);

                        if (ControlCommandProcessor.CommandContext.Views == null)
                        {
                            ControlCommandProcessor.CommandContext.Views = new List<ICoSelectable>();
                        }
                        // PlanFunction / PlanSequence Filter entry might possibly be a variable cell reference -> resolve that first 
                        mPlanObject.ResolveAndCheckCellReferences(false);

                        // The plan config property is marked as ignored in the structure pane only
                        // while the command runs. The finally block removes the mark even when the
                        // command throws.
                        mStructurePane.AddPropertyToBeIgnored(mPlanObject.PropertyPlanConfigEntry);

                        try
                        {
                            ControlCommandProcessor.DoExecuteCommand(lCmdShowSelector);
                        }
                        finally
                        {
                            mStructurePane.RemovePropertyToBeIgnored(mPlanObject.PropertyPlanConfigEntry);
                        }
                    }

                    // ExecutionResult decides whether the entry is sent. The entry takes whatever
                    // components the selector delivered, which may be null.
                    lDoRefresh = lCmdShowSelector.ExecutionResult;

                    lEntry.Components = mSelectorContextComponents;
                }
                else if (lEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                {
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        // The picker starts at Excel's active cell and uses the active workbook
                        // application. It is disposed as soon as the dialog closes, and only an OK
                        // result writes its ResultValue into the entry and the grid.
                        EaRangePickerControl lCellPickerObj = new EaRangePickerControl(true);
                        lCellPickerObj.Range = new EaRange();
                        lCellPickerObj.ModelWbApplication = EaSession.Instance.ActiveWbApplication;
                        lCellPickerObj.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, lCellPickerObj.ModelWbApplication);
                        lCellPickerObj.Text = CoLanguageOptions.GetLocalizedText("tnt.RangeSelection", "Range Selection");
                        // The dialog is owned by the Office application's main window.
                        DialogResult lButtonResult = lCellPickerObj.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                        lCellPickerObj.Dispose();
                        Application.DoEvents();
                        if (lButtonResult == DialogResult.OK)
                        {
                            lEntry.CellReference = lCellPickerObj.ResultValue;
                            lgrdControl[iRow, cValueColIndex].Text = lCellPickerObj.ResultValue;
                            lDoRefresh = true;
                        }
                    }
                }

                if (lDoRefresh)
                {
                    // mCurrentCellTag is cleared after sending. When nothing is sent it keeps the
                    // clicked row's tag.
                    OnPlanFilterEdit(lgrdControl, lEntry);

                    mCurrentCellTag = null;
                }
            }, CoUseWaitCursorEnum.Yes);

        }

        /// <summary>
        /// Uses the DIMENSION_TABLE member access mode for the characteristic named 0INFOPROV and
        /// MASTER_DATA for all others. If the characteristic has no such mode, its access mode
        /// stays unchanged. The parameter has the same name as the field and hides it here.
        /// </summary>
        private void SetMemberAccessMode2MasterData(ICharacteristic mSelectorContextCharacteristic)
        {
            string lName = mSelectorContextCharacteristic.getName();

            IUnmodifiableList lMemberAccessModes = mSelectorContextCharacteristic.getMemberAccessModes();
            IMemberAccessMode lSelectionMemberAccessMode = null;
            if (lName == "0INFOPROV")
            {
                lSelectionMemberAccessMode = (IMemberAccessMode)lMemberAccessModes.get("DIMENSION_TABLE");
            }
            else
            {
                lSelectionMemberAccessMode = (IMemberAccessMode)lMemberAccessModes.get("MASTER_DATA");
            }
            if (lSelectionMemberAccessMode != null)
            {
                mSelectorContextCharacteristic.setMemberAccessMode(lSelectionMemberAccessMode);
            }
        }

        /// <summary>
        /// Sends one config entry as a changePlanProperty command on the plan object, wrapped in a
        /// CrPropertyPlanConfigEntry. While the command runs, the plan config property is marked as
        /// ignored in the structure pane, mIgnoreEvents drops grid events raised by the updates,
        /// and ExcelScreenUpdatingSwitchAllowed is false. All three are reset after the command
        /// returns.
        /// </summary>
        private void OnPlanFilterEdit(GridControl iGridControl, CrPlanningConfigEntry iFilterConfig)
        {
            CrPropertyPlanConfigEntry lEntry = new CrPropertyPlanConfigEntry();

            mStructurePane.AddPropertyToBeIgnored(mPlanObject.PropertyPlanConfigEntry);

            EaCommandPlanPropertyChange lCmdPlanPropertyChange = (EaCommandPlanPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.changePlanProperty");
            lCmdPlanPropertyChange.TargetModels.Add(mPlanObject);
            lEntry.PlanConfigEntry = iFilterConfig;
            lCmdPlanPropertyChange.SourceProperties.Add(lEntry);
            mIgnoreEvents = true;
            EaSession.Instance.ExcelScreenUpdatingSwitchAllowed = false;
            ControlCommandProcessor.DoExecuteCommand(lCmdPlanPropertyChange);
            EaSession.Instance.ExcelScreenUpdatingSwitchAllowed = true;
            mIgnoreEvents = false;
            mStructurePane.RemovePropertyToBeIgnored(mPlanObject.PropertyPlanConfigEntry);
        }

        /// <summary>
        /// Builds a config entry from a row's column 1 tag and reference type text. As a side
        /// effect it sets mSelectorContextCharacteristic to the tag if that is a characteristic,
        /// and to null otherwise. For a characteristic member variable it then sets it to the
        /// variable's characteristic. Variable tags also mark the entry as a variable entry.
        /// </summary>
        private CrPlanningConfigEntry CreatePlanConfigFromCellTag(Object iCellTag, string iRefType)
        {
        	CrPlanningConfigEntry lEntry;
            ICharacteristic lCrCharacteristic = iCellTag as ICharacteristic;
            IVariable lCrVariable = iCellTag as IVariable;
          
            
            lEntry = new CrPlanningConfigEntry( mPlanObject, Convert2RefType(iRefType) );

            if (lCrCharacteristic != null)
            {
                lEntry.Characteristic = lCrCharacteristic;
                mSelectorContextCharacteristic = lCrCharacteristic;
            }
            else
            {
                lEntry.Characteristic = null;
                mSelectorContextCharacteristic = null;
            }

            if (lCrVariable != null)
            {
                lEntry.Variable = lCrVariable;
                lEntry.IsVariableEntry = true;

                ICharacteristicMemberVariable lCharMemberVariable = iCellTag as ICharacteristicMemberVariable;
                if (lCharMemberVariable != null)
                {
                    mSelectorContextCharacteristic = lCharMemberVariable.getCharacteristic();
                }
            }
            return lEntry;
		}

        #endregion

	    /// <summary>
	    /// Edits the formula alias in a modal dialog that checks the input against existing keys.
	    /// Only OK with a changed value runs a MultiPropertyChange command, using a clone of the
	    /// Key property that holds the new value. For a function whose selector data provider is a
	    /// selector, that provider is changed together with the plan object.
	    /// </summary>
	    private void EhChangeFormulaAliasClick(object sender, EventArgs e)
	    {
            CnSession.Instance.DoAmodalUserAction(() =>
                                 {
                                     //The inputchecker will check against all plan object keys.
                                     EaKeyCheckerDataProvider lPODataProvider = new EaKeyCheckerDataProvider(mPlanObject.Key.StringValue, mPlanObject.ModelApplication);

                                       using (new DefaultWinFormsDpiContextBlock())
                                       {
                                           CnPropertyChangeControl lPropertyChangeControl = new CnPropertyChangeControl();
                                           lPropertyChangeControl.InputChecker = lPODataProvider;
                                           lPropertyChangeControl.Property = mPlanObject.Key;
                                           lPropertyChangeControl.Text =
                                               CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");
                                           DialogResult lResult = lPropertyChangeControl.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                                           //following checks if an unhandled exception happened during ShowDialog. If this is the case then the Exception is rethrown after CheckThrowStoredException.
                                           CnSession.Instance.CheckThrowStoredException(); 
                                           Application.DoEvents();

                                           if (lResult == DialogResult.OK && !(mPlanObject.Key.StringValue).Equals(lPropertyChangeControl.ResultValue))
                                           {
                                               CoPropertyBase lClonedProperty = (CoPropertyBase) mPlanObject.Key.Clone();
                                               lClonedProperty.Value = lPropertyChangeControl.ResultValue;

                                               CrCommandMultiPropertyChange lCmdMultiPropertyChange = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                                               lCmdMultiPropertyChange.SourceProperties.Add(lClonedProperty);
                                               lCmdMultiPropertyChange.TargetModels.Add(mPlanObject);

                                               CrPlanningFunctionUsage lPlanningObject = mPlanObject as CrPlanningFunctionUsage;
                                               if (lPlanningObject != null)
                                               {
                                                   if (lPlanningObject.SelectorDataProvider != null)
                                                   {
                                                     if (lPlanningObject.SelectorDataProvider.IsSelector())
                                                     {
                                                       lCmdMultiPropertyChange.TargetModels.Add(lPlanningObject.SelectorDataProvider);
                                                     }
                                                   }
                                               }
                                               

                                               ControlCommandProcessor.DoExecuteCommand(lCmdMultiPropertyChange);
                                           }
                                           lPropertyChangeControl.Dispose();
                                       }
                                 }, CoUseWaitCursorEnum.No);
	    }

	    /// <summary>
	    /// Assigns the data source clicked in the filter menu, looked up by the item's Name, as the
	    /// function's filter. Nothing happens when that source is already assigned. The flag stays
	    /// set while the command runs, so any refill during the command leaves the menu entries as
	    /// they are.
	    /// </summary>
	    private void Eh_DataSourceUsageAsFilterChosen(object sender, ToolStripItemClickedEventArgs e)
	    {
            EaSession.Instance.DoAmodalUserAction(() =>
                                                      {
                                                          CrPlanningFunctionUsage lPlanningObject = mPlanObject as CrPlanningFunctionUsage;
                                                          
                                                          ICrDataProvider lDataProvider = mPlanObject.ModelApplication.DataProviderManager.GetDataProvider(e.ClickedItem.Name);
                                                          if (lPlanningObject.SelectorDataProvider != lDataProvider)
                                                          {
                                                              mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked = true;
                                                              try
                                                              {
                                                                  EaCommandAssignFilter lCmdAssignFilter = (EaCommandAssignFilter)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                                                                  lCmdAssignFilter.IsNewFilter = false;
																  lCmdAssignFilter.DpAlias = lDataProvider.Key.StringValue;
                                                                  ControlCommandProcessor.DoExecuteCommand(lCmdAssignFilter);
                                                              }
                                                              finally
                                                              {
                                                                  mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked = false;
                                                              }
                                                          }
                                                      }, CoUseWaitCursorEnum.No);
        }
	    
        /// <summary>
        /// Removes the filter assignment by running the assign command with a null alias, but only
        /// when a selector data provider is assigned. The same flag guards the menu as in
        /// Eh_DataSourceUsageAsFilterChosen.
        /// </summary>
        private void Eh_DeleteFilterAssignmentClicked(object sender, EventArgs e)
	    {
            EaSession.Instance.DoAmodalUserAction(() =>
                                 {
                                     if ((mPlanObject as CrPlanningFunctionUsage).SelectorDataProvider != null)
                                     {
                                         mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked = true;
                                         try
                                         {
                                             EaCommandAssignFilter lCmdAssignFilter = (EaCommandAssignFilter)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                                             lCmdAssignFilter.IsNewFilter = false;
                                             lCmdAssignFilter.DpAlias = null;
                                             ControlCommandProcessor.DoExecuteCommand(lCmdAssignFilter);
                                         }
                                         finally
                                         {
                                             mCurrentlyProcessingFilterSplitButtonContextMenuItemClicked = false;
                                         }
                                     }
                                 }, CoUseWaitCursorEnum.No);
	    }

		/// <summary>
		/// Clicking the main part of the split button runs the assign command with IsNewFilter
		/// true. Picking an existing source goes through the menu instead.
		/// </summary>
		private void csbFilter_Click(object sender, EventArgs e)
		{
            CnSession.Instance.DoAmodalUserAction(() =>
                                 {
                                     EaCommandAssignFilter lCmdAssignFilter = (EaCommandAssignFilter) ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                                     lCmdAssignFilter.IsNewFilter = true;
                                     ControlCommandProcessor.DoExecuteCommand(lCmdAssignFilter);
                                 }, CoUseWaitCursorEnum.No);
		}

	    /// <summary>
	    /// Both aggregation level buttons run the assigndeltaalvl command. IsNewALVL is true here
	    /// and false in the delete handler.
	    /// </summary>
	    private void cnBtnF4ChangedData_Click(object sender, EventArgs e)
	    {
            CnSession.Instance.DoAmodalUserAction(() =>
                                 {
                                     EaCommandAssignDeltaALVL lCmdAssignDeltaALVL = (EaCommandAssignDeltaALVL) ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assigndeltaalvl");
                                     lCmdAssignDeltaALVL.IsNewALVL = true;
                                     ControlCommandProcessor.DoExecuteCommand(lCmdAssignDeltaALVL);
                                 }, CoUseWaitCursorEnum.No);
	    }

	    private void cnBtnDeleteALVLAssignment_Click(object sender, EventArgs e)
	    {
            CnSession.Instance.DoAmodalUserAction(() =>
                                 {
                                     EaCommandAssignDeltaALVL lCmdAssignDeltaALVL = (EaCommandAssignDeltaALVL) ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assigndeltaalvl");
                                     lCmdAssignDeltaALVL.IsNewALVL = false;
                                     ControlCommandProcessor.DoExecuteCommand(lCmdAssignDeltaALVL);
                                 }, CoUseWaitCursorEnum.No);
	    }

	    /// <summary>
	    /// Parses iInput into a new selection component list of iCharacteristic. It returns null
	    /// when the characteristic is null or setInputString rejects the text. A list without
	    /// string input support is only logged, and the parse is still attempted.
	    /// </summary>
	    public IComponentList CreateComponentListFromString(ICharacteristic iCharacteristic, string iInput)
        {
            bool lInputOk = false;
            IComponentList lComponentList = null;

            if (iCharacteristic != null)
            {
                lComponentList = iCharacteristic.createSelectionComponentList();
                if (!lComponentList.supportsStringInput())
                {
					CoLogger.Write(iCharacteristic.getName() + " does not support direct input!", CoLogger.Severity.Information);
                }
                lInputOk = lComponentList.setInputString(iInput);
            }

            if (lInputOk)
            {
                return lComponentList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a localized reference type label back to the enum by exact comparison. Value is the
        /// default, so null or unknown text also yields Value after a critical log entry. Example:
        /// Display gives Ignore.
        /// </summary>
        private CrPlanningConfigEntry.CreReferenceType Convert2RefType(String iValue)
        {
            CrPlanningConfigEntry.CreReferenceType lRefType = CrPlanningConfigEntry.CreReferenceType.Value;

            if (iValue == mRefTypeCell)
            {
                lRefType = CrPlanningConfigEntry.CreReferenceType.Cell;
            }
            else if (iValue == mRefTypeFilter)
            {
                lRefType = CrPlanningConfigEntry.CreReferenceType.Filter;
            }
            else if (iValue == mRefTypeIgnore)
            {
                lRefType = CrPlanningConfigEntry.CreReferenceType.Ignore;
            }
            else if (iValue != mRefTypeValue)
            {
                CoLogger.Write("Planning UI: invalid reference type: " + iValue, CoLogger.Severity.Critical);
            }
            return lRefType;
        }

        /// <summary>
        /// The new value is the negation of the model's ChangedData, not the checkbox state. It is
        /// sent as a MultiPropertyChange command on a clone of that property.
        /// </summary>
        private void EhChangedData_CheckedChanged(object sender, EventArgs e)
        {
            if (!mIgnoreEvents)
            {
                EaSession.Instance.DoControlUserAction(this, () => 
                                     {
                                            CrCommandMultiPropertyChange lCmdPropertyChge = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                                            lCmdPropertyChge.TargetModels.Add(mPlanObject);
                                            CoPropertyBool lProp = (CoPropertyBool)mPlanObject.ChangedData.Clone();

                                            lProp.BoolValue = ! mPlanObject.ChangedData.BoolValue;

                                            lCmdPropertyChge.SourceProperties.Add(lProp);

                                            ControlCommandProcessor.DoExecuteCommand(lCmdPropertyChge);
                                 }, CoUseWaitCursorEnum.Yes);
            }
		}

        private void EaPlanObjectPropertiesControl_Resize(object sender, EventArgs e)
        {
            //Workaround for Syncfusion bug: TabControlAdv with Owner Draw to hide the scroll buttons.
            if (tabPlanVariables != null)
            {
                tabPlanVariables.Width = cnTabAdvFilter.Width;
            }
            if (tabALVLFilter != null )
            {
                tabALVLFilter.Width = cnTabAdvFilter.Width;
            }

            // Column widths are recomputed after the tab pages take the tab control's width.
            ResizeGrids();
        }

        #region ICrSelectorMemberContextProvider

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.Characteristic"/>
        /// </summary>
        public ICrCharacteristic Characteristic
        {
            // Each read returns a new wrapper around the current context characteristic, and the
            // hierarchy node helper runs on every read.
            get
            {
                CrCharacteristic lCrCharacteristic = new CrCharacteristic();
                lCrCharacteristic.BicsObject = mSelectorContextCharacteristic;

                // Hierarchy nodes collected for this characteristic if it is a hierarchy node variable.
                // The special handling is performed from within the helper class.  
                CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(mSelectorContextCharacteristic);

                return lCrCharacteristic;
            }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.SelectorCachedMembers"/>
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers
        {
            get { return null; }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.SearchString"/>
        /// </summary>
        public string SearchString { get; set; }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.UseRangeSelector"/>
        /// </summary>
        public bool UseRangeSelector { get; set; }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.SelectionCapabilities"/>
        /// </summary>
        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            // Capabilities of the characteristic set by CreatePlanConfigFromCellTag, which must be
            // non-null when the selector reads this.
            get { return new CrSelectorSelectionCapabilities(mSelectorContextCharacteristic.getSelectionStateCapabilities()); }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.ComponentList"/>
        /// </summary>
        public IComponentList ComponentList
        {
            // Creates a new selection list of the context characteristic and seeds it with the
            // clicked row's current input: a characteristic tag's selection state, or a
            // characteristic member variable's input string. Other tags leave the list empty.
            get
            {
                String lInput = null;
                IComponentList lComponentList = mSelectorContextCharacteristic.createSelectionComponentList();
                if (mCurrentCellTag is ICharacteristic)
                {
                    lInput = ((ICharacteristic)mCurrentCellTag).getSelectionState().getInputString();
                }
                else if (mCurrentCellTag is ICharacteristicMemberVariable)
                {
                    lInput = ((ICharacteristicMemberVariable)mCurrentCellTag).getInputString();
                }
                if (lInput != null)
                {
                    lComponentList.setInputString(lInput, true);
                }
                return lComponentList;
            }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.SpaceRestriction"/>
        /// </summary>
        public ISelection SpaceRestriction
        {
            get { return null; }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.ContextObject"/>
        /// </summary>
        public object ContextObject
        {
            get { return null; }
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberContextProvider.Receiver"/>
        /// </summary>
        public ICrSelectorMemberReceiver Receiver
        {
            // The selector reports back to this control through applySelectionComponents.
            get { return this; }
        }

        #endregion

        #region ICrSelectorMemberReceiver

        /// <summary>
        /// <see cref="ICrSelectorMemberReceiver.validateComponentsBeforeApply"/>
        /// </summary>
        public bool validateComponentsBeforeApply( IComponentList iComponents )
        {
            // Validates the components against the context characteristic's selection state
            // capabilities, treating the list as an IComponent.
            return ( ( IComponent ) iComponents ).validate( mSelectorContextCharacteristic.getSelectionStateCapabilities(), true, true );
        }

        /// <summary>
        /// <see cref="ICrSelectorMemberReceiver.applySelectionComponents"/>
        /// </summary>
        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            // Only stores the components. The grid cell and the entry are updated after the
            // selector command finishes.
            mSelectorContextComponents = iComponents;
        }

        #endregion

        /// ----------------------------------------------------------------------------------------
        /// <summary>
        /// Applies the colors of the current theme to the controls.
        /// </summary>
        /// ----------------------------------------------------------------------------------------
        public void RefreshAccordingToTheme()
        {
            // Without a session nothing changes. Otherwise the task pane planning back colour goes
            // to the control, the tab control, both tab pages, both grid backgrounds and the
            // filter panel.
            if( CnSession.Instance != null )
			{
            Color lBackColor = CnThemeHelper.Taskpane.PlanningBackColor;
			this.BackColor = lBackColor;
			cnTabAdvFilter.TabPanelBackColor = lBackColor;
			cnTabAdvFilter.BackColor = lBackColor;
			tabALVLFilter.BackColor = lBackColor;
			tabPlanVariables.BackColor = lBackColor;
			sgrdPlanVariables.Properties.BackgroundColor = lBackColor;
			sgrdALVLDims.Properties.BackgroundColor = lBackColor;
            pnlFilter.BackColor = lBackColor;
            }

        }

        /// <summary>
        /// Splits each visible grid's scrollable width into fifths: two for the name, one for the
        /// type and two for the value. Example: a width of 285 gives 285 / 5 - 1 = 56, so the
        /// columns are 112, 56 and 112. Hidden tabs are skipped.
        /// </summary>
        private void ResizeGrids()
        {
            if (tabPlanVariables != null && tabPlanVariables.TabVisible)
            {
                this.tabPlanVariables.SuspendLayout();
                if (sgrdPlanVariables != null)
                {
                    int colwidth = sgrdPlanVariables.AutoScrollBounds.Width / 5 - 1;

                    sgrdPlanVariables.SetColWidth(1, 1, colwidth*2);
                    sgrdPlanVariables.SetColWidth(2, 2, colwidth);
                    sgrdPlanVariables.SetColWidth(cValueColIndex, cValueColIndex, colwidth * 2);
                }
                this.tabPlanVariables.ResumeLayout();
            }

            if (tabALVLFilter != null && tabALVLFilter.TabVisible)
            {
                this.tabALVLFilter.SuspendLayout();
                if (sgrdALVLDims != null)
                {
                    int colwidth = sgrdALVLDims.AutoScrollBounds.Width / 5 - 1;

                    sgrdALVLDims.SetColWidth(1, 1, colwidth * 2);
                    sgrdALVLDims.SetColWidth(2, 2, colwidth);
                    sgrdALVLDims.SetColWidth(cValueColIndex, cValueColIndex, colwidth * 2);
                }
                this.tabALVLFilter.ResumeLayout();
            }
        }

        /// <summary>
        /// When the value column becomes current, its row and text are recorded as the pending
        /// value edit that ProcessCellValue sends later.
        /// </summary>
        private void sgridControl_CurrentCellChanged(object sender, EventArgs e)
        {
            GridControl lControl = sender as GridControl;
            if (lControl != null && (lControl.CurrentCell.ColIndex == cValueColIndex))
            {
                mCurrentRow = lControl.CurrentCell.RowIndex;
                mCurrentCellValue = lControl.CurrentCell.Renderer.ControlText;
            }
        }

        /// <summary>
        /// When the current cell's editing control loses focus, the pending value edit is sent,
        /// unless events are suppressed.
        /// </summary>
        private void sgridControl_CurrentCellControlLostFocus(object sender, ControlEventArgs e)
        {
            if (mIgnoreEvents)
                return;

            EaSession.Instance.DoControlUserAction((Control)sender, () =>
                                 {
                                     GridControl lControl = sender as GridControl;
                                     if(lControl != null)
                                     {
                                        ProcessCellValue(sender as GridControl, lControl.CurrentCell.ColIndex);
                                     }
                                 }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Stores a value in the entry. OBJECT variables and variables without value help keep it
        /// as raw InputValue. Value-help variables and characteristics get a component list parsed
        /// against iCharacteristic, which is null when parsing fails.
        /// </summary>
        private void SetValueInConfigEntry(CrPlanningConfigEntry iPlanningConfigEntry, string iValue, ICharacteristic iCharacteristic)
		{
			if (iPlanningConfigEntry.IsVariableEntry && iPlanningConfigEntry.Variable.getVariableType() == VariableType.OBJECT)
			{
				iPlanningConfigEntry.InputValue = iValue;
			}
			else if (iPlanningConfigEntry.IsVariableEntry && !iPlanningConfigEntry.Variable.supportsValueHelp())
			{
				iPlanningConfigEntry.InputValue = iValue;
			}
			else
				iPlanningConfigEntry.Components = CreateComponentListFromString(iCharacteristic, iValue);
		}

	    /// <summary>
	    /// Sends the pending value edit of the value column. Value rows store the value through
	    /// SetValueInConfigEntry and Cell rows use it as the cell reference, while other types are
	    /// sent without a value. mCurrentRow and mCurrentCellValue are cleared afterwards, so a
	    /// second lost-focus event sends nothing.
	    /// </summary>
	    private void ProcessCellValue(GridControl iGrdSender, int iColIndex)
	    {
            if (iGrdSender != null && (mCurrentRow >= 0) && iColIndex == cValueColIndex)
            {
                // Building the entry from the recorded row also sets
                // mSelectorContextCharacteristic, which SetValueInConfigEntry uses below.
                mConfigEntry = CreatePlanConfigFromCellTag(iGrdSender[mCurrentRow, 1].Tag, iGrdSender[mCurrentRow, 2].Text);

                if(mConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
                {
                    SetValueInConfigEntry(mConfigEntry, mCurrentCellValue, mSelectorContextCharacteristic);
                }
                else if (mConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                {
                    mConfigEntry.CellReference = mCurrentCellValue;
                }

                OnPlanFilterEdit(iGrdSender, mConfigEntry);
                mCurrentRow = -1;
                mCurrentCellValue = null;
            }
        }
	}
}
