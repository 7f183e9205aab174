/*
 * A worksheet cell holding a SAPSelectMember formula gets a drop-down item that lets the user
 * change the formula's member argument, either by typing into the cell or by opening a selector.
 * Typed text arrives in HandleSheetChange, which resolves it against the characteristic named by
 * the formula's dimension hint. The selector path starts in OnAction, builds a single-member
 * selection and runs a value-help or in-sheet selector command. Both paths end in
 * PassFormulaToRange, which rewrites the cell formula while _ignoreSheetChange and session event
 * suppression are on, so that write is not handled again as user input. Both paths dereference
 * SelectMemberFormula, so it has to be assigned first.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public class EaSelectMemberDropDownItem : EaFddItem
    {
        /// <summary>
        /// Passed to the base constructor together with the parent model.
        /// </summary>
        public const string SelectMemberDropDown = "SAPSelectMember_DropDown";

        /// <summary>
        /// True only while PassFormulaToRange writes the formula, so the sheet change caused by
        /// that write is reported as unhandled.
        /// </summary>
        private bool _ignoreSheetChange;

        public EaUdfSelectMember SelectMemberFormula { get; set; }

        public EaSelectMemberDropDownItem(ICrModel parent)
          : base(parent, SelectMemberDropDown)
        {
            // The item starts with a filter-by-drop-down function built from four empty strings;
            // the select-member data itself is read from SelectMemberFormula.
            UdfFunction = new EaUdfSetFilterByDropDownBox("", "", "", "");
        }

        public override void Release()
        {
            // A worksheet whose contents are protected only gets the icon hidden; a null worksheet
            // counts as unprotected, so the icon is deleted.
            if (this.EaRange.Worksheet.Worksheet?.ProtectContents ?? false)
            {
                this.DoHideDropdownIcon();
            }
            else
            {
                this.DoDeleteDropdownIcon();
            }

            base.Release();
        }

        /// <summary>
        /// Returns true only after rewriting the formula of one edited constant cell; false leaves
        /// the change to other handlers.
        /// </summary>
        public override bool HandleSheetChange(xl.IRange xlRange, EaMultiRange target, DrameVel.Cof.Interfaces.Excel.Protection.ILockUnlockInfo lockUnlockInfo)
        {
            if (_ignoreSheetChange)
            {
                return false;
            }

            // A multi-cell change is narrowed to the part inside this item's range; if that is
            // still not exactly one cell, the change is ignored.
            if (xlRange.Count != 1)
            {
                xlRange = xlRange.Application.Intersect(xlRange, EaRange.GetXlRange());
                if (xlRange.Count != 1)
                {
                    return false;
                }
            }

            // A null HasFormula or any formula in the cell means the edit is not a typed member,
            // so it is left alone.
            if (xlRange.HasFormula == null || xlRange.HasFormula.Value)
            {
                return false;
            }

            string inputString = xlRange.Text?.ToString();
            if (string.IsNullOrEmpty(inputString))
            {
                // Empty input with no current member: the cell's UDF key is passed to the formula
                // manager's caller cache and the change stays unhandled.
                if (this.SelectMemberFormula?.CurrentMember == null)
                {
                    string key = EaUdfItem.CreateUDFKey(this.ModelWbApplication, xlRange);
                    this.ModelWbApplication.FormulaManager.GetUdfFunctionFromCallerCache(key, null, true);

                    return false;
                }
            }

            // Empty input with a current member writes an empty member argument, clearing the
            // selection; other text is resolved first.
            string member = string.IsNullOrEmpty(inputString) ? string.Empty : GetRecogMemberFromStringInput(inputString);
            PassFormulaToRange(member);

            return true;
        }

        internal override void OnAction()
        {
            // Runs the selector as an amodal user action with the wait cursor shown.
            EaSession.Instance.DoAmodalUserAction(delegate
            {
                CreateDropDownlistAndDoMemberSelection();
            },
                CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Simple is the first value, so it is also the default that a failed parse leaves behind.
        /// </summary>
        public enum SelectorModeEnum
        {
            Simple,

            None,

            Full
        }
        
        /// <summary>
        /// Produces "&lt;characteristic&gt;{pres=INTERNAL_KEY}=&lt;member name&gt;" for recognised
        /// input, else the raw input. A pres attribute on the input wins over one on the dimension
        /// hint; for example input "100" with no attribute and a hint carrying pres=Key is looked
        /// up by display key.
        /// </summary>
        private string GetRecogMemberFromStringInput(string stringInput)
        {
            // Stays null when neither the input nor the hint carries pres, which selects the
            // untyped lookup below.
            string recogMode = null;

            // 1st step: detect attributes in user input
            // e.g. CostCenter{pres=Key} == 000001_100
            EaStringWithAttributesParameter inputMember = new EaStringWithAttributesParameter(stringInput);
            string strMemberUser = inputMember.GetValueWithoutAttributes(false);
            if (inputMember.HasAttribute("pres"))
            {
                recogMode = inputMember.GetAttribute("pres");
            }

            // 2nd step: detect attributes in dimension hint and compare
            // e.g. [0CTR_AREA].[LEVEL01] {pres=Text}
            EaStringWithAttributesParameter dimensionHintInfo = new EaStringWithAttributesParameter(this.SelectMemberFormula.DimensionHint);
            string dimension = dimensionHintInfo.GetValueWithoutAttributes(false);
            if (string.IsNullOrEmpty(recogMode) && dimensionHintInfo.HasAttribute("pres"))
            {
                recogMode = dimensionHintInfo.GetAttribute("pres");
            }

            // Any missing link (no data provider for DpKey, no query view, no characteristic for
            // the dimension) gives null.
            var characteristic = ((ModelApplicationBase)(this.mParent as EaModelWbApplication))?.DataProviderManager
                                    .GetDataProvider(this.SelectMemberFormula.DpKey)?.CrQueryView?.GetCharacteristic(dimension)?.Characteristic;
            if (characteristic == null)
            {
                // Without a characteristic the typed text is written to the formula unchanged.
                return (string)stringInput.Clone();
            }
            // pres is compared ignoring case: Key looks up by display key, Text by text,
            // Internal_Key by internal key; any other value, including null, uses the accessor's
            // getMember and keeps the result only if it is a characteristic member.
            var recognizedCharMemberResult = string.Equals(recogMode, "Key", StringComparison.InvariantCultureIgnoreCase) ?
                                        characteristic.getMember(strMemberUser, Presentation.DISPLAY_KEY) :
                                        string.Equals(recogMode, "Text", StringComparison.InvariantCultureIgnoreCase) ?
                                        characteristic.getMember(strMemberUser, Presentation.TEXT) :
                                        string.Equals(recogMode, "Internal_Key", StringComparison.InvariantCultureIgnoreCase) ?
                                        characteristic.getMember(strMemberUser, Presentation.KEY) :
                                        ((IInfoObjectMemberAccessor)characteristic).getMember(strMemberUser) as ICharacteristicMember;

            if (recognizedCharMemberResult == null)
            {
                // Unmatched text is also written unchanged.
                return (string)stringInput.Clone();
            }
            // The output always uses INTERNAL_KEY because the member's name is written, whatever
            // presentation was used to find it.
            return recognizedCharMemberResult.getCharacteristic().getName() + "{pres=INTERNAL_KEY}=" + recognizedCharMemberResult.getName();
        }

        /// <summary>
        /// Gives the characteristic name used for lookups, selections and the selector commands'
        /// context tag.
        /// </summary>
        private string GetDimensionFromDimensionHint(string dimensionHint)
        {
            EaStringWithAttributesParameter dimensionHintInfo = new EaStringWithAttributesParameter(dimensionHint);
            // e.g. [0SD_C01]. [LEVEL01] -> 0SD_C01
            string dimension = dimensionHintInfo.GetValueWithoutAttributes(false);
            return dimension;
        }

        private void PassFormulaToRange(string member)
        {
            _ignoreSheetChange = true;
            // The earlier value is restored in finally, so a caller that already suppressed events
            // keeps that state.
            bool previousValue = EaSession.Instance.IgnoreEvents;
            EaSession.Instance.IgnoreEvents = true;

            // Declared outside try so finally can relock whatever was unlocked.
            DrameVel.Cof.Interfaces.Excel.Protection.ICofProtectionHelper protectionHelper = null;

            try
            {
                int firstArgumentEnd = -1;
                int secondArgumentEnd = -1;

                // The cell's own formula is edited when it is a SAPSelectMember formula; otherwise
                // the stored SelectMemberFormula.FormulaString is used.
                var formula = this.EaRangeRequested.GetXlRange().Formula as string;
                if (string.IsNullOrEmpty(formula)
                    || !formula.StartsWith("=")
                    || !formula.Contains(EaUdfBase.FormulaNames.SAPSelectMember.ToString()))
                {
                    formula = this.SelectMemberFormula.FormulaString;
                }

                if (!string.IsNullOrEmpty(formula))
                {
                    // With no "(" IndexOf returns -1, making this 0, so no argument ends are
                    // searched and the formula is rebuilt.
                    int indexStartFirstArgument = formula.IndexOf("(") + 1;

                    if (indexStartFirstArgument > 0)
                    {
                        // Commas inside quoted arguments are skipped, so a quoted data-provider
                        // key containing a comma does not shift the argument bounds.
                        firstArgumentEnd = this.FindIndexOutsideQuotes(formula, indexStartFirstArgument, ',');
                    }
                    // The two ends are the commas after the first and the second argument, e.g.
                    // =F("a","b","c") gives the commas after "a" and "b", so only "b" is replaced.
                    if (firstArgumentEnd > 0)
                    {
                        secondArgumentEnd = this.FindIndexOutsideQuotes(formula, firstArgumentEnd + 1, ',');
                    }
                }

                var workbook = (this.mParent as EaModelWbApplication)?.CofWorkbook;
                // The workbook is unlocked only for the formula write and relocked in finally.
                protectionHelper = dramevel.ip.bi.pioneer.core.main.CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(workbook, true);
                if (protectionHelper != null)
                {
                    protectionHelper.Unlock();
                }

                // Both commas found: splice the member between them. Example:
                // =F("dp","old","hint") keeps =F("dp", up to the first comma, inserts "new", and
                // resumes at the second comma, giving =F("dp","new","hint").
                if (firstArgumentEnd > 0 && secondArgumentEnd > 0)
                {
                    // -> Replace second argument of existing formula
                    string newFormula;
                    newFormula = formula.Substring(0, firstArgumentEnd + 1) + "\"" + (member ?? string.Empty) + "\"" + formula.Substring(secondArgumentEnd);
                    this.EaRangeRequested.GetXlRange().Formula = newFormula;
                }
                else
                {
                    // Otherwise the whole formula is rebuilt from the five SelectMemberFormula
                    // values, with member as the second argument.
                    this.EaRangeRequested.GetXlRange().Formula = string.Format("={0}(\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\")",
                        EaUdfBase.FormulaNames.SAPSelectMember,
                        this.SelectMemberFormula.DpKey,
                        member ?? string.Empty,
                        this.SelectMemberFormula.DimensionHint,
                        this.SelectMemberFormula.Presentation,
                        this.SelectMemberFormula.SelectorMode);
                }
            }
            finally
            {
                // Reset even when the write throws, so later user edits are not ignored.
                _ignoreSheetChange = false;
                EaSession.Instance.IgnoreEvents = previousValue;

                if (protectionHelper != null)
                {
                    protectionHelper.Lock();
                }
            }
        }

        /// <summary>
        /// Identifies the first interesting char (outside of quotes)
        /// </summary>
        private int FindIndexOutsideQuotes(string searchString, int startIndex, char searchChar)
        {
            // Each double quote toggles the in-quotes state, so an escaped "" inside a string
            // toggles twice and leaves it unchanged. Returns -1 when the character is not found or
            // startIndex is past the end. Example: from just after "(" in F("a,b","c") the comma
            // inside "a,b" is skipped and the one after it is returned.
            char[] searchStringArray = searchString.ToCharArray();
            bool isSurroundedWithQuotes = false;
            for (int iSearch = startIndex; iSearch < searchStringArray.Length; iSearch++)
            {
                if (searchStringArray[iSearch].Equals('\"'))
                {
                    isSurroundedWithQuotes = !isSurroundedWithQuotes;
                }
                else if (!isSurroundedWithQuotes && searchStringArray[iSearch].Equals(searchChar))
                {
                    return iSearch;
                }
            }
            return -1;
        }

        private CrMemberSelection CreateMemberSelection()
        {
            var dataProvider = ((ModelApplicationBase)(this.mParent as EaModelWbApplication))?.DataProviderManager.GetDataProvider(this.SelectMemberFormula.DpKey);

            // No data provider for DpKey means no selection can be built.
            if (dataProvider == null)
            {
                return null;
            }

            CrMemberSelection selection = new CrMemberSelection();

            selection.Characteristic = dataProvider.CrQueryView.GetCharacteristic(GetDimensionFromDimensionHint(this.SelectMemberFormula.DimensionHint));
            selection.Members = selection.Characteristic.Characteristic.createSelectionComponentList();
            // The current member, if any, is added to the selection before it goes to the selector
            // command.
            if (this.SelectMemberFormula.CurrentMember != null)
            {
                selection.ComponentList.addMember(this.SelectMemberFormula.CurrentMember);
            }
            selection.SelectionType.SelectionTypeValue = pioneer.core.models.CreSelectionType.Members;

            CrSelectorSelectionCapabilities capabilities = new CrSelectorSelectionCapabilities();
            // Single-member support matches reading back only the first list element after the
            // command runs.
            capabilities.setSupportsSingleMember(true);
            selection.ExternalSelectionCapabilities = capabilities;

            return selection;
        }

        /// <summary>
        /// Overridden to do nothing, so the base alignment step is not run for this item.
        /// </summary>
        protected override void SetHAlignment(bool displayDropdownIcon)
        {
        }

        /// <summary>
        /// Create dropdown membergrid and selectin command
        /// </summary>
        private void CreateDropDownlistAndDoMemberSelection()
        {
            CoCommandBase command;

            // CrMemberSelection includes characteristic, externalSelectionCapabilities and members
            var memberSelection = CreateMemberSelection();

            SelectorModeEnum selectorMode;
            // Parsing ignores case; an empty or unknown mode fails and leaves Simple, so the
            // in-sheet selector is shown.
            Enum.TryParse<SelectorModeEnum>(this.SelectMemberFormula.SelectorMode, true, out selectorMode);

            // Don't show selector when UDF member selector dropdown property is SelectorMode.None
            if (selectorMode == SelectorModeEnum.None)
            {
                return;
            }

            if (selectorMode == SelectorModeEnum.Full)
            {
                // Full mode uses the value-help command, cloned from the command processor by its
                // id and filled with the dimension, current member name and selection.
                CnCommandShowValueHelp valueHelpCommand = (((CrSession)EaSession.Instance).CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showValueHelp") as CnCommandShowValueHelp);
                valueHelpCommand.ContextProviderTag = GetDimensionFromDimensionHint(this.SelectMemberFormula.DimensionHint);
                valueHelpCommand.InputText = this.SelectMemberFormula?.CurrentMember?.getName();
                valueHelpCommand.ContextProvider = memberSelection;
                command = valueHelpCommand;
            }
            else
            {
                // SelectorModeEnum.Simple
                EaCommandShowInSheetSelector selectorCommand = (((CrSession)EaSession.Instance).CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showInSheetValueHelp") as EaCommandShowInSheetSelector);
                selectorCommand.ContextProviderTag = GetDimensionFromDimensionHint(this.SelectMemberFormula.DimensionHint);
                selectorCommand.InputText = this.SelectMemberFormula?.CurrentMember?.getName();
                selectorCommand.ContextProvider = memberSelection;

                // The requested cell's border rectangle positions the in-sheet selector.
                xl.IRange usedMemberRange = this.EaRangeRequested.GetXlRange();

                EaSession.Instance.SheetMetadataProvider.Invalidate(); // update SheetMetadataProvider to use action on current sheet
                var cellRectangle = EaSession.Instance.SheetMetadataProvider.CellBorderOf(usedMemberRange);

                selectorCommand.CellRectangle = cellRectangle;
                command = selectorCommand;
            }

            ((CrSession)EaSession.Instance).CommandProcessorApi.DoExecuteCommand(command);

            // A failed or cancelled command leaves the formula untouched.
            if (!command.ExecutionResult)
            {
                return;
            }

            // The chosen member is read from element 0 of the selection's member list; anything
            // that is not a query-view characteristic member ends the action.
            var memberResult = ((IComponent)(ISingleMember)((java.util.List)memberSelection.Members).get(0)).getSingleMember() as IQvCharacteristicMember;
            if (memberResult == null)
            {
                return;
            }
            string presentation;
            string memberName6;

            // Nodes are written with presentation Key and their selection input string, other
            // members with Internal_Key and their name; for characteristic C and member M this
            // gives "C{pres=Internal_Key}=M".
            if (memberResult is INode)
            {
                presentation = "Key";
                memberName6 = ((IInfoObjectMember)memberResult).getInputStringForSelection();
            }
            else
            {
                presentation = "Internal_Key";
                memberName6 = memberResult.getName();
            }

            string strMember = memberResult.getCharacteristic().getName() + "{pres=" + presentation + "}=" + memberName6;

            this.PassFormulaToRange(strMember);

            // After the write, the session context is set from the requested cell so it reflects
            // the new member.
            EaMultiRange multiRange = new EaMultiRange();
            multiRange.CreateFromXlRange(this.EaRangeRequested.GetXlRange(), this.mParent as EaModelWbApplication);

            EaSession.Instance.SetContextFromRange(multiRange);
        }
    }
}
