/*
 * Builds a batch of hierarchy member requests for one dimension, with one request per supplied
 * request object. newInstance wraps each request object in a MockDimension and collects that
 * mock's member request. It also records drillable properties built from the mock's attributes,
 * keyed by the mock itself. The finished object only hands back what was built: the requests in
 * input order, the dimension id, and properties looked up by drillable.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.qv;
using IKVM.Attributes;
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member
{
    [Implements(new[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyHierarchyBatchRequest" })]
    public class MokuHierarchyBatchRequest : java.lang.Object, IPolyHierarchyBatchRequest, IPolyDrillablePropertiesContainer
    {
        // Holds the member requests in the same order as the request objects passed to
        // newInstance.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;>;")]
        private List memberRequestBatch;

        // Keys are the MockDimension instances created in newInstance, so lookups succeed only
        // with those mocks or drillables equal to them.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;")]
        private Map drillableProperties;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string dimensionName;

        [LineNumberTable(new byte[] {
            159, 174, 108, 108, 120, 105, 120, 238,
            61, 232, 70
        })]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;>;)Lcom/sap/ip/bi/bics/poly/provider/conn/request/member/MokuHierarchyBatchRequest;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MokuHierarchyBatchRequest newInstance(MokuQueryView qv, IMokuDimension dimension, List requestObjects)
        {
            // Both collections are sized to the number of request objects, since each request
            // object adds one request and one map entry.
            ArrayList arrayList = new ArrayList(requestObjects.size());
            HashMap hashMap = new HashMap(requestObjects.size());
            Iterator iterator = requestObjects.iterator();
            while (iterator.hasNext())
            {
                IPolyRequestObject requestObject = (IPolyRequestObject)iterator.next();
                MockDimension mockDimension = MockDimension.newInstance(qv, requestObject);
                // Properties are built without hierarchy properties, from the mock's attributes
                // only.
                hashMap.put(mockDimension, MokuDrillableProperties.newInstanceForMembers(mockDimension, (MokuHierarchyProperties)null, mockDimension.getAttributes()));
                arrayList.add(mockDimension.getMemberRequest());
            }
            // Only the dimension's id is kept; the dimension object itself is not retained.
            return new MokuHierarchyBatchRequest(arrayList, hashMap, dimension.getId());
        }

        [LineNumberTable(new byte[] {
            159, 167, 104, 103, 103, 103
        })]
        [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;>;Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDrillable;Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuDrillableProperties;>;Ljava/lang/String;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MokuHierarchyBatchRequest(List memberRequestBatch, Map properties, string dimensionName)
        {
            this.memberRequestBatch = memberRequestBatch;
            drillableProperties = properties;
            this.dimensionName = dimensionName;
        }

        [LineNumberTable(45)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IPolyDrillableProperties getAssignedProperties(IPolyDrillable drillable)
        {
            // Returns null for a drillable that has no entry.
            return (IPolyDrillableProperties)drillableProperties.get(drillable);
        }

        public virtual string getDimensionName()
        {
            return dimensionName;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/member/IPolyMemberRequest;>;")]
        public virtual List getHierarchyRequests()
        {
            // Returns the stored list itself, not a copy.
            return memberRequestBatch;
        }
    }
}
