/*
 * Base for a typed UDF argument. It keeps the parameter type, an optional owning formula and the
 * raw value that subclasses fill in, and Value exposes that value read-only.
 */
using System;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Class to create UDF Parameters for UDF functions
    /// </summary>
    [Serializable]
    public class EaUdfParameter
    {
        private EaUdfParameterType _type;
        protected EaUdfBase _function;
        /// <summary>
        /// Set by subclasses and used by this class's hash as well as by subclass equality.
        /// </summary>
        protected Object _value;

        #region Contructor
        public EaUdfParameter(EaUdfParameterType parameterType)
        {
            _type = parameterType;
        }

        public void SetUdfFunc(EaUdfBase function)
        {
            _function = function;
        }

        /// <summary>
        /// Hashes the value, or 0 for null, so subclasses that compare by value hash consistently.
        /// </summary>
        public override int GetHashCode()
        {
            if (_value == null)
            {
                return 0;
            }
            else
            {
                return _value.GetHashCode();
            }
        }

        public Object Value
        {
            get
            {
                return (_value);
            }
        }
        #endregion
    }
}
