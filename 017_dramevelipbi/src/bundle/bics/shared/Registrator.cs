/*
 * Registers implementation classes under string keys. The constructor only hands the activator to
 * RegistratorBase; initialize then passes twenty key and Class pairs to the inherited
 * addBicsImplemenation, covering the selection-option parser, result-set validation grids, the
 * formula calculator and pivot-table parts. It ends by asking the logging service for a location
 * tied to VirtualMatrixUiConverter.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.visitor;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bundle.bics.shared
{
	/// <summary>
	/// Subclass of RegistratorBase whose only added behaviour is the registration list in
	/// initialize.
	/// </summary>
	public class Registrator : RegistratorBase
	{
		/// <summary>
		/// Passes the activator straight to RegistratorBase and does nothing else; registration
		/// happens only when initialize is called.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			179,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase) : base(activatorBase)
		{
		}

		/// <summary>
		/// Each call passes a key string and the Class object of one implementation type, obtained
		/// from its .NET type handle; no instances are created here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			184,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			117,
			149,
			181,
			117
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialize()
		{
			// Every key in this list is distinct, so reordering the calls does not change which
			// class a key is paired with; reusing a key already listed would pass it to
			// addBicsImplemenation a second time, with the outcome decided by RegistratorBase.
			addBicsImplemenation("SEL_OPT_CHAR_STREAM", Util.getClassFromTypeHandle(typeof(SelOptCountingCharStream).TypeHandle));
			addBicsImplemenation("VALIDATION_HTML_GRID", Util.getClassFromTypeHandle(typeof(RsValidationHtmlGrid).TypeHandle));
			addBicsImplemenation("VALIDATION_TEXT_GRID", Util.getClassFromTypeHandle(typeof(RsValidationTextGrid).TypeHandle));
			// CalculatorVisitor is written fully qualified, so the type comes from the
			// formula.visitor namespace even if another imported namespace holds a type of that
			// name.
			addBicsImplemenation("FORMULA_PARSER_CALCULATOR_VISITOR", Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.visitor.CalculatorVisitor).TypeHandle));
			addBicsImplemenation("PIVOT_TABLE_UICONVERTER", Util.getClassFromTypeHandle(typeof(VirtualMatrixUiConverter).TypeHandle));
			addBicsImplemenation("FORMULA_PARSER_CALCULATOR", Util.getClassFromTypeHandle(typeof(Calculator).TypeHandle));
			addBicsImplemenation("VALIDATION_DATA_GRID", Util.getClassFromTypeHandle(typeof(RsValidationDataGrid).TypeHandle));
			addBicsImplemenation("PIVOT_MATRIX_INSERT_ROWS", Util.getClassFromTypeHandle(typeof(VirtualMatrixInsertRows).TypeHandle));
			addBicsImplemenation("PIVOT_TABLE_SETTINGS", Util.getClassFromTypeHandle(typeof(PivotTableSettings).TypeHandle));
			addBicsImplemenation("PIVOT_TABLE_FACTORY", Util.getClassFromTypeHandle(typeof(PivotCellFactory).TypeHandle));
			addBicsImplemenation("VALIDATION_GRID_MODEL", Util.getClassFromTypeHandle(typeof(RsValidationGridModel).TypeHandle));
			addBicsImplemenation("SEL_OPT_LINE_BUILDER", Util.getClassFromTypeHandle(typeof(SelOptLineBuilder).TypeHandle));
			addBicsImplemenation("PIVOT_CELL_FACTORY", Util.getClassFromTypeHandle(typeof(PivotCellFactory).TypeHandle));
			addBicsImplemenation("PIVOT_MATRIX_BLOCK_MERGE", Util.getClassFromTypeHandle(typeof(VirtualMatrixBlockMerge).TypeHandle));
			addBicsImplemenation("PIVOT_TABLE_MANAGER", Util.getClassFromTypeHandle(typeof(PivotTableManager).TypeHandle));
			addBicsImplemenation("PIVOT_MATRIX_INSERT_COLUMNS", Util.getClassFromTypeHandle(typeof(VirtualMatrixInsertColumns).TypeHandle));
			addBicsImplemenation("SEL_OPT_TABLE", Util.getClassFromTypeHandle(typeof(SelOptTable).TypeHandle));
			addBicsImplemenation("FORMULA_PARSER_CHAR_STREAM", Util.getClassFromTypeHandle(typeof(CountingCharStream).TypeHandle));
			addBicsImplemenation("SEL_OPT_PARSER", Util.getClassFromTypeHandle(typeof(SelOptParser).TypeHandle));
			addBicsImplemenation("TABLEDESIGN_PIVOT_TABLE_MANAGER", Util.getClassFromTypeHandle(typeof(TableDesignPivotTableManager).TypeHandle));
			// The location returned for VirtualMatrixUiConverter is not stored; the call is made
			// only after every registration above has been passed on.
			LoggingService.getInstance().getLocation(Util.getClassFromTypeHandle(typeof(VirtualMatrixUiConverter).TypeHandle));
		}
	}
}
