/*
 * Reads and represents a table-design operation that adds a line whose address is a tuple
 * combination. The static deserialize walks the children of the current DOM element, collects an
 * ADDRESS (through TdAddressDeserializer) and a POSITION, builds the operation and registers it in
 * the shared map under its UUID. The instance methods hand the operation to the matrix engine to
 * insert the virtual tuple, find its lines and activate its location. They also read the axis,
 * characteristic and required characteristics from the address, which the base class holds and
 * which is cast back to ITdTupleCombinationNatural each time it is read.
 */
using System;
using System.Text;
using java;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
	public class TdOperationAddLineTupleCombination : TdOperationAddLineTuple
	{
        /// <summary>
        /// Returns null rather than throwing when ADDRESS or POSITION is missing, and throws
        /// UnsupportedOperationException for a recognised address type other than the
        /// tuple-combination kinds. The map is passed to the address deserializer and also receives
        /// the new operation, so entries read later from the same map can refer to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TdOperationAddLineTupleCombination deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::java.util.UUID uuid, global::java.util.Map addLineOperationsMap)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position = null;
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural address = null;
			{
				// An element without children leaves both values null, so the method returns null.
				if (domReader.hasChildren())
				{
					domReader.firstChild();
					// The do/while handles the child selected by firstChild before calling next(),
					// so every child is visited. childrenCompleted must follow the loop to finish
					// the reader's walk over the children.
					do
					{
						string tagName = domReader.getName();
						if (global::java.lang.String.instancehelper_equals(tagName, "ADDRESS"))
						{
							var lineAddressType = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.getEnum(domReader.getAttributeString("type"));
							// A plain TUPLE_COMBINATION is treated as its natural form, so both
							// types take the same branch below.
							if (lineAddressType == global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION)
							{
								lineAddressType = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_NATURAL;
							}
							// If getEnum returns null, for example for an unknown type string, the
							// child is skipped and address stays null unless a later ADDRESS child
							// sets it.
							if (lineAddressType != null)
							{
								if (lineAddressType == global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_NATURAL)
								{
                                        // The address deserializer is given the TdTupleCombination
                                        // class token and the shared map, and its result is cast
                                        // to the natural interface this operation stores.
                                        address = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserialize(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleCombination).TypeHandle), domReader, addLineOperationsMap);
								}
								else
								{
										throw new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("Deserialization for line address type ").append((object)lineAddressType).append("not implemented!").ToString());
								}
							}
						}
						// Each child is checked against both tags, so if ADDRESS or POSITION
						// appears more than once, the last occurrence wins.
						if (global::java.lang.String.instancehelper_equals(tagName, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.POSITION.ToString()))
						{
							position = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.getEnum(domReader.getString());
						}
					}
					while (domReader.next());
					domReader.childrenCompleted();
				}
			}
			if (address == null || position == null)
			{
				return null;
			}
            // This uses the UUID-taking constructor so the operation keeps the identifier it was
            // serialized with.
            TdOperationAddLineTupleCombination rowOperation = new TdOperationAddLineTupleCombination(uuid, address, position);
            addLineOperationsMap.put(uuid, rowOperation);
			return rowOperation;
		}

		/// <summary>
		/// Passes the given UUID to the base class. The public constructor below passes only the
		/// address and position.
		/// </summary>
		TdOperationAddLineTupleCombination(global::java.util.UUID uuid, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
			: base(uuid, address, position)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Wraps this internal operation and the manager in the API-level add-line-tuple
			// operation.
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple)(new global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple(this, tableDesignManager)));
		}

        public TdOperationAddLineTupleCombination(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
            : base(address, position)
		{
		}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override bool transformFunction(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// The result is whatever the engine reports when it adds this operation as a virtual
			// tuple.
			return engine.addVirtualTuple(this);
		}

        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.LocationOfVirtualObjects activateLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdEngineVirtualBase engine)
		{
			// The engine's tuple-combination handler is chosen through this override, so the
			// engine does not need to inspect the operation's type.
			return engine.activateTupleCombinationLocation(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			// The engine resolves which lines of the grid this virtual tuple occupies.
			return engine.getVirtualLines(this);
		}

		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)getAddress()).getAxis(matrixInformation);
		}

		/// <summary>
		/// A tuple-combination line is never offered for conversion to a point.
		/// </summary>
		public override bool allowsConversionToPoint()
		{
			return false;
		}
		
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType getSubType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType.ADD_LINE_TUPLE_COMBINATION;
		}
        /// <summary>
        /// Prefers the last element of the tuple for the given matrix information. If there is
        /// none, it falls back to the first element of getElements(), and that call throws if the
        /// element collection is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural tupleAddress = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)getAddress();
            global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural lastElement = tupleAddress.getLastElement(matrixInformation);
            if (lastElement == null)
            {
                lastElement = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)tupleAddress.getElements().iterator().next();
            }
            return lastElement.getCharacteristic();
		}

        /// <summary>
        /// This reports TUPLE_LINE_VIRTUAL as the deserializer, although deserialize above reads a
        /// tuple-combination address.
        /// </summary>
        public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
        {
            return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TUPLE_LINE_VIRTUAL;
        }

        /// <summary>
        /// Returns the key set of the address's natural-element map, so the characteristics
        /// required are the ones the combination has elements for.
        /// </summary>
        public override global::java.util.Set getRequiredCharacteristics()
		{
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural tupleAddress = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)getAddress();
			return tupleAddress.getNaturalElements().keySet();
		}

		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
		{
			// Matches the value from deserializationMethod.
			return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE_VIRTUAL;
		}
    }
}
