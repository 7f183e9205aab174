/*
 * Subclasses the attribute-member provider and overrides destroy, refresh, prepare and axis-change
 * notification with empty bodies, so they do nothing. postprocessCursorChange and the member
 * storage are inherited.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor {
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	public class BWProviderQvAttributeMemberMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl.ProviderQvAttributeMemberMx {

		[LineNumberTable(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BWProviderQvAttributeMemberMx() {
		}

		public override void destroy() {
		}

		public override void refreshData() {
		}

		public override void prepareCursorChange() {
		}

		public override void notifyAxisCursorChange(int newIndex, int delta) {
		}
	}
}
