/*
 * Builds a line-range point address from a DOM element. It walks the element's children, turns the
 * first usable ADDRESS child into a line address through the shared getLineAddress helper, and
 * reads the separated area named by the AREA child. It then joins the two into a
 * TdDynamicLineRangePoint. The class is one constant of the TdAddressDeserializer enum; its
 * constructor fixes the name, ordinal and the address class it stands for. The map of add-line
 * operations is not used here directly and is only handed on to getLineAddress.
 */
#pragma warning disable 1591, 1573, 0108, 0162, 0219, 0169

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    
    
    [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Final)]
    [global::IKVM.Attributes.SourceFile("TdAddressDeserializer.java")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Enum)]
    [global::IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeseri" +
        "alizer", null, null)]
    internal sealed class TdAddressDeserializer_0024TdLineRangePointDeserializer : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void jfk()
        {
        }

        /// <summary>
        /// Registers this constant under its name and ordinal with addressClass as the address type
        /// it yields; the base's fourth argument is passed as null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(635)]
        internal TdAddressDeserializer_0024TdLineRangePointDeserializer(string name, int ordinal, global::java.lang.Class addressClass)
            : base(name, ordinal, addressClass, null)
        {
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                162, 13, 98, 130, 107, 134, 103, 112, 104, 102, 194, 117, 140, 104, 134, 108, 
                138})]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip" +
            "/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/" +
            "ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;")]
        public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::java.util.Map addLineOperationsMap)
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress first = null;
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area = null;
            // With no children both locals stay null, so the method falls through to return null.
            if (domReader.hasChildren())
            {
                domReader.firstChild();
                do 
                {
                    string name = domReader.getName();
                    if (global::java.lang.String.instancehelper_equals(name, "ADDRESS"))
                    {
                        // Every ADDRESS child is passed to getLineAddress, but only the first
                        // non-null result is kept; with two ADDRESS children the point is built
                        // from the first one.
                        global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress c = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.getLineAddress(domReader, addLineOperationsMap);
                        if (first == null)
                        {
                            first = c;
                        }
                    }
                    
                    if (global::java.lang.String.instancehelper_equals(name, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.AREA.ToString()))
                    {
                        // A later AREA child overwrites an earlier one, so the last AREA wins.
                        area = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.getEnum(domReader.getString());
                    }
                    
                }
                while (domReader.next());
                // Pairs with firstChild above and is reached only when the children were entered.
                domReader.childrenCompleted();
            }

            // Both parts are required: if either the line address or the area is missing, no
            // partial point is built and null is returned.
            if ((first != null) && (area != null))
            {
                return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDynamicLineRangePoint(first, area);
            }

            return null;
        }

        [global::IKVM.Attributes.HideFromJava]
        static TdAddressDeserializer_0024TdLineRangePointDeserializer()
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
