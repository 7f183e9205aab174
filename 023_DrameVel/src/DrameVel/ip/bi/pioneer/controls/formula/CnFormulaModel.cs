using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Drawing;

using java.util;

using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.session;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    /// <summary>
    /// Model class of the CnFormula
    /// </summary>
    class CnFormulaModel
    {
        // Bics of related query.
        private IQvStructure Structure { get; set; }
        private IQueryView QueryView { get; set; }
        private IQvFormula SelectedFormula { get; set; }

        // Default presentation of a characteristic.
        public Presentation MemberPresentation { get; set; }

        /// <summary>
        /// If present in function types, a function of this type will be supported and displayed.
        /// </summary>
        public readonly List<QvFormula.FormulaFunctionType> FUNCTION_TYPE_WHITE_LIST = new List<QvFormula.FormulaFunctionType> 
        {
            QvFormula.FormulaFunctionType.MATHEMATICAL_FUNCTIONS,
            QvFormula.FormulaFunctionType.DATA_FUNCTIONS,
            QvFormula.FormulaFunctionType.PERCENTAGE_FUNCTIONS,
            QvFormula.FormulaFunctionType.BOOLEAN_OPERATORS,
            QvFormula.FormulaFunctionType.AGGREGATE_FUNCTIONS
        };

        /// <summary>
        /// CnFormulaModel constructor
        /// </summary>
        /// <param name="iQueryView">Bics of query, model got references from.</param>
        /// <param name="iStructure">Structure holding the formula.</param>
        /// <param name="iSelectedFormula">Formula to edit, or null for a new one.</param>
        public CnFormulaModel(IQueryView iQueryView, IQvStructure iStructure, IQvFormula iSelectedFormula)
        {
            QueryView = iQueryView;
            SelectedFormula = iSelectedFormula;
            Structure = iStructure;
            // The presentation is read once here. Every name lookup in this model compares names
            // in this presentation, so names must be entered the same way.
            MemberPresentation = Structure.getFormulaCapabilities().getMemberPresentationForInputString();
        }

        /// <summary>
        /// Validates the formulaname
        /// </summary>
        /// <param name="text">Text to validate</param>
        /// <returns>Wheter formulaname is unique or not</returns>
        public bool ValidateFormulaName(string text)
        {
            IQvStructureMember member = Structure.getMember(text, MemberPresentation);

            if (member == null) return true;
            // A hit on the formula being edited counts as unique, so keeping its own name passes.
            // For a new formula (SelectedFormula null), any existing member with this name makes
            // the result false.
            return member.Equals(SelectedFormula);
        }

        /// <summary>
        /// Validates the syntax of the provided expression
        /// </summary>
        /// <param name="iFormulaString">Input string</param>
        /// <param name="oValidFormula">If expression is valid or not</param>
        /// <returns>Returns message enumeration occured while parsing</returns>
        public MessageEnumeration ValidateFormulaExpression(string iFormulaString, out bool oValidFormula)
        {
            // Earlier messages are marked processed first, so the returned enumeration holds only
            // what this parse reported. SelectedFormula must be non-null here.
            AllMessagesProcessed();
            oValidFormula = SelectedFormula.validateInputString(iFormulaString);
            return QueryView.getMessageManagerBase().getMessages();
        }

        /// <summary>
        /// Saves the actual name of the expression.
        /// </summary>
        /// <param name="name">Name of the formula</param>
        /// <param name="expression">Expression of the formula</param>
        /// <returns>Returns true if formula could be saved, false otherwise.</returns>
        public virtual bool SaveFormula(string name, string expression)
        {
            // Create a new Formula if none is provided
            IQvFormula qvStructureMember = SelectedFormula ?? Structure.getFormulaCapabilities().createFormulaMember();

            // Validate the formula without messages - messages (and the error popup) are already shown when a user presses 'ok'
            QueryView.getMessageManagerBase().deactivateMessageCollecting();
            // Collecting is off only around this call, so this second validation adds no duplicate
            // messages to those already shown when 'ok' was pressed.
            bool isFormulaValid = qvStructureMember.validateInputString(expression);
            QueryView.getMessageManagerBase().activateMessageCollecting();

            if (isFormulaValid)
            {
                qvStructureMember.setText(name);
                qvStructureMember.setInputString(expression);
                // Only a newly created member is added, after its text and input string are set,
                // so it enters the structure complete. An edited formula is already part of the
                // structure.
                if (SelectedFormula == null) Structure.getFormulaCapabilities().getFormulaMembers().add(qvStructureMember);
                return true;
            }
            // On an invalid expression, a new member is dropped without being added, and an edited
            // formula keeps its old text and input string.
            return false;
        }

        /// <summary>
        /// Checks if the specified member exists
        /// </summary>
        /// <param name="iMember">Member to check</param>
        /// <returns>Boolean indicating success of operation</returns>
        public bool MemberExists(string iMember)
        {
            return Structure.getMember(iMember, MemberPresentation) != null;
        }

        /// <summary>
        /// Checks if the specified operator exists.
        /// </summary>
        /// <param name="text">Operator to check</param>
        /// <returns>Whether the operator exists</returns>
        public bool OperatorExists(string text)
        {
            return getFormulaOperator(text) != null;
        }

        /// <summary>
        /// Increments local variable until no equal formula name is found.
        /// </summary>
        /// <returns>Next free formula name</returns>
        public string GetNextFreeFormulaName()
        {
            // The localized prefix is used, so the generated name matches the user's language, and
            // the existence check runs against that text.
            string textCalculation = CoLanguageOptions.GetLocalizedText("cmd.FormulaCommands", "Calculation");
            // Numbering starts at 1 and takes the first free number. If "Calculation 1" and
            // "Calculation 2" exist, the result is "Calculation 3", even when a higher number is
            // also in use.
            int calcNr = 1;
            string calcTest = textCalculation + " " + calcNr;
            while (MemberExists(calcTest))
            {
                calcNr++;
                calcTest = textCalculation + " " + calcNr;
            }
            return calcTest;
        }

        /// <summary>
        /// Retrieves a formulaoperator by its shortcut
        /// </summary>
        /// <param name="text">Shortcut of the operator</param>
        /// <returns>Found operator or null</returns>
        public QvFormula.FormulaOperator getFormulaOperator(string text)
        {
            // Exact, case-sensitive match on the shortcut. With duplicate shortcuts, the first
            // operator in capability order wins.
            return GetFormulaOperators().FirstOrDefault(formulaOperator => formulaOperator.getShortCut().Equals(text));
        }

        /// <summary>
        /// Filter formula operators by function type.
        /// </summary>
        /// <param name="iFunctionType">Function type of operators.</param>
        /// <see cref="QvFormula.FormulaFunctionType"/>
        /// <returns>List of suitable operators</returns>
        public List<QvFormula.FormulaOperator> GetFormulaOperators(QvFormula.FormulaFunctionType iFunctionType)
        {
            List<QvFormula.FormulaOperator> formulaOperators = new List<QvFormula.FormulaOperator>();
            // Filters the already white-listed operators, so a type outside the white list always
            // yields an empty list.
            foreach (QvFormula.FormulaOperator formulaOperator in GetFormulaOperators())
                if (iFunctionType.Equals(formulaOperator.getFunctionType())) formulaOperators.Add(formulaOperator);
            return formulaOperators;
        }

        /// <summary>
        /// Get all supported formula operators which are in <see cref="FUNCTION_TYPE_WHITE_LIST"/>.
        /// </summary>
        /// <returns>List of suitable operators</returns>
        public List<QvFormula.FormulaOperator> GetFormulaOperators()
        {
            // Use a list here - because some of the operators are 'null'
            List<QvFormula.FormulaOperator> resultOperators = new List<QvFormula.FormulaOperator>();
            IUnmodifiableList operators = Structure.getFormulaCapabilities().getOperators();
            for (int i = 0; i < operators.size(); i++)
            {
                QvFormula.FormulaOperator formulaOperator = (QvFormula.FormulaOperator)operators.get(i);
                // Null entries in the capability list are skipped, as are operators whose function
                // type is not on the white list.
                if (formulaOperator != null && FUNCTION_TYPE_WHITE_LIST.Contains(formulaOperator.getFunctionType()))
                    resultOperators.Add(formulaOperator);
            }
            return resultOperators;
        }

        /// <summary>
        /// Returns the function types supported for the management of the actual query.
        /// </summary>
        /// <returns>List of FunctionTypes</returns>
        public List<QvFormula.FormulaFunctionType> GetApplicableFunctionTypes()
        {
            List<QvFormula.FormulaFunctionType> result = new List<QvFormula.FormulaFunctionType>();
            IUnmodifiableList operators = Structure.getFormulaCapabilities().getOperators();
            for (int i = 0; i < operators.size(); i++)
            {
                QvFormula.FormulaOperator formulaOperator = (QvFormula.FormulaOperator)operators.get(i);
                // Each function type is added once, in the order of its first operator.
                if (formulaOperator != null && FUNCTION_TYPE_WHITE_LIST.Contains(formulaOperator.getFunctionType()) && !result.Contains(formulaOperator.getFunctionType()))
                    result.Add(formulaOperator.getFunctionType());
            }
            return result;
        }

        /// <summary>
        /// Get all applicable structure members used in formulas from this query.
        /// Result list does not contain formulas that depend on other formulas.
        /// </summary>
        /// <returns>List of applicable members</returns>
        public List<IInfoObjectMember> GetApplicableStructureMembers()
        {
            // SelectedFormula must be non-null, as the supported members come from it.
            IUnmodifiableList allSupportedMembers = SelectedFormula.getSupportedMembers();
            List<IInfoObjectMember> supportedMembersNotEmpty = new List<IInfoObjectMember>();
            for (int i = 0; i < allSupportedMembers.size(); i++)
            {
                IInfoObjectMember tempInfoObjMember = (IInfoObjectMember)allSupportedMembers.get(i);
                IQvStructureMember tempQvStructureMember = tempInfoObjMember as IQvStructureMember;
                // Members with an empty member-access value in the current presentation cannot be
                // written into an expression, so they are left out.
                if ((string.IsNullOrEmpty(tempInfoObjMember.getValue(MemberPresentation, PresentationType.MEMBER_ACCESS))) == false)
                {
                    bool containsClcMember = false;
                    if (tempQvStructureMember != null)
                    {
                        // Only structure members are checked for a dynamic calculation. Other info
                        // object members are always kept if their access value is non-empty.
                        containsClcMember = CnCommandFormulaNew.IsMemberWithDynamicCalculation(tempQvStructureMember);
                    }
                    if (containsClcMember == false)
                    {
                        supportedMembersNotEmpty.Add(tempInfoObjMember);
                    }
                }
            }
            return supportedMembersNotEmpty;
        }

        /// <summary>
        /// Determines whether this calcutation supports exception aggregation.
        /// </summary>
        /// <returns>
        /// true if this instance supports exception aggregation; otherwise, false.
        /// </returns>
        public bool SupportsExceptionAggregation()
        {
            if (QueryView == null)
            {
                return false;
            }
            IQvStructureMember formula = SelectedFormula as IQvStructureMember;
            if (formula == null)
            {
                return false;
            }
            // Every data cell of the formula must support exception aggregation. No formula, no
            // cells, or an empty cell list all give false.
            List<IQvDataCell> dataCells = CrQueryView.GetDataCells(formula, QueryView);
            if (dataCells == null)
            {
                return false;
            }
            if (dataCells.Count == 0)
            {
                return false;
            }
            foreach (IQvDataCell dataCell in dataCells)
            {
                if (!dataCell.supportsExceptionAggregation())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the supported aggregation modes. To test if all supported aggregation modes of the
        /// referenced measures are the same, use DataCell.getSupportedExceptionAggregationModes()
        /// on each referenced DataCell.
        /// </summary>
        /// <returns>A list of aggregation modes.</returns>
        public List<DataCell.AggregationMode> GetSupportedAggregationModes()
        {
            List<DataCell.AggregationMode> aggregationModes = new List<DataCell.AggregationMode>();
            if (QueryView == null)
            {
                return aggregationModes;
            }
            IQvStructureMember formula = SelectedFormula as IQvStructureMember;
            if (formula == null)
            {
                return aggregationModes;
            }
            List<IQvDataCell> dataCells = CrQueryView.GetDataCells(formula, QueryView);
            if (dataCells == null)
            {
                return aggregationModes;
            }
            if (dataCells.Count == 0)
            {
                return aggregationModes;
            }
            foreach (IQvDataCell dataCell in dataCells)
            {
                // Null cells are skipped rather than treated as unsupported.
                if (dataCell == null)
                {
                    continue;
                }
                List list = dataCell.getSupportedExceptionAggregationModes();
                if (list == null)
                {
                    // A cell whose mode list is null ends the loop and returns only the modes
                    // gathered from earlier cells.
                    return aggregationModes;
                }
                for (Iterator iter = list.iterator(); iter.hasNext(); )
                {
                    // The result is the union of every cell's modes without duplicates, not their
                    // intersection. Order follows first appearance.
                    DataCell.AggregationMode am = iter.next() as DataCell.AggregationMode;
                    if (!aggregationModes.Contains(am))
                    {
                        aggregationModes.Add(am);
                    }
                }
            }
            return aggregationModes;
        }

        /// <summary>
        /// Returns the aggregation mode of the dataCells of the formula. If the dataCells of the
        /// formula have different aggregation modes, the result will be null.
        /// </summary>
        /// <returns>The common aggregation mode or null</returns>
        public DataCell.AggregationMode TryGetAggregationMode()
        {
            if (QueryView == null)
            {
                return null;
            }
            IQvStructureMember formula = SelectedFormula as IQvStructureMember;
            if (formula == null)
            {
                return null;
            }
            List<IQvDataCell> dataCells = CrQueryView.GetDataCells(formula, QueryView);
            if (dataCells == null)
            {
                return null;
            }
            if (dataCells.Count == 0)
            {
                return null;
            }
            List<DataCell.AggregationMode> currentAggregationsModes = new List<DataCell.AggregationMode>();
            foreach (IQvDataCell dataCell in dataCells)
            {
                if (dataCell == null)
                {
                    continue;
                }
                DataCell.AggregationMode mode = dataCell.getExceptionAggregationMode();
                if (!currentAggregationsModes.Contains(mode))
                {
                    currentAggregationsModes.Add(mode);
                }
            }
            // Exactly one distinct mode means all non-null cells agree. Zero (every cell null) or
            // several modes give null.
            if (currentAggregationsModes.Count == 1)
            {
                return currentAggregationsModes[0];
            }
            return null;
        }

        /// <summary>
        /// Gets the supported exception aggregation characteristic. To test if all supported exception
        /// aggregation characteristics of the referenced measures are the same, use DataCell.getExceptionAggregationCharacteristics()
        /// on each referenced DataCell.
        /// </summary>
        /// <returns>A list of supported exception aggregation characteristics</returns>
        public List<IQvCharacteristic> GetSupportedExceptionAggregationCharacteristics()
        {
            List<IQvCharacteristic> exceptionAggregationCharacteristics = new List<IQvCharacteristic>();
            if (QueryView == null)
            {
                return exceptionAggregationCharacteristics;
            }
            // The offered characteristics depend only on the query view, not on the formula.
            // Structures are left out.
            IModifiableList chars = QueryView.getCharacteristicsWithoutStructures();
            if (chars == null)
            {
                return exceptionAggregationCharacteristics;
            }
            for (Iterator iter = chars.iterator(); iter.hasNext(); )
            {
                IQvCharacteristic characteristic = iter.next() as IQvCharacteristic;
                exceptionAggregationCharacteristics.Add(characteristic);
            }
            return exceptionAggregationCharacteristics;
        }

        /// <summary>
        /// Returns the exception aggregation characteristic of the dataCells of the formula. If the dataCells of the
        /// formula have different exception aggregation characteristics, the result will be null.
        /// </summary>
        /// <returns>The common exception aggregation characteristic or null</returns>
        public IQvCharacteristic TryGetExceptionCharacteristic()
        {
            if (QueryView == null)
            {
                return null;
            }
            IQvStructureMember formula = SelectedFormula as IQvStructureMember;
            if (formula == null)
            {
                return null;
            }
            List<IQvDataCell> dataCells = CrQueryView.GetDataCells(formula, QueryView);
            if (dataCells == null)
            {
                return null;
            }
            if (dataCells.Count == 0)
            {
                return null;
            }
            List<IQvCharacteristic> exceptionAggregationCharacteristics = new List<IQvCharacteristic>();
            foreach (IQvDataCell dataCell in dataCells)
            {
                if (dataCell == null)
                {
                    continue;
                }
                IUnmodifiableList exceptionAggCharacteristics = dataCell.getExceptionAggregationCharacteristics();
                if (exceptionAggCharacteristics == null)
                {
                    // A cell without any exception aggregation characteristic makes the whole
                    // result null, even if all other cells agree.
                    return null;
                }
                if (exceptionAggCharacteristics.size() == 0)
                {
                    return null;
                }
                // Only the first exception aggregation characteristic of each cell is compared.
                // Any further entries of a cell are not considered.
                IQvCharacteristic characteristic = exceptionAggCharacteristics.get(0) as IQvCharacteristic;
                if (characteristic == null)
                {
                    return null;
                }
                if (!exceptionAggregationCharacteristics.Contains(characteristic))
                {
                    exceptionAggregationCharacteristics.Add(characteristic);
                }
            }
            // Same rule as for the aggregation mode: one distinct characteristic is returned,
            // otherwise null.
            if (exceptionAggregationCharacteristics.Count == 1)
            {
                return exceptionAggregationCharacteristics[0];
            }
            return null;
        }

        /// <summary>
        /// Retrieves a structure member by its text.
        /// </summary>
        /// <param name="text">Text of the member</param>
        /// <returns>Found member or null</returns>
        public IQvStructureMember getStructureMember(string text)
        {
            return Structure.getMember(text, MemberPresentation);
        }

        /// <summary>
        /// Returns the localization service of the application.
        /// </summary>
        /// <returns>Localization service</returns>
        public ILocalization getLocalizationService()
        {
            // The cast assumes the application settings implement ISessionLocale. Otherwise an
            // InvalidCastException is thrown.
            return ((ISessionLocale)QueryView.getApplication().getSettings()).getLocalizationService();
        }

        /// <summary>
        /// Retrieves an applicable function type by its name.
        /// </summary>
        /// <param name="functionName">Name of the function type</param>
        /// <returns>Found function type or null</returns>
        public QvFormula.FormulaFunctionType getFormulaFunctionType(string functionName)
        {
            // Only white-listed types that have at least one operator in this query are searched.
            // The name comparison is exact.
            foreach (QvFormula.FormulaFunctionType functionType in GetApplicableFunctionTypes())
            {
                if (functionType.getName().Equals(functionName))
                {
                    return functionType;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the function type of the operator with the given shortcut.
        /// </summary>
        /// <param name="operatorName">Shortcut of the operator</param>
        /// <returns>Function type or null</returns>
        public QvFormula.FormulaFunctionType getFunctionTypeOfOperator(string operatorName)
        {
            QvFormula.FormulaOperator formulaOperator = getFormulaOperator(operatorName);
            if (formulaOperator != null)
            {
                return formulaOperator.getFunctionType();
            }
            return null;
        }

        /// <summary>
        /// Marks all messages of the query as processed.
        /// </summary>
        public void AllMessagesProcessed()
        {
            QueryView.getMessageManagerBase().allMessagesProcessed();
        }

        /// <summary>
        /// Returns the position of a parse error contained in the message.
        /// </summary>
        /// <param name="iMessage">Message of the parser</param>
        /// <returns>Column and line of the error, or (-1, -1) if unknown</returns>
        public Point GetErrorPosition(IMessage iMessage)
        {
            Collection contextObjects = iMessage.getContextObjects();
            // Only a message with exactly one context object is inspected for a parse position.
            // Any other count yields (-1, -1).
            if (contextObjects.size() == 1)
            {
                ParseException parseException = contextObjects.iterator().next() as ParseException;
                if (parseException != null)
                {
                    IFormularParserToken token = parseException.currentToken;
                    int column = token.getBeginColumn();
                    int line = token.getBeginLine();
                    // Token positions are 1-based, and non-positive values count as unknown. The
                    // Point holds the column in X and the line in Y, e.g. line 2, column 5 gives
                    // (5, 2).
                    if (line > 0 && column > 0)
                    {
                        return new Point(column, line);
                    }
                }
            }
            return new Point(-1, -1);
        }

        /// <summary>
        /// Creates a temporary formula used for determination of allowed characteristic members.
        /// </summary>
        /// <returns>Temporary formula or null</returns>
        private IQvFormula GetFormulaForValidation()
        {
            // Null when SelectedFormula is not a characteristic member or any step of the chain
            // returns null. In that case the caller returns an empty list.
            return (SelectedFormula as IQvCharacteristicMember)?.getCharacteristic()?.getFormulaCapabilities()?.createFormulaMember();
        }

        /// <summary>
        /// Validates the formulaString (and sets it) and returns the QvStructureMembers that are used in this formula.
        /// Please note that not only the QvStructureMembers from the view are returned - also the members that are
        /// defined directly as constant value are returned.
        /// </summary>
        /// <param name="formulaString">FormulaString, must contain only exactly defined members</param>
        /// <returns>List of used structure members</returns>
        public List<IQvStructureMember> GetUsedCharacteristicMembersAfterValidation(string formulaString)
        {
            List<IQvStructureMember> usedCharacteristicMembers = new List<IQvStructureMember>();
            IQvFormula tempFormula = GetFormulaForValidation();
            if (tempFormula == null)
            {
                return usedCharacteristicMembers;
            }
            // Collecting is switched off only if it was on, and turned back on only in that case.
            // The manager's earlier state is kept either way, and parse messages from this helper
            // stay out of the user's message list.
            bool isMessageCollectingActive = false;
            IMessageManagerBase messageManagerBase =
                tempFormula.getQueryView()?.getMessageManagerBase();
            if (messageManagerBase != null)
            {
                isMessageCollectingActive = messageManagerBase.isMessageCollectingActive();
            }
            if (isMessageCollectingActive)
            {
                tempFormula.getQueryView().getMessageManagerBase().deactivateMessageCollecting();
            }
            // The validation result is ignored and the string is set either way. The used members
            // then come from whatever the parser resolved. The temporary formula is never added to
            // the structure.
            tempFormula.validateInputString(formulaString);
            tempFormula.setInputString(formulaString);
            if (isMessageCollectingActive)
            {
                tempFormula.getQueryView().getMessageManagerBase().activateMessageCollecting();
            }
            for (Iterator iter = tempFormula.getUsedCharacteristicMembers().iterator(); iter.hasNext(); )
            {
                // Used members that are not structure members are dropped from the result.
                IQvStructureMember qvStructureMember = iter.next() as IQvStructureMember;
                if (qvStructureMember != null)
                {
                    usedCharacteristicMembers.Add(qvStructureMember);
                }
            }
            return usedCharacteristicMembers;
        }

        /// <summary>
        /// Returns all members with reverse sign contained in the list of QvStructureMembers
        /// </summary>
        /// <param name="members">List of QvStructureMembers</param>
        /// <returns>List of QvStructureMembers having the property "HasSignReversal" true</returns>
        public List<IQvStructureMember> GetMembersWithReverseSign(List<IQvStructureMember> members)
        {
            // Order of the input list is kept. An empty input gives an empty list.
            return members.Where(CrCommandCalcQuickCalc.HasSignReversal).ToList();
        }

        /// <summary>
        /// Returns all members with dynamic calculation contained in the list of QvStructureMembers
        /// </summary>
        /// <param name="members">List of QvStructureMembers</param>
        /// <returns>List of QvStructureMembers having the property "ContainsClcMember" true</returns>
        public List<IQvStructureMember> ContainsMembersWithDynamicCalculations(List<IQvStructureMember> members)
        {
            // Uses the same dynamic-calculation test as the member listing, so the two stay
            // consistent.
            return members.Where(CnCommandFormulaNew.IsMemberWithDynamicCalculation).ToList();
        }
    }
}
