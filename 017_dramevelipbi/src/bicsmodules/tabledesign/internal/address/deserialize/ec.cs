/* eclipse formatter OFF */

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    using System;
    
    /// <summary>
    /// Deserializes a static line range address as one constant of the TdAddressDeserializer enum.
    /// Its deserialize method scans the children of the current element for an axis and an area and
    /// converts each text through its enum's lookup. It builds the range address only when both
    /// were found.
    /// </summary>
    [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Super)]
    [global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Enum)]
    [global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [global::IKVM.Attributes.SourceFileAttribute("TdAddressDeserializer.java")]
    internal sealed class ec : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer
    {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void gse()
        {
        }
        
        /// <summary>
        /// Enum constant constructor: the name and ordinal identify the constant, and targetClass
        /// is passed through to the base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(506)]
        internal ec(string name, int ordinal, global::java.lang.Class targetClass) : 
                base(name, ordinal, targetClass, ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer)(null)))
        {
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            161, 139, 98, 98, 107, 134, 103, 117, 140, 117, 
            140, 104, 134, 108, 130})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap" +
            "/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/s" +
            "ap/ip/bi/bicsmodules/tabledesign/internal/address/line/range/TdStaticLineRangeA" +
            "ddress;")]
        private global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range.TdStaticLineRangeAddress deserializeStaticLineRange(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map contextOperationAddLine)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea area = null;
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis = null;
            // An element without children yields neither an axis nor an area, and therefore a null
            // result.
            if (reader.hasChildren())
            {
                reader.firstChild();
                do
                {
                    string name = reader.getName();
                    // Child names are compared with the string forms of the AXIS and AREA element
                    // constants; other children are ignored.
                    if (global::java.lang.String.instancehelper_equals(name, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.AXIS.ToString()))
                    {
                        // When AXIS appears more than once, the last occurrence wins; the same
                        // holds for AREA.
                        axis = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.valueOf(reader.getString());
                    }
                    if (global::java.lang.String.instancehelper_equals(name, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.AREA.ToString()))
                    {
                        // The area text goes through TdSeperatedArea.getEnum, whereas the axis
                        // uses valueOf.
                        area = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.getEnum(reader.getString());
                    }
                }
                while (reader.next());
                // Returns the reader from the children to the element after the last sibling has
                // been read.
                reader.childrenCompleted();
            }
            // Both parts are required. Example: children AXIS and AREA, in either order, give a
            // range address, while AXIS alone gives null.
            if ((object)area == null || (object)axis == null)
            {
                return null;
            }
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range.TdStaticLineRangeAddress(area, axis);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        public override object deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader reader, global::java.util.Map contextOperationAddLine)
        {
            // Returns the typed range address through the enum's shared object-returning
            // signature.
            return this.deserializeStaticLineRange(reader, contextOperationAddLine);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        static ec()
        {
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.kj();
        }
    }
}
