/*
 * Base for natural characteristic line addresses in a table design. It hands its work to a
 * TdCharacteristicNaturalBase helper, which the constructor creates with this instance. Line
 * location, presence, axis, characteristic index, parent operations, tuple element, point
 * conversion and add-line operation creation each return what the helper returns. Subclasses
 * supply the abstract members: whether the characteristic is virtual, whether it is a structure,
 * whether a hierarchy is assigned, and its query view characteristic. Explicit interface methods
 * and the __ bridge methods route the interface signatures, which return interface types, to the
 * public methods with more specific return types.
 */
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	[Implements(new string[] {
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITdCharacteristicNatural"
	})]
	public abstract class AbstractTdCharacteristicNaturalBase : AbstractTdLineAddress, ITdCharacteristicNatural, ITdLinePoint, ITdCharacteristic, ITdCharacteristicRelated, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdVirtualisableCharacteristic, ITdElementNatural
	{
		[HideFromReflection]
		public abstract bool isVirtual();

		// The matrix information is passed to the helper unchanged, and its index is returned as
		// is.
		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCharacteristicIndex(IMatrixInformation matrixInformation)
		{
			int characteristicIndex = this.baseFunctionality.getCharacteristicIndex(matrixInformation);
			return characteristicIndex;
		}

		[HideFromReflection]
		public abstract IQvCharacteristic getQvCharacteristic(IQueryView queryView);

		[HideFromReflection]
		public abstract bool isHierarchyAssigned(IQueryView queryView);

		[HideFromReflection]
		public abstract bool isStructure();

		[LineNumberTable(32)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			TdLineRangeContainer lineLocation = this.baseFunctionality.getLineLocation(engine);
			return lineLocation;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List getParentOperations()
		{
			java.util.List parentOperations = this.baseFunctionality.getParentOperations();
			return parentOperations;
		}

		// matrixInformation is not passed on, because the helper's toPointAddress takes no
		// arguments. The result therefore does not vary with it.
		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdPointAddress toPoint(IMatrixInformation matrixInformation)
		{
			TdPointAddress result = this.baseFunctionality.toPointAddress();
			return result;
		}

		// Internal, so subclasses must come from the same assembly. The helper receives this
		// before any subclass constructor has run, so it holds a reference to an object that is
		// not yet fully built.
		[LineNumberTable(new byte[]
		{
			159, 163, 104, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AbstractTdCharacteristicNaturalBase()
		{
			this.baseFunctionality = new TdCharacteristicNaturalBase(this);
		}

		// The explicit ITdLinePoint.toPoint goes through __toPoint to the public toPoint, which
		// ends at the helper.
		[HideFromJava]
		ITdPointAddress ITdLinePoint.toPoint(IMatrixInformation matrixInformation)
		{
			ITdPointAddress result = this.__toPoint(matrixInformation);
			return result;
		}

		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isPresent(TdMxGridMatrixEngine engine)
		{
			bool result = this.baseFunctionality.isPresent(engine);
			return result;
		}

		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			TdAxis axis = this.baseFunctionality.getAxis(matrixInformation);
			return axis;
		}

		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdTupleElement getTupleElement(ITdRsAxisTuple tupleView)
		{
			ITdTupleElement tupleElement = this.baseFunctionality.getTupleElement(tupleView);
			return tupleElement;
		}

		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdOperationAddLineCharacteristic createAddLineOperation(TdPosition position)
		{
			TdOperationAddLineCharacteristic result = this.baseFunctionality.createAddLineOperation(position);
			return result;
		}

		// The explicit ITdElementNatural method reaches the public createAddLineOperation through
		// __createAddLineOperation.
		[HideFromJava]
		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
		{
			ITdOperationAddLine result = this.__createAddLineOperation(position);
			return result;
		}

		// Set once in the constructor and never reassigned; every delegating method reads it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdCharacteristicNaturalBase baseFunctionality;

		// Widens the return of createAddLineOperation from TdOperationAddLineCharacteristic to
		// ITdOperationAddLine. Because the call is virtual, an override of createAddLineOperation
		// is still reached.
		[NameSig("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdOperationAddLine __createAddLineOperation(TdPosition tp)
		{
			return this.createAddLineOperation(tp);
		}

		// Widens the return of toPoint from TdPointAddress to ITdPointAddress; the virtual call
		// still reaches any override of toPoint.
		[NameSig("toPoint", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.point.ITdPointAddress;")]
		[Modifiers(Modifiers.Synthetic | Modifiers.Bridge | Modifiers.Public)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdPointAddress __toPoint(IMatrixInformation imi)
		{
			return this.toPoint(imi);
		}
	}
}
