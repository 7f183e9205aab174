/*
 * Rule-editor commands that change a table design: edit a cell style, set the size of an added
 * line, switch a filter rule type, move a rule within its group, and paste a whole set of rules
 * from the clipboard. All but the filter command derive from EaCommandTdRuleBaseUndoByQueryXml.
 * That base hands one operation to ExecuteCommandSpecific and shares _tdOperations and
 * _tableDesignManager with it. The style and line commands ask for their values in a dialog unless
 * the values were set beforehand, then swap the old rule for a new one. The filter command only
 * sets a view-model value and leaves the rest to a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.commands.RuleEditor
{
    #region Command EditStyle

    [Serializable]
    public class EaCommandTdRuleEditStyle : EaCommandTdRuleBaseUndoByQueryXml
    {
        /// <summary>
        /// Name of the style to apply; when it is null or empty, ExecuteCommandSpecific reads the
        /// current style and then opens the dialog.
        /// </summary>
        private string _styleName;
        /// <summary>
        /// Starts at -1, below any valid index, so a command whose properties were never set opens
        /// the format dialog.
        /// </summary>
        private int _scopeIndex = -1;

        public EaCommandTdRuleEditStyle(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public string StyleName
        {
            get => _styleName;
            set => _styleName = value;
        }

        public int ScopeIndex
        {
            get => _scopeIndex;
            set => _scopeIndex = value;
        }

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.RuleEditor.EditStyle", "Edit Style");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditStyle", -1, text);
        }

        /// <summary>
        /// Returns true only when the old point was removed from _tdOperations and a style
        /// operation was created. A non-point operation, a cancelled dialog, an unknown style name
        /// or a failed removal all return false.
        /// </summary>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            var tdOperationPoint = operation as ITableDesignOperationPoint;
            if (tdOperationPoint == null)
                return false;
            bool styleSet = false;

            // If both values were preset, the dialog is skipped. If either is missing, both are
            // reset from the operation, so the dialog opens with the current style and scope
            // preselected.
            if (StyleName == null || String.IsNullOrEmpty(StyleName) || ScopeIndex < 0)
            {
                ScopeIndex = CrTdFormatManager.GetOperationScopeIndex(tdOperationPoint);
                StyleName = string.Empty;
                var cellStyle = tdOperationPoint.getValue() as ITdCellStyle;
                if (cellStyle != null)
                {
                    // A custom style keeps its own name, and a predefined one is mapped through
                    // getAnalysisOfficeName; any other style type leaves the name empty.
                    TdStyleType tdStyleType = cellStyle.getStyleId().getStyleType();
                    string styleName = cellStyle.getStyleId().getName();
                    if (tdStyleType == TdStyleType.CUSTOM)
                    {
                        StyleName = styleName;
                    }
                    else if (tdStyleType == TdStyleType.PREDEFINED)
                    {
                        StyleName = TdCellStylePredefined.getEnum(styleName).getAnalysisOfficeName();
                    }
                }
                var uiOperationContext = CrTdOperationManager.GetUiOperationContext(tdOperationPoint);
                var scopeTexts = CrTdFormatManager.GetOperationScopeTexts(tdOperationPoint);

                // The Windows Forms dialog runs inside the default WinForms DPI context and is
                // owned by the Office application window, found through its handle.
                using (new DefaultWinFormsDpiContextBlock())
                {
                    using (var eaTableFormatDialog = new dramevel.ip.bi.pioneer.excel.controls.tableFormatDialog.EaTableFormatDialog(uiOperationContext, StyleName, ScopeIndex, scopeTexts))
                    {
                        if (eaTableFormatDialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd))) ==
                            DialogResult.OK)
                        {
                            StyleName = eaTableFormatDialog.SelectedStyle;
                            ScopeIndex = eaTableFormatDialog.SelectedRange;
                            // Runs only after OK, before the chosen style is looked up and
                            // applied.
                            EaSession.Instance.CheckThrowStoredException();
                        }
                        else
                        {
                            return styleSet;
                        }
                    }
                }
            }
            // The style is looked up by name; if none is found, nothing changes and false is
            // returned.
            var tdStyleCustom = dramevel.ip.bi.pioneer.excel.commands.tabledesign.EaCommandTdFormatNew.GetCellStyle(_tableDesignManager, StyleName);
            if (tdStyleCustom != null)
            {
                var temp = tdOperationPoint;
                if (_tdOperations.remove(tdOperationPoint))
                {
                    // The removed point still supplies the anchor type and address for the new
                    // style operation, which is created with the chosen scope index.
                    var tdCellType = CrTdOperationManager.GetOperationAnchorType(temp);
                    var operationStyle = CrTdFormatManager.CreateStyleOperation(_tableDesignManager, tdCellType, temp.getAddress(), tdStyleCustom, ScopeIndex);
                    styleSet = operationStyle != null;
                }
            }
           
            return styleSet;
        }
    }
    #endregion

    #region Command EaCommandTdRuleEditLine
    [Serializable]
    public class EaCommandTdRuleEditLine : EaCommandTdRuleBaseUndoByQueryXml
    {
        /// <summary>
        /// Line size, used only when _hasFixedValue is true.
        /// </summary>
        private int _value;
        private bool _hasFixedValue;
        /// <summary>
        /// When true, the caller has already set Value and HasFixedValue, and the size dialog is
        /// skipped.
        /// </summary>
        private bool _isSetExternal;

        public EaCommandTdRuleEditLine(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.RuleEditor.EditLine", "Edit Rule");
            Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditLine", -1, text);
        }

        public int Value
        {
            get => _value;
            set => _value = value;
        }

        public bool HasFixedValue
        {
            get => _hasFixedValue;
            set => _hasFixedValue = value;
        }

        public bool IsSetExternal
        {
            get => _isSetExternal;
            set => _isSetExternal = value;
        }

        /// <summary>
        /// Sets the size of the added line: its extent rule is replaced by one of Value when the
        /// size is fixed, and removed otherwise. Unless the values were set from outside, the size
        /// dialog asks for them.
        /// </summary>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            if (!(operation is ITableDesignOperationAddLine addLine))
            {
                return false;
            }

            // Collects the added line's LINE_OBJECT children; these are its current extent rules.
            var extents = new List<ITableDesignOperation>();
            java.util.List children = addLine.getChildrenOperations();
            for (int i = 0; i < children.size(); i++)
            {
                if (children.get(i) is ITableDesignOperation child && child.getOperationType().Equals(TdOperationType.LINE_OBJECT))
                {
                    extents.Add(child);
                }
            }

            if (!_isSetExternal)
            {
                // The dialog starts from the first extent's value. With no extent, or a value of 0
                // or less, it starts at 1 with the fixed size off; for example, an extent of 5
                // opens it at 5 with the fixed size on.
                int currentSize = extents.Count > 0 ? Convert.ToInt32(((ITdValue)extents[0]).getValue()) : 0;
                using (var sizeDialog = new BiExcelBase.controls.SAPTableDesign.EaTableDesignSizeControl())
                {
                    var viewModel = new BiExcelBase.controls.SAPTableDesign.EaTableDesignSizeControlViewModel(Text, currentSize > 0 ? currentSize : 1, currentSize > 0, 0, 999, 3);
                    sizeDialog.DataContext = viewModel;
                    if (sizeDialog.ShowDialog() != true)
                    {
                        return false;
                    }
                    // A fixed size counts only when the option is on and a value was entered;
                    // otherwise the extents are just removed below and no new one is set.
                    _hasFixedValue = viewModel.IsValueFixed && viewModel.InputValue.HasValue;
                    if (_hasFixedValue)
                    {
                        _value = viewModel.InputValue.Value;
                    }
                }
            }

            string extentName = null;
            // Every existing extent is removed; the name of the last one is kept so the
            // replacement can reuse it.
            foreach (var extent in extents)
            {
                extentName = extent.getName();
                _tdOperations.remove(extent);
            }

            if (_hasFixedValue)
            {
                // A fresh name with the prefix LineSize_ is taken when there was no extent name or
                // that name is still used by another rule.
                if (string.IsNullOrEmpty(extentName) || _tdOperations.isOperationNameAssigned(extentName))
                {
                    extentName = CrTdOperationManager.GetNextFreeRuleName(_tableDesignManager, "LineSize_");
                }
                addLine.setExtent(_value)?.setName(extentName);
            }
            return true;
        }
    }
    #endregion
    #region Command FilterChange
	[Serializable]
	public class EaCommandTdRuleFilterChange : CoCommandBase
	{
        /// <summary>
        /// Not serialized, so a deserialized command has no callback or view model until both are
        /// set again.
        /// </summary>
        [NonSerialized]
        private Func<bool> _executionCallback;
		[NonSerialized]
		private BiExcelBase.ViewModels.RuleEditorViewModel _viewModel;
		private dramevel.ip.bi.pioneer.controls.models.FilterRuleTypes _filterRuleTypes;
		public BiExcelBase.ViewModels.RuleEditorViewModel ViewModel
		{
			get => _viewModel;
			set => _viewModel = value;
		}
		
		public dramevel.ip.bi.pioneer.controls.models.FilterRuleTypes FilterRuleTypes
		{
			get => _filterRuleTypes;
			set => _filterRuleTypes = value;
		}
        
        public Func<bool> ExecutionCallback
        {
            get => _executionCallback;
            set => _executionCallback = value;
        }
        
		public EaCommandTdRuleFilterChange(CoCommandProcessor controlCommandProcessor) : base(controlCommandProcessor)
		{
		}

		protected override void Init()
		{
			string localizedText = CoLanguageOptions.GetLocalizedText("cmd.EaCommandTdRuleFilterChange", "EaCommandTdRuleFilterChange");
			Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandTdRuleFilterChange", -1, localizedText);
		}

		/// <summary>
		/// Selects the rule type entry whose Type equals FilterRuleTypes, or null if none does,
		/// then returns the callback's result; ViewModel and ExecutionCallback must be set first.
		/// </summary>
		protected override bool ExecuteCommand()
		{
			ViewModel.RuleTypeValue = ViewModel.ObservableRuleTypes.FirstOrDefault(x => x.Type.Equals(FilterRuleTypes));
            bool result = _executionCallback();
            
            return result;
		}
	}
	#endregion


	#region Command EaCommandTdRuleMove

    [Serializable]
	public class EaCommandTdRuleMove : EaCommandTdRuleBaseUndoByQueryXml
	{
		/// <summary>
		/// True moves the rule one place up (index minus one), false one place down; the property
		/// can only be written.
		/// </summary>
		private bool _upOrDown;

		public bool UpOrDown
		{
			set
			{
				_upOrDown = value;
			}
		}

		public EaCommandTdRuleMove(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		protected override void Init()
		{
			string localizedText = CoLanguageOptions.GetLocalizedText("cmd.RuleEditor.Move", "Move Rule");
			Init("dramevel.ip.bi.pioneer.core.commands.RuleEditor.Move", -1, localizedText);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			IsContextDependent = false;
			IsChanging = true;
			IsUndoable = true;
			Visible = true;
			VisibleInContextMenu = false;
			IsSyncComments = true;
			IsTransferringPlanValues = false;
		}

		protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
		{
			bool result = moveOperation(operation, _upOrDown);
			return result;
		}

		private bool moveOperation(ITableDesignOperation operation, bool up)
		{
			// The move stays within the sub-list of the rule's group. For example, a rule at index
			// 2 goes to 1 when moved up and to 3 when moved down, and the sub-list's move result
			// is returned.
			TdOperationGroupType group = operation.getSubType().getGroup();
			ITableDesignOperationSubList subList = _tdOperations.getSubList(group);
			int oldIndex = subList.indexOf(operation);
			int iNewIndex = (up ? (oldIndex - 1) : (oldIndex + 1));
			return subList.move(oldIndex, iNewIndex);
		}
	}
	#endregion

    #region Command EaCommandTdRulePasteAll

    [Serializable]
    public class EaCommandTdRulePasteAll : EaCommandTdRuleBaseUndoByQueryXml
    {
	    /// <summary>
	    /// Query view whose rules are replaced; it must be set before the command runs.
	    /// </summary>
	    private CrQueryView _crQuery;

	    public EaCommandTdRulePasteAll(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
	    {
	    }

	    public CrQueryView CrQuery
	    {
		    get => _crQuery;
		    set => _crQuery = value;
	    }

	    protected override void Init()
	    {
		    var text = CoLanguageOptions.GetLocalizedText("cmd.RuleEditor.PasteAll", "Paste All Rule");
		    Init("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.PasteAll", -1, text);
	    }

	    /// <summary>
	    /// Replaces the base execution instead of using ExecuteCommandSpecific. It captures the
	    /// undo state, loads the clipboard rules, renames any that clash, and then adds the
	    /// previous rules back under their old names.
	    /// </summary>
	    protected override bool ExecuteCommand()
	    {
		    // The undo state is captured before anything changes, so the whole paste can be
		    // undone.
		    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(CrQuery.RefKey);
		    mUndoQueryViewStateChange.CaptureState();
		    _tableDesignManager = ((ModuleManager)CrQuery.QueryView.getModuleManager()).getTableDesignManager();

		    // Reads the serialized rule state stored on the clipboard under a custom format name.
		    var state = (string)Clipboard.GetData("CrystalEnterprise.pQuery");
		    var operations = _tableDesignManager.getOperations().reverseIterator();
		    var tdDesignOperations = new List<ITableDesignOperation>();
		    Dictionary<string, string> nameDics = new Dictionary<string, string>();
		    // Records each existing rule's name by its id. Iterating in reverse and inserting each
		    // rule at the front keeps tdDesignOperations in the original order.
		    while (operations.hasNext())
		    {
			    var operation = (ITableDesignOperation)operations.next();
			    operation.getName();
			    nameDics.Add(operation.getId(), operation.getName());
			    tdDesignOperations.Insert(0, operation);
		    }

		    
		    // The old rules were collected first because they are added back after the clipboard
		    // state is loaded.
		    _tableDesignManager.setStateXml(state);
		    
		    var allOperations = _tableDesignManager.getOperations();
		    var operations1 = allOperations.reverseIterator();
		    while (operations1.hasNext())
		    {
			    var operation = (ITableDesignOperation)operations1.next();
			    string name = operation.getName();
                string newName = string.Empty;
                // Appends Copy until the name matches no old rule name, then keeps appending while
                // a loaded rule already has that name. For example, Rule1 becomes Rule1Copy, or
                // Rule1CopyCopy if Rule1Copy is also taken; names without a clash stay unchanged.
                while(nameDics.ContainsValue(name))
                {
                    name += "Copy";
                    newName = name;
                }
                while (allOperations.getOperationByName(newName) != null)
                {
                    newName += "Copy";
                }

                if (!string.IsNullOrEmpty(newName))
                {
                    name = newName;
                }
				if (name != operation.getName())
			    {
				    operation.setName(name);
			    }
		    }
		    // Each old rule is added back and gets its original name again by id; _tdOperations is
		    // refreshed first so that GetOperationById searches the current list.
		    foreach (var item in tdDesignOperations)
		    {
			    _tableDesignManager.getOperations().add(item);
			    this._tdOperations = _tableDesignManager.getOperations();
			    GetOperationById(item.getId()).setName(nameDics[item.getId()]);
			}
			return true;
	    }

	    protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
	    {
		    return true;
	    }
    }

    #endregion
}
