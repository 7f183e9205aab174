/*
 * Adds one setter per getter of IOsMasterNodeStructure, fourteen in all. Folder and expander take
 * bool; the rest take strings, so last changed data stays a string.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterNodeStructureBase : IOsMasterNodeStructure
    {
        void setNodeId(string s);
        void setParentId(string s);
        void setObjectKey(string s);
        void setObjectType(string s);
        void setObjectText(string s);
        void setObjectTechname(string s);
        void setSubobjectType(string s);
        void setAttributeKey(string s);
        void setAttributeText(string s);
        void setExpander(bool b);
        void setFolder(bool b);
        void setLastChanged(string s);
        void setLastChangedBy(string s);
        void setIconType(string s);
    }
}
