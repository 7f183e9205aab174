/*
 * Reads table-design line and point addresses from a DOM reader and builds address objects from
 * them. A Java-style enum of 24 deserializer constants does the per-type reading, and each
 * constant is bound to one address class. The static helpers read a type attribute and map that
 * enum's ordinal to a case number through a switch table that is built on first use. For each case
 * they either return a shared special characteristic constant or look up the constant whose class
 * matches and call its deserialize. Child elements are walked with firstChild and next, each level
 * is closed with childrenCompleted, and the add-line operations map is passed through unchanged.
 * Two nested enums name the attribute and element strings read from the DOM.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

using dramevel.ip.bi.@base.service.xml;


namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
    public abstract partial class TdAddressDeserializer : java.lang.Enum, ITdDeserialize
    {
        /// <summary>
        /// The static constructor assigns these constants with ordinals 0 to 23, and the uppercase
        /// properties below expose them.
        /// </summary>
        internal static TdAddressDeserializer characteristic;
        internal static TdAddressDeserializer tupleLine;
        internal static TdAddressDeserializer tupleLineVirtual;
        internal static TdAddressDeserializer groupLine;
        internal static TdAddressDeserializer groupLineVirtual;
        internal static TdAddressDeserializer tupleCombination;
        internal static TdAddressDeserializer characteristicCombination;
        internal static TdAddressDeserializer characteristicAttributePresentation;
        internal static TdAddressDeserializer characteristicPresentation;
        internal static TdAddressDeserializer naturalTupleElement;
        internal static TdAddressDeserializer characteristicVirtual;
        internal static TdAddressDeserializer tupleVirtual;
        internal static TdAddressDeserializer tupleResult;
        internal static TdAddressDeserializer headerLine;
        internal static TdAddressDeserializer headerlineVirtual;
        internal static TdAddressDeserializer lineRange;
        internal static TdAddressDeserializer genericPointAddress;
        internal static TdAddressDeserializer staticPointAddress;
        internal static TdAddressDeserializer dataCellPointAddressExpanding;
        internal static TdAddressDeserializer dataCellPointAddress;
        internal static TdAddressDeserializer dynamicLineRangePoint;
        internal static TdAddressDeserializer staticRow;
        internal static TdAddressDeserializer staticColumn;
        internal static TdAddressDeserializer dynamicVirtualTupleElementPoint;

		/// <summary>
		/// Holds all 24 constants in ordinal order; values() hands out a copy, so changing a
		/// returned array never affects this one.
		/// </summary>
		private static TdAddressDeserializer[] enumValues;

		/// <summary>
		/// Address class this constant produces; deserialize(Class, ...) compares it with Equals to
		/// pick the constant, and the static constructor gives every constant a different class, so
		/// a lookup matches at most one.
		/// </summary>
		private java.lang.Class classType;

		/// <summary>
		/// Cache from TdLineAddressType ordinal to the case numbers used by the line switches; it
		/// stays null until lineAddressTypeSwitchMap first runs.
		/// </summary>
		private static int[] lineAddressTypeMap;

		/// <summary>
		/// Cache from TdPointAddressType ordinal to the case numbers used in getPointAddress; it
		/// stays null until pointAddressTypeSwitchMap first runs.
		/// </summary>
		private static int[] pointAddressTypeMap;

		/// <summary>
		/// Reads one address from the element the reader is positioned on, with the body supplied
		/// by each constant's subclass; getPointAddress calls it directly, and deserialize(Class,
		/// ...) calls it after matching a class.
		/// </summary>
		public abstract object deserialize(IDomReader p0, java.util.Map p1);

		/// <summary>
		/// Has no body; the deserializer constants call it from their static constructors so that
		/// this class is initialized before them.
		/// </summary>
		internal static void kj()
		{
		}

		/// <summary>
		/// Builds a map from characteristic to natural tuple element out of MAP_ELEMENT children.
		/// Within each MAP_ELEMENT, ADDRESS children are read by their type attribute: a
		/// characteristic-kind address fills the key and a tuple-element or tuple-result address
		/// fills the value, and later ADDRESS children overwrite earlier ones of the same kind.
		/// Children with other names are skipped, and a reader with no children yields an empty
		/// HashMap.
		/// </summary>
		public static java.util.Map deserializeMapElementListForTuple(IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			java.util.HashMap hashMap = new java.util.HashMap();
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					// Both slots are reset for every child, so a MAP_ELEMENT never inherits a key
					// or value from the one before it.
					object itdCharacteristicNatural = null;
					ITdTupleElementNatural itdTupleElementNatural = null;
					if (TdDomElements.MAP_ELEMENT.ToString().Equals(name))
					{
						if (domReader.hasChildren())
						{
							domReader.firstChild();
							do
							{
								if ("ADDRESS".Equals(domReader.getName()))
								{
									// An unrecognized type string leaves both slots untouched.
									// Only the listed cases are accepted here; for example,
									// CHARACTERISTIC_COMBINATION maps to case 7, which falls to
									// the default branch and throws UnsupportedOperationException.
									TdLineAddressType enum1 = TdLineAddressType.getEnum(domReader.getAttributeString(TdDomAttributes.type.ToString()));
									if (enum1 != null)
									{
										switch (lineAddressTypeSwitchMap()[enum1.ordinal()])
										{
										case 1:
											itdCharacteristicNatural = (ITdCharacteristicNatural)(object)deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicNatural).TypeHandle), domReader, addLineOperationsMap);
											break;
										// The special characteristics are shared constants, used
										// without reading the element any further.
										case 5:
											itdCharacteristicNatural = TdCharacteristicSpecial.KEY_FIGURE_STRUCTURE;
											break;
										case 3:
											itdCharacteristicNatural = TdCharacteristicSpecial.EMPTY;
											break;
										case 4:
											itdCharacteristicNatural = TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS;
											break;
										case 6:
											itdCharacteristicNatural = TdCharacteristicSpecial.SCALING_FACTOR;
											break;
										case 10:
											// Case 10 (TUPLE_ELEMENT) and case 12 (TUPLE_RESULT)
											// are the only kinds that fill the value slot.
											itdTupleElementNatural = (ITdTupleElementNatural)(object)deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(AbstractTdTupleElementNatural).TypeHandle), domReader, addLineOperationsMap);
											break;
										case 12:
											itdTupleElementNatural = (ITdTupleElementNatural)(object)deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleElementResult).TypeHandle), domReader, addLineOperationsMap);
											break;
										default:
										{
											java.lang.StringBuilder val = new java.lang.StringBuilder();
											val = val.append("Deserialization for line address type ");
											val = val.append((object)enum1);
											val = val.append(" not implemented!");
											throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException(val.ToString()));
										}
										}
									}
								}
							}
							while (domReader.next());
							// Ends the ADDRESS level once its loop is done; this is reached only
							// when the MAP_ELEMENT had children.
							domReader.childrenCompleted();
						}
						// A single MAP_ELEMENT lacking either half makes the whole result null
						// rather than just skipping that entry; a child level is closed before the
						// early return.
						if (itdCharacteristicNatural == null || itdTupleElementNatural == null)
						{
							domReader.childrenCompleted();
							return null;
						}
						// HashMap matches keys by equals and hashCode, so two MAP_ELEMENTs with
						// equal characteristics keep only the later tuple element.
						hashMap.put(itdCharacteristicNatural, (object)itdTupleElementNatural);
					}
				}
				while (domReader.next());
				// Closes the level opened by the outer firstChild once all MAP_ELEMENT children
				// have been read.
				domReader.childrenCompleted();
			}
			return hashMap;
		}

		/// <summary>
		/// Each uppercase property returns the constant that the static constructor stored in its
		/// static field; the properties that follow all work the same way.
		/// </summary>
		public static TdAddressDeserializer CHARACTERISTIC
		{
			get
			{
				return characteristic;
			}
		}

		/// <summary>
		/// Reads the type attribute of the current element and dispatches on it. The empty,
		/// alternative-axis, key-figure-structure and scaling-factor kinds return shared
		/// TdCharacteristicSpecial constants; every other handled kind calls deserialize(Class,
		/// ...) with its address class. For example, CHARACTERISTIC_VIRTUAL has map value 2, so the
		/// constant whose class is TdOperationAddLineCharacteristic reads the element.
		/// </summary>
		public static ITdLineAddress getLineAddress(IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			TdLineAddressType @enum = TdLineAddressType.getEnum(domReader.getAttributeString(TdDomAttributes.type.ToString()));
			object address = null;
			if (@enum != null)
			{
				switch (lineAddressTypeSwitchMap()[@enum.ordinal()])
				{
				case 1:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicNatural).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 5:
					address = TdCharacteristicSpecial.KEY_FIGURE_STRUCTURE;
					break;
				case 3:
					address = TdCharacteristicSpecial.EMPTY;
					break;
				case 6:
					address = TdCharacteristicSpecial.SCALING_FACTOR;
					break;
				case 2:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineCharacteristic).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 4:
					address = TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS;
					break;
				case 7:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicCombinationConsecutive).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 8:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicPresentation).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 9:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicAttributePresentation).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 21:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdHeaderLine).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 23:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineHeaderLine).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 10:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(AbstractTdTupleElementNatural).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 11:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineTupleElement).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 14:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleLine).TypeHandle), domReader, addLineOperationsMap);
					break;
				// Cases 15, 16 and 17 (TUPLE_COMBINATION, TUPLE_COMBINATION_NATURAL and
				// TUPLE_COMBINATION_BASE) all read through the same TdTupleCombination constant.
				case 15:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleCombination).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 16:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleCombination).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 17:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleCombination).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 18:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineTupleCombination).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 19:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdGroupLine).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 20:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineGroupLine).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 12:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleElementResult).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 24:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RowStaticLineAddress).TypeHandle), domReader, addLineOperationsMap);
					break;
				case 25:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ColumnStaticLineAddress).TypeHandle), domReader, addLineOperationsMap);
					break;
				// The three line-range kinds (before separator, after separator and entire matrix)
				// share the TdStaticLineRangeAddress reader.
				case 26:
				case 27:
				case 28:
					address = deserialize(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdStaticLineRangeAddress).TypeHandle), domReader, addLineOperationsMap);
					break;
				// Reached for case 13 (TUPLE_PLANNING), for case 22 (HEADERLINE_ANCHOR) and for
				// any TdLineAddressType constant whose map entry is still 0.
				default:
				{
					java.lang.StringBuilder val = new java.lang.StringBuilder();
					val = val.append("Deserialization for Address Type ");
					val = val.append((object)@enum);
					val = val.append(" not implemented!");
					throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException(val.ToString()));
				}
				}
			}
			// When the type attribute is absent or unknown, address stays null and null is returned
			// without any error. A non-null result that does not implement ITdLineAddress raises
			// IncompatibleClassChangeError instead.
			ITdLineAddress lineAddress = address as ITdLineAddress;
			if (address != null && lineAddress == null)
			{
				throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress");
			}
			return lineAddress;
		}

		public static TdAddressDeserializer TUPLE_LINE
		{
			get
			{
				return tupleLine;
			}
		}

		public static TdAddressDeserializer TUPLE_LINE_VIRTUAL
		{
			get
			{
				return tupleLineVirtual;
			}
		}

		public static TdAddressDeserializer GROUP_LINE
		{
			get
			{
				return groupLine;
			}
		}

		public static TdAddressDeserializer GROUP_LINE_VIRTUAL
		{
			get
			{
				return groupLineVirtual;
			}
		}

		public static TdAddressDeserializer TUPLE_COMBINATION
		{
			get
			{
				return tupleCombination;
			}
		}

		public static TdAddressDeserializer CHARACTERISTIC_COMBINATION
		{
			get
			{
				return characteristicCombination;
			}
		}

		public static TdAddressDeserializer CHARACTERISTIC_ATTRIBUTE_PRESENTATION
		{
			get
			{
				return characteristicAttributePresentation;
			}
		}

		public static TdAddressDeserializer CHARACTERISTIC_PRESENTATION
		{
			get
			{
				return characteristicPresentation;
			}
		}

		public static TdAddressDeserializer NATURAL_TUPLE_ELEMENT
		{
			get
			{
				return naturalTupleElement;
			}
		}

		public static TdAddressDeserializer CHARACTERISTIC_VIRTUAL
		{
			get
			{
				return characteristicVirtual;
			}
		}

		public static TdAddressDeserializer TUPLE_VIRTUAL
		{
			get
			{
				return tupleVirtual;
			}
		}

		public static TdAddressDeserializer TUPLE_RESULT
		{
			get
			{
				return tupleResult;
			}
		}

		public static TdAddressDeserializer HEADER_LINE
		{
			get
			{
				return headerLine;
			}
		}

		public static TdAddressDeserializer HEADERLINE_VIRTUAL
		{
			get
			{
				return headerlineVirtual;
			}
		}

		public static TdAddressDeserializer LINE_RANGE
		{
			get
			{
				return lineRange;
			}
		}

		public static TdAddressDeserializer GENERIC_POINT_ADDRESS
		{
			get
			{
				return genericPointAddress;
			}
		}

		public static TdAddressDeserializer STATIC_POINT_ADDRESS
		{
			get
			{
				return staticPointAddress;
			}
		}

		public static TdAddressDeserializer DATA_CELL_POINT_ADDRESS_EXPANDING
		{
			get
			{
				return dataCellPointAddressExpanding;
			}
		}

		public static TdAddressDeserializer DATA_CELL_POINT_ADDRESS
		{
			get
			{
				return dataCellPointAddress;
			}
		}

		public static TdAddressDeserializer DYNAMIC_LINE_RANGE_POINT
		{
			get
			{
				return dynamicLineRangePoint;
			}
		}

		public static TdAddressDeserializer STATIC_ROW
		{
			get
			{
				return staticRow;
			}
		}

		public static TdAddressDeserializer STATIC_COLUMN
		{
			get
			{
				return staticColumn;
			}
		}

		public static TdAddressDeserializer DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT
		{
			get
			{
				return dynamicVirtualTupleElementPoint;
			}
		}

		/// <summary>
		/// Returns a fresh copy of enumValues on every call, so each lookup in deserialize(Class,
		/// ...) allocates a 24-element array.
		/// </summary>
		public static TdAddressDeserializer[] values()
		{
			int length = enumValues.Length;
			TdAddressDeserializer[] result = new TdAddressDeserializer[length];
			java.lang.System2.arraycopy((object)enumValues, 0, (object)result, 0, length);
			return result;
		}

		/// <summary>
		/// Builds the table once and caches it in lineAddressTypeMap; concurrent first callers may
		/// each build one, but every build has identical contents. Constants not assigned here keep
		/// 0, which each switch sends to its default branch. Each assignment catches
		/// NoSuchFieldError on its own, so if that error is raised only that one slot stays 0.
		/// </summary>
		internal static int[] lineAddressTypeSwitchMap()
		{
			if (lineAddressTypeMap != null)
			{
				return lineAddressTypeMap;
			}
			// The array is sized by the enum's value count, so any ordinal of that enum is a valid
			// index.
			int[] map = new int[TdLineAddressType.values().Length];
			// The case numbers 1 to 28 are each used exactly once below, so every listed type has
			// its own case.
			try { map[TdLineAddressType.CHARACTERISTIC.ordinal()] = 1; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.GROUP_LINE.ordinal()] = 19; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.HEADERLINE.ordinal()] = 21; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.STATIC_COLUMN.ordinal()] = 25; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.STATIC_ROW.ordinal()] = 24; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_LINE.ordinal()] = 14; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdLineAddressType.TUPLE_RESULT.ordinal()] = 12; } catch (java.lang.NoSuchFieldError) { }
			return lineAddressTypeMap = map;
		}

		/// <summary>
		/// Scans the constants in ordinal order for the one whose classType equals the requested
		/// class and returns its result through Class.cast, which throws ClassCastException if the
		/// object is not an instance of that class. For example, TdTupleCombination's class matches
		/// TUPLE_COMBINATION at ordinal 4. A class that no constant carries throws
		/// IllegalArgumentException with no message.
		/// </summary>
		public static ITdLineAddress deserialize(java.lang.Class classType, IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			TdAddressDeserializer[] array = values();
			for (int index = 0; index < array.Length; index++)
			{
				TdAddressDeserializer tdAddressDeserializer = array[index];
				if (tdAddressDeserializer.classType.Equals((object)classType))
				{
					return (ITdLineAddress)(object)classType.cast((java.lang.Object)tdAddressDeserializer.deserialize(domReader, addLineOperationsMap));
				}
			}
			throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalArgumentException());
		}

		/// <summary>
		/// Same build-once caching as lineAddressTypeSwitchMap, but for TdPointAddressType;
		/// SPAN_FILTERED gets 1, and getPointAddress has no case for 1.
		/// </summary>
		internal static int[] pointAddressTypeSwitchMap()
		{
			if (pointAddressTypeMap != null)
			{
				return pointAddressTypeMap;
			}
			int[] map = new int[TdPointAddressType.values().Length];
			try { map[TdPointAddressType.DATA_CELL_POINT_ADDRESS.ordinal()] = 4; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.DATA_CELL_POINT_ADDRESS_EXPANDING.ordinal()] = 5; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT.ordinal()] = 7; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.DYNAMIC_lINE_RANGE_POINT.ordinal()] = 6; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.POINT_ADDRESS.ordinal()] = 2; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.SPAN_FILTERED.ordinal()] = 1; } catch (java.lang.NoSuchFieldError) { }
			try { map[TdPointAddressType.STATIC_POINT_ADDRESS.ordinal()] = 3; } catch (java.lang.NoSuchFieldError) { }
			return pointAddressTypeMap = map;
		}

		/// <summary>
		/// Passes name and ordinal to java.lang.Enum, whose valueOf resolves constants by that
		/// name, and records the class used for lookup.
		/// </summary>
		private TdAddressDeserializer(string A_0, int A_1, java.lang.Class A_2)
			: base(A_0, A_1)
		{
			classType = A_2;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Creates the 24 constants, each as an instance of a subclass that supplies deserialize,
		/// with ordinals matching their index in enumValues. enumValues is filled from the
		/// properties, which read the fields just assigned, so building it must stay the last step.
		/// </summary>
		static TdAddressDeserializer()
		{
			di.fol();
			tupleLine = new di("TUPLE_LINE", 0, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleLine).TypeHandle));
			ax.cte();
			tupleLineVirtual = new ax("TUPLE_LINE_VIRTUAL", 1, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineTupleCombination).TypeHandle));
			groupLine = new TdAddressDeserializer_NATURAL_TUPLE_ELEMENT("GROUP_LINE", 2, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdGroupLine).TypeHandle));
			TableRowDeserializer.initializeClass();
			groupLineVirtual = new TableRowDeserializer("GROUP_LINE_VIRTUAL", 3, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineGroupLine).TypeHandle));
			dy.gqc();
			tupleCombination = new dy("TUPLE_COMBINATION", 4, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleCombination).TypeHandle));
			dz.gqk();
			characteristicCombination = new dz("CHARACTERISTIC_COMBINATION", 5, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicCombinationConsecutive).TypeHandle));
			ak.brv();
			characteristicAttributePresentation = new ak("CHARACTERISTIC_ATTRIBUTE_PRESENTATION", 6, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicAttributePresentation).TypeHandle));
			dx.gnm();
			characteristicPresentation = new dx("CHARACTERISTIC_PRESENTATION", 7, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicPresentation).TypeHandle));
			ew.hqd();
			naturalTupleElement = new ew("NATURAL_TUPLE_ELEMENT", 8, ikvm.runtime.Util.getClassFromTypeHandle(typeof(AbstractTdTupleElementNatural).TypeHandle));
			TdCharacteristicNaturalAddressDeserializer.ensureInitialized();
			characteristic = new TdCharacteristicNaturalAddressDeserializer("CHARACTERISTIC", 9, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicNatural).TypeHandle));
			dv.gmr();
			characteristicVirtual = new dv("CHARACTERISTIC_VIRTUAL", 10, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineCharacteristic).TypeHandle));
			tupleVirtual = new TupleElementDeserializer("TUPLE_VIRTUAL", 11, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineTupleElement).TypeHandle));
			tupleResult = new TdTupleResultDeserializer("TUPLE_RESULT", 12, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleElementResult).TypeHandle));
			dl.gar();
			headerLine = new dl("HEADER_LINE", 13, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdHeaderLine).TypeHandle));
			dq.glw();
			headerlineVirtual = new dq("HEADERLINE_VIRTUAL", 14, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdOperationAddLineHeaderLine).TypeHandle));
			ec.gse();
			lineRange = new ec("LINE_RANGE", 15, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdStaticLineRangeAddress).TypeHandle));
			PointAddressDeserializer.initializeClass();
			genericPointAddress = new PointAddressDeserializer("GENERIC_POINT_ADDRESS", 16, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdPointAddress).TypeHandle));
			fn.jcp();
			staticPointAddress = new fn("STATIC_POINT_ADDRESS", 17, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdStaticPointAddress).TypeHandle));
			k.mu();
			dataCellPointAddressExpanding = new k("DATA_CELL_POINT_ADDRESS_EXPANDING", 18, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDataCellExpanding).TypeHandle));
			TupleDeserializer.initializeClass();
			dataCellPointAddress = new TupleDeserializer("DATA_CELL_POINT_ADDRESS", 19, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDataCellSingle).TypeHandle));
			TdAddressDeserializer_0024TdLineRangePointDeserializer.jfk();
			dynamicLineRangePoint = new TdAddressDeserializer_0024TdLineRangePointDeserializer("DYNAMIC_LINE_RANGE_POINT", 20, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDynamicLineRangePoint).TypeHandle));
			TdAddressDeserializer1.ClassInit();
			staticRow = new TdAddressDeserializer1("STATIC_ROW", 21, ikvm.runtime.Util.getClassFromTypeHandle(typeof(RowStaticLineAddress).TypeHandle));
			ColumnStaticLineAddressDeserializer.initializeClass();
			staticColumn = new ColumnStaticLineAddressDeserializer("STATIC_COLUMN", 22, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ColumnStaticLineAddress).TypeHandle));
			dynamicVirtualTupleElementPoint = new DynamicVirtualTupleElementPointDeserializer("DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT", 23, ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDynamicVirtualTupleElementPoint).TypeHandle));
			enumValues = new TdAddressDeserializer[24]
			{
				TUPLE_LINE,
				TUPLE_LINE_VIRTUAL,
				GROUP_LINE,
				GROUP_LINE_VIRTUAL,
				TUPLE_COMBINATION,
				CHARACTERISTIC_COMBINATION,
				CHARACTERISTIC_ATTRIBUTE_PRESENTATION,
				CHARACTERISTIC_PRESENTATION,
				NATURAL_TUPLE_ELEMENT,
				CHARACTERISTIC,
				CHARACTERISTIC_VIRTUAL,
				TUPLE_VIRTUAL,
				TUPLE_RESULT,
				HEADER_LINE,
				HEADERLINE_VIRTUAL,
				LINE_RANGE,
				GENERIC_POINT_ADDRESS,
				STATIC_POINT_ADDRESS,
				DATA_CELL_POINT_ADDRESS_EXPANDING,
				DATA_CELL_POINT_ADDRESS,
				DYNAMIC_LINE_RANGE_POINT,
				STATIC_ROW,
				STATIC_COLUMN,
				DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT
			};
		}

		/// <summary>
		/// Dispatches on the super_type attribute, not type, straight to the matching constant's
		/// deserialize without any class lookup. A missing or unknown super_type gives null, while
		/// SPAN_FILTERED (case 1) and any unmapped constant (0) throw
		/// UnsupportedOperationException. Each C# cast throws InvalidCastException if a constant
		/// returns an object that is not an ITdPointAddress.
		/// </summary>
		public static ITdPointAddress getPointAddress(IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			TdPointAddressType @enum = TdPointAddressType.getEnum(domReader.getAttributeString(TdDomAttributes.super_type.ToString()));
			if (@enum != null)
			{
				switch (pointAddressTypeSwitchMap()[@enum.ordinal()])
				{
				case 2:
					return (ITdPointAddress)GENERIC_POINT_ADDRESS.deserialize(domReader, addLineOperationsMap);
				case 3:
					return (ITdPointAddress)STATIC_POINT_ADDRESS.deserialize(domReader, addLineOperationsMap);
				case 4:
					return (ITdPointAddress)DATA_CELL_POINT_ADDRESS.deserialize(domReader, addLineOperationsMap);
				case 5:
					return (ITdPointAddress)DATA_CELL_POINT_ADDRESS_EXPANDING.deserialize(domReader, addLineOperationsMap);
				case 6:
					return (ITdPointAddress)DYNAMIC_LINE_RANGE_POINT.deserialize(domReader, addLineOperationsMap);
				case 7:
					return (ITdPointAddress)DYNAMIC_VIRTUAL_TUPLE_ELEMENT_POINT.deserialize(domReader, addLineOperationsMap);
				default:
				{
					java.lang.StringBuilder val = new java.lang.StringBuilder();
					val = val.append("Deserialization for Address Type ");
					val = val.append((object)@enum);
					val = val.append(" not implemented!");
					throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException(val.ToString()));
				}
				}
			}
			return null;
		}

		/// <summary>
		/// Collects the line addresses of ADDRESS children into two slots. The first non-null
		/// result fills slot one, and every later result, null included, overwrites slot two. So
		/// addresses A, B, C give [A, C], and A, B followed by a null result give an empty list.
		/// Returns a two-element ArrayList only when both slots are set; otherwise it returns
		/// Collections.emptyList, which is immutable.
		/// </summary>
		public static java.util.List deserializePointAddressWithTwoAddressLines(IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			ITdLineAddress iTdLineAddress = null;
			ITdLineAddress iTdLineAddress2 = null;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if ("ADDRESS".Equals(name))
					{
						ITdLineAddress lineAddress = getLineAddress(domReader, addLineOperationsMap);
						if (iTdLineAddress == null)
						{
							iTdLineAddress = lineAddress;
						}
						else
						{
							iTdLineAddress2 = lineAddress;
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			if (iTdLineAddress != null && iTdLineAddress2 != null)
			{
				java.util.ArrayList arrayList = new java.util.ArrayList();
				arrayList.add((object)iTdLineAddress);
				arrayList.add((object)iTdLineAddress2);
				return arrayList;
			}
			return java.util.Collections.emptyList();
		}

		/// <summary>
		/// Parses the text of LINE_ADDRESS_NUMBER children as an int, with the last one winning,
		/// and returns it boxed when it is zero or more. -1 stands for "not found", so a missing
		/// child, a negative value or unparsable text all give null. For example, "7" returns 7,
		/// "-3" returns null, and "99999999999" overflows int, so parseInt rejects it and null is
		/// returned.
		/// </summary>
		public static java.lang.Integer deserializeLineAddressNumber(IDomReader domReader, java.util.Map addLineOperationsMap)
		{
			int lineNumber = -1;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (TdDomElements.LINE_ADDRESS_NUMBER.ToString().Equals(name))
					{
						try
						{
							lineNumber = java.lang.Integer.parseInt(domReader.getString());
						}
						catch (java.lang.NumberFormatException)
						{
							// Closes the child level before leaving early, matching the call made
							// after a completed loop.
							domReader.childrenCompleted();
							return null;
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			if (lineNumber >= 0)
			{
				return new java.lang.Integer(lineNumber);
			}
			return null;
		}

		/// <summary>
		/// Resolves a constant by its exact name through java.lang.Enum.valueOf, which throws
		/// IllegalArgumentException for an unknown name.
		/// </summary>
		public static TdAddressDeserializer valueOf(string s)
		{
			return (TdAddressDeserializer)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdAddressDeserializer).TypeHandle), s);
		}

		internal TdAddressDeserializer(string A_0, int A_1, java.lang.Class A_2, TdAddressDeserializer A_3)
			: this(A_0, A_1, A_2)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Names the DOM attributes the deserializers read; the string form of a constant is the
		/// name given to its constructor, such as "super_type", and that is the attribute name
		/// looked up.
		/// </summary>
		public sealed class TdDomAttributes : java.lang.Enum
		{
			internal static TdDomAttributes typeAttribute;

			internal static TdDomAttributes superTypeAttribute;

			internal static TdDomAttributes operationIdAttribute;

			internal static TdDomAttributes nameAttribute;

			internal static TdDomAttributes descriptionAttribute;

			internal static TdDomAttributes activeAttribute;

			internal static TdDomAttributes subTypeAttribute;

			internal static TdDomAttributes isRangeAttribute;

			private static TdDomAttributes[] attributeValues;

			public static TdDomAttributes type
			{
				get
				{
					return typeAttribute;
				}
			}

			public static TdDomAttributes super_type
			{
				get
				{
					return superTypeAttribute;
				}
			}

			public static TdDomAttributes operation_id
			{
				get
				{
					return operationIdAttribute;
				}
			}

			public static TdDomAttributes name
			{
				get
				{
					return nameAttribute;
				}
			}

			public static TdDomAttributes description
			{
				get
				{
					return descriptionAttribute;
				}
			}

			public static TdDomAttributes active
			{
				get
				{
					return activeAttribute;
				}
			}

			public static TdDomAttributes subType
			{
				get
				{
					return subTypeAttribute;
				}
			}

			public static TdDomAttributes isRange
			{
				get
				{
					return isRangeAttribute;
				}
			}

			private TdDomAttributes(string A_0, int A_1)
				: base(A_0, A_1)
			{
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Ordinals follow creation order (isRange is 0, active is 7), not the order in which
			/// the properties are declared, and attributeValues lists them in ordinal order.
			/// </summary>
			static TdDomAttributes()
			{
				isRangeAttribute = new TdDomAttributes("isRange", 0);
				superTypeAttribute = new TdDomAttributes("super_type", 1);
				typeAttribute = new TdDomAttributes("type", 2);
				operationIdAttribute = new TdDomAttributes("operation_id", 3);
				subTypeAttribute = new TdDomAttributes("subType", 4);
				nameAttribute = new TdDomAttributes("name", 5);
				descriptionAttribute = new TdDomAttributes("description", 6);
				activeAttribute = new TdDomAttributes("active", 7);
				attributeValues = new TdDomAttributes[8]
				{
					isRange,
					super_type,
					type,
					operation_id,
					subType,
					name,
					description,
					active
				};
			}

			/// <summary>
			/// Hands out a copy, so callers cannot alter attributeValues.
			/// </summary>
			public static TdDomAttributes[] values()
			{
				int length = attributeValues.Length;
				TdDomAttributes[] result = new TdDomAttributes[length];
				java.lang.System2.arraycopy((object)attributeValues, 0, (object)result, 0, length);
				return result;
			}

			public static TdDomAttributes valueOf(string s)
			{
				return (TdDomAttributes)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDomAttributes).TypeHandle), s);
			}
		}

		/// <summary>
		/// Names the child elements read by the deserializers; MAP_ELEMENT and LINE_ADDRESS_NUMBER
		/// are matched above by their string form, while the "ADDRESS" element name is written as a
		/// literal and is not one of these constants.
		/// </summary>
		public sealed class TdDomElements : java.lang.Enum
		{
			internal static TdDomElements mapElementList;

			internal static TdDomElements mapElement;

			internal static TdDomElements lineAddressNumber;

			internal static TdDomElements key;

			internal static TdDomElements isStructure;

			internal static TdDomElements nodeType;

			internal static TdDomElements isLeaf;

			internal static TdDomElements position;

			internal static TdDomElements presentation;

			internal static TdDomElements area;

			internal static TdDomElements opposite;

			internal static TdDomElements axis;

			internal static TdDomElements aggregationType;

			internal static TdDomElements color;

			internal static TdDomElements noStyleDefinition;

			internal static TdDomElements isKeyFigureStructure;

			internal static TdDomElements bold;

			internal static TdDomElements italic;

			internal static TdDomElements size;

			private static TdDomElements[] elementValues;

			public static TdDomElements MAP_ELEMENT_LIST
			{
				get
				{
					return mapElementList;
				}
			}

			public static TdDomElements MAP_ELEMENT
			{
				get
				{
					return mapElement;
				}
			}

			public static TdDomElements LINE_ADDRESS_NUMBER
			{
				get
				{
					return lineAddressNumber;
				}
			}

			public static TdDomElements KEY
			{
				get
				{
					return key;
				}
			}

			public static TdDomElements IS_STRUCTURE
			{
				get
				{
					return isStructure;
				}
			}

			public static TdDomElements NODE_TYPE
			{
				get
				{
					return nodeType;
				}
			}

			public static TdDomElements IS_LEAF
			{
				get
				{
					return isLeaf;
				}
			}

			public static TdDomElements POSITION
			{
				get
				{
					return position;
				}
			}

			public static TdDomElements PRESENTATION
			{
				get
				{
					return presentation;
				}
			}

			public static TdDomElements AREA
			{
				get
				{
					return area;
				}
			}

			public static TdDomElements OPPOSITE
			{
				get
				{
					return opposite;
				}
			}

			public static TdDomElements AXIS
			{
				get
				{
					return axis;
				}
			}

			public static TdDomElements AGGREGATION_TYPE
			{
				get
				{
					return aggregationType;
				}
			}

			public static TdDomElements COLOR
			{
				get
				{
					return color;
				}
			}

			public static TdDomElements NO_STYLE_DEFINITION
			{
				get
				{
					return noStyleDefinition;
				}
			}

			public static TdDomElements IS_KEY_FIGURE_STRUCTURE
			{
				get
				{
					return isKeyFigureStructure;
				}
			}

			public static TdDomElements BOLD
			{
				get
				{
					return bold;
				}
			}

			public static TdDomElements ITALIC
			{
				get
				{
					return italic;
				}
			}

			public static TdDomElements SIZE
			{
				get
				{
					return size;
				}
			}

			private TdDomElements(string A_0, int A_1)
				: base(A_0, A_1)
			{
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Ordinals follow creation order, from NO_STYLE_DEFINITION at 0 to PRESENTATION at 18,
			/// and elementValues lists them in that same order.
			/// </summary>
			static TdDomElements()
			{
				noStyleDefinition = new TdDomElements("NO_STYLE_DEFINITION", 0);
				key = new TdDomElements("KEY", 1);
				isKeyFigureStructure = new TdDomElements("IS_KEY_FIGURE_STRUCTURE", 2);
				color = new TdDomElements("COLOR", 3);
				bold = new TdDomElements("BOLD", 4);
				italic = new TdDomElements("ITALIC", 5);
				size = new TdDomElements("SIZE", 6);
				isLeaf = new TdDomElements("IS_LEAF", 7);
				isStructure = new TdDomElements("IS_STRUCTURE", 8);
				nodeType = new TdDomElements("NODE_TYPE", 9);
				aggregationType = new TdDomElements("AGGREGATION_TYPE", 10);
				axis = new TdDomElements("AXIS", 11);
				opposite = new TdDomElements("OPPOSITE", 12);
				position = new TdDomElements("POSITION", 13);
				area = new TdDomElements("AREA", 14);
				lineAddressNumber = new TdDomElements("LINE_ADDRESS_NUMBER", 15);
				mapElementList = new TdDomElements("MAP_ELEMENT_LIST", 16);
				mapElement = new TdDomElements("MAP_ELEMENT", 17);
				presentation = new TdDomElements("PRESENTATION", 18);
				elementValues = new TdDomElements[19]
				{
					NO_STYLE_DEFINITION,
					KEY,
					IS_KEY_FIGURE_STRUCTURE,
					COLOR,
					BOLD,
					ITALIC,
					SIZE,
					IS_LEAF,
					IS_STRUCTURE,
					NODE_TYPE,
					AGGREGATION_TYPE,
					AXIS,
					OPPOSITE,
					POSITION,
					AREA,
					LINE_ADDRESS_NUMBER,
					MAP_ELEMENT_LIST,
					MAP_ELEMENT,
					PRESENTATION
				};
			}

			/// <summary>
			/// Hands out a copy, so callers cannot alter elementValues.
			/// </summary>
			public static TdDomElements[] values()
			{
				int length = elementValues.Length;
				TdDomElements[] result = new TdDomElements[length];
				java.lang.System2.arraycopy((object)elementValues, 0, (object)result, 0, length);
				return result;
			}

			/// <summary>
			/// Looks up a constant by its exact name through java.lang.Enum.valueOf, which throws
			/// IllegalArgumentException when no constant has that name.
			/// </summary>
			public static TdDomElements valueOf(string s)
			{
				return (TdDomElements)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdDomElements).TypeHandle), s);
			}
		}
	}
}
