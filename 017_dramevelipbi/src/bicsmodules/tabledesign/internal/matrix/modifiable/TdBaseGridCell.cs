/*
 * Presents one cell of a modifiable grid by reading everything from an overlay cell kept by the
 * matrix modification tracker. The operation lists and the operations check are passed straight to
 * the overlay. Each of the four property getters asks the overlay for one typed property by
 * passing a cell object class together with the value type it exposes. Apart from the overlay
 * reference the class holds no state, so each result reflects what the overlay holds at call time.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable
{
	/// <summary>
	/// Not sealed, and every getter is virtual, so a subclass can override any of these
	/// delegations.
	/// </summary>
	public class TdBaseGridCell : java.lang.Object
	{
		/// <summary>
		/// Set once in the constructor and never replaced; with a null overlay, every method fails
		/// on its first use of it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell overlay;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(34)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObject<Lco" + "m/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;*>;" + ">;")]
		public virtual global::java.util.List getAppliedOperations()
		{
			// Every operation the overlay reports as applied to this cell; getEffectiveOperations
			// gives the filtered view.
			return overlay.getAppliedOperations();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObject<Lco" + "m/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;*>;" + ">;")]
		[global::IKVM.Attributes.LineNumberTable(42)]
		public virtual global::java.util.List getEffectiveOperations()
		{
			// The applied operations less those replaced by a later one of the same type.
			return overlay.getEffectiveOperations();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixMo" + "dificationTracker$TdOverlayCell$OverlayCellProperty<Ljava/lang/String;Lcom/" + "sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellText;>;")]
		[global::IKVM.Attributes.LineNumberTable(46)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getTextProperties()
		{
			// ikvm.runtime.Util.getClassFromTypeHandle turns each .NET type into the
			// java.lang.Class that getProperty takes. The first argument names the cell object
			// class, TdCellText, and the second names the value class, String.
			return overlay
				.getProperty(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellText).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::java.lang.String).TypeHandle));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixMo" + "dificationTracker$TdOverlayCell$OverlayCellProperty<Lcom/sap/ip/bi/bics/dataa" + "ccess/consumer/queryview/module/tabledesign/style/ITdCellStyle;Lcom/sap/i" + "p/bi/bicsmodules/tabledesign/internal/object/style/TdCellStylePersistable;>;" + "")]
		[global::IKVM.Attributes.LineNumberTable(54)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getStyleProperties()
		{
			// The same lookup for styles, with TdCellStylePersistable as the cell object class and
			// ITdCellStyle as the value class.
			return overlay
				.getProperty(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style.TdCellStylePersistable).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle).TypeHandle));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(58)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixMo" + "dificationTracker$TdOverlayCell$OverlayCellProperty<Lcom/sap/ip/bi/bics/dataa" + "ccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaDes" + "cription;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper" + ";>;")]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getFormulaProperties()
		{
			// Formula lookup, with TdFormulaWrapper as the cell object class and
			// ITableDesignFormulaDescription as the value class.
			return overlay
				.getProperty(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaWrapper).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription).TypeHandle));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 163, 104, 103 })]
		public TdBaseGridCell(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell overlay) : base()
		{
			// There is no null check; the overlay given here is the one every method reads.
			this.overlay = overlay;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixMo" + "dificationTracker$TdOverlayCell$OverlayCellProperty<Ljava/lang/String;Lcom/" + "sap/ip/bi/bicsmodules/tabledesign/internal/object/text/TdCellComment;>;")]
		[global::IKVM.Attributes.LineNumberTable(50)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty getCommentProperties()
		{
			// Differs from getTextProperties only in its first class, TdCellComment; both use
			// String as the value class.
			return overlay
				.getProperty(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text.TdCellComment).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::java.lang.String).TypeHandle));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(26)]
		public virtual bool hasOperations()
		{
			// Answers from the overlay directly, without reading either operation list here.
			return overlay.hasOperations();
		}
	}
}
