/*
 * Combines the query-view context, the selector and metadata info object views and session binding
 * in one type, and adds the result-set presentation list.
 */
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// The InfoObject in a query view.
	/// </summary>
	public interface IQvInfoObject : IQvContext, IInfoObject, IMdInfoObject, ISessionBoundObject
	{
		/// <summary>
		/// The Signature attribute keeps the Presentation element type that the non-generic list
		/// type drops.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		IRestrictedModifiableList getResultSetPresentations();
	}
}
