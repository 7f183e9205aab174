/*
 * Entry point to the formula capabilities of one connection.
 */
namespace dramevel.ip.bi.bics.poly.api.capabilities.connection
{
    public interface IPolyCapabilitiesConnection
    {
        IPolyCapabilitiesConnectionFormula getFormulaCapabilities();
    }
}
