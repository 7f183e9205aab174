/*
 * Fetches the members of one hierarchy in a single request and wraps them in a
 * MokuNodeTypeFetchResponseObject. Instances come only from newInstance, since the constructor is
 * private.
 */
using java;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.qv;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw
{
    public class MokuNodeTypeRequestManager : java.lang.Object
    {
        private IMokuQueryView qv;

        private IMokuHierarchy hierarchy;

        public static MokuNodeTypeRequestManager newInstance(IMokuQueryView qv, IMokuHierarchy hierarchy)
        {
            return new MokuNodeTypeRequestManager(qv, hierarchy);
        }

        public virtual MokuNodeTypeFetchResponseObject fetchRequest()
        {
            MokuMemberRequestBuilder mokuMemberRequestBuilder = this.hierarchy.newRequest();
            // Attaches hierarchy properties for this hierarchy with the argument -1 before
            // submitting; each fetchRequest call builds and submits a new request.
            mokuMemberRequestBuilder.setHierarchyProperties(new MokuHierarchyProperties(this.hierarchy, -1));
            return new MokuNodeTypeFetchResponseObject(mokuMemberRequestBuilder.submit().getMembers());
        }

        private MokuNodeTypeRequestManager(IMokuQueryView qv, IMokuHierarchy hierarchy) : base()
        {
            this.qv = qv;
            this.hierarchy = hierarchy;
        }
    }
}
