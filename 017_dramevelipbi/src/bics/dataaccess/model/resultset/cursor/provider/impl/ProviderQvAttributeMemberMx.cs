/*
 * Extends the do-nothing cursor provider with one stored attribute member, written by a setter and
 * read by a getter. Axis cursor changes are accepted and ignored.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl {
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx" })]
	public class ProviderQvAttributeMemberMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl.ProviderCursor, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx {

		// Stays null until setAttributeMember is called; the getter returns whatever was last set,
		// null included.
		private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx m_attributeMember;

		[LineNumberTable(9)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderQvAttributeMemberMx() {
		}

		public virtual void setAttributeMember(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx attributeMember) {
			m_attributeMember = attributeMember;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx getAttributeMember() {
			return m_attributeMember;
		}

		// Ignores both the new index and the delta, so moving along the axis leaves the stored
		// member as it was.
		public virtual void notifyAxisCursorChange(int newIndex, int delta) {
		}
	}
}
