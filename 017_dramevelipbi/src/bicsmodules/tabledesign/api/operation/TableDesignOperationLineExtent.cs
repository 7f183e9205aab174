/*
 * Public operation that sets a table line's extent to a pixel value. The first constructor builds
 * the internal TdOperationLineObject from the line address, the TdLineExtent class object and a
 * new extent. The second wraps an operation that already exists, so both paths end in the same
 * base class with the manager.
 */
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.operation {
	public class TableDesignOperationLineExtent : dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLine {
		public TableDesignOperationLineExtent(TableDesignManager tableDesignManager, ITdLineAddress address, int pixel) : base(createOperation(tableDesignManager, address, pixel), tableDesignManager) {
		}

		public TableDesignOperationLineExtent(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject operation, TableDesignManager tableDesignManager) : base(operation, tableDesignManager) {
		}

		private static TdLineExtent createExtent(int pixel) {
			// Forces TdLineExtent's static initializer to run before the first instance is
			// constructed.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TdLineExtent).TypeHandle);
			return new TdLineExtent(pixel);
		}

		private static dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject createOperation(TableDesignManager tableDesignManager, ITdLineAddress address, int pixel) {
			TdLineExtent extent = createExtent(pixel);
			// The class object tells the line operation which kind of line object it carries, and
			// it must match the extent passed beside it.
			return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject(address, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdLineExtent).TypeHandle), extent);
		}
	}
}
