/*
 * Rebuilds a tuple combination from an address element. deserialize reads the type attribute, then
 * a private walker resolves each ADDRESS child through TdAddressDeserializer.getLineAddress. The
 * walker keeps natural tuple elements in document order and holds a single virtual element. The
 * type is mapped to a case number through a table built lazily from TdLineAddressType and cached
 * in the static field gqb, and that number picks which TdTupleCombination class to construct. The
 * static constructor runs TdAddressDeserializer.kj first.
 */
using System;

//Source File Name:   TdAddressDeserializer.java
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string)null, (string)null)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [SourceFile("TdAddressDeserializer.java")]
    [InnerClass((string)null, Modifiers.Enum)]
    internal sealed partial class dy : TdAddressDeserializer
    {
        // Line address type ordinal to case number, built on first use.
        private static int[] gqb;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void gqc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(143)]
        internal dy(string name, int ordinal, Class type)
            : base(name, ordinal, type, null)
        {
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes the type as a parameter rather than reading it, so deserialize can replace it
        /// before the switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
		{
			107, 102, 98, 130, 107, 134, 103, 117, 104, 102,
			107, 104, 105, 112, 199, 104, 166, 159, 6, 170,
			170, 201
		})]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdLineAddressType;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/TdTupleCombination;")]
        private TdTupleCombination deserializeTupleCombination(IDomReader reader, Map operations, TdLineAddressType type)
        {
            // Natural elements build up in this list in the order the children appear; only the
            // last virtual element seen is kept.
            ArrayList elements = new ArrayList();
            ITdVirtualTupleElement virtualElement = null;
            if (reader.hasChildren())
            {
                reader.firstChild();
                do
                {
                    string elementName = reader.getName();
                    // Children with any other name, and addresses that are null or neither natural
                    // nor virtual, are dropped without error.
                    if (java.lang.String.instancehelper_equals(elementName, (object)java.lang.String.instancehelper_toString("ADDRESS")))
                    {
                        ITdLineAddress lineAddress = TdAddressDeserializer.getLineAddress(reader, operations);
                        if (lineAddress != null)
                        {
                            // The natural check comes before the virtual one, so an address
                            // implementing both interfaces goes into the list and is not kept as
                            // the virtual element.
                            if (lineAddress is ITdTupleElementNatural)
                            {
                                ITdTupleElementNatural naturalElement = (ITdTupleElementNatural)lineAddress;
                                ((List)elements).add((object)naturalElement);
                            }
                            else if (lineAddress is ITdVirtualTupleElement)
                            {
                                virtualElement = (ITdVirtualTupleElement)lineAddress;
                            }
                        }
                    }
                }
                while (reader.next());
                // Reached only after firstChild, closing the child walk. With no children the list
                // stays empty and the virtual element stays null, yet a combination is still
                // built.
                reader.childrenCompleted();
            }
            // Only case numbers 15, 16 and 17 build a result; a type with any other number,
            // including a slot left at 0, makes the method return null.
            switch (getLineAddressTypeSwitchTable()[type.ordinal()])
            {
                case 15:
                    // Case 15 is the table entry for TUPLE_COMBINATION and keeps both the elements
                    // and the virtual element.
                    return new TdTupleCombinationConsecutive((Collection)elements, virtualElement);
                case 17:
                    // Example: a type attribute naming TUPLE_COMBINATION_BASE looks up 17 in the
                    // table and lands here, keeping both the elements and the virtual element.
                    return new TdTupleCombination((Collection)elements, virtualElement);
                case 16:
                    // The natural variant takes only the element list, so any virtual element read
                    // above is discarded.
                    return new TdTupleCombinationConsecutiveNatural((Collection)elements);
            }
            return null;
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(143)]
        internal static int[] getLineAddressTypeSwitchTable()
        {
            // Returns the cached table when present; otherwise builds the table and stores it in
            // gqb at the end.
            int[] array = gqb;
            if (array != null)
            {
                return array;
            }
            // The table is sized by the number of TdLineAddressType constants and indexed by
            // ordinal, so it follows their declared order. Slots that are never assigned stay 0.
            int[] array2 = new int[TdLineAddressType.values().Length];
            // Each entry has its own try block. A constant absent from TdLineAddressType at run
            // time raises NoSuchFieldError for that entry only, which leaves its slot at 0 while
            // the other slots are still filled.
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC.ordinal()] = 1;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.GROUP_LINE.ordinal()] = 19;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.HEADERLINE.ordinal()] = 21;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.STATIC_COLUMN.ordinal()] = 25;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.STATIC_ROW.ordinal()] = 24;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                // The three tuple-combination types get 15, 17 and 16, the numbers that the switch
                // in deserializeTupleCombination tests. The other 25 constants get distinct
                // numbers from 1 to 28 that no case here uses.
                array2[TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_LINE.ordinal()] = 14;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                array2[TdLineAddressType.TUPLE_RESULT.ordinal()] = 12;
            }
            catch (NoSuchFieldError)
            {
            }
            // Stores the new table and returns it in one step; later calls take the cached path
            // above.
            return gqb = array2;
        }

        [LineNumberTable(new byte[]
		{
			96, 182, 107, 134, 106
		})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/TdTupleCombination;")]
        public override object deserialize(IDomReader reader, Map operations)
        {
            // The type comes from the element's type attribute, not from this enum constant.
            TdLineAddressType type = TdLineAddressType.getEnum(reader.getAttributeString(TdAddressDeserializer.TdDomAttributes.type.ToString()));
            // TUPLE_COMBINATION is rebuilt as the natural variant: it is switched to
            // TUPLE_COMBINATION_NATURAL, which maps to case 16 and so builds a
            // TdTupleCombinationConsecutiveNatural.
            if (type == TdLineAddressType.TUPLE_COMBINATION)
            {
                type = TdLineAddressType.TUPLE_COMBINATION_NATURAL;
            }
            // The walker consumes the reader's children, and its result is returned as is, null
            // included.
            TdTupleCombination result = deserializeTupleCombination(reader, operations, type);
            return result;
        }

        [HideFromJava]
        static dy()
        {
            TdAddressDeserializer.kj();
        }
    }
}
