/*
 * Represents a table-design operation that adds a virtual characteristic line at a position, and
 * lets that same object serve as a characteristic, a line point and a line address. Instances come
 * from the public constructor or from deserialize, which reads an ADDRESS element and a position
 * element from a DOM reader, keeps the stored UUID and registers the result in a shared map of
 * add-line operations. Once built, the engine-facing methods pass the operation to the grid
 * engine's virtual-line calls. The address kept by the base class supplies the characteristic that
 * getCharacteristic, getTupleElement and getAxis cast and use.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLine<L" +
		"com/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdC" +
		"haracteristicNatural;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/" +
		"line/characteristic/ITdCharacteristic;Lcom/sap/ip/bi/bicsmodules/tabledesign/in" +
		"ternal/address/line/ITdLinePoint;Lcom/sap/ip/bi/bicsmodules/tabledesign/interna" +
		"l/address/line/characteristic/ITdSingleLineInCharacteristicArea;")]
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITd" +
		"Characteristic",
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLinePoint",
		"dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.ITd" +
		"SingleLineInCharacteristicArea"
	})]
	public partial class TdOperationAddLineCharacteristic : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLine, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicRelated, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAxisSupport, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineLocatable, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdSingleLineInCharacteristicArea
	{
		// Address type ordinal to case number, built on first use.
		private static int[] hoz;

		// Rebuilds an operation from the current DOM element's children, or returns null when the
		// address or the position is missing; null is also returned when there are no children. On
		// success the new operation is put into addLineOperationsMap under uuid, replacing any
		// entry already stored for that key. The same map is passed to the address deserializer,
		// so it sees the entries registered before this call. Only some address types are
		// accepted: any other known type makes the method throw instead of returning null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 29, 98, 98, 107, 134, 103, 112, 113, 102, 159, 17, 119, 133, 102, 133, 102, 133, 102, 133, 223, 11, 117, 140, 107, 134, 108, 162, 127, 10, 106 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/UUID;Ljava/util/Map<Ljav" +
			"a/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOpera" +
			"tionAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdO" +
			"perationAddLineCharacteristic;")]
		public static global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic deserialize(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::java.util.UUID uuid, global::java.util.Map addLineOperationsMap) 
		{
			// Both values start as null so that a missing child element can be detected after the
			// loop.
			global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position = null;
			object addressObject = null;
			// With no children the loop is skipped and the null check below returns null, so
			// nothing is registered.
			if (domReader.hasChildren()) 
			{
				// Moves the reader onto the first child; the do/while then visits every sibling
				// through next().
				domReader.firstChild();
				string domElementName;
				do 
				{
					// The two name checks below are independent ifs, so each child is tested
					// against both element names; when an element repeats, its last occurrence
					// wins.
					domElementName = domReader.getName();
					if (global::java.lang.String.instancehelper_equals(domElementName, "ADDRESS")) 
					{
						// The type comes from the ADDRESS element's "type" attribute, and the
						// address itself is read from the same reader position.
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType type = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.getEnum(domReader.getAttributeString("type"));
						// When the attribute names no known type, getEnum yields null here; the
						// element is then skipped, and unless a later ADDRESS element sets the
						// address, the method returns null.
						if (type != null) 
						{
							// Switches on the case number from the lookup table rather than on the
							// type itself. For example, CHARACTERISTIC_EMPTY maps to 3 and selects
							// TdCharacteristicSpecial.EMPTY; CHARACTERISTIC_VIRTUAL maps to 2,
							// which has no case and falls to the exception.
							switch (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic.getLineAddressTypeSwitchMap()[type.ordinal()])
							{
								// A plain characteristic is the one case that reads a full address
								// from the reader, using the TdCharacteristicNatural class as the
								// target type.
								case 1:
									addressObject = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)(object)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.deserialize(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural).TypeHandle), domReader, addLineOperationsMap);
									break;
								// The empty, key-figure-structure and scaling-factor cases take
								// fixed shared TdCharacteristicSpecial values and read nothing
								// more from the element.
								case 3:
									addressObject = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY;
									break;
								case 5:
									addressObject = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.KEY_FIGURE_STRUCTURE;
									break;
								case 6:
									addressObject = (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.SCALING_FACTOR;
									break;
								// Every other mapped type, and any type whose table slot was left
								// at 0, ends here with an UnsupportedOperationException naming the
								// type.
								default:
									throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException(new global::java.lang.StringBuilder("Deserialization for line address type ").append((object)type).append("not implemented!").ToString()));
							}
						}
					}
					// The position element's name is taken from
					// TdAddressDeserializer.TdDomElements.POSITION, while the address element's
					// name is the literal "ADDRESS".
					if (global::java.lang.String.instancehelper_equals(domElementName, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.POSITION.ToString())) 
					{
						// The position is parsed from the element's text content, not from an
						// attribute.
						position = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.getEnum(domReader.getString());
					}
				}
				while (domReader.next());
				// Ends the walk over the children; it runs only when the children were entered.
				domReader.childrenCompleted();
			}
			// Both parts are needed to build an operation: a missing address, such as an unknown
			// type, or a missing position gives null, and the map is left untouched.
			if (addressObject == null || position == null) 
			{
				return null;
			}
			// Uses the private constructor so that the deserialized operation keeps the UUID read
			// from storage rather than getting a new one.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic op = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic(uuid, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)addressObject, position);
			// Registers the operation before returning it, so later deserialization steps that
			// share this map can look it up by uuid.
			addLineOperationsMap.put(uuid, op);
			return op;
		}
		
		// Creates a new operation for the given characteristic address and position; the base
		// constructor, without a uuid argument, decides the identifier.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 182, 104 })]
		public TdOperationAddLineCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position) : base(address, position)
		{
		}
		
		// Returns the table that maps each TdLineAddressType ordinal to the case number used by
		// the switch in deserialize, and builds it on the first call. The array is sized to the
		// current number of enum values, so each ordinal has a slot that defaults to 0. Each
		// assignment sits in its own try that ignores NoSuchFieldError, so a constant that cannot
		// be resolved leaves its slot at 0 without stopping the other assignments. A slot of 0
		// matches no case and takes the default branch.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)33)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static int[] getLineAddressTypeSwitchMap()
		{
			// Reads the cached table once into a local, so the null check and the return use the
			// same reference.
			int[] cachedMap = hoz;
			if (cachedMap != null)
			{
				return cachedMap;
			}
			// Builds a fresh array in a local variable; it is stored in the static field only
			// after every slot is filled, so a caller never gets a half-filled table from the
			// cache.
			int[] i = new int[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.values().Length];
			try
			{
				// Case 1 in deserialize selects reading a TdCharacteristicNatural address.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC.ordinal()] = 1;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				// Case 3 selects TdCharacteristicSpecial.EMPTY.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				// Case 5 selects TdCharacteristicSpecial.KEY_FIGURE_STRUCTURE.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				// Case 6 selects TdCharacteristicSpecial.SCALING_FACTOR.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				// Case 2 has no branch in deserialize, so an ADDRESS element of this type throws
				// there.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				// The group, header, static, range and tuple types get numbers 10 to 28, none of
				// which deserialize handles; they all throw there.
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE.ordinal()] = 19;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE.ordinal()] = 21;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_COLUMN.ordinal()] = 25;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.STATIC_ROW.ordinal()] = 24;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE.ordinal()] = 14;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			try
			{
				i[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.TUPLE_RESULT.ordinal()] = 12;
			}
			catch (global::java.lang.NoSuchFieldError _)
			{
				{
				}
			}
			// Caches and returns the finished table. Two threads may both build it, but each build
			// writes the same numbers, so either stored array gives the same results.
			return hoz = i;
		}
		
		// Used only by deserialize, so that a restored operation carries the UUID it was saved
		// with.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteri" +
			"stic/ITdCharacteristicNatural;>(Ljava/util/UUID;TT;Lcom/sap/ip/bi/bics/dataacc" +
			"ess/consumer/queryview/module/tabledesign/TdPosition;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 178, 105 })]
		private TdOperationAddLineCharacteristic(global::java.util.UUID uuid, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural address, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position) : base(uuid, address, position)
		{
		}
		
		// Builds a point address that pairs this line with a header line created from the same
		// operation, so both coordinates of the point refer to this virtual characteristic.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)141)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress toPoint()
		{
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress(this, new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header.TdHeaderLine(this));
		}
		
		// Wraps this operation, together with the manager, in its public API counterpart.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)75)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			return new global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineCharacteristic(this, tableDesignManager);
		}
		
		// Returns the base class's stored address typed as ITdCharacteristicNatural; the cast
		// throws if the stored address is not of that type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)45)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCharacteristic()
		{
			return (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)getAddress();
		}
		
		// Marks this operation's own line as a virtual characteristic line. This is a different
		// value from the address types that deserialize accepts for the characteristic it wraps.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)50)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType getLineAddressType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType.CHARACTERISTIC_VIRTUAL;
		}
		
		// Applies the operation by having the engine add this virtual characteristic; the returned
		// flag is the engine's result, passed through unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)55)]
		protected internal override bool transformFunction(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return engine.addVirtualCharacteristic(this);
		}
		
		// Lets the engine activate the line location for this characteristic operation; the engine
		// builds and returns the location object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)60)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdEngineVir" +
			"tualBase;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/Locati" +
			"onOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/Td" +
			"OperationAddLineCharacteristic;>;")]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.LocationOfVirtualObjects activateLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdEngineVirtualBase engine)
		{
			return engine.activateCharacteristicLineLocation(this);
		}
		
		// The lines this operation occupies come from the engine's record of virtual lines for it,
		// not from the result set.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)65)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return engine.getVirtualLines(this);
		}
		
		// Requires the tuple view to be an ITdTupleView, since the cast throws otherwise, and asks
		// it for the element that belongs to this operation's characteristic.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)70)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement getTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple tupleView)
		{
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleView)tupleView).getTupleElement((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)getAddress());
		}
		
		// Returns the given container unchanged and ignores the engine, so for this operation the
		// line location needs no adjustment.
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer adjustLineLocation(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer lineContainer, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
		{
			return lineContainer;
		}
		
		// Always true, matching the virtual line address type and the engine's virtual-line calls
		// above.
		public virtual bool isVirtual()
		{
			return true;
		}
		
		// Identifies the operation kind as adding a characteristic line.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)132)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType getSubType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationSubType.ADD_LINE_CHARACTERISTIC;
		}
		
		// Always true; the conversion is done by the toPoint overload that takes the matrix
		// information.
		public override bool allowsConversionToPoint()
		{
			return true;
		}
		
		// The matrix information is not used: the point depends only on this operation, so this
		// delegates to the overload with no parameters.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)146)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress toPoint(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			return toPoint();
		}
		
		// Finds the axis by asking the matrix's address locations, which must be an
		// ICharacteristicCollection or the cast throws, where this operation's characteristic is
		// placed.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)151)]
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
		{
			return ((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ICharacteristicCollection)matrixInformation.getAddressLocations()).getAxis((global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)getAddress());
		}
		
		// Selects the deserializer entry for virtual characteristics when this address is restored
		// through TdAddressDeserializer.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)156)]
		public override global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod()
		{
			return global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.CHARACTERISTIC_VIRTUAL;
		}
		
		// Calls toTableDesignOperation and returns the same object typed as
		// TableDesignOperationAddLine, for callers bound to that return type; the cast throws if
		// the result is not of that type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toTableDesignOperation", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Lcom.s" +
			"ap.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine __n6ce017fbb397339cfe6cd217(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tdm)
		{
			return (global::dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)this.toTableDesignOperation(tdm);
		}
		
		// Both explicit interface implementations forward to the same inherited getContext, so a
		// line address and a plain address give the same context for a manager.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress.getContext(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			return getContext(tableDesignManager);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress.getContext(global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			return getContext(tableDesignManager);
		}
	}
}
