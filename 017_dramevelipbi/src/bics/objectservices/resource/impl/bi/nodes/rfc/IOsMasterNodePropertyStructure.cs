/*
 * Read-only key, name, value and raw value of one node property.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterNodePropertyStructure
    {
        string getPropertyKey();
        string getPropertyName();
        string getPropertyValue();
        string getPropertyRawValue();
    }
}
