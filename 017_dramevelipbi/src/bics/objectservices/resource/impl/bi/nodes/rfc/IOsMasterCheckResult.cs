/*
 * Boolean outcomes of an object check, plus a lock user string.
 */
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public interface IOsMasterCheckResult
    {
       bool getOverallOk();
       bool getObjExists();
       bool getTechnameOk();
       bool getAuthorized();
       bool getLocked();
       string getLockuser();
    }
}
