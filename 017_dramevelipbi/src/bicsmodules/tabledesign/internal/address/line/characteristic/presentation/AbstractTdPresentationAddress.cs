/*
 * Base for a table-design line address tied to one natural characteristic. Tuple element, axis and
 * text form are all taken from that characteristic, and subclasses supply the presentation.
 * Equality and hash depend only on the runtime class and the characteristic, so two different
 * subclasses that wrap the same characteristic are not equal.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.presentation.ITdPresentationAddress" })]
    public abstract class AbstractTdPresentationAddress : AbstractTdLineAddress, ITdPresentationAddress, ITdCharacteristicRelated, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdSingleLineInCharacteristicArea
    {
        // Subclasses decide the presentation, and TdCharacteristicNoPresentation returns null.
        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
        // The characteristic may be null for hashCode and equals, but the methods that delegate to
        // it call methods on it.
        [LineNumberTable(new byte[] { 159, 161, 104, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractTdPresentationAddress(ITdCharacteristicNatural naturalCharacteristic)
        {
            this.naturalCharacteristic = naturalCharacteristic;
        }
        public virtual ITdCharacteristicNatural getCharacteristic()
        {
            return naturalCharacteristic;
        }
        [LineNumberTable(30)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement getTupleElement(dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple tupleView)
        {
            return naturalCharacteristic.getTupleElement(tupleView);
        }
        // Addresses of this kind are never virtual, unless a subclass overrides this.
        public virtual bool isVirtual()
        {
            return false;
        }
        // Default type for this family. TdCharacteristicNoPresentation overrides it with
        // CHARACTERISTIC_EMPTY.
        [LineNumberTable(40)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_PRESENTATION;
        }
        // Collections.emptyList is immutable, so callers cannot add operations to the list they
        // receive.
        [LineNumberTable(45)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List getParentOperations()
        {
            return java.util.Collections.emptyList();
        }
        [LineNumberTable(50)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return naturalCharacteristic.getAxis(matrixInformation);
        }
        // Uses the same 31-based form as equals uses fields, so a null characteristic gives 31 and
        // equal addresses get equal hashes.
        [LineNumberTable(new byte[] { 6, 98, 127, 3 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int result = 1;
            result = 31 * result + ((naturalCharacteristic != null) ? ((object)naturalCharacteristic).GetHashCode() : 0);
            return result;
        }
        // Requires the exact same runtime class, so a subclass instance is never equal to an
        // instance of another subclass, even when they wrap the same characteristic.
        [LineNumberTable(new byte[]
	{
		13, 103, 130, 102, 130, 113, 130, 103, 107, 107,
		130, 118, 130
	})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if ((object)base.getClass() != (object)java.lang.Object.instancehelper_getClass(obj))
            {
                return false;
            }
            AbstractTdPresentationAddress other = (AbstractTdPresentationAddress)obj;
            if (naturalCharacteristic == null)
            {
                if (other.naturalCharacteristic != null)
                {
                    return false;
                }
            }
            else
            {
                if (!((object)naturalCharacteristic).Equals(other.naturalCharacteristic))
                {
                    return false;
                }
            }
            return true;
        }
        // Shows only the characteristic's text, so addresses of different subclasses print alike.
        [LineNumberTable(85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return ((object)naturalCharacteristic).ToString();
        }
        // The characteristic that every delegating method forwards to, set once in the
        // constructor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ITdCharacteristicNatural naturalCharacteristic;
    }
}
