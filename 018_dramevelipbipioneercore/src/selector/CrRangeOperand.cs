/*
 * Holds a single operand value for a restriction and derives a string key from it. Key is empty
 * for a null value. For an ICrSelectorMember that has a key, Key is that key's StringValue, and
 * otherwise it is the value's own ToString.
 */
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Operand of a restriction operator.
    /// </summary>
    public class CrRangeOperand : ICrOperand
    {
        /// <summary>
        /// Accepts any object without a type check, so the form that Key takes depends on what is
        /// stored here.
        /// </summary>
        private object mValue;

        /// <summary>
        /// Gets or sets the value object.
        /// </summary>
        public object Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                this.mValue = value;
            }
        }

        /// <summary>
        /// The key.
        /// </summary>
        public string Key
        {
            get
            {
                if (Value == null)
                {
                    return string.Empty;
                }

                ICrSelectorMember cMember = Value as ICrSelectorMember;

                // A member whose Key is null falls through to the ToString of the member itself.
                if (cMember != null && cMember.Key != null)
                {
                    return cMember.Key.StringValue;
                }

                // default
                return Value.ToString();
            }
        }
    }
}
