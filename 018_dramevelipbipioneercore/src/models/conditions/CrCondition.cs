/*
 * Holds an analysis condition as a list of rules and converts it to and from condition objects on
 * a BICS query view. In the And or Undefined case, TransferToBICS makes one BICS condition per
 * changeable rule. In the Or case it puts all changeable rules into one condition. Each rule
 * becomes a data cell condition whose cell is picked from the rule's structure selections.
 * TransferFromBICS does the reverse and appends one rule per data cell condition, reading
 * structure members from the first key-figure and first non-key-figure structures. Static helpers
 * mark conditions as BEx conditions through custom parameters in one fixed namespace, both on a
 * live query view and in serialized state XML, and sort conditions by drill context, tags and
 * state. Three structure selections are mirrored into property wrappers, with change events
 * carrying wrapper edits back into the selections.
 */
namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.parameter;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.@base;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.utils;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Condition model shared by the value-based and member-based variants. Their condition-level
    /// settings are applied by the static transfer methods before each rule's data cell condition
    /// is added.
    /// </summary>
    public class CrCondition : ICoModel
    {
        /// <summary>
        /// Custom-parameter namespace that holds both marker parameters below. It is also written
        /// as the NAMESPACE value in state XML.
        /// </summary>
        public const string PARAMETER_NAMESPACE = "dramevel.ip.bi.analysis.office.condition";
        /// <summary>
        /// Marker name for measure-based filters. IsBExCondition checks it before the BEx marker,
        /// so a condition carrying both is treated as not BEx.
        /// </summary>
        public const string PARAMETER_MEASURE_BASED_FILTER = "MEASUREBASEDFILTER";
        /// <summary>
        /// Marker name for BEx conditions. SetCustomParameterBExCondition writes it with the value
        /// "true".
        /// </summary>
        public const string PARAMETER_BEX_CONDITION = "BEXCONDITION";

        /// <summary>
        /// Element and attribute names used only by the XmlDocument overload of
        /// FlagNonAoConditions. Changing one breaks reading or writing that state XML.
        /// </summary>
        public const string cSTATE_XML_CONDITIONS = "CONDITIONS";
        public const string cSTATE_XML_FROM_QUERY_DEFINITION = "FROM_QUERY_DEFINITION";
        public const string cSTATE_XML_CUSTOM_PARAMETERS = "CUSTOM_PARAMETERS";
        public const string cSTATE_XML_NAMESPACE = "NAMESPACE";
        public const string cSTATE_XML_VALUE = "value";

        /// <summary>
        /// Property wrapper named "Key", created in the constructor with this object as owner. It
        /// is exposed through the Key property.
        /// </summary>
        private CoPropertyString mKey;
        protected CreConditionType pConditionType;
        protected List<CrConditionRule> pRules;
        protected CrPropertyConditionRuleOperator pRuleOperator;
        /// <summary>
        /// Conditions start enabled. No code here reads this flag, so its meaning comes from
        /// callers.
        /// </summary>
        protected bool pEnabled = true;
        /// <summary>
        /// Computed only when QueryView is assigned. HasKeyfInFilter returns this cached value.
        /// </summary>
        protected bool pKeyFigureInFilter;
        protected CrQueryView pQueryView;
        /// <summary>
        /// Defaults to Number. The QueryView setter replaces it only when the default data cell has
        /// a key figure.
        /// </summary>
        private CreValueType mValueType = CreValueType.Number;
        /// <summary>
        /// Result of GetApplicability. ACTIVE maps to Active, the competition, list-geometry and
        /// incomplete states map to NotApplicable, and everything else maps to Inactive.
        /// </summary>
        public enum Applicability { Active, NotApplicable, Inactive };

        public CreConditionType ConditionType
        {
            get
            {
                return pConditionType;
            }
            set
            {
                pConditionType = value;
            }
        }

        public List<CrConditionRule> Rules
        {
            get
            {
                return pRules;
            }
            set
            {
                pRules = value;
            }
        }

        public CrPropertyConditionRuleOperator RuleOperator
        {
            get
            {
                return pRuleOperator;
            }
            set
            {
                pRuleOperator = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return pEnabled;
            }
            set
            {
                pEnabled = value;
            }
        }

        /// <summary>
        /// The wrapped query view. It supplies the default data cell, and TransferFromBICS also
        /// uses it to turn BICS objects into wrappers.
        /// </summary>
        public CrQueryView QueryView
        {
            get
            {
                return pQueryView;
            }
            // The assigned view is dereferenced at once by GetDataCell, so the key-figure flag and
            // the value type always match the view from the latest assignment.
            set
            {
                pQueryView = value;
                // Asks the view's default data cell whether it carries a key figure. Later changes
                // to the view do not update the flag until QueryView is assigned again.
                pKeyFigureInFilter = HasKeyfigureInFilter(GetDataCell());
                if (pKeyFigureInFilter)
                {
                    // A calendar-day base type gives Date. Any other base type gives Number.
                    mValueType = GetValueType(GetDataCell());
                }
            }
        }

        /// <summary>
        /// Computed on every read rather than cached. A missing wrapper or a wrapped object that is
        /// not an IQvStructureMember passes null for that argument.
        /// </summary>
        public CreValueType ValueType
        {
            get
            {
                return CrStructureSelection.GetDataCellValueType(_KyfStructureMember?.CrBICSBaseValue?.BicsObject as IQvStructureMember, _CharStructureMember?.CrBICSBaseValue?.BicsObject as IQvStructureMember, QueryView?.QueryView);
            }
        }

        /// <summary>
        /// Cached result from the last QueryView assignment. Check it before calling
        /// GetKeyfigureText.
        /// </summary>
        public bool HasKeyfInFilter
        {
            get
            {
                return pKeyFigureInFilter;
            }
        }

        /// <summary>
        /// Builds the three property wrappers and hooks their change handlers before any selection
        /// is assigned. The selection setters then find handlers to detach and reattach. Rules
        /// start as an empty list.
        /// </summary>
        public CrCondition()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.Owner = this;
            pRuleOperator = new CrPropertyConditionRuleOperator();
            pRuleOperator.Name = "RuleOperator";
            pRuleOperator.Owner = this;
            _mKyfStructureMember = new CrPropertyBICSBase();
            _mKyfStructureMember.Name = "_KyfStructureMember";
            _mKyfStructureMember.Owner = this;
            // Editing the wrapper's value from outside raises this event, and the handler copies
            // the new member into the key-figure selection.
            _mKyfStructureMember.PropertyChangedEvent += _mKyfStructureMember_PropertyChangedEventHandler;
            _mCharStructureMember = new CrPropertyBICSBase();
            _mCharStructureMember.Name = "_CharStructureMember";
            _mCharStructureMember.Owner = this;
            _mCharStructureMember.PropertyChangedEvent += _mCharStructureMember_PropertyChangedEventHandler;
            _mSecondCharStructureMember = new CrPropertyBICSBase();
            _mSecondCharStructureMember.Name = "_CharStructureMember";
            _mSecondCharStructureMember.Owner = this;
            _mSecondCharStructureMember.PropertyChangedEvent += _mSecondCharStructureMember_PropertyChangedEventHandler;
            // Goes through the property setter, which copies the new selection's member into its
            // wrapper with the handler detached.
            KyfStructureSelection = new CrStructureSelection();
            CharStructureSelection = new CrStructureSelection();
            // Assigned to the field directly, so the setter's copy into the second wrapper does
            // not run here.
            _mSecondCharStructureSelection = new CrStructureSelection();
            pRules = new List<CrConditionRule>();
        }

        private CrPropertyBICSBase _mKyfStructureMember;
        private CrPropertyBICSBase _mCharStructureMember;
        private CrPropertyBICSBase _mSecondCharStructureMember;
        private CrStructureSelection _mKyfStructureSelection;
        private CrStructureSelection _mCharStructureSelection;
        private CrStructureSelection _mSecondCharStructureSelection;

        /// <summary>
        /// Editable wrapper around the key-figure structure member. Setting its CrBICSBaseValue
        /// updates KyfStructureSelection through the change handler.
        /// </summary>
        public CrPropertyBICSBase _KyfStructureMember
        {
            get
            {
                return _mKyfStructureMember;
            }
        }

        public CrPropertyBICSBase _CharStructureMember
        {
            get
            {
                return _mCharStructureMember;
            }
        }

        public CrPropertyBICSBase _SecondCharStructureMember
        {
            get
            {
                return _mSecondCharStructureMember;
            }
        }

        /// <summary>
        /// Turns one rule into a data cell condition and appends it to the BICS condition. It does
        /// nothing unless the condition is non-null and changeable, reports a query view, and the
        /// rule is non-null. The data cell depends on which selections exist: key figure plus
        /// characteristic uses both members, and key figure alone uses one. Without a key-figure
        /// selection, characteristic alone uses one member, characteristic plus second
        /// characteristic uses both, and no selection uses the view's default cell. The second
        /// characteristic is consulted only when there is no key-figure selection.
        /// </summary>
        protected static void TransferToBICS(CrConditionRule iRule, IQvCondition iBICSCondition)
        {
            bool lIntervalIsSet = false;

            if (iBICSCondition != null && iBICSCondition.isChangeable())
            {
                IQueryView lQV = iBICSCondition.getQueryView();

                if (lQV != null && iRule != null)
                {
                    IQvDataCellCondition lDataCellCondition = null;
                    IQvDataCell lDataCell = null;
                    IQvStructureMember lMeasureStructureMember = null;
                    IQvStructureMember lCharStructureMember1 = null;
                    IQvStructureMember lCharStructureMember2 = null;

                    // Created before the cell is known. It is appended at the end even if no cell,
                    // operator or value could be set on it.
                    lDataCellCondition = iBICSCondition.createDataCellCondition();

                    if (iRule.KyfStructureSelection != null)
                    {

                        // The member is used only when the wrapped characteristic member really is
                        // a structure member. Otherwise the measure member stays null.
                        if (iRule.KyfStructureSelection.QvStructureMember != null && iRule.KyfStructureSelection.QvStructureMember.CharacteristicMember is IQvStructureMember)
                        {
                            lMeasureStructureMember = (IQvStructureMember)iRule.KyfStructureSelection.QvStructureMember.CharacteristicMember;
                        }

                        if (iRule.CharStructureSelection != null)
                        {
                            // If the characteristic selection exists but has no usable member, no
                            // cell is resolved at all, even though a key-figure member was found.
                            if (iRule.CharStructureSelection.QvStructureMember != null && iRule.CharStructureSelection.QvStructureMember.CharacteristicMember is IQvStructureMember)
                            {
                                lCharStructureMember1 = (IQvStructureMember)iRule.CharStructureSelection.QvStructureMember.CharacteristicMember;
                                lDataCell = lQV.getDataCell(lMeasureStructureMember, lCharStructureMember1);
                            }
                        }
                        else
                        {
                            lDataCell = lQV.getDataCell(lMeasureStructureMember);
                        }
                    }
                    else
                    {
                        // No measure structure member
                        if (iRule.CharStructureSelection != null)
                        {
                            if (iRule.CharStructureSelection.QvStructureMember != null && iRule.CharStructureSelection.QvStructureMember.CharacteristicMember is IQvStructureMember)
                            {
                                lCharStructureMember1 = (IQvStructureMember)iRule.CharStructureSelection.QvStructureMember.CharacteristicMember;
                                // A second characteristic counts only together with a first one.
                                // Without the first one, this branch is never reached.
                                if (iRule.SecondCharStructureSelection == null)
                                {
                                    lDataCell = lQV.getDataCell(lCharStructureMember1);
                                }
                                else
                                {
                                    if (iRule.SecondCharStructureSelection.QvStructureMember != null && iRule.SecondCharStructureSelection.QvStructureMember.CharacteristicMember is IQvStructureMember)
                                    {
                                        lCharStructureMember2 = (IQvStructureMember)iRule.SecondCharStructureSelection.QvStructureMember.CharacteristicMember;
                                        lDataCell = lQV.getDataCell(lCharStructureMember1, lCharStructureMember2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            lDataCell = lQV.getDataCell();
                        }
                    }

                    // The cell is set only when one was resolved, so unresolved selections leave
                    // the condition without a cell.
                    if (lDataCell != null)
                    {
                        lDataCellCondition.setDataCell(lDataCell);
                    }

                    if (iRule.Operator != null)
                    {
                        lDataCellCondition.setOperator(iRule.Operator.NumberOperator);

                        // BETWEEN and NOT_BETWEEN switch to interval mode, which needs two
                        // operands instead of one.
                        if (iRule.Operator.NumberOperator.Equals(NumberOperator.BETWEEN) || iRule.Operator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN))
                        {
                            lIntervalIsSet = true;
                        }
                    }

                    // Single-value mode uses only Operand1. For example, an operator with Operand1
                    // = 100 gives setValue(100).
                    if (lIntervalIsSet == false)
                    {
                        if (iRule.Operand1 != null)
                        {
                            lDataCellCondition.setValue(iRule.Operand1.DoubleValue);
                        }
                    }
                    else
                    {
                        // Interval mode needs both bounds. For example, BETWEEN with Operand1 = 10
                        // and Operand2 = 20 gives setIntervall(10, 20), while a missing Operand2
                        // leaves no value set.
                        if (iRule.Operand1 != null && iRule.Operand2 != null)
                        {
                            lDataCellCondition.setIntervall(iRule.Operand1.DoubleValue, iRule.Operand2.DoubleValue);
                        }
                    }

                    // Appended last, so the BICS condition receives the fully configured data cell
                    // condition.
                    iBICSCondition.getDataCellConditions().add(lDataCellCondition);

                }
            }

        }

        /// <summary>
        /// Creates BICS conditions for the model condition, adds them to the view's condition list
        /// and returns them. The result is null when the view is null, supports neither full nor
        /// simple conditions, or the condition is null. Any rule operator that no case matches
        /// returns an empty list.
        /// </summary>
        protected static List<IQvCondition> TransferToBICS(CrCondition iCondition, IQueryView iQueryView)
        {
            List<IQvCondition> lBicsConditions = null;
            IQvCondition lBICSCondition = null;

            if (iQueryView != null)
            {
                if (iQueryView.supportsConditions() || iQueryView.supportsSimpleConditions())
                {
                    if (iCondition != null)
                    {
                        lBicsConditions = new List<IQvCondition>();

                        CreConditionRuleOperator lruleOperator = iCondition.RuleOperator.RuleOperatorValue;

                        switch (lruleOperator)
                        {
                            // And and Undefined give one BICS condition per changeable rule. For
                            // example, three rules of which two are changeable give two
                            // conditions, each holding one data cell condition.
                            case CreConditionRuleOperator.And:
                            case CreConditionRuleOperator.Undefined:
                                foreach (CrConditionRule lRule in iCondition.Rules)
                                {
                                    if (lRule.IsChangeable == true)
                                    {
                                        lBICSCondition = iQueryView.createCondition();
                                        // Condition-level settings come from the subclass before
                                        // the rule is added. A condition that is neither
                                        // value-based nor member-based gets only its rule.
                                        if (iCondition is CrValueBasedCondition) CrValueBasedCondition.TransferToBICS(iCondition, lBICSCondition);
                                        else if (iCondition is CrMemberBasedCondition) CrMemberBasedCondition.TransferToBICS(iCondition, lBICSCondition);
                                        TransferToBICS(lRule, lBICSCondition);
                                        iQueryView.getConditions().add(lBICSCondition);
                                        lBicsConditions.Add(lBICSCondition);
                                    }
                                }
                                break;
                            // Or gives a single BICS condition holding every changeable rule as a
                            // data cell condition. It is created, added and returned even when no
                            // rule is changeable.
                            case CreConditionRuleOperator.Or:
                                lBICSCondition = iQueryView.createCondition();
                                if (iCondition is CrValueBasedCondition) CrValueBasedCondition.TransferToBICS(iCondition, lBICSCondition);
                                else if (iCondition is CrMemberBasedCondition) CrMemberBasedCondition.TransferToBICS(iCondition, lBICSCondition);
                                foreach (CrConditionRule lRule in iCondition.Rules)
                                {
                                    if (lRule.IsChangeable == true)
                                    {
                                        TransferToBICS(lRule, lBICSCondition);
                                    }
                                }
                                iQueryView.getConditions().add(lBICSCondition);
                                lBicsConditions.Add(lBICSCondition);
                                break;
                        }
                    }
                }
            }

            return lBicsConditions;
        }

        /// <summary>
        /// Writes the measure-based marker with the given value into the condition's custom
        /// parameters. Nothing is written when the condition has no parameter list for the
        /// namespace.
        /// </summary>
        protected static void SetCustomParameterMeasureBasedFilter(IQvCondition iBICSCondition, string iType)
        {
            IParameterList lNamespaceParameter = iBICSCondition.getCustomParameters(CrCondition.PARAMETER_NAMESPACE);

            dramevel.ip.bi.@base.parameter.IParameter lBicsParameterMeasureBasedFilter = dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(PARAMETER_MEASURE_BASED_FILTER);
            lBicsParameterMeasureBasedFilter.setValue(iType);

            if (lNamespaceParameter != null)
            {
                // An existing entry is removed first, so the list keeps one marker whose value is
                // the latest iType.
                if (lNamespaceParameter.existsAny(PARAMETER_MEASURE_BASED_FILTER))
                {
                    lNamespaceParameter.remove(PARAMETER_MEASURE_BASED_FILTER);
                }

                // The new parameter goes to index 0, and the whole list is written back so the
                // condition holds the change.
                lNamespaceParameter.set(lBicsParameterMeasureBasedFilter, 0);
                iBICSCondition.setCustomParameters(CrCondition.PARAMETER_NAMESPACE, lNamespaceParameter);
            }
        }

        /// <summary>
        /// Same replace-and-write-back steps as SetCustomParameterMeasureBasedFilter, but for the
        /// BEx marker with the fixed value "true".
        /// </summary>
        public static void SetCustomParameterBExCondition(IQvCondition iBICSCondition)
        {
            IParameterList lNamespaceParameter = iBICSCondition.getCustomParameters(CrCondition.PARAMETER_NAMESPACE);

            dramevel.ip.bi.@base.parameter.IParameter lBicsParameterExCondition = dramevel.ip.bi.@base.parameter.ParameterFactory.createParameter(PARAMETER_BEX_CONDITION);
            lBicsParameterExCondition.setValue("true");

            if (lNamespaceParameter != null)
            {
                if (lNamespaceParameter.existsAny(PARAMETER_BEX_CONDITION))
                {
                    lNamespaceParameter.remove(PARAMETER_BEX_CONDITION);
                }

                lNamespaceParameter.set(lBicsParameterExCondition, 0);
                iBICSCondition.setCustomParameters(CrCondition.PARAMETER_NAMESPACE, lNamespaceParameter);
            }
        }

        /// <summary>
        /// Marks every changeable condition on the view that carries neither marker as a BEx
        /// condition. Afterwards IsBExCondition returns true for those conditions. It runs only
        /// when the view supports full conditions; support for simple conditions alone is not
        /// enough here.
        /// </summary>
        public static void FlagNonAoConditions(IQueryView iQueryView)
        {
            if (iQueryView == null)
            {
                return;
            }
            else if (iQueryView.supportsConditions())
            {
                IModifiableList lConditions = null;
                lConditions = iQueryView.getConditions();
                if (lConditions != null)
                {
                    java.util.Iterator lIter = null;
                    lIter = lConditions.iterator();

                    if (lIter != null)
                    {
                        while (lIter.hasNext())
                        {
                            IQvCondition lBICSCondition = null;
                            lBICSCondition = (IQvCondition)lIter.next();
                            // Conditions already tagged as measure-based filters keep that tag and
                            // are not reclassified. Conditions already flagged BEx are skipped.
                            if (lBICSCondition.isChangeable() && !Contains_PARAMETER_MEASURE_BASED_FILTER(lBICSCondition) && (!Contains_PARAMETER_BEX_CONDITION(lBICSCondition)))
                            {
                                CrCondition.SetCustomParameterBExCondition(lBICSCondition);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same BEx flag to serialized state. The document is changed in place and then
        /// returned as a string, or null for a null document. Only condition entries whose
        /// FROM_QUERY_DEFINITION value is read as boolean false are changed. Entries whose flag is
        /// missing, unreadable or true stay as they are.
        /// </summary>
        public static string FlagNonAoConditions(XmlDocument iStateXml)
        {
            if (iStateXml == null) return null;

            XmlNodeList lNodeList = iStateXml.GetElementsByTagName(cSTATE_XML_CONDITIONS);

            // Zero or several CONDITIONS elements leave the document unchanged, but it is still
            // serialized and returned.
            if (lNodeList != null && lNodeList.Count == 1 && lNodeList[0] is XmlElement)
            {
                foreach (XmlNode childNode in ((XmlElement)lNodeList[0]).ChildNodes)
                {
                    bool lIsFromQueryDefinition = false;
                    if (CoUtils.GetValueNodeAsBoolean(childNode, cSTATE_XML_FROM_QUERY_DEFINITION, out lIsFromQueryDefinition) == true)
                    {
                        if (lIsFromQueryDefinition == false)
                        {
                            XmlNode lCustomParameters = CoUtils.GetNode(cSTATE_XML_CUSTOM_PARAMETERS, childNode);

                            // A missing CUSTOM_PARAMETERS element is created and appended to the
                            // entry so the namespace can hang under it.
                            if (lCustomParameters == null)
                            {
                                lCustomParameters = iStateXml.CreateNode(XmlNodeType.Element, cSTATE_XML_CUSTOM_PARAMETERS, "");
                                childNode.AppendChild(lCustomParameters);
                            }

                            // Builds a NAMESPACE element with a value attribute holding the
                            // namespace constant. Inside it goes a BEXCONDITION element whose
                            // value attribute is "true". Existing NAMESPACE elements are not
                            // searched, so each call appends a new one.
                            XmlNode lNamespace = iStateXml.CreateNode(XmlNodeType.Element, cSTATE_XML_NAMESPACE, "");

                            XmlAttribute lNamespaceAttribute = iStateXml.CreateAttribute(cSTATE_XML_VALUE);
                            lNamespaceAttribute.Value = CrCondition.PARAMETER_NAMESPACE;
                            lNamespace.Attributes.Append(lNamespaceAttribute);

                            XmlNode lBexConditionFlag = iStateXml.CreateNode(XmlNodeType.Element, CrCondition.PARAMETER_BEX_CONDITION, "");

                            XmlAttribute lBExConditionAttribute = iStateXml.CreateAttribute(cSTATE_XML_VALUE);
                            lBExConditionAttribute.Value = "true";

                            lBexConditionFlag.Attributes.Append(lBExConditionAttribute);

                            lNamespace.AppendChild(lBexConditionFlag);
                            lCustomParameters.AppendChild(lNamespace);
                        }
                    }
                }
            }

            return iStateXml.OuterXml;
        }

        /// <summary>
        /// Rebuilds rules from a BICS condition and appends them to the model's Rules without
        /// clearing the existing ones. It does nothing if any argument is null or the model has no
        /// QueryView, because that view supplies the wrappers for structures and members.
        /// </summary>
        public static void TransferFromBICS(IQvCondition iQvCondition, CrCondition iCondition)
        {
            if (iQvCondition == null) return;
            if (iCondition == null) return;
            if (iCondition.QueryView == null) return;

            IModifiableList lDataCellConditions = null;
            lDataCellConditions = iQvCondition.getDataCellConditions();

            if (lDataCellConditions != null)
            {
                java.util.Iterator lIter = null;
                lIter = lDataCellConditions.iterator();

                if (lIter != null)
                {
                    while (lIter.hasNext())
                    {
                        IQvDataCellCondition lDataCellCondition = null;
                        lDataCellCondition = (IQvDataCellCondition)lIter.next();

                        CrConditionRule lConditionRule = null;
                        lConditionRule = new CrConditionRule();
                        lConditionRule.Condition = iCondition;
                        // Every rule copies the changeability of the whole BICS condition, which
                        // TransferToBICS later checks rule by rule.
                        lConditionRule.IsChangeable = iQvCondition.isChangeable();
                        lConditionRule.Operator = new CrConditionOperator(lDataCellCondition.getOperator());
                        lConditionRule.Operand1 = new CrDoubleOperand();
                        // The low value always becomes Operand1, whatever the operator.
                        lConditionRule.Operand1.DoubleValue = lDataCellCondition.getLowValue();

                        // Only interval operators fill Operand2. For example, BETWEEN with low 5
                        // and high 15 gives Operand1 = 5 and Operand2 = 15, while a single-value
                        // operator leaves Operand2 unassigned.
                        if (lDataCellCondition.getOperator().Equals(NumberOperator.BETWEEN) || lDataCellCondition.getOperator().Equals(NumberOperator.NOT_BETWEEN))
                        {
                            lConditionRule.Operand2 = new CrDoubleOperand();
                            lConditionRule.Operand2.DoubleValue = lDataCellCondition.getHighValue();
                        }

                        IQvDataCell lDataCell = lDataCellCondition.getDataCell();

                        // Data cell conditions without a cell produce no rule at all. The rule is
                        // built and then discarded.
                        if (lDataCell != null)
                        {
                            // The key-figure structure is the first structure in the view that
                            // contains key figures. The cell's member in it becomes a member-type
                            // structure selection.
                            IQvStructure lKyfStructure = iCondition.GetKeyFigureStructure(iQvCondition.getQueryView());
                            if (lKyfStructure != null)
                            {
                                IQvStructureMember lKyfStructureMember = null;
                                lKyfStructureMember = lDataCell.getStructureMember(lKyfStructure);

                                if (lKyfStructureMember != null)
                                {
                                    CrStructureSelection lKyfStructureSelection = new CrStructureSelection();
                                    lKyfStructureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                                    lKyfStructureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                                    lKyfStructureSelection.QvStructure = (CrQvCharacteristic)iCondition.QueryView.GetBicsWrapper(lKyfStructure);
                                    lKyfStructureSelection.QvStructureMember = (CrQvCharacteristicMember)iCondition.QueryView.GetBicsWrapper(lKyfStructureMember);

                                    lConditionRule.KyfStructureSelection = lKyfStructureSelection;
                                }
                            }

                            // The characteristic structure is the first structure without key
                            // figures. A view with only one kind of structure fills only one of
                            // the two selections.
                            IQvStructure lCharStructure = iCondition.GetCharStructure(iQvCondition.getQueryView());
                            if (lCharStructure != null)
                            {
                                IQvStructureMember lCharStructureMember = null;
                                lCharStructureMember = lDataCell.getStructureMember(lCharStructure);

                                if (lCharStructureMember != null)
                                {
                                    CrStructureSelection lCharStructureSelection = new CrStructureSelection();
                                    lCharStructureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                                    lCharStructureSelection.StructureSelectionType = CreStructureSelectionType.Member;
                                    lCharStructureSelection.QvStructure = (CrQvCharacteristic)iCondition.QueryView.GetBicsWrapper(lCharStructure);
                                    lCharStructureSelection.QvStructureMember = (CrQvCharacteristicMember)iCondition.QueryView.GetBicsWrapper(lCharStructureMember);

                                    lConditionRule.CharStructureSelection = lCharStructureSelection;
                                }
                            }

                            // Added whenever a cell exists, even if neither structure member could
                            // be resolved.
                            iCondition.Rules.Add(lConditionRule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the view's conditions whose drill context is CHARACTERISTICS with exactly one
        /// drill characteristic equal to iQvCharacteristic. Conditions over two or more
        /// characteristics are left out. The result is null when the view is null or lacks
        /// condition support, the characteristic is null, or the view has no conditions. Otherwise
        /// it is a list, which may be empty.
        /// </summary>
        public static List<IQvCondition> GetConditions(IQueryView iQueryView, IQvCharacteristic iQvCharacteristic)
        {
            IModifiableList lBicsConditions = null;
            List<IQvCondition> lConditions = null;

            if (iQueryView != null)
            {
                if (iQueryView.supportsConditions() || iQueryView.supportsSimpleConditions())
                {
                    if (iQvCharacteristic != null)
                    {
                        lBicsConditions = iQueryView.getConditions();
                        if (lBicsConditions != null && lBicsConditions.size() > 0)
                        {
                            java.util.Iterator lIter = null;

                            lConditions = new List<IQvCondition>();
                            lIter = lBicsConditions.iterator();

                            if (lIter != null)
                            {
                                while (lIter.hasNext())
                                {
                                    IQvCondition lBicsCondition = null;
                                    lBicsCondition = (IQvCondition)lIter.next();
                                    if (lBicsCondition.getDrillContext().Equals(Condition.DrillContext.CHARACTERISTICS))
                                    {
                                        IModifiableList lBicsDCCharacteristics = null;
                                        lBicsDCCharacteristics = lBicsCondition.getDrillContextCharacteristics();
                                        if ((lBicsDCCharacteristics != null) && (lBicsDCCharacteristics.size() == 1) && lBicsDCCharacteristics.get(0).Equals(iQvCharacteristic))
                                        {
                                            lConditions.Add(lBicsCondition);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lConditions;
        }

        /// <summary>
        /// Returns the conditions whose drill context is EACH_INDEPENDENT, DETAILS_ON_COLUMNS or
        /// DETAILS_ON_ROWS. Like the overload above, it returns null for no view, no support or no
        /// conditions, and a possibly empty list otherwise.
        /// </summary>
        public static List<IQvCondition> GetConditions(IQueryView iQueryView)
        {
            IModifiableList lBicsConditions = null;
            List<IQvCondition> lConditions = null;

            if (iQueryView != null)
            {
                if (iQueryView.supportsConditions() || iQueryView.supportsSimpleConditions())
                {
                    lBicsConditions = iQueryView.getConditions();

                    if (lBicsConditions != null && lBicsConditions.size() > 0)
                    {
                        java.util.Iterator lIter = null;

                        lConditions = new List<IQvCondition>();
                        lIter = lBicsConditions.iterator();

                        if (lIter != null)
                        {
                            while (lIter.hasNext())
                            {
                                IQvCondition lBicsCondition = null;
                                lBicsCondition = (IQvCondition)lIter.next();
                                if (lBicsCondition.getDrillContext().Equals(Condition.DrillContext.EACH_INDEPENDENT) || lBicsCondition.getDrillContext().Equals(Condition.DrillContext.DETAILS_ON_COLUMNS) || lBicsCondition.getDrillContext().Equals(Condition.DrillContext.DETAILS_ON_ROWS))
                                {
                                    lConditions.Add(lBicsCondition);
                                }
                            }
                        }
                    }
                }
            }

            return lConditions;
        }

        /// <summary>
        /// Lists the members of the key-figure structure (iKyfStructure true) or the characteristic
        /// structure. Order is kept and later duplicates are dropped. The result is null when the
        /// structure, its member list or the iterator is missing.
        /// </summary>
        protected List<IQvStructureMember> GetBICSMembers(IQueryView iQueryView, bool iKyfStructure)
        {
            IQvStructure lStructure = null;
            List<IQvStructureMember> lBICSMembers = null;

            IQvStructureMember lIQvStructureMember = null;
            java.util.List lMembers = null;
            java.util.Iterator lMemberIterator = null;

            if (iKyfStructure == true)
            {
                lStructure = GetKeyFigureStructure(iQueryView);
            }
            else
            {
                lStructure = GetCharStructure(iQueryView);
            }

            if (lStructure != null)
            {
                lMembers = lStructure.getMembers();

                if (lMembers != null)
                {
                    lMemberIterator = lMembers.iterator();

                    if (lMemberIterator != null)
                    {
                        lBICSMembers = new List<IQvStructureMember>();

                        while (lMemberIterator.hasNext())
                        {
                            lIQvStructureMember = (IQvStructureMember)lMemberIterator.next();
                            if (!lBICSMembers.Contains(lIQvStructureMember))
                            {
                                lBICSMembers.Add(lIQvStructureMember);
                            }
                        }
                    }
                }
            }

            return lBICSMembers;
        }

        /// <summary>
        /// Scans structures by index and returns the first that contains key figures, or null. For
        /// example, with structure 0 holding characteristics and structure 1 holding key figures,
        /// it returns structure 1.
        /// </summary>
        protected IQvStructure GetKeyFigureStructure(IQueryView iQv)
        {
            IQvStructure lStructure = null;
            IQvStructure lKyfStructure = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lStructure = iQv.getStructure(i);
                    if (lStructure.containsKeyfigures() == true)
                    {
                        lKyfStructure = lStructure;
                        break;
                    }
                }
            }

            return lKyfStructure;
        }

        /// <summary>
        /// Mirror of GetKeyFigureStructure that returns the first structure without key figures.
        /// Both methods rely on that one flag to split the structures.
        /// </summary>
        protected IQvStructure GetCharStructure(IQueryView iQv)
        {
            IQvStructure lStructure = null;
            IQvStructure lCharStructure = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lStructure = iQv.getStructure(i);
                    if (lStructure.containsKeyfigures() == false)
                    {
                        lCharStructure = lStructure;
                        break;
                    }
                }
            }

            return lCharStructure;
        }


        /// <summary>
        /// Default data cell of the wrapped view. pQueryView itself must be set, because only its
        /// inner view is null-checked.
        /// </summary>
        protected IQvDataCell GetDataCell()
        {
            if (pQueryView.QueryView != null)
            {
                return pQueryView.QueryView.getDataCell();
            }

            return null;
        }

        protected bool HasKeyfigureInFilter(IQvDataCell qvDataCell)
        {
            if (qvDataCell != null)
            {
                if (qvDataCell.hasKeyfigure() == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null only for a null cell. A cell without a key figure returns whatever
        /// getKeyfigure gives.
        /// </summary>
        protected IMdKeyfigure GetKeyfigureInFilter(IQvDataCell qvDataCell)
        {
            if (qvDataCell != null)
            {
                return qvDataCell.getKeyfigure();
            }

            return null;
        }

        /// <summary>
        /// Prefers the key figure's text and falls back to its name when the text is empty. A key
        /// figure must be in the filter, because the looked-up key figure is used without a null
        /// check.
        /// </summary>
        public string GetKeyfigureText()
        {
            IMdKeyfigure lBiKyfFilter = GetKeyfigureInFilter(GetDataCell());
            string lLabelName = lBiKyfFilter.getName();
            string lTextName = lBiKyfFilter.getText();
            if (!lTextName.Equals(""))
            {
                return lTextName;
            }

            return lLabelName;
        }

        /// <summary>
        /// Calendar-day cells map to Date and every other base type maps to Number. The cell must
        /// be non-null.
        /// </summary>
        protected CreValueType GetValueType(IQvDataCell qvDataCell)
        {
            dramevel.ip.bi.@base.application.@base.ValueType lBicsValueType = qvDataCell.getBaseValueType();

            if (dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY.Equals(lBicsValueType))
            {
                return CreValueType.Date;
            }

            return CreValueType.Number;
        }

        public CoPropertyString Key
        {
            get
            {
                return mKey;
            }
        }

        /// <summary>
        /// Every command is reported as allowed, whatever the command or context.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            cResult = CoeCommandAllowed.Yes;
        }

        /// <summary>
        /// Deletion is not supported, and every call throws.
        /// </summary>
        public void Delete()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Stores the selection and copies its structure member into the wrapper. The change
        /// handler is detached during the copy so the wrapper's event does not write the same
        /// member back into the selection. A null selection clears the field but leaves the
        /// wrapper's old value.
        /// </summary>
        public CrStructureSelection KyfStructureSelection
        {
            get
            {
                return _mKyfStructureSelection;
            }
            set
            {
                _mKyfStructureSelection = value;
                if (_mKyfStructureSelection != null)
                { 
                    _mKyfStructureMember.PropertyChangedEvent -= _mKyfStructureMember_PropertyChangedEventHandler;
                    _KyfStructureMember.CrBICSBaseValue = _mKyfStructureSelection.QvStructureMember;
                    _mKyfStructureMember.PropertyChangedEvent += _mKyfStructureMember_PropertyChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// Same detach, copy and reattach sequence as KyfStructureSelection, for the characteristic
        /// selection and its wrapper.
        /// </summary>
        public CrStructureSelection CharStructureSelection
        {
            get
            {
                return _mCharStructureSelection;
            }
            set
            {
                _mCharStructureSelection = value;
                if (_mCharStructureSelection != null)
                {
                    _mCharStructureMember.PropertyChangedEvent -= _mCharStructureMember_PropertyChangedEventHandler;
                    _CharStructureMember.CrBICSBaseValue = _mCharStructureSelection.QvStructureMember;
                    _mCharStructureMember.PropertyChangedEvent += _mCharStructureMember_PropertyChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// Same sequence for the second characteristic. TransferToBICS consults this selection only
        /// when there is no key-figure selection.
        /// </summary>
        public CrStructureSelection SecondCharStructureSelection
        {
            get
            {
                return _mSecondCharStructureSelection;
            }
            set
            {
                _mSecondCharStructureSelection = value;
                if (_mSecondCharStructureSelection != null)
                {
                    _mSecondCharStructureMember.PropertyChangedEvent -= _mSecondCharStructureMember_PropertyChangedEventHandler;
                    _SecondCharStructureMember.CrBICSBaseValue = _mSecondCharStructureSelection.QvStructureMember;
                    _mSecondCharStructureMember.PropertyChangedEvent += _mSecondCharStructureMember_PropertyChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// Pushes a wrapper edit back into the key-figure selection. The wrapper's value must be a
        /// CrQvCharacteristicMember for the cast to succeed, and a selection must be assigned.
        /// </summary>
        private void _mKyfStructureMember_PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            _mKyfStructureSelection.QvStructureMember = (CrQvCharacteristicMember)_mKyfStructureMember.CrBICSBaseValue;
        }

        private void _mCharStructureMember_PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            _mCharStructureSelection.QvStructureMember = (CrQvCharacteristicMember)_mCharStructureMember.CrBICSBaseValue;
        }

        private void _mSecondCharStructureMember_PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            _mSecondCharStructureSelection.QvStructureMember = (CrQvCharacteristicMember)_mSecondCharStructureMember.CrBICSBaseValue;
        }

        /// <summary>
        /// Checks in a fixed order, and the first match decides. A non-changeable condition is BEx,
        /// a measure-based tag means not BEx, and a BEx tag means BEx. A CHARACTERISTICS drill
        /// context over more than one characteristic is also BEx. Anything else, including null, is
        /// not BEx. For example, a changeable condition carrying both tags returns false.
        /// </summary>
        public static bool IsBExCondition(IQvCondition iQvCondition)
        {
            bool lIsBExCondition = false;
            if (iQvCondition != null)
            {
                if (iQvCondition.isChangeable() == false)
                {
                    return true;
                }

                if (Contains_PARAMETER_MEASURE_BASED_FILTER(iQvCondition) == true)
                {
                    return false;
                }

                if (Contains_PARAMETER_BEX_CONDITION(iQvCondition) == true)
                {
                    return true;
                }

                if (iQvCondition.getDrillContext() == Condition.DrillContext.CHARACTERISTICS && (iQvCondition.getDrillContextCharacteristics().size() > 1))
                {
                    return true;
                }
            }
            return lIsBExCondition;
        }

        /// <summary>
        /// Maps the BICS condition state to Applicability. A null condition counts as Inactive, as
        /// does any state not listed below.
        /// </summary>
        public static Applicability GetApplicability(IQvCondition iQvCondition)
        {
            if (iQvCondition == null)
            {
                return Applicability.Inactive;
            }

            IQueryView lQV = iQvCondition.getQueryView();
            if (lQV != null)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet lResultSet = lQV.getResultSet();
            }

            Condition.ConditionState lBicsState = iQvCondition.getState();

            if (Condition.ConditionState.ACTIVE.Equals(lBicsState))
            {
                return Applicability.Active;
            }
            else if (Condition.ConditionState.COMPETITION.Equals(lBicsState))
            {
                return Applicability.NotApplicable;
            }
            else if (Condition.ConditionState.LIST_GEOMETRY.Equals(lBicsState))
            {
                return Applicability.NotApplicable;
            }
            else if (Condition.ConditionState.INCOMPLETE.Equals(lBicsState))
            {
                return Applicability.NotApplicable;
            }

            return Applicability.Inactive;
        }

        /// <summary>
        /// The condition must return a parameter list for the namespace, because the list is used
        /// without a null check.
        /// </summary>
        private static bool Contains_PARAMETER_MEASURE_BASED_FILTER(IQvCondition iQvCondition)
        {
            IParameterList lParameters = iQvCondition.getCustomParameters(CrCondition.PARAMETER_NAMESPACE);

            if (lParameters.existsAny(PARAMETER_MEASURE_BASED_FILTER))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup as above for the BEX marker. The parameter list must be non-null here as
        /// well.
        /// </summary>
        private static bool Contains_PARAMETER_BEX_CONDITION(IQvCondition iQvCondition)
        {
            IParameterList lParameters = iQvCondition.getCustomParameters(CrCondition.PARAMETER_NAMESPACE);

            if (lParameters.existsAny(PARAMETER_BEX_CONDITION))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Collects changeable conditions with a data cell condition that uses the given member in
        /// structure 0 or 1. The view's list is walked from the end, so results come in reverse
        /// order, and duplicates are skipped. A null member or a member without a view gives an
        /// empty list.
        /// </summary>
        public static List<IQvCondition> GetConditionsDefinedOnStructureMember(IQvStructureMember iStructureMember)
        {
            List<IQvCondition> lResult = new List<IQvCondition>();
            IQueryView lQv = iStructureMember != null ? iStructureMember.getQueryView() : null;
            if (lQv == null)
            {
                return lResult;
            }

            java.util.List lConditions = lQv.getConditions();
            for (int i = lConditions.size() - 1; i >= 0; i--)
            {
                IQvCondition lCondition = lConditions.get(i) as IQvCondition;
                if (lCondition.isChangeable() && IsConditionDefinedOnStructureMember(iStructureMember, lCondition) && !lResult.Contains(lCondition))
                {
                    lResult.Add(lCondition);
                }
            }

            return lResult;
        }

        /// <summary>
        /// Compares member references, not values, at structure position 0. It also checks position
        /// 1 unless the view has exactly one structure. For example, in a two-structure view a
        /// condition on a cell whose second member is the given member returns true. A data cell
        /// condition without a cell matches only a null member.
        /// </summary>
        private static bool IsConditionDefinedOnStructureMember(IQvStructureMember iStructureMember, IQvCondition condition)
        {
            int lQVStructureNumber = condition.getQueryView().countStructures();
            IModifiableList lDataCellConditions = condition.getDataCellConditions();
            if (lDataCellConditions == null)
            {
                return false;
            }

            java.util.Iterator lIterator = lDataCellConditions.iterator();
            if ((lIterator == null))
            {
                return false;
            }

            while (lIterator.hasNext())
            {
                IQvDataCell lDataCellConditionDataCell = (lIterator.next() as IQvDataCellCondition).getDataCell();
                IQvStructureMember lStructureMember = lDataCellConditionDataCell != null ? lDataCellConditionDataCell.getStructureMember(0) : null;

                if (iStructureMember == lStructureMember)
                {
                    return true;
                }

                if (lQVStructureNumber != 1)
                {
                    lStructureMember = lDataCellConditionDataCell != null ? lDataCellConditionDataCell.getStructureMember(1) : null;
                    if (iStructureMember == lStructureMember)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
