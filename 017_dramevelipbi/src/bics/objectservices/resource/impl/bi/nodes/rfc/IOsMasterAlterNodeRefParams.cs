/*
 * Read-only parameter set for changing a node reference. It names the object by type, key,
 * technical name, text and URL, and adds the action, view, role key, folder flag and an
 * all-references flag.
 */
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterAlterNodeRefParams
    {
        OsNodeType getObjType();
        string getAction();
        string getObjView();
        bool isFolder();
        string getRoleKey();
        string getObjKey();
        string getObjTechname();
        string getObjText();
        string getObjUrl();
        bool withAllRefs();
    }
}
