/*
 * Reads cell-level table design operations from XML and applies them to a grid matrix engine. The
 * static deserialize walks the children of an operation element and collects three things: an
 * object candidate built by the nested candidate class, a point address, and an optional bounded
 * range. With both a candidate and an address it builds either a range operation or one that the
 * cell object itself creates. getInstance picks how to read the object through a lazily cached map
 * from type ordinal to case number, covering text, comment, formula and style. On the operation
 * side, transformFunction passes the operation to the engine, and the range helpers check whether
 * exactly one of the address's two lines is a matrix range.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.style;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range;
using java;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using Class = java.lang.Class;
using UUID = java.util.UUID;
using Map = java.util.Map;
using List = java.util.List;
using Throwable = java.lang.Throwable;
using StringBuilder = java.lang.StringBuilder;
using UnsupportedOperationException = java.lang.UnsupportedOperationException;
using NoSuchFieldError = java.lang.NoSuchFieldError;
using Util = ikvm.runtime.Util;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{
	
	
	/// <summary>
	/// A point-addressed operation carrying one cell object such as text, a comment, a formula or a
	/// style. Its nested candidate class holds the object and its class until an address is known.
	/// </summary>
	[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TT;>;>Lco" +
	 "m/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObject<Lcom/" +
	 "sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;TT;>;" +
	 "")]
	public class TdOperationCellObject : dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationObject
	{
		/// <summary>
		/// Filled on first use by getObjectTypeSwitchMap. Maps a TdObjectType ordinal to the case
		/// number tested in getInstance; unlisted types stay at 0.
		/// </summary>
		private static int[] objectTypeSwitchMap;
		/// <summary>
		/// Filled on first use by getStyleTypeSwitchMap. Maps a TdStyleType ordinal to the case
		/// number tested in the style branch of getInstance.
		/// </summary>
		private static int[] styleTypeSwitchMap;
		
		/// <summary>
		/// Pairs a deserialized cell object with its runtime class so that deserialize can turn it
		/// into a plain or range operation once the address has been read.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("TdOperationCellObject.java")]
		[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdCellObject<TT;>;>Lco" +
		 "m/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObject$TdOper" +
		 "ationObjectCandidate<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
		 "/point/ITdPointAddress;TT;>;")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		public class TdOperationCellObjectCandidate : dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationObject.TdOperationObjectCandidate
		{
			/// <summary>
			/// Reads the OBJECT element the reader is on and returns a candidate, or null when the
			/// type is null or the needed content is missing. Text, comment and formula content
			/// sits in the first child. Those branches step into the children and call
			/// childrenCompleted before returning, which leaves the reader where the caller's
			/// sibling loop expects it. Style is read from attributes only, so that branch never
			/// moves the reader.
			/// </summary>
			[LineNumberTable(new byte[]
				{
					159, 191, 102, 159, 9, 107, 102, 118, 102, 130, 130, 107, 102, 118, 102, 130, 
					130, 107, 134, 103, 112, 105, 102, 102, 130, 113, 162, 102, 130, 130, 99, 98, 
					119, 114, 159, 2, 111, 103, 130, 111, 133, 105, 103, 143, 133, 159, 12, 115, 
					163, 191, 11
				})]
			[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/TdObjectType;Lco" +
			 "m/sap/ip/bi/base/service/xml/IDomReader;Lcom/sap/ip/bi/bicsmodules/tabledesign" +
			 "/api/manager/TableDesignManager;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi" +
			 "/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/" +
			 "ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationCellObject$TdOpe" +
			 "rationCellObjectCandidate<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/objec" +
			 "t/ITdObject<*>;>;")]
			public static TdOperationCellObject.TdOperationCellObjectCandidate getInstance(TdObjectType type, IDomReader domReader, TableDesignManager tableDesignManager, Map addLineOperationsMap)
			{
				if (type != null)
				{
					// The case number comes from the ordinal map. For example, CELL_FORMULA is
					// stored as 5, so a formula type takes case 5 below.
					switch (getObjectTypeSwitchMap()[type.ordinal()])
					{
						case 2:
						{
							// An element with no children yields no text candidate, and the reader
							// is not moved.
							if (domReader.hasChildren())
							{
								domReader.firstChild();
								TdOperationCellObjectCandidate tdOperationObjectCandidate = new TdOperationCellObjectCandidate(Util.getClassFromTypeHandle(typeof(TdCellText).TypeHandle), TdCellText.deserialize(domReader));
								domReader.childrenCompleted();
								return tdOperationObjectCandidate;
							}
							return null;
						}
						case 3:
						{
							// Same pattern as text: read from the first child, then close the
							// children before returning.
							if (domReader.hasChildren())
							{
								domReader.firstChild();
								TdOperationCellObjectCandidate tdOperationObjectCandidate2 = new TdOperationCellObjectCandidate(Util.getClassFromTypeHandle(typeof(TdCellComment).TypeHandle), TdCellComment.deserialize(domReader));
								domReader.childrenCompleted();
								return tdOperationObjectCandidate2;
							}
							return null;
						}
						case 5:
						{
							// A formula is read only when its first child is named ADDRESS. Any
							// other first child is closed unread and gives null.
							if (domReader.hasChildren())
							{
								domReader.firstChild();
								string name = domReader.getName();
								if (java.lang.String.instancehelper_equals(name, "ADDRESS"))
								{
									TdFormulaWrapper tdFormulaWrapper = TdFormulaWrapper.deserialize(domReader, tableDesignManager, addLineOperationsMap);
									// Children are closed before the null check, so the reader is
									// restored even when no wrapper could be built.
									domReader.childrenCompleted();
									if (tdFormulaWrapper == null)
									{
										return null;
									}
									TdOperationCellObjectCandidate result = new TdOperationCellObjectCandidate(Util.getClassFromTypeHandle(typeof(TdFormulaWrapper).TypeHandle), tdFormulaWrapper);
									return result;
								}
								else
								{
									// Closes the children opened above even though nothing was
									// read from them.
									domReader.childrenCompleted();
								}
							}
							return null;
						}
						case 4:
						{
							TdCellStylePersistable tdCellStylePersistable = null;
							// The subType attribute chooses between custom and predefined lookup,
							// and the name attribute is the key used in either lookup.
							TdStyleType enum2 = TdStyleType.getEnum(domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.subType.ToString()));
							String attributeString = domReader.getAttributeString(TdAddressDeserializer.TdDomAttributes.name.ToString());
							TdStyleType tdStyleType = enum2;
							switch (getStyleTypeSwitchMap()[tdStyleType.ordinal()])
							{
								case 1:
								{
									// A custom style must already be registered with the manager's
									// style manager. An unknown name gives no candidate.
									ITdCellStyle style = tableDesignManager.getStyleManager().getStyle(attributeString);
									if (style == null)
									{
										return null;
									}
									TdCellStylePersistable.hxs();
									tdCellStylePersistable = new TdCellStylePersistable(tableDesignManager, style);
									break;
								}
								case 2:
								{
									TdCellStylePredefined enum3 = TdCellStylePredefined.getEnum(attributeString);
									// An unknown predefined name produces no candidate, as in the
									// custom branch.
									if (enum3 != null)
									{
										TdCellStylePersistable.hxs();
										tdCellStylePersistable = new TdCellStylePersistable(tableDesignManager, enum3);
									}
									else
									{
										return null;
									}
									break;
								}
								default:
								{
									// Only CUSTOM and PREDEFINED have cases here, so any other
									// style type throws.
									throw Throwable.__unmap(new UnsupportedOperationException(new StringBuilder("Deserialization for Style Type").append(enum2).append(" not implemented").ToString()));
								}
							}
							// tdCellStylePersistable is set at this point, because each case that
							// breaks out of the switch assigns it first.
							TdOperationCellObjectCandidate tdOperationObjectCandidate3 = new TdOperationCellObjectCandidate(Util.getClassFromTypeHandle(typeof(TdCellStylePersistable).TypeHandle), tdCellStylePersistable);
							return tdOperationObjectCandidate3;
						}
						default:
						{
							// Object types not handled above end here with an
							// UnsupportedOperationException. This includes LINE_EXTENT, which the
							// map stores as 1 and no case tests.
							throw Throwable.__unmap(new UnsupportedOperationException(new StringBuilder("Deserialization for Object Type").append(type).append(" not implemented").ToString()));
						}
					}
				}
				// Reached only for a null type, since every non-null type either returns or throws
				// inside the switch.
				return null;
			}
			
			/// <summary>
			/// Builds a range operation from the candidate's object, the point and the bounded
			/// range. deserialize passes the range through without a check, so it is null when no
			/// RANGE element was read.
			/// </summary>
			[LineNumberTable(120)]
			[global::IKVM.Attributes.Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
			 "/point/ITdPointAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation" +
			 "/range/TdBoundedRange;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operati" +
			 "on/TdOperationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/" +
			 "point/ITdPointAddress;+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object" +
			 "/ITdObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPo" +
			 "intAddress;>;>;")]
			public virtual TdOperationObject createOperationRange(UUID uuid, ITdPointAddress address, TdBoundedRange range)
			{
				return new TdOperationCellObjectRange(uuid, address, range, getClassType(), (ITdCellObject)getObject());
			}
			
			/// <summary>
			/// Leaves building the non-range operation to the cell object, so each object kind
			/// chooses its own operation class.
			/// </summary>
			[LineNumberTable(45)]
			[global::IKVM.Attributes.Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
			 "/point/ITdPointAddress;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operat" +
			 "ion/TdOperationObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
			 "/point/ITdPointAddress;TT;>;")]
			protected internal virtual TdOperationObject deserializeTdOperation(UUID uuid, ITdPointAddress address)
			{
				return ((ITdCellObject)getObject()).deserializeTdOperation(uuid, address);
			}
			
			[LineNumberTable(new byte[]
				{
					159, 182, 104
				})]
			[global::IKVM.Attributes.Signature("(Ljava/lang/Class<TT;>;TT;)V")]
			internal TdOperationCellObjectCandidate(Class classType, ITdCellObject element) : base(classType, element)
			{
			}
			
			/// <summary>
			/// Exposes the base class's candidate object unchanged.
			/// </summary>
			[HideFromReflection]
			protected internal ITdObject candidateObject
			{
				[HideFromJava]
				get
				{
					return base.candidateObject;
				}
			}
			
			/// <summary>
			/// Exposes the base class's candidate class type unchanged.
			/// </summary>
			[HideFromReflection]
			protected internal Class candidateClassType
			{
				[HideFromJava]
				get
				{
					return base.candidateClassType;
				}
			}
			
			[HideFromReflection]
			protected internal override Class getClassType()
			{
				return base.getClassType();
			}
			
			/// <summary>
			/// Overload for the general address type. It casts to a point address, so any other
			/// address kind throws InvalidCastException.
			/// </summary>
			[LineNumberTable(1)]
			[ModifiersAttribute(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected internal override TdOperationObject deserializeTdOperation(UUID uuid, ITdAddress ita)
			{
				return deserializeTdOperation(uuid, (ITdPointAddress)ita);
			}
			
			[HideFromReflection]
			protected internal override ITdObject getObject()
			{
				return base.getObject();
			}
			
			/// <summary>
			/// Builds the ordinal map on the first call and stores it in the static field for later
			/// calls. Each assignment is wrapped in a NoSuchFieldError catch, so a missing enum
			/// constant leaves its slot at 0 instead of stopping the build.
			/// </summary>
			[LineNumberTable(37)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static int[] getObjectTypeSwitchMap()
			{
				int[] array = objectTypeSwitchMap;
				if (array != null)
				{
					return array;
				}
				// The array has one slot per enum constant, so every ordinal is a valid index.
				int[] array2 = new int[TdObjectType.values().Length];
				try
				{
					array2[TdObjectType.CELL_COMMENT.ordinal()] = 3;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array2[TdObjectType.CELL_FORMULA.ordinal()] = 5;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array2[TdObjectType.CELL_STYLE.ordinal()] = 4;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array2[TdObjectType.CELL_TEXT.ordinal()] = 2;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array2[TdObjectType.LINE_EXTENT.ordinal()] = 1;
				}
				catch (NoSuchFieldError)
				{
				}
				return objectTypeSwitchMap = array2;
			}
			
			[LineNumberTable(37)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static int[] getStyleTypeSwitchMap()
			{
				int[] array = styleTypeSwitchMap;
				if (array != null)
				{
					return array;
				}
				int[] array2 = new int[TdStyleType.values().Length];
				try
				{
					array2[TdStyleType.CUSTOM.ordinal()] = 1;
				}
				catch (NoSuchFieldError)
				{
				}
				try
				{
					array2[TdStyleType.PREDEFINED.ordinal()] = 2;
				}
				catch (NoSuchFieldError)
				{
				}
				return styleTypeSwitchMap = array2;
			}
		}
		
		/// <summary>
		/// True exactly when getRangeAddress finds a single range line.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				99, 108, 130
			})]
		public virtual bool hasRange(TdMxGridMatrixEngine engine)
		{
			if (getRangeAddress(engine) != null)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Converts the range line's address type into a separated area. Returns null when no
		/// single range line exists.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				106, 108, 104, 102, 130, 142
			})]
		public virtual TdSeperatedArea getRangeArea(TdMxGridMatrixEngine engine)
		{
			if (hasRange(engine))
			{
				ITdLineAddress rangeAddress = getRangeAddress(engine);
				if (rangeAddress == null)
				{
					return null;
				}
				return TdSeperatedArea.fromLineAddressType(rangeAddress.getLineAddressType());
			}
			return null;
		}
		
		/// <summary>
		/// Returns the opposite of the range line's own axis, resolved with the engine's matrix
		/// information. Returns null when there is no single range line.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				117, 140, 104, 102, 130, 148
			})]
		public virtual TdAxis getRangeAxis(TdMxGridMatrixEngine engine)
		{
			if (hasRange(engine))
			{
				ITdLineAddress rangeAddress = getRangeAddress(engine);
				if (rangeAddress == null)
				{
					return null;
				}
				return rangeAddress.getAxis(engine.getMatrixInformation()).opposite();
			}
			return null;
		}
		
		/// <summary>
		/// Returns PRIMARY whenever a range exists, whichever of the two lines holds it, and null
		/// otherwise.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				160, 65, 108, 134
			})]
		public virtual TdGenericAxis getGenericRangeAxis(TdMxGridMatrixEngine engine)
		{
			if (hasRange(engine))
			{
				return TdGenericAxis.PRIMARY;
			}
			return null;
		}
		
		/// <summary>
		/// Resolves the point address's primary and secondary lines against the engine's matrix
		/// information and returns whichever one has address type MATRIX_RANGE, provided the other
		/// does not. For example, a MATRIX_RANGE primary line with a non-range secondary line
		/// returns the primary line. If both or neither are ranges, the result is null.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				88, 119, 119, 127, 11, 98, 127, 11, 130
			})]
		private ITdLineAddress getRangeAddress(TdMxGridMatrixEngine engine)
		{
			ITdLineAddress primaryLine = ((ITdPointAddress)getAddress()).getPrimaryLine(engine.getMatrixInformation());
			ITdLineAddress secondaryLine = ((ITdPointAddress)getAddress()).getSecondaryLine(engine.getMatrixInformation());
			if (primaryLine.getLineAddressType().getAddressType() == TdAddressType.MATRIX_RANGE && secondaryLine.getLineAddressType().getAddressType() != TdAddressType.MATRIX_RANGE)
			{
				return primaryLine;
			}
			if (primaryLine.getLineAddressType().getAddressType() != TdAddressType.MATRIX_RANGE && secondaryLine.getLineAddressType().getAddressType() == TdAddressType.MATRIX_RANGE)
			{
				return secondaryLine;
			}
			return null;
		}
		
		/// <summary>
		/// Constructor without an identifier argument; the base constructor supplies the
		/// identifier.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				80, 105
			})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAdd" +
		 "ress;Ljava/lang/Class<TT;>;TT;)V")]
		public TdOperationCellObject(ITdPointAddress address, Class classType, ITdCellObject @object) : base((ITdAddress)address, classType, (ITdObject)@object)
		{
		}
		
		/// <summary>
		/// Constructor with an explicit identifier, which is needed when rebuilding a stored
		/// operation.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				84, 107
			})]
		[global::IKVM.Attributes.Signature("(Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address" +
		 "/point/ITdPointAddress;Ljava/lang/Class<TT;>;TT;)V")]
		public TdOperationCellObject(UUID uuid, ITdPointAddress address, Class classType, ITdCellObject @object) : base(uuid, (ITdAddress)address, classType, (ITdObject)@object)
		{
		}
		
		/// <summary>
		/// Scans the sibling children of the operation element and keeps the last OBJECT, ADDRESS
		/// and RANGE element seen; RANGE is matched ignoring case. Without both a candidate and an
		/// address it returns null. RANGE is read even when isRange is false, but it is used only
		/// when isRange is true. An unsupported object type throws from getInstance.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				159, 92, 67, 98, 98, 98, 107, 134, 104, 113, 139, 113, 136, 113, 135, 104,
				134, 108, 130, 102, 140
			})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/UUID;Lcom/sap/ip/bi" +
		 "/bicsmodules/tabledesign/internal/object/TdObjectType;Ljava/util/Map<Ljava/util" +
		 "/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAdd" +
		 "Line;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Z)L" +
		 "com/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObject<Lcom" +
		 "/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;+Lcom" +
		 "/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdObject<Lcom/sap/ip/bi/bic" +
		 "smodules/tabledesign/internal/address/point/ITdPointAddress;>;>;")]
		internal static TdOperationObject deserialize(IDomReader domReader, UUID uuid, TdObjectType objectType, Map addLineOperationsMap, TableDesignManager tableDesignManager, bool isRange)
		{
			TdOperationCellObjectCandidate candidate = null;
			ITdPointAddress address = null;
			TdBoundedRange range = null;
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					// Each tag is tested against all three names. A repeated element overwrites
					// the value read earlier.
					if (java.lang.String.instancehelper_equals(name, ITdObject.XML_TAG))
					{
						candidate = TdOperationCellObjectCandidate.getInstance(objectType, domReader, tableDesignManager, addLineOperationsMap);
					}
					if (java.lang.String.instancehelper_equals(name, "ADDRESS"))
					{
						address = TdAddressDeserializer.getPointAddress(domReader, addLineOperationsMap);
					}
					if (java.lang.String.instancehelper_equalsIgnoreCase(name, "RANGE"))
					{
						range = TdBoundedRange.deserialize(domReader);
					}
				}
				while (domReader.next());
				// Closes the children so that the caller's reader continues at the operation
				// element's own level.
				domReader.childrenCompleted();
			}
			if (candidate == null || address == null)
			{
				return null;
			}
			// isRange chooses the operation class. The range form takes the parsed range, which
			// may be null.
			if (isRange)
			{
				return candidate.createOperationRange(uuid, address, range);
			}
			return candidate.deserializeTdOperation(uuid, address);
		}
		
		/// <summary>
		/// Copies the identifier, address, class type and object of another operation. The address
		/// and object are cast, so the source must hold a point address and a cell object.
		/// </summary>
		[LineNumberTable(new byte[]
			{
				76, 127, 9
			})]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationObj" +
		 "ect<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress" +
		 ";TT;>;)V")]
		protected internal TdOperationCellObject(TdOperationObject operation) : this(operation.getUuid(), (ITdPointAddress)operation.getAddress(), operation.getClassType(), (ITdCellObject)operation.getObject())
		{
		}
		
		/// <summary>
		/// Applies the operation by handing the engine this operation together with its object
		/// class, and returns the engine's result unchanged.
		/// </summary>
		[LineNumberTable(187)]
		protected internal override bool transformFunction(TdMxGridMatrixEngine engine)
		{
			return engine.setCellObject(base.getClassType(), this);
		}
		
		/// <summary>
		/// Takes the sub type from the cell object's type, always passing false to
		/// getOperationSubType.
		/// </summary>
		[LineNumberTable(230)]
		public override TdOperationSubType getSubType()
		{
			return ((ITdCellObject)base.getObject()).getObjectType().getOperationSubType(false);
		}
		
		/// <summary>
		/// The cells affected are the point locations that the address resolves to in the given
		/// engine.
		/// </summary>
		[LineNumberTable(196)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/Td" +
		 "MxGridMatrixEngine;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/quer" +
		 "yview/module/tabledesign/util/TdPoint;>;")]
		public virtual List getAreaOfEffect(TdMxGridMatrixEngine engine)
		{
			return ((ITdPointAddress)getAddress()).getPointLocations(engine);
		}
		
		/// <summary>
		/// The cell object does the conversion and receives this operation as its source.
		/// </summary>
		[LineNumberTable(192)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/s" +
		 "ap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationPoint<**>;")]
		public override dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation toTableDesignOperation(TableDesignManager tableDesignManager)
		{
			return ((ITdCellObject)getObject()).convertToTableDesignOperation(this, tableDesignManager);
		}
		
		/// <summary>
		/// Forwards to toTableDesignOperation, so calls made through the general operation type
		/// reach the same conversion.
		/// </summary>
		[LineNumberTable(1)]
		[ModifiersAttribute(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSigAttribute("toTableDesignOperation", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)" +
		 "Ldramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperation;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual TableDesignOperation __n6ce017fbb397339cfe6cd217(TableDesignManager tdm)
		{
			return toTableDesignOperation(tdm);
		}
	}
}
