/*
 * Checks whether every member referenced by a restriction selection belongs to a given query view.
 * The selection's cartesian product is walked tuple by tuple, and each component is asked to check
 * its own members against the query.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class INARestrictionSelection : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 105 })]
		internal INARestrictionSelection(global::dramevel.ip.bi.@base.service.session.ISessionAnchor session, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView query) : base(session, query, false)
		{
			/* empty */
		}
		
		/// <summary>
		/// Returns false at the first component that reports a member outside the query. It returns
		/// true only after every component of every tuple has passed. A cartesian product with no
		/// tuples, or tuples with no components, yields true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 108, 120, 103, 123, 109, 2, 9, 232, 72 })]
		internal bool containsOnlyMembersFromQuery(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView query) {
			// Each element of this component list is cast to INAComponentList, so every tuple in
			// the cartesian product must be of that type or the cast throws.
			dramevel.ip.bi.@base.application.@base.impl.ModifiableList tuples = this.getCartesianProduct().getComponents();
			global::java.util.Iterator tupleIterator = ((global::java.util.List) tuples).iterator();
			while (tupleIterator.hasNext()) {
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList coordinateTuple = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList) (object) tupleIterator.next();
				global::java.util.List components = coordinateTuple.getComponents();
				global::java.util.Iterator componentIterator = components.iterator();
				while (componentIterator.hasNext()) {
				  dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent sel = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent) (object) componentIterator.next();
				  // The membership test itself is delegated to the component. This method only
				  // combines the results with a logical AND that stops at the first false.
				  if (!sel.checkAllMembersBelongToQuery(query)) {
				    return false;
				  } 
				} 
			} 
			return true;
		}
	}
}
