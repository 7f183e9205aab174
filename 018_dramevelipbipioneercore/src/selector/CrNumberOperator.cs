/*
 * Wraps a data-access NumberOperator so that it can be used as a selector operator, looked up by
 * name, compared and shown to the user. Create matches a name against the shared instances in
 * CrNumberOperatorConstants, so callers normally receive those cached objects. Equality and
 * hashing go only by the wrapped operator, so a separately constructed wrapper still equals the
 * shared one. Symbol returns a short sign and ToString a localized label, each chosen by comparing
 * the wrapped operator with NumberOperator's constants in turn.
 */
using System;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.selector
{
    public class CrNumberOperator : ICrOperator
    {
        /// <summary>
        /// The wrapped operator that every property and comparison reads. Create returns the shared
        /// constant instances, so setting it through Operator or NumberOperator on such an instance
        /// changes the operator for every holder of that object.
        /// </summary>
        protected NumberOperator mOperator;

        public CrNumberOperator(NumberOperator iOperator)
        {
            mOperator = iOperator;
        }

        /// <summary>
        /// Uses string.Equals, so the match is ordinal and case-sensitive. A null iName throws a
        /// NullReferenceException, and a name that matches none of the seven listed constants
        /// returns null.
        /// </summary>
        public static CrNumberOperator Create(string iName)
        {
            CrNumberOperator CrNumberOperator = null;

            // Reading each constant property creates its cached instance on first access. For
            // example, resolving the name of Outside first builds Between, Equal and the four
            // comparison constants while testing the earlier branches.
            if (iName.Equals(CrNumberOperatorConstants.Between.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.Between;
            }
            else if (iName.Equals(CrNumberOperatorConstants.Equal.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.Equal;
            }
            else if (iName.Equals(CrNumberOperatorConstants.GreaterThan.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.GreaterThan;
            }
            else if (iName.Equals(CrNumberOperatorConstants.GreaterThanOrEqual.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.GreaterThanOrEqual;
            }
            else if (iName.Equals(CrNumberOperatorConstants.LessThan.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.LessThan;
            }
            else if (iName.Equals(CrNumberOperatorConstants.LessThanOrEqual.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.LessThanOrEqual;
            }
            else if (iName.Equals(CrNumberOperatorConstants.Outside.NumberOperator.getName()))
            {
                CrNumberOperator = CrNumberOperatorConstants.Outside;
            }

            return CrNumberOperator;
        }

        #region IOperator Members

        public object Operator {
            get {
                return this.mOperator;
            }
            set
            {
                // Values that are not a NumberOperator, including null, are ignored silently, and
                // the previous operator stays in place.
                if (value is NumberOperator)
                {
                    this.mOperator = (NumberOperator)value;
                }
            }
        }

        public bool HasOneOperand {
            get {
                // Throws if the wrapped operator is null, because the call is made on it directly.
                return this.mOperator.getNumberOfParameters() == 1;
            }
        }

        #endregion

        public NumberOperator NumberOperator {
            get { return mOperator; }
            // Unlike the Operator setter, this one accepts null. After that, HasOneOperand and
            // Symbol throw, Equals returns false, and ToString falls back to the type name.
            set { mOperator = value; }
        }

        public virtual string Symbol {
            get {

                // Stays empty for any operator that is not among the eight checked below.
                string symbol = "";

                if (mOperator.Equals(NumberOperator.BETWEEN))
                {
                    symbol = "[]";
                }
                else if (mOperator.Equals(NumberOperator.NOT_BETWEEN))
                {
                    symbol = "][";
                }
                else if (mOperator.Equals(NumberOperator.EQUAL))
                {
                    symbol = "=";
                }
                else if (mOperator.Equals(NumberOperator.NOT_EQUAL))
                {
                    symbol = "<>";
                }
                else if (mOperator.Equals(NumberOperator.GREATER_EQUAL))
                {
                    symbol = "≥";
                }
                else if (mOperator.Equals(NumberOperator.GREATER_THAN))
                {
                    symbol = ">";
                }
                else if (mOperator.Equals(NumberOperator.LESS_EQUAL))
                {
                    symbol = "≤";
                }
                else if (mOperator.Equals(NumberOperator.LESS_THAN))
                {
                    symbol = "<";
                }

                return symbol;
            }
        }


        public override bool Equals(Object obj)
        {
            bool equale = false;
            CrNumberOperator opobj = obj as CrNumberOperator;

            // An instance whose operator is null equals nothing, not even itself. Because of the
            // "as" cast, an instance of a subclass compares equal when its wrapped operator
            // matches.
            if (opobj != null && this.mOperator != null)
            {
                equale = this.mOperator.Equals(opobj.mOperator);
            }

            return equale;
        }

        public override int GetHashCode()
        {
            // Uses 0 when the operator is null. Objects that are equal always share an equal
            // operator, so their hash codes agree.
            int hashCode = 0;

            if (this.mOperator != null)
            {
                hashCode = this.mOperator.GetHashCode();
            }

            return hashCode;
        }

        public override string ToString()
        {
            // The base result, the runtime type's name, is kept for a null operator or for one
            // that none of the branches match.
            string s = base.ToString();

            if (mOperator != null)
            {
                if (mOperator.Equals(NumberOperator.BETWEEN))
                {
                    // Each call passes a resource key together with the English text, which is
                    // returned by GetLocalizedText when it doesn't find the key.
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.BETWEEN", "Between");
                }
                else if (mOperator.Equals(NumberOperator.NOT_BETWEEN))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.NOT_BETWEEN", "Not Between");
                }
                else if (mOperator.Equals(NumberOperator.EQUAL))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.EQUAL", "Equal To");
                }
                else if (mOperator.Equals(NumberOperator.NOT_EQUAL))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.NOT_EQUAL", "Not Equal To");
                }
                else if (mOperator.Equals(NumberOperator.GREATER_EQUAL))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.GREATER_EQUAL", "Greater Than Or Equal To");
                }
                else if (mOperator.Equals(NumberOperator.GREATER_THAN))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.GREATER_THAN", "Greater Than");
                }
                else if (mOperator.Equals(NumberOperator.LESS_EQUAL))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.LESS_EQUAL", "Less Than Or Equal To");
                }
                else if (mOperator.Equals(NumberOperator.LESS_THAN))
                {
                    s = CoLanguageOptions.GetLocalizedText("mni.Opt.LESS_THAN", "Less Than");
                }
            }

            return s;
        }
    }
}
