/*
 * Exposes two DDic names: one for a structure and one for its field.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    public interface IRfcFieldAccessor
    {
        string getStructureDDicName();

        string getStructureFieldDDicName();
    }
}
