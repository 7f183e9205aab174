/*
 * Wraps one string as a UDF parameter of type String and keeps it in the inherited value field.
 * Equality and hashing then depend only on that text.
 */
using System;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Class to create UDF Parameters for UDF functions
    /// </summary>
    [Serializable]
    public class EaStringParameter : EaUdfParameter
    {

        #region Contructor
        public EaStringParameter()
            : base(EaUdfParameterType.String)
        {
        }

        /// <summary>
        /// Stores the text directly in the inherited field. A null argument leaves the parameter
        /// holding null.
        /// </summary>
        public EaStringParameter(string value)
            : base(EaUdfParameterType.String)
        {
            _value = value;
        }

        /// <summary>
        /// The getter casts the stored object back to string. Both setter branches assign, so after
        /// any set the stored value equals the given one, null included.
        /// </summary>
        public string StringValue
        {
            get
            {
                return ((string)_value);
            }
            set
            {
                if (_value == null)
                {
                    _value = value;
                }
                else if (((string)_value) != value)
                {
                    _value = value;
                }
            }
        }

        /// <summary>
        /// Two parameters are equal when both hold null or both hold texts that are equal, compared
        /// case-sensitively. A null argument or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool eaEquals = true;
            EaStringParameter value;

            value = obj as EaStringParameter;
            if (value != null)
            {
                if(_value == null) 
                {
                    if(value._value != null)
                    {
                        eaEquals = false;
                    }
                }
                else
                {
                    if (!_value.Equals(value._value))
                    {
                        eaEquals = false;
                    }
                }
            }
            else
            {
                eaEquals = false;
            }

            return (eaEquals);
        }

        /// <summary>
        /// The base hash is the text's own hash, or 0 for null, so parameters that Equals treats as
        /// equal also hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
