/*
 * Represents a table-design cell operation whose payload is a formula wrapped in TdFormulaWrapper,
 * with the target cell address read from the formula description. The operation reports the
 * CELL_FORMULA subtype. Before the base transform runs, it clears the formula's cache on the
 * matrix engine.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using java;
using java.util;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
	[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;")]
	public class TdOperationFormula : TdOperationCellObject
	{
		/// <summary>
		/// Wraps the formula itself and lets the base operation assign its own UUID.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			155,
			127,
			2
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationFormula(TableDesignFormulaDescription formula) : base(formula.getFormulaDescription().getFormulaAddress(), Util.getClassFromTypeHandle(typeof(TdFormulaWrapper).TypeHandle), new TdFormulaWrapper(formula))
		{
		}

		/// <summary>
		/// Uses an existing UUID, for example to rebuild an operation; the address is read from the
		/// wrapper's formula.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			159,
			127,
			3
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public TdOperationFormula(UUID uuid, TdFormulaWrapper wrapper) : base(uuid, wrapper.getValue().getFormulaDescription().getFormulaAddress(), Util.getClassFromTypeHandle(typeof(TdFormulaWrapper).TypeHandle), wrapper)
		{
		}

		[LineNumberTable(22), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdOperationSubType getSubType()
		{
			return TdOperationSubType.CELL_FORMULA;
		}

		/// <summary>
		/// Clears the formula's engine cache before the base transform, so the transform works from
		/// fresh state and not from cached data.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			169,
			118
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool transformFunction(TdMxGridMatrixEngine engine)
		{
			((TdFormulaWrapper)getObject()).getValue().emptyCache(engine);
			return base.transformFunction(engine);
		}
	}
}
