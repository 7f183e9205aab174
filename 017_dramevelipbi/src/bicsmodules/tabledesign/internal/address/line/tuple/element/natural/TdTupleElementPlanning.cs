/*
 * Describes a planning tuple element bound to one natural characteristic within table-design line
 * addressing. The constructor rejects a null characteristic and wraps it, together with this
 * instance, in a TdTupleElementNaturalBaseDelegatable. Most address queries go to that delegate:
 * characteristic, axis, line location, presence, point conversion, parent operations, address type
 * and add-line creation. Hashing and equality also use only the delegate. The element itself
 * reports the fixed type TUPLE_PLANNING, builds a one-entry context from its text form and refuses
 * serialization. The interface-specific methods funnel into the public createAddLineOperation,
 * getContext and toPoint, so every view gets the same result.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JavaLangObject=java.lang.Object;
using JavaString=java.lang.String;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using LineNumberTableAttribute=IKVM.Attributes.LineNumberTableAttribute;
using ModifiersAttribute=IKVM.Attributes.ModifiersAttribute;
using MultipleAttribute=IKVM.Attributes.MultipleAttribute;
using NameSigAttribute=IKVM.Attributes.NameSigAttribute;
using Runtime=IKVM.Runtime;
using SignatureAttribute=IKVM.Attributes.SignatureAttribute;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
    #region Stubs
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdTu" +
        "pleElementNatural",
        "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddingDissall" +
        "owed"})]
    public partial class TdTupleElementPlanning : AbstractTdLineAddress
    {
    }
    #endregion
    #region Glue code
    public partial class TdTupleElementPlanning : AbstractTdLineAddress, ITdTupleElementNatural,
        ITdTupleElement, ITdTuple, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable,
        ITdLinePoint, ITdVirtualisableTuple, ITdElementNatural, ITdLineAddingDissallowed
    {
        /// <summary>
        /// Assigned only in the constructor and never reassigned in this class; a null
        /// characteristic throws before the assignment is reached.
        /// </summary>
        private TdTupleElementNaturalBaseDelegatable baseFunctionality;

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 177, 104, 102, 139, 109})]
        public TdTupleElementPlanning(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural
            naturalCharacteristic)
        {
            // A null characteristic raises java.lang.NullPointerException, thrown through
            // Throwable.__unmap, before any field is set.
            if (naturalCharacteristic != null)
            {
                // The delegate receives this while construction is still running, so
                // baseFunctionality is still null on this instance until the delegate's
                // constructor returns.
                baseFunctionality = new TdTupleElementNaturalBaseDelegatable(naturalCharacteristic, this);
                return;
            }
            throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
        }
        
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSigAttribute("toString", "()Ljava.lang.String;")]
        [LineNumberTable(151)]
        public override string ToString()
        {
            // Example: a characteristic whose ToString is "X" gives "PLANNING (X)"; getContext
            // uses this same text as the name of its context element.
            return new java.lang.StringBuilder("PLANNING (").append(baseFunctionality.getCharacteristic().ToString()).append
                (")").ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(44)]
        public override TdLineAddressType getLineAddressType()
        {
            // Constant for every planning element; getContext also takes its context type from
            // this value.
            return TdLineAddressType.TUPLE_PLANNING;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(90)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement
            createAddLineOperation(TdPosition position)
        {
            // The bridge methods and the explicit ITdVirtualisableTuple and ITdElementNatural
            // implementations below all end here.
            return baseFunctionality.createAddLineOperation(position);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {4, 122, 102, 104})]
        public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
        {
            // Only the name and the context type are filled in; the three middle arguments are
            // passed as null.
            TdContextElement a = new TdContextElement(ToString(), null, null, null, getLineAddressType
                ().getContextType());
            // The context list holds exactly this one element and no parent entries;
            // tableDesignManager is not read.
            java.util.ArrayList b = new java.util.ArrayList();
            b.add((object)a);
            return new TdContext(b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(105)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress
            toPoint(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
            matrixInformation)
        {
            // matrixInformation is ignored, so the point comes from the delegate alone and does
            // not depend on the matrix.
            return baseFunctionality.toPointAddress();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(49)]
        public override void serializeAddress(IDomWriter domWriter)
        {
            // Always throws UnsupportedOperationException, so callers that serialize addresses
            // must not pass this element; deserializationMethod likewise returns null.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException
                ("Serialization not implemented yet"));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(65)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural
            getCharacteristic(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
            matrixInformation)
        {
            // matrixInformation is ignored, so this gives the same result as the parameterless
            // overload.
            return baseFunctionality.getCharacteristic();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(70)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural
            getCharacteristic()
        {
            return baseFunctionality.getCharacteristic();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(75)]
        public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
        {
            // Line location and presence are both computed by the delegate against the grid matrix
            // engine.
            return baseFunctionality.getLineLocation(engine);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(80)]
        public override bool isPresent(TdMxGridMatrixEngine engine)
        {
            return baseFunctionality.isPresent(engine);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(85)]
        public override TdAxis getAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
            matrixInformation)
        {
            // Unlike getCharacteristic, the axis lookup does pass the matrix information on to the
            // delegate.
            return baseFunctionality.getAxis(matrixInformation);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operatio" +
            "n/ITdOperationAddLine<*>;>;")]
        [LineNumberTable(95)]
        public override java.util.List getParentOperations()
        {
            // The recorded signature types the list elements as ITdOperationAddLine.
            return baseFunctionality.getParentOperations();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(100)]
        public override TdAddressType getAddressType()
        {
            // Comes from the delegate, unlike getLineAddressType, which is fixed in this class.
            return baseFunctionality.getAddressType();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {61, 98, 127, 3})]
        public override int hashCode()
        {
            // The 31-based hash covers one field: a delegate hashing to h gives 31 + h (wrapping
            // on overflow in the default unchecked context), and a null delegate gives 31.
            int a = 1;
            a = 31 * a + ((Object)baseFunctionality != null ? baseFunctionality.hashCode() : 0);
            return a;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {68, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130})]
        public override bool equals(object
                                       obj)
        {
            // Equality depends on the delegate alone, so two distinct planning elements with equal
            // delegates compare equal, in keeping with hashCode.
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // The is test also accepts subclasses, so a subclass instance with an equal delegate
            // compares equal.
            if (!(obj is TdTupleElementPlanning))
            {
                return false;
            }
            TdTupleElementPlanning a = (TdTupleElementPlanning)obj;
            // Null-safe comparison: two null delegates count as equal, and a null delegate never
            // equals a non-null one.
            if (baseFunctionality == null)
            {
                if (a.baseFunctionality != null)
                {
                    return false;
                }
            }
            else if (!baseFunctionality.equals(a.baseFunctionality))
            {
                return false;
            }
            return true;
        }
        
        public virtual IQvCharacteristicMember getQvCharacteristicMember(IQueryView queryView)
        {
            // Always null, and queryView is unused: no query-view characteristic member is
            // resolved for a planning element.
            return null;
        }
        
        public override TdAddressDeserializer deserializationMethod()
        {
            // No deserializer is provided, matching serializeAddress, which throws.
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {106, 102, 147})]
        [SignatureAttribute("()Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/l" +
            "ine/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledes" +
            "ign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
        public virtual java.util.Map getNaturalElements()
        {
            // The map holds a single entry, keyed by the delegate's characteristic with this
            // element as its value, and it is rebuilt on every call.
            java.util.HashMap a = new java.util.HashMap();
            a.put((Object)baseFunctionality.getCharacteristic(), (Object)this);
            return a;
        }
        
        [SignatureAttribute("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTuple" +
            "Element<*>;")]
        public virtual ITdVirtualTupleElement getVirtualElement()
        {
            // Always null: this element supplies no virtual element.
            return null;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine;")]
        public virtual ITdOperationAddLine createAddLineOperationAsAddLine(TdPosition position)
        {
            // The TdOperationAddLineTupleElement from createAddLineOperation is returned as
            // ITdOperationAddLine for ITdElementNatural callers.
            return createAddLineOperation(position);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdVirtualTupleElement;")]
        public virtual ITdVirtualTupleElement createAddLineOperationAsVirtualElement(TdPosition position)
        {
            // The same operation object is returned as ITdVirtualTupleElement for
            // ITdVirtualisableTuple callers.
            return createAddLineOperation(position);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;")]
        public virtual ITableDesignContext getTableDesignContext(TableDesignManager tableDesignManager)
        {
            // tableDesignManager is passed through, although getContext does not read it.
            return getContext(tableDesignManager);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic
            | Modifiers.Bridge)]
        [LineNumberTable(1)]
        [NameSigAttribute("toPoint", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.point.ITdPointAddress;")]
        public virtual ITdPointAddress toPointAddress(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
            matrixInformation)
        {
            // The TdPointAddress from toPoint is widened to ITdPointAddress, and matrixInformation
            // still goes unused.
            return toPoint(matrixInformation);
        }
        
        // Explicitly Implemented Interfaces
        [HideFromJava]
        ITableDesignContext ITdLineAddress.getContext(TableDesignManager tableDesignManager)
        {
            // Both the ITdLineAddress and the ITdAddress views of getContext reach the same
            // override through getTableDesignContext.
            return getTableDesignContext(tableDesignManager);
        }
        
        [HideFromJava]
        ITableDesignContext ITdAddress.getContext(TableDesignManager tableDesignManager)
        {
            return getTableDesignContext(tableDesignManager);
        }
        
        [HideFromJava]
        ITdPointAddress ITdLinePoint.toPoint(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation
            matrixInformation)
        {
            // ITdLinePoint callers go through toPointAddress, so they receive the delegate's point
            // address.
            return toPointAddress(matrixInformation);
        }
        
        [HideFromJava]
        ITdVirtualTupleElement ITdVirtualisableTuple.createAddLineOperation(TdPosition position)
        {
            // Routes to the ITdVirtualTupleElement-typed bridge, which returns the shared add-line
            // operation.
            return createAddLineOperationAsVirtualElement(position);
        }
        
        [HideFromJava]
        ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
        {
            // Routes to the ITdOperationAddLine-typed bridge, which returns the same operation
            // that createAddLineOperation builds.
            return createAddLineOperationAsAddLine(position);
        }
        
    #endregion
    }
}
