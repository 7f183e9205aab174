/*
 * Turns a flat array of formula arguments into a flat list of dimension, presentation and member
 * triples. Arguments are normally read as dimension/member pairs. An argument whose range
 * attribute resolves to a member through the injected IRangeResolver forms a whole triple by
 * itself. Range attributes are stripped from values and member text is unescaped.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.formulas
{
    internal class GetDataParameterHelper
    {
        /// <summary>
        /// The unspecified presentation.
        /// </summary>
        private const string UnspecifiedPresentation = "";

        private string[] _parameters;
        /// <summary>
        /// May be null, but GetMemberFromRangeString is called on it whenever an argument carries a
        /// range attribute, so callers passing such arguments must supply a resolver.
        /// </summary>
        private IRangeResolver _rangeResolver;


        public GetDataParameterHelper(string[] parameters, IRangeResolver rangeResolver = null)
        {
            _parameters = parameters;
            _rangeResolver = rangeResolver;
        }

       
        /// <summary>
        /// Returns three entries per recognised dimension: its name, its presentation or an empty
        /// string, then a member object or member text. For example, ["REGION", "EAST"] gives
        /// ["REGION", "", "EAST"]. An empty argument is skipped on its own. A dimension whose next
        /// argument is empty or missing is dropped, and the empty argument is skipped on the
        /// following pass.
        /// </summary>
        internal List<object> GetDimensionList(bool ignoreEscapingForSlashHashAndSlashDoubleHash = false)
        {
            List<object> dimensionAndMemberList = new List<object>();
            if (_parameters.Length > 0)
            {
                for (int iCounter = 0; iCounter < _parameters.Length; iCounter++)
                {
                    string param = _parameters[iCounter];
                    if (!string.IsNullOrEmpty(param))
                    {
                        ICharacteristicMember rangeMember = TryGetMemberFromRange(param);
                        if (rangeMember != null)
                        {
                            // A range argument that resolves on its own supplies the
                            // characteristic name, an empty presentation and the member object,
                            // and consumes only one argument.
                            dimensionAndMemberList.Add(rangeMember.getCharacteristic().getName());
                            dimensionAndMemberList.Add(UnspecifiedPresentation); //NO CHECK pres can never be set here
                            dimensionAndMemberList.Add(rangeMember);
                        }
                        else
                        {
                            // Get next parameter
                            int nCounter = iCounter + 1;
                            if (nCounter < _parameters.Length)
                            {
                                string nextParam = _parameters[nCounter];
                                // When the parameter is empty just skip everything
                                if (!string.IsNullOrEmpty(nextParam))
                                {
                                    EaStringWithAttributesParameter param1WAttr = new EaStringWithAttributesParameter(param);
                                    // A pres attribute on the dimension argument becomes the
                                    // presentation entry. Otherwise only a range attribute is
                                    // stripped, and attributes of any other kind stay in the
                                    // dimension text.
                                    if (param1WAttr.HasAttribute("pres"))
                                    {
                                        dimensionAndMemberList.Add(param1WAttr.GetValueWithoutAttributes(false));
                                        dimensionAndMemberList.Add(param1WAttr.GetAttribute("pres"));
                                    }
                                    else
                                    {
                                        string param1Value = TryGetValueFromRange(param);
                                        dimensionAndMemberList.Add(param1Value);
                                        dimensionAndMemberList.Add(UnspecifiedPresentation);
                                    }

                                    rangeMember = TryGetMemberFromRange(nextParam);
                                    // When the member argument resolves through its range, the
                                    // member object is added only if the raw dimension argument
                                    // equals the characteristic name, ignoring case. Otherwise the
                                    // member's name string is added.
                                    if (rangeMember != null)
                                    {
                                        //dim handling when member is provided as a display member (pure display member, first parameter = second parameter)
                                        if (param.Equals(rangeMember.getCharacteristic().getName(), System.StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            dimensionAndMemberList.Add(rangeMember);
                                        }
                                        else
                                        {
                                            dimensionAndMemberList.Add(rangeMember.getName());
                                        }
                                    }
                                    else
                                    {
                                        // Plain member text is unescaped, and the caller's flag
                                        // affects only this step.
                                        string param2Value = TryGetValueFromRange(nextParam);
                                        dimensionAndMemberList.Add(
                                            EaFormulaHelper.UnEscapeFormulaMember(param2Value,
                                                                                  ignoreEscapingForSlashHashAndSlashDoubleHash));
                                    }

                                    // Skips the member argument just consumed, so the loop resumes
                                    // at the next dimension.
                                    iCounter++;
                                }
                            }
                        }
                    }
                }
            }
            return dimensionAndMemberList;
        }

        private string TryGetValueFromRange(string identifier)
        {
          EaStringWithAttributesParameter tempP = new EaStringWithAttributesParameter(identifier);
          // Attributes are stripped only when a range attribute is present; any other argument is
          // returned exactly as given.
          if (tempP.HasAttribute("range"))
            {
                return tempP.GetValueWithoutAttributes(false);
            }
            return identifier;
        }


        /// <summary>
        /// Returns null when there is no range attribute; otherwise it returns the resolver's
        /// result for the range name. Callers treat a null result as a plain argument.
        /// </summary>
        private ICharacteristicMember TryGetMemberFromRange(string identifier)
        {
          EaStringWithAttributesParameter tempP = new EaStringWithAttributesParameter(identifier);
           if (tempP.HasAttribute("range"))
            {
                string rangeName = tempP.GetAttribute("range");
                return _rangeResolver.GetMemberFromRangeString(rangeName);
            }
            return null;
        }
        
       
    }
}
