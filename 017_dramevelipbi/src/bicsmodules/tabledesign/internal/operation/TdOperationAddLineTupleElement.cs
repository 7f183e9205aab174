/*
 * Represents a table-design operation that adds a line for a single tuple element at a given
 * position, and rebuilds such an operation from a DOM element. The static deserialize reads the
 * ADDRESS and POSITION children, uses the lazily built lineAddressTypeSwitchMap to pick the class
 * of the address, and stores the new operation in the shared add-line map under its uuid. The
 * engine- and manager-facing methods each hand this operation to one call on the engine or to a
 * new wrapper. The axis, characteristic and required-characteristic queries all read from the
 * tuple element address.
 */
#pragma warning disable 1591, 1573, 0108, 0162, 0219, 0169

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
    
    
    [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLineTuple<Lcom/s" +
        "ap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleEl" +
        "ementNatural;>;")]
    public partial class TdOperationAddLineTupleElement : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTuple
    {
        // Address type ordinal to case number, built on first use.
        private static int[] jek;

        
        /// <summary>
        /// Unlike the private constructor used by deserialize, this one passes no uuid to the base
        /// constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 178, 104})]
        public TdOperationAddLineTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position) : 
                base(address, position)
        {
        }

        /// <summary>
        /// Reads one add-line-tuple-element operation from the reader's current element and returns
        /// null when the address or the position is missing. A successful result is also put into
        /// addLineOperationsMap under uuid. Unsupported address types abort with an exception, and
        /// nothing is put into the map in that case.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                10, 98, 98, 107, 134, 103, 112, 113, 102, 159, 6, 119, 165, 119, 165, 255, 
                11, 71, 117, 140, 107, 134, 108, 130, 106, 106})]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/UUID;Ljava/util/Map<Ljava/util" +
            "/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLi" +
            "ne;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLine" +
            "TupleElement;")]
        public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::java.util.UUID uuid, global::java.util.Map addLineOperationsMap)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position = default(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition);
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural address = default(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural);
            // An element without children leaves both locals null, so the method returns null.
            if (domReader.hasChildren())
            {
                domReader.firstChild();
                do 
                {
                    string name = domReader.getName();
                    if (global::java.lang.String.instancehelper_equals(name, "ADDRESS"))
                    {
                        // The address class is chosen by the "type" attribute on the ADDRESS
                        // element, not by the element's content.
                        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType tdLineAddressType = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.getEnum(domReader.getAttributeString("type"));
                        // A type string that getEnum maps to null leaves this ADDRESS child
                        // unread; address then stays null unless a later ADDRESS child sets it.
                        if (tdLineAddressType != null)
                        {
                            // The type's ordinal indexes the switch map, which gives the case
                            // number. For example, TUPLE_ELEMENT maps to 10 and is read as
                            // AbstractTdTupleElementNatural, and TUPLE_RESULT maps to 12 and is
                            // read as TdTupleElementResult. Every other type maps to a number with
                            // no case, such as 11 for TUPLE_ELEMENT_VIRTUAL, or to 0 if the map
                            // never set it, and so reaches the default branch.
                            switch (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement.lineAddressTypeSwitchMap()[tdLineAddressType.ordinal()])
                            {
                                case 10: 
                                {
                                    // The cast throws if the returned object does not implement
                                    // ITdTupleElementNatural; a null result passes the cast and
                                    // leads to a null return further down.
                                    address = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural).TypeHandle), domReader, addLineOperationsMap);
                                    break;
                                }

                                case 12: 
                                {
                                    address = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult).TypeHandle), domReader, addLineOperationsMap);
                                    break;
                                }

                                default: 
                                {
                                    // Thrown as a Java UnsupportedOperationException, so the whole
                                    // deserialization stops here and the map is left without this
                                    // uuid.
                                    throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException((("Deserialization for line address type " + (object)tdLineAddressType) + " not implemented!")));
                                }

                            }
                        }

                    }
                    
                    // The POSITION element name comes from the TdDomElements enum, while ADDRESS
                    // is matched as a literal; a later POSITION child overwrites an earlier one.
                    if (global::java.lang.String.instancehelper_equals(name, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.POSITION.ToString()))
                    {
                        position = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.getEnum(domReader.getString());
                    }
                    
                }
                while (domReader.next());
                domReader.childrenCompleted();
            }

            // Both address and position are required; in that case the operation is neither built
            // nor registered.
            if ((address == null) || (position == null))
            {
                return null;
            }

            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement addLineTupleElement = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement(uuid, address, position);
            // Other deserializers receive this same map, so registering here makes the operation
            // findable by its uuid; a second operation with the same uuid replaces the first, as
            // Map.put does.
            addLineOperationsMap.put(uuid, addLineTupleElement);
            return addLineTupleElement;
        }

        /// <summary>
        /// Builds the table from TdLineAddressType ordinals to the case numbers used by the switch
        /// in deserialize, and caches it in jek. There is no locking, so two threads may each build
        /// an equal array before one of them is stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(29)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        internal static int[] lineAddressTypeSwitchMap()
        {
            int[] result = global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement.jek;
            if (result != null)
            {
                return result;
            }

            // Sized to the number of enum constants, so every ordinal is a valid index; entries
            // that are never set stay 0, which matches no case.
            int[] array = new int[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.values().Length];
            try
            {
                // Each entry has its own try/catch, so a constant that is missing at run time
                // (NoSuchFieldError) leaves only its own slot at 0 and the rest are still filled.
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC.ordinal()] = 1;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE.ordinal()] = 19;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE.ordinal()] = 21;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_COLUMN.ordinal()] = 25;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_ROW.ordinal()] = 24;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                // Case 10 in deserialize reads this type as AbstractTdTupleElementNatural.
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                // The switch in deserialize has no case 11, so an ADDRESS of this type goes to the
                // default branch and throws there.
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE.ordinal()] = 14;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            try
            {
                // Case 12 in deserialize reads this type as TdTupleElementResult.
                array[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_RESULT.ordinal()] = 12;
            }
            catch (global::java.lang.NoSuchFieldError _)
            {
            }

            // Stores the finished array in the cache and returns it in one step, so later calls
            // take the early return above.
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement.jek = array;
        }

        /// <summary>
        /// Used by deserialize so that the operation keeps the uuid read from the document, the
        /// same one used as its key in the map.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 174, 105})]
        private TdOperationAddLineTupleElement(global::java.util.UUID uuid, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position) : 
                base(uuid, address, position)
        {
        }

        /// <summary>
        /// Wraps this operation with the given manager into a TableDesignOperationAddLineTuple, the
        /// same type used for the other tuple operations.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(56)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            return new global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple(this, tableDesignManager);
        }

        /// <summary>
        /// Delegates the work to the engine; the boolean returned is whatever addVirtualTuple
        /// reports.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(41)]
        protected internal override bool transformFunction(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            return engine.addVirtualTuple(this);
        }

        /// <summary>
        /// Asks the engine to activate the location for this tuple element; the result is typed
        /// over ITdRsAxisTuple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(46)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdEngineVirtualBa" +
            "se;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/Location" +
            "OfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxis" +
            "Tuple;>;")]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.LocationOfVirtualObjects activateLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdEngineVirtualBase engine)
        {
            return engine.activateTupleElementLocation(this);
        }

        /// <summary>
        /// The line range is whatever the engine holds as the virtual lines for this operation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(51)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            return engine.getVirtualLines(this);
        }

        /// <summary>
        /// Reports ADD_LINE_TUPLE as its subtype, the same subtype returned by
        /// toTableDesignOperation's wrapper type name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(102)]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType getSubType()
        {
            return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType.ADD_LINE_TUPLE;
        }

        /// <summary>
        /// Always true for this operation.
        /// </summary>
        public override bool allowsConversionToPoint()
        {
            return true;
        }

        /// <summary>
        /// Throws an InvalidCastException if the matrix's address locations do not implement
        /// ITupleCollection; the axis is then looked up by the tuple element address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(112)]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection)matrixInformation.getAddressLocations()).getAxis((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)getAddress());
        }

        /// <summary>
        /// matrixInformation is not used; the characteristic comes straight from the tuple element
        /// address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(117)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)getAddress()).getCharacteristic();
        }

        /// <summary>
        /// Names TUPLE_VIRTUAL as the deserializer constant for this operation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(122)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
        {
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TUPLE_VIRTUAL;
        }

        /// <summary>
        /// Reports TUPLE_ELEMENT_VIRTUAL for the line it adds. This differs from the TUPLE_ELEMENT
        /// and TUPLE_RESULT types its address is read from in deserialize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(127)]
        public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
        {
            return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT_VIRTUAL;
        }

        /// <summary>
        /// Returns a new set each time, sized for one entry and holding only the characteristic of
        /// the tuple element address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                82, 103, 108, 109})]
        [global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristi" +
            "c/ITdCharacteristicNatural;>;")]
        public override global::java.util.Set getRequiredCharacteristics()
        {
            global::java.util.HashSet result = new global::java.util.HashSet(1);
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural tdTupleElementNatural = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)getAddress();
            result.add(tdTupleElementNatural.getCharacteristic());
            return result;
        }
    }
}
