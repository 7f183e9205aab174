/*
 * Provides an engine for a table-design grid matrix. It keeps the matrix information passed to its
 * constructor and a span engine built from that information and this engine. Visibility and
 * no-display checks are answered from the matrix information. Span and result-point queries are
 * passed to the span engine. The two set operations first ask the operation for its area of effect
 * against this engine, then write through the modifiable matrix from the base class, and they do
 * nothing when that area is empty or null.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core {

	public class TdMxGridMatrixEngine : dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdEngineVirtualBase {
		/// <summary>
		/// True when the class's desired assertion status is off; it decides whether the null-axis
		/// check in isNoDisplayAddress throws.
		/// </summary>
		internal static bool assertionsDisabled;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdSpanEngine spanEngine;
		
		[global::IKVM.Attributes.LineNumberTableAttribute(23)]
		static TdMxGridMatrixEngine() {
			assertionsDisabled = !ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdMxGridMatrixEngine).TypeHandle).desiredAssertionStatus();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(41)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.ITdMxGridMatrix getMatrix() {
			// Returns the base class's modifiable matrix, typed as the grid matrix interface.
			return this.getModifiableMatrix();
		}
		
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation getMatrixInformation() {
			return this.matrixInformation;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 4, 159, 7, 119, 102, 149, 145, 130, 162 })]
		public virtual bool isNoDisplayAddress(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress lineAddress) {
			// Only natural characteristic addresses can be no-display: any other address type, or
			// a characteristic the address locations do not flag as no-display, gives false at
			// once.
			if (!(lineAddress is dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural) || !this.matrixInformation.getAddressLocations().isCharacteristicNoDisplay((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)lineAddress)) {
				return false;
			}
			// The address locations are cast to ICharacteristicCollection to look up the axis; an
			// InvalidCastException results if the object returned does not implement that
			// interface.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection)this.matrixInformation.getAddressLocations()).getAxis((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)lineAddress);
			// With assertions enabled, a null axis throws AssertionError; with them disabled, the
			// null goes on to isUniversalHierarchy.
			if (axis == null && !assertionsDisabled) {
				throw new java.lang.AssertionError();
			}
			// A flagged characteristic counts as no-display unless its axis is a universal
			// hierarchy; for example, a flagged characteristic on an ordinary axis returns true
			// and one on a universal-hierarchy axis returns false.
			return !this.matrixInformation.isUniversalHierarchy(axis);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(49)]
		public virtual bool isVisible(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress address) {
			// Visibility is decided entirely by the matrix information; the engine adds no rule of
			// its own.
			return this.matrixInformation.isVisibleAddress(address);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 177, 105, 103, 109 })]
		public TdMxGridMatrixEngine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation) : base(matrixInformation) {
			TdMxGridMatrixEngine _this = this;
			this.matrixInformation = matrixInformation;
			// The span engine receives this engine while the constructor is still running, after
			// the base constructor and the matrixInformation assignment have both completed.
			this.spanEngine = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdSpanEngine(matrixInformation, this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 21, 104, 107, 130 })]
		[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TT;>;>(Ljava/lang/Class<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject<TT;>;)Z")]
		public virtual bool setCellObject(java.lang.Class classType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject operation) {
			// The operation works out which cells it affects relative to this engine; an empty
			// list returns false and leaves the matrix untouched.
			java.util.List areaofeffect = operation.getAreaOfEffect(this);
			if (areaofeffect.isEmpty()) {
				return false;
			}
			// The boolean result comes from the modifiable matrix, which receives the class type,
			// the operation and the list just computed.
			return this.getModifiableMatrix().setCellObject(classType, operation, areaofeffect);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(88)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
		public virtual java.util.List getResultPoints() {
			// Result points are computed by the span engine, which was given this engine at
			// construction.
			return this.spanEngine.getResultPoints();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(104)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getResultSpan(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult resultElement) {
			// Passes the result element to the span engine and returns its line range container.
			return this.spanEngine.getResultSpan(resultElement);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(92)]
		public virtual int getLineStart(int lineStart, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			// Both the starting line and the axis are handed to the span engine, which computes
			// the value returned.
			return this.spanEngine.getLineStart(lineStart, axis);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(96)]
		public virtual int getSpan(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			// Span length at a point along the given axis is taken from the span engine.
			return this.spanEngine.getSpan(point, axis);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(100)]
		public virtual dramevel.ip.bi.@base.application.display.matrix.MxGridSpanState getSpanState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			// Span state at a point on an axis is likewise taken from the span engine.
			return this.spanEngine.getSpanState(point, axis);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 29, 104, 102, 130 })]
		[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdLineObject<TT;>;>(Ljava/lang/Class<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationLineObject<TT;>;)Z")]
		public virtual bool setLineObject(java.lang.Class classType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject operation) {
			// Line operations report their area as a line range container; null means nothing to
			// change, so false is returned without touching the matrix.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer areaofeffect = operation.getAreaOfEffect(this);
			if (areaofeffect == null) {
				return false;
			}
			// Otherwise the modifiable matrix applies the operation to that range and its boolean
			// result is returned.
			return this.getModifiableMatrix().setLineObject(classType, operation, areaofeffect);
		}
	}
}
