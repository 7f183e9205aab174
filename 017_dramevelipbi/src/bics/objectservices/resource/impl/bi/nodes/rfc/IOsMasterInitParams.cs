/*
 * Read-only initialization options given as display flags plus an array of name-value entries.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterInitParams
    {
        bool getShowTechname();
        bool getShowProperties();
        bool getKeyNotTechname();
        bool getHasAttrib();
        bool getHasAttribKey();
        IOsMasterNameValueTable[] getNameValueTable();
    }
}
