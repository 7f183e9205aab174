/*
 * Read-only row of a where-used list: an object's type, key and text, with role, role text and
 * parent text.
 */
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterWhereUsedElement
    {
        OsNodeType getObjType ();
        string getObjKey ();
        string getObjText ();
        string getRole ();
        string getRoleText ();
        string getParentText ();
    }
}
