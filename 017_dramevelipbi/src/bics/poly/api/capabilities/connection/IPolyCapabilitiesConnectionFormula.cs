using System.Collections.Generic;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connection
{
    /// <summary>
    /// Formula capabilities that are fetched from the connection by a request.
    /// </summary>
    public interface IPolyCapabilitiesConnectionFormula
    {
        /// <summary>
        /// Gets all operators that can be used within the runtime formulas of this connection type. 
        /// <note> This list can be a subset of all supported formula operators. </note>
        /// </summary>
        List newSupportedOperatorsViaRequest();
    }
}
