/*
 * Pairs a BICS range operator with an including/excluding flag and turns that pair into selection
 * components, display symbols and localized captions. Instances come from the constructors or from
 * the two static Create factories, which map an operator name or a SupportedOperators value onto
 * CrRangeOperatorConstants members. HasOneOperand decides whether the CreateBicsRange overloads
 * set only a low bound or both bounds, and all four overloads build their base object through
 * CreateIntervalBase. SupportedOperator and Supported both compose an "INCL_"/"EXCL_" name from
 * the pair and look it up among enum member names.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
    using System;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.utils;

    /// <summary>
    /// An operator is fully described by two fields, the operator itself and the sign flag;
    /// equality, symbols, texts and the built selection components all read both.
    /// </summary>
    public class CrRangeOperator : ICrOperator
    {
        /// <summary>
        /// The operator; most members call Equals on it, so it must be set before they are used.
        /// </summary>
        protected Selection.RangeOperator mOperator;
        /// <summary>
        /// True for an including sign, false for excluding; the RangeSign property exposes it as an
        /// enum value.
        /// </summary>
        protected bool mIncluding;

        /// <summary>
        /// Defaults to an including sign.
        /// </summary>
        public CrRangeOperator(Selection.RangeOperator iOperator) 
            : this(iOperator, true)
        { }

        /// <summary>
        /// Any sign other than INCLUDING, including null, ends up as excluding, because only an
        /// exact Equals match with INCLUDING sets the flag.
        /// </summary>
        public CrRangeOperator(Selection.RangeOperator iOperator, Selection.RangeSign iSign)
            : this(iOperator, Selection.RangeSign.INCLUDING.Equals(iSign))
        {
            return;
        }

        /// <summary>
        /// The constructor the other two delegate to; it stores both parts without validation.
        /// </summary>
        public CrRangeOperator(Selection.RangeOperator iOperator, bool iIncluding)
        {
            this.mOperator = iOperator;
            this.mIncluding = iIncluding;
        }

        #region Statics
        /// <summary>
        /// Maps an operator name onto a CrRangeOperatorConstants member, or returns null when no
        /// branch matches; iName must not be null because Equals is called on it.
        /// </summary>
        public static CrRangeOperator Create(String iName)
        {
            CrRangeOperator res = null;

            // The comparison is string.Equals, so it is case-sensitive, and branches are tried in
            // order with the first match winning.
            if (iName.Equals(CrRangeOperatorConstants.Between.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.Between;
            }
            else if (iName.Equals(CrRangeOperatorConstants.NotBetween.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.ExcludingBetween;
            }
            else if (iName.Equals(CrRangeOperatorConstants.Equal.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.Equal;
            }
            else if (iName.Equals(CrRangeOperatorConstants.NotEqual.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.ExcludingEqual;
            }
            else if (iName.Equals(CrRangeOperatorConstants.GreaterThan.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.GreaterThan;
            }
            else if (iName.Equals(CrRangeOperatorConstants.GreaterThanOrEqual.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.GreaterThanOrEqual;
            }
            else if (iName.Equals(CrRangeOperatorConstants.LessThan.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.LessThan;
            }
            else if (iName.Equals(CrRangeOperatorConstants.LessThanOrEqual.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.LessThanOrEqual;
            }
            else if (iName.Equals(CrRangeOperatorConstants.Outside.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.Outside;
            }
            else if (iName.Equals(CrRangeOperatorConstants.NotEqual.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.NotEqual;
            }
            else if (iName.Equals(CrRangeOperatorConstants.ContainsPattern.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.ContainsPattern;
            }
            else if (iName.Equals(CrRangeOperatorConstants.ExcludingContainsPattern.RangeOperator.getName()))
            {
                res = CrRangeOperatorConstants.ExcludingContainsPattern;
            }

            // Stays null for any unrecognised name, so callers must check the result.
            return res;
        }

        /// <summary>
        /// Maps each SupportedOperators value onto its CrRangeOperatorConstants member; the
        /// INCL_/EXCL_ prefix of the case picks between the including and excluding variant.
        /// </summary>
        public static CrRangeOperator Create(CrRangeOperatorConstants.SupportedOperators iOperator)
        {
            switch (iOperator)
            {
                case CrRangeOperatorConstants.SupportedOperators.INCL_EQUAL:
                    return CrRangeOperatorConstants.Equal;
                case CrRangeOperatorConstants.SupportedOperators.EXCL_EQUAL:
                    return CrRangeOperatorConstants.ExcludingEqual;
                case CrRangeOperatorConstants.SupportedOperators.INCL_GREATER_EQUAL:
                    return CrRangeOperatorConstants.GreaterThanOrEqual;
                case CrRangeOperatorConstants.SupportedOperators.INCL_GREATER_THAN:
                    return CrRangeOperatorConstants.GreaterThan;
                case CrRangeOperatorConstants.SupportedOperators.INCL_LESS_EQUAL:
                    return CrRangeOperatorConstants.LessThanOrEqual;
                case CrRangeOperatorConstants.SupportedOperators.INCL_LESS_THAN:
                    return CrRangeOperatorConstants.LessThan;
                case CrRangeOperatorConstants.SupportedOperators.INCL_BETWEEN:
                    return CrRangeOperatorConstants.Between;
                case CrRangeOperatorConstants.SupportedOperators.EXCL_BETWEEN:
                    return CrRangeOperatorConstants.ExcludingBetween;
                case CrRangeOperatorConstants.SupportedOperators.INCL_CONTAINS_PATTERN:
                    return CrRangeOperatorConstants.ContainsPattern;
                case CrRangeOperatorConstants.SupportedOperators.EXCL_CONTAINS_PATTERN:
                    return CrRangeOperatorConstants.ExcludingContainsPattern;
                // Values without a case, such as any added later to SupportedOperators, give null
                // rather than an exception.
                default:
                    return null;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Untyped access to the operator for the ICrOperator contract.
        /// </summary>
        public object Operator
        {
            get { return this.mOperator; }
            set
            {
                // Values of any other type, and null, are ignored, leaving the current operator
                // unchanged.
                if (value is Selection.RangeOperator)
                {
                    this.mOperator = (Selection.RangeOperator)value;
                }
            }
        }

        /// <summary>
        /// Only BETWEEN and NOT_BETWEEN need two bounds; every other operator, CONTAINS_PATTERN
        /// included, has a single operand, and CreateBicsRange then leaves the high bound unset.
        /// </summary>
        public bool HasOneOperand
        {
            get
            {
                return !this.mOperator.Equals(Selection.RangeOperator.BETWEEN) &&
                       !this.mOperator.Equals(Selection.RangeOperator.NOT_BETWEEN);
            }
        }

        public Selection.RangeOperator RangeOperator
        {
            get { return this.mOperator; }
            set { this.mOperator = value; }
        }

        /// <summary>
        /// Converts between the stored flag and the BICS sign enum.
        /// </summary>
        public Selection.RangeSign RangeSign
        {
            get
            {
                return mIncluding ? Selection.RangeSign.INCLUDING : Selection.RangeSign.EXCLUDING;
            }
            set
            {
                // As in the constructor, any value other than INCLUDING clears the flag.
                this.mIncluding = Selection.RangeSign.INCLUDING.Equals(value);
            }
        }

        /// <summary>
        /// Finds the SupportedOperators value whose name matches the composed "INCL_"/"EXCL_"
        /// string.
        /// </summary>
        public CrRangeOperatorConstants.SupportedOperators SupportedOperator
        {
            get
            {
                Int32 index = 0;
                // For example, an including operator whose getName() gives "BETWEEN" yields
                // "INCL_BETWEEN".
                String f = (this.mIncluding ? "INCL" : "EXCL") + "_" + this.mOperator.getName();

                // Enum.GetNames lists names in value order, and the position is cast straight to
                // the enum, so the result is right only while the members keep default values 0,
                // 1, 2 and so on.
                foreach (var name in Enum.GetNames(typeof(CrRangeOperatorConstants.SupportedOperators)))
                {
                    if (name == f)
                    {
                        return (CrRangeOperatorConstants.SupportedOperators)index;
                    }
                    index++;
                }

                // Reached when the composed name matches no member of SupportedOperators.
                throw new ArgumentNullException("This range operator does not belong to the set of supported operators!");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Two instances are equal when both operator and sign match; if this instance has no
        /// operator the result is false, even when compared with itself.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Boolean result = false;
            CrRangeOperator op = obj as CrRangeOperator;

            // The cast through "as" makes null or any other type compare unequal.
            if (op != null && this.mOperator != null)
            {
                result = this.mOperator.Equals(op.mOperator) && this.mIncluding.Equals(op.mIncluding);
            }

            return result;
        }

        /// <summary>
        /// Only the operator feeds the hash, so instances that are equal always hash alike, while
        /// including and excluding variants of one operator simply share a hash value.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (this.mOperator != null)
            {
                hash = this.mOperator.GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// A short symbol for the bare operator with the sign ignored; an unset operator, or one
        /// not listed, gives an empty string.
        /// </summary>
        public String Symbol
        {
            get
            {
                String symbol = "";

                if (this.mOperator != null)
                {
                    if (this.mOperator.Equals(Selection.RangeOperator.BETWEEN))
                    {
                        symbol = "[ ]";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.NOT_BETWEEN))
                    {
                        symbol = "] [";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.EQUAL))
                    {
                        symbol = "=";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.NOT_EQUAL))
                    {
                        symbol = "<>";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.GREATER_EQUAL))
                    {
                        symbol = ">=";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.GREATER_THAN))
                    {
                        symbol = ">";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.LESS_EQUAL))
                    {
                        symbol = "<=";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.LESS_THAN))
                    {
                        symbol = "<";
                    }
                    else if (this.mOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN))
                    {
                        symbol = "CP";
                    }
                }

                return symbol;
            }
        }

        /// <summary>
        /// Prefixes the plain symbol with "!" for an excluding sign, so excluding GREATER_THAN
        /// shows "!&gt;" and including it shows "&gt;".
        /// </summary>
        public String SymbolDisplay
        {
            get
            {
                String symbol = this.Symbol;

                // Excluding CONTAINS_PATTERN returns early as "!CP", the same string the general
                // rule below would produce.
                if (this.mOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN) && !this.mIncluding)
                {
                    return "!" + symbol;
                }

                symbol = this.mIncluding ? symbol : "!" + symbol;

                return symbol;
            }
        }

        /// <summary>
        /// Says whether the operator may be offered: contains-pattern depends on a configuration
        /// switch, and any sign and operator pair named in UnSupportedOperators is rejected.
        /// </summary>
        public Boolean Supported()
        {
            // When the OperatorContainsPattern setting is off, CONTAINS_PATTERN is unavailable
            // with either sign, before the enum check runs.
            if (this.mOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN) &&
                !VariableConfiguration.Instance.OperatorContainsPattern.Value)
            {
                return false;
            }

            // Same name scheme as SupportedOperator, for example "EXCL_EQUAL" for an excluding
            // EQUAL operator.
            String f = (this.mIncluding ? "INCL" : "EXCL") + "_" + this.mOperator.getName();

            // Any name match rejects the pair; names absent from UnSupportedOperators count as
            // supported.
            foreach (var name in Enum.GetNames(typeof(CrRangeOperatorConstants.UnSupportedOperators)))
            {
                if (name == f)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A localized caption chosen by operator and sign; each lookup passes a resource key
        /// together with an English phrase.
        /// </summary>
        public String Text
        {
            get
            {
                String txt = "";

                // Without an operator the caption is empty, which ToString also returns.
                if (this.mOperator == null)
                {
                    return txt;
                }

                // The excluding sign turns each caption negative, so excluding BETWEEN reads like
                // NOT_BETWEEN and excluding NOT_BETWEEN gets its own "Excluding" wording.
                if (this.mOperator.Equals(Selection.RangeOperator.BETWEEN))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.between", "Between");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.notBetween", "Not Between");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.NOT_BETWEEN))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.notBetween", "Not Between");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclNotBetween", "Excluding Not Between");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.EQUAL))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.equal", "Equal To");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.notEqual", "Not Equal To");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.NOT_EQUAL))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.notEqual", "Not Equal To");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclNotEqual", "Excluding Not Equal To");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.GREATER_EQUAL))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.greaterEqual", "Greater Than Or Equal To");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclGreaterEqual", "Excluding Greater Than Or Equal To");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.GREATER_THAN))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.greater", "Greater Than");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclGreater", "Excluding Greater Than");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.LESS_EQUAL))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.lessEqual", "Less Than Or Equal To");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclLessEqual", "Excluding Less Than Or Equal To");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.LESS_THAN))
                {
                    if (this.RangeSign.Equals(Selection.RangeSign.INCLUDING))
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.less", "Less Than");
                    }
                    else
                    {
                        txt = CoLanguageOptions.GetLocalizedText("enm.rangeop.exclLess", "Excluding Less Than");
                    }
                }
                else if (this.mOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN))
                {
                    // Contains-pattern has only two wordings, "Contains" and "Does Not Contain",
                    // picked by the sign.
                    txt = this.RangeSign.Equals(Selection.RangeSign.INCLUDING) ? CoLanguageOptions.GetLocalizedText("enm.rangeop.cp", "Contains") : CoLanguageOptions.GetLocalizedText("enm.rangeop.notcp", "Does Not Contain");
                }

                return txt;
            }
        }

        /// <summary>
        /// Delegates to Text, so the string is the localized caption and is empty when no operator
        /// is set.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Builds a selection from two characteristic members; the low member is always used, while
        /// iHighMember is read only for two-operand operators and may be null otherwise.
        /// </summary>
        public IInterval CreateBicsRange(ICrCharacteristic iCharacteristic, CrCharacteristicMember iLowMember, CrCharacteristicMember iHighMember, Boolean iAsInterval)
        {
            IInterval interval = this.CreateIntervalBase(iCharacteristic, iAsInterval);

            // The low bound is set for every operator, so iLowMember must not be null.
            interval.setLow(iLowMember.CharacteristicMember);

            // With a single operand, such as EQUAL, the high bound stays unset.
            if (!this.HasOneOperand)
            {
                interval.setHigh(iHighMember.CharacteristicMember);
            }

            return interval;
        }

        /// <summary>
        /// Builds a selection from two literal strings, each wrapped in a presentation literal
        /// member of the characteristic.
        /// </summary>
        public IInterval CreateBicsRange(ICrCharacteristic iCharacteristic, String iLowLiteral, CrPresentation iLowPresentation, String iHighLiteral, CrPresentation iHighPresentation, Boolean iAsInterval)
        {
            IInterval interval = this.CreateIntervalBase(iCharacteristic, iAsInterval);

            // A missing presentation falls back to DISPLAY_KEY, so the literal is read as a
            // display key.
            Presentation presentation = iLowPresentation.Presentation;
            if (presentation == null)
            {
                presentation = Presentation.DISPLAY_KEY;
            }
            // Each literal member is created from the characteristic before its value is set.
            ILiteralMember literalMember = iCharacteristic.Characteristic.createPresentationLiteralMember();
            literalMember.setValue(presentation, iLowLiteral);

            interval.setLow(literalMember);

            // The high presentation is read even for single-operand operators, so
            // iHighPresentation must be non-null in every case.
            presentation = iHighPresentation.Presentation;
            if (presentation == null)
            {
                presentation = Presentation.DISPLAY_KEY;
            }
            // The high literal becomes a member only when the operator needs two bounds; otherwise
            // iHighLiteral is ignored.
            if (!this.HasOneOperand)
            {
                ILiteralMember highMember = iCharacteristic.Characteristic.createPresentationLiteralMember();
                highMember.setValue(presentation, iHighLiteral);

                interval.setHigh(highMember);
            }

            return interval;
        }

        /// <summary>
        /// Mixed form: a member for the low bound and a literal for the high bound.
        /// </summary>
        public IInterval CreateBicsRange(ICrCharacteristic iCharacteristic, CrCharacteristicMember iLowMember, String iHighLiteral, CrPresentation iHighPresentation, Boolean iAsInterval) 
        {
            IInterval interval = this.CreateIntervalBase(iCharacteristic, iAsInterval);

            // As in the literal overload, iHighPresentation is dereferenced before the operand
            // check, so it must be non-null even for single-operand operators.
            Presentation presentation = iHighPresentation.Presentation;
            if (presentation == null)
            {
                presentation = Presentation.DISPLAY_KEY;
            }
            // The low member is set directly without any presentation handling.
            interval.setLow(iLowMember.CharacteristicMember);

            if (!this.HasOneOperand)
            {
                ILiteralMember highMember = iCharacteristic.Characteristic.createPresentationLiteralMember();
                highMember.setValue(presentation, iHighLiteral);

                interval.setHigh(highMember);
            }

            return interval;
        }

        /// <summary>
        /// Mixed form: a literal for the low bound and a member for the high bound.
        /// </summary>
        public IInterval CreateBicsRange(ICrCharacteristic iCharacteristic, String iLowLiteral, CrPresentation iLowPresentation, CrCharacteristicMember iHighMember, Boolean iAsInterval)
        {
            IInterval interval = this.CreateIntervalBase(iCharacteristic, iAsInterval);

            Presentation presentation = iLowPresentation.Presentation;
            if (presentation == null)
            {
                presentation = Presentation.DISPLAY_KEY;
            }
            ILiteralMember literalMember = iCharacteristic.Characteristic.createPresentationLiteralMember();
            literalMember.setValue(presentation, iLowLiteral);
            interval.setLow(literalMember);

            // iHighMember is read only for two-operand operators, so it may be null for the rest.
            if (!this.HasOneOperand)
            {
                interval.setHigh(iHighMember.CharacteristicMember);
            }

            return interval;
        }

        #endregion

        #region Private helpers
        /// <summary>
        /// Creates the component every CreateBicsRange overload fills with bounds.
        /// </summary>
        private IInterval CreateIntervalBase(ICrCharacteristic iCharacteristic, Boolean iAsInterval) 
        {
            IInterval interval;

            // In interval mode the component is a plain interval, and this operator and sign are
            // not written to it.
            if (iAsInterval)
            {
                interval = (IInterval)iCharacteristic.Characteristic.createSelectionComponent(Selection.ComponentType.INTERVAL);
            }
            else
            {
                // In range mode a RANGE component is created, and the operator and sign are copied
                // onto it before it is returned as an IInterval.
                IRange range = (IRange)iCharacteristic.Characteristic.createSelectionComponent(Selection.ComponentType.RANGE);

                // The sign is derived from the flag the same way as in the RangeSign getter.
                Selection.RangeOperator @operator = this.mOperator;
                Selection.RangeSign sign = this.mIncluding ? Selection.RangeSign.INCLUDING : Selection.RangeSign.EXCLUDING;

                range.setOperator(@operator);
                range.setSign(sign);

                interval = range;
            }

            return interval;
        }
        #endregion
    }
}
