/*
 * Adds one setter for each of the four getters of IOsMasterNodePropertyStructure.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterNodePropertyStructureBase : IOsMasterNodePropertyStructure
    {
        void setPropertyKey (string s);
        void setPropertyName (string s);
        void setPropertyValue (string s);
        void setPropertyRawValue (string s);
    }
}
