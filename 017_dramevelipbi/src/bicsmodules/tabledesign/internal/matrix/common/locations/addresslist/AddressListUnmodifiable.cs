using java;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist
{
    /// <summary>
    /// Adds per-axis tuple arrays to the maps kept by CharacteristicAddressList. Tuple lookups
    /// translate matrix line numbers into array indexes by subtracting the axis's fixed count.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.addresslist.IAddressList" })]
    [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/locations/addresslist/Characte" + "risticAddressList<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/chara" + "cteristic/TdCharacteristicNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/intern" + "al/matrix/common/locations/addresslist/IAddressList<Lcom/sap/ip/bi/bicsmodules/tabl" + "edesign/internal/address/line/characteristic/TdCharacteristicNatural;>;")]
    public class AddressListUnmodifiable : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.CharacteristicAddressList, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressList
    {
        // Backing field for tupleViews; the constructor writes it directly.
        internal global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap tupleViewsField;
        
        // Maps each TdAxis to an ITdRsAxisTuple array, per the signature attribute. The setter is
        // internal, so only code in this assembly can replace the map.
        protected internal global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap tupleViews
        {
            [global::IKVM.Attributes.HideFromJavaAttribute]
            [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataac" + "cess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabled" + "esign/api/resultset/ITdRsAxisTuple;>;")]
            get
            {
                return this.tupleViewsField;
            }
            internal set
            {
                this.tupleViewsField = value;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleLineWithMxIndex(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int lineNumber)
        {
            // Converts a matrix line number into an array index by subtracting
            // getFixedCount(axis). For example, with a fixed count of 2, lineNumber 5 reads
            // element 3. A lineNumber below the fixed count gives a negative index, and the array
            // access throws IndexOutOfRangeException.
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[])this.tupleViews.get((object)axis))[lineNumber - this.getFixedCount(axis)];
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.AddressListModifiable createModifiableList()
        {
            // Passes the inherited characteristicLines, lastNaturalCharacteristic and
            // presentationLines, then this list's tupleViews and the matrixInformation, in that
            // order, to the static factory on AddressListModifiable.
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.AddressListModifiable.newModifiableListViaCopies(this.characteristicLines, this.lastNaturalCharacteristic, this.presentationLines, this.tupleViews, this.matrixInformation);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataa" + "ccess/consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/table" + "design/internal/address/line/characteristic/TdCharacteristicNatural;>;Lcom/sap/ip/" + "bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/co" + "nsumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bicsmodules/tabledesign" + "/internal/address/line/characteristic/TdCharacteristicNatural;>;Lcom/sap/ip/bi/bic" + "smodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/consum" + "er/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesign/" + "internal/address/line/characteristic/presentation/ITdPresentationAddress;>;Lcom/sap/" + "ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/" + "consumer/queryview/module/tabledesign/TdAxis;[Lcom/sap/ip/bi/bicsmodules/tabledesig" + "n/api/resultset/ITdRsAxisTuple;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/mat" + "rix/common/IMatrixInformation;)V")]
        public AddressListUnmodifiable(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap characteristicLines, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap lastNaturalCharacteristic, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap presentationLines, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap tupleViews, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
            : base(((global::java.util.Map)characteristicLines), ((global::java.util.Map)lastNaturalCharacteristic), ((global::java.util.Map)presentationLines), matrixInformation)
        {
            this.tupleViewsField = tupleViews;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int getTupleCellCount(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
        {
            // A null axis fails here with a java.lang.NullPointerException, before the map is
            // read.
            if ((object)axis == null)
            {
                throw new global::java.lang.NullPointerException();
            }

            // The count is the array length, which excludes the fixed lines. For example, with a
            // fixed count of 2 and a count of 4, getTupleLineWithMxIndex accepts line numbers 2
            // through 5.
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[])this.tupleViews.get((object)axis)).Length;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getTupleLineWithMxPoint(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point)
        {
            // Reads the point's position on the same axis and delegates, so the same fixed-count
            // offset applies.
            return this.getTupleLineWithMxIndex(axis, point.getPosition(axis));
        }
        
        // Exposes createModifiableList under the IAddressListModifiable return type and is hidden
        // from editor browsing.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSigAttribute("createModifiableList", "()Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.locations.add" + "resslist.IAddressListModifiable;")]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressListModifiable __n03667095792f28e33862a56c()
        {
            return this.createModifiableList();
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressListModifiable global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist.IAddressList.createModifiableList()
        {
            // The explicit IAddressList.createModifiableList calls __n03667095792f28e33862a56c,
            // which calls the virtual createModifiableList. A subclass override of
            // createModifiableList is therefore what interface callers receive.
            return this.__n03667095792f28e33862a56c();
        }
    }
}
