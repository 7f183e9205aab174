/*
 * Fetches the ID and text member hierarchies of one dimension in a single batch request to the
 * query view's connection. The factory reads the two hierarchy request objects from the query
 * view's static capabilities once, and every fetchRequest call reuses them.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using MokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView;

	using IPolyCapabilitiesStaticRequestObjectHierarchy = dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectHierarchy;

	using IMokuDimensionWithHierarchy = dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimensionWithHierarchy;

	using IPolyRequestObject = dramevel.ip.bi.bics.poly.api.request.@base.IPolyRequestObject;

	using Arrays = java.util.Arrays;

	using MokuHierarchyBatchRequest = dramevel.ip.bi.bics.poly.provider.conn.request.member.MokuHierarchyBatchRequest;

	using IPolyMemberCollection = dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection;

	public partial class MokuHierarchyRequestManager : java.lang.Object
	{
		private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

		private IPolyRequestObject idRequestObject;

		private IPolyRequestObject textRequestObject;

		private IMokuDimensionWithHierarchy dimension;

		
		/// <summary>
		/// Private so that instances come from newInstance, which supplies the capabilities taken
		/// from the query view.
		/// </summary>
		private MokuHierarchyRequestManager(MokuQueryView qv, IPolyCapabilitiesStaticRequestObjectHierarchy hierarchyRO, IMokuDimensionWithHierarchy dimension) : base()
		{
			
			this.qv = qv;
			idRequestObject = hierarchyRO.getIdHierarchyRequestObject();
			textRequestObject = hierarchyRO.getTextHierarchyRequestObject();
			this.dimension = dimension;
		}

		public static MokuHierarchyRequestManager newInstance(MokuQueryView qv, IMokuDimensionWithHierarchy dimension)
		{
			return new MokuHierarchyRequestManager(qv, qv.getStaticCapabilities().getHierarchyMemberRequestCapabilites(), dimension);
		}

		
		public virtual MokuHierarchyFetchResponseObject fetchRequest()
		{
			// The ID request object goes first and the text one second; the response reads the
			// results back by position.
			MokuHierarchyBatchRequest request = MokuHierarchyBatchRequest.newInstance(this.qv, this.dimension, java.util.Arrays.asList(new IPolyRequestObject[]{idRequestObject, textRequestObject}));
			java.util.List list = this.qv.getConnection().newHierarchies(request);
			// Result 0 is passed as the ID collection and result 1 as the text collection,
			// matching the order of the request list above.
			return new MokuHierarchyFetchResponseObject((IPolyMemberCollection) list.get(0), (IPolyMemberCollection) list.get(1));
		}
	}
}
