/*
 * Holds an ordered list of UDF parameters so that a whole argument set can be compared and hashed.
 * Parameters are added one by one, and both Equals and GetHashCode walk the list.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfParameters
    {
        /// <summary>
        /// Order matters: Equals compares parameters position by position.
        /// </summary>
        private List<EaUdfParameter> _parameterList = new List<EaUdfParameter>();

        #region Contructor

        public EaUdfParameters()
            : base()
        {
        }
        #endregion

        #region Calculation Methods

        public void Add(EaUdfParameter udfParameter)
        {
            _parameterList.Add(udfParameter);
        }

        /// <summary>
        /// Equal when the counts match and each parameter equals the one at the same index,
        /// stopping at the first mismatch. Two empty sets are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool eaEquals = true;
            EaUdfParameters value;

            value = obj as EaUdfParameters;
            if (value != null)
            {
                if (value._parameterList.Count != _parameterList.Count)
                {
                    eaEquals = false;
                }
                else
                {
                    for (int i = 0; i < _parameterList.Count; i++)
                    {
                        if (!_parameterList[i].Equals(value._parameterList[i]))
                        {
                            eaEquals = false;
                            break;
                        }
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
        /// XOR of the parameters' hashes, with 0 for an empty set. The result ignores order, and
        /// two parameters with the same hash cancel out, so [a, a] hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            for (int i = 0; i < _parameterList.Count; i++)
            {
                hashCode ^= _parameterList[i].GetHashCode();
            }

            return hashCode;
        }
        #endregion
    }
}
