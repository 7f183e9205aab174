/*
 * Supplies a cursor provider whose refresh, destroy and cursor-change hooks all do nothing, so
 * subclasses override only the hooks they need. The object keeps no state of its own.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl {
	using System;
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx" })]
	public class ProviderCursor : java.lang.Object, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx {

		[LineNumberTable(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderCursor() {
		}

		public virtual void refreshData() {
		}

		public virtual void destroy() {
		}

		public virtual void prepareCursorChange() {
		}

		public virtual void postprocessCursorChange() {
		}
	}
}
