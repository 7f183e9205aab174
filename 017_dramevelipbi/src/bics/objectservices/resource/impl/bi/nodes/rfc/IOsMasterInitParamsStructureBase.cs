/*
 * Adds setters to IOsMasterInitParamsStructure, including an object type setter that has no
 * matching getter in either interface.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterInitParamsStructureBase : IOsMasterInitParamsStructure
    {
        void setObjectType (string s);
        void setName (string s);
        void setDisplayMode (string s);
        void setValue (string s);
        void setValueText (string s);
    }
}
