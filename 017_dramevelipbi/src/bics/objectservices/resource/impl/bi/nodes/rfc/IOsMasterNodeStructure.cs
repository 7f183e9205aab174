/*
 * Read-only row for one master node, linked to its parent through a parent ID. It carries object
 * identity, attribute key and text, folder and expander flags, last change data and icon type;
 * every field except the two flags is a string.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterNodeStructure
    {
        string getSubobjectType();
        bool isFolder();
        string getObjectTechname();
        string getNodeId();
        string getParentId();
        string getObjectKey();
        string getObjectType();
        string getObjectText();
        string getAttributeKey();
        string getAttributeText();
        bool isExpander();
        string getLastChanged();
        string getLastChangedBy();
        string getIconType();
    }
}
