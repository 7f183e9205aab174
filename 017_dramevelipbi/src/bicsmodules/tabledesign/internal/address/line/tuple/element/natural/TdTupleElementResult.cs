/*
 * Models the result line of one natural characteristic in a table-design address, identified by
 * that characteristic plus an aggregation type. The characteristic lives in a
 * TdTupleElementNaturalBaseDelegatable, and most locating, presence, axis, point and add-line work
 * is forwarded to it. Only the aggregation type, the cached context and the span logic are held
 * here. Span handling relies on the matrix engine's result span: adjustLineLocation substitutes
 * that span for a container when both share an axis and a line. The closing members route
 * interface-typed calls onto the class's own public methods, so every entry path runs the same
 * logic.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
using ITdIntegerSet = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.ITdIntegerSet;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;
using java;
using java.lang;
using java.util;
using System.ComponentModel;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{

	[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdTupleElementNatural", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdSpanAddress" })]
	public class TdTupleElementResult : AbstractTdLineAddress, ITdTupleElementNatural, ITdTupleElement, ITdTuple, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdLinePoint, ITdVirtualisableTuple, ITdElementNatural, ITdSpanAddress
	{
		// Filled on the first getContext call and never reset, so later calls return the same
		// context even if a different manager is passed.
		private TdContext context;



		// Assigned in both constructors after the null check, so it is non-null once construction
		// succeeds; equals and hashCode rest on it.
		internal TdTupleElementNaturalBaseDelegatable baseFunctionality;


		// Aggregation type of the result; part of equality and written out as the AGGREGATION_TYPE
		// element.
		internal QvCharacteristicResultAggregationType type;


		[LineNumberTable(new byte[] { 159, 191, 136, 140, 102, 171, 107, 103, 108, 101, 171, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleElementResult(IQvCharacteristicMember characteristicMember) : base()
		{
			// A member whose characteristic has no natural counterpart is rejected with
			// NullPointerException before any field is set.
			ITdCharacteristicNatural tdCharacteristicNatural = TdCharacteristicNatural.getInstance(characteristicMember.getCharacteristic());
			if (tdCharacteristicNatural == null)
			{
				System.Exception ex = new NullPointerException();
				throw Throwable.__unmap(ex);
			}
			// Only result members carry an aggregation type; any other member kind falls back to
			// DEFAULT_AGGREGATION.
			if (characteristicMember is IQvCharacteristicMemberResult)
			{
				IQvCharacteristicMemberResult iQvCharacteristicMemberResult = (IQvCharacteristicMemberResult)characteristicMember;
				this.type = iQvCharacteristicMemberResult.getAggregationType();
			}
			else
			{
				this.type = QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION;
			}
			this.baseFunctionality = new TdTupleElementNaturalBaseDelegatable(tdCharacteristicNatural, this);
		}

		[LineNumberTable(137), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdCharacteristicNatural getCharacteristic()
		{
			return this.baseFunctionality.getCharacteristic();
		}

		[LineNumberTable(77), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.TUPLE_RESULT;
		}

		public virtual QvCharacteristicResultAggregationType getResultType()
		{
			return this.type;
		}

		[LineNumberTable(233), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Upper-cased aggregation name, then the characteristic in parentheses; e.g. a type
			// named "sum" on characteristic C gives "SUM (C)". getContext uses this string as the
			// context element's label.
			return new StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_toUpperCase(this.getResultType().getName()))).append(" (").append(this.baseFunctionality.getCharacteristic()).append(")").ToString();
		}

		[LineNumberTable(new byte[] { 127, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvCharacteristicMember getQvCharacteristicMember(IQueryView queryView)
		{
			IQvCharacteristic qvCharacteristic = this.getCharacteristic().getQvCharacteristic(queryView);
			// Yields null when the characteristic is not present in the given query view.
			return (qvCharacteristic == null) ? null : qvCharacteristic.getResultMember(this.getResultType());
		}

		[LineNumberTable(157), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdOperationAddLineTupleElement createAddLineOperation(TdPosition position)
		{
			return this.baseFunctionality.createAddLineOperation(position);
		}

		[LineNumberTable(new byte[] { 160, 70, 139, 127, 21, 116, 101, 159, 0, 102, 104, 140 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override ITableDesignContext getContext(TableDesignManager tableDesignManager)
		{
			if (this.context == null)
			{
				TdContextElement tdContextElement;
				// Empty characteristics, on either axis variant, get no member lookup and are
				// tagged EMPTY_CHARACTERISTIC_MEMBER; all others resolve their member through the
				// manager's query view.
				if (this.getCharacteristic().getLineAddressType().Equals(TdLineAddressType.CHARACTERISTIC_EMPTY) || this.getCharacteristic().getLineAddressType().Equals(TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS))
				{
					tdContextElement = new TdContextElement(this.ToString(), null, null, null, TdContextType.EMPTY_CHARACTERISTIC_MEMBER);
				}
				else
				{
					tdContextElement = new TdContextElement(this.ToString(), null, this.getQvCharacteristicMember(tableDesignManager.getQueryView()), null, TdContextType.CHARACTERISTIC_MEMBER);
				}
				ArrayList arrayList = new ArrayList();
				arrayList.add(tdContextElement);
				this.context = new TdContext(arrayList);
			}
			return this.context;
		}

		[LineNumberTable(172), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdPointAddress toPoint(IMatrixInformation matrixInformation)
		{
			// The matrix information is not consulted; the point comes from the base functionality
			// alone.
			return this.baseFunctionality.toPointAddress();
		}

		[LineNumberTable(new byte[] { 17, 104, 102, 139, 109, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public TdTupleElementResult(ITdCharacteristicNatural naturalCharacteristic, QvCharacteristicResultAggregationType resultType) : base()
		{
			if (naturalCharacteristic == null)
			{
				System.Exception ex = new NullPointerException();
				throw Throwable.__unmap(ex);
			}
			this.baseFunctionality = new TdTupleElementNaturalBaseDelegatable(naturalCharacteristic, this);
			this.type = resultType;
		}

		[LineNumberTable(new byte[] { 35, 104, 124, 130, 98, 103, 121, 120, 98, 229, 61, 232, 70, 108, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer adjustLineLocation(ITdLineAddress lineAddress, TdLineRangeContainer lineContainer, TdMxGridMatrixEngine engine)
		{
			// The engine's result span may be null; every later use checks for that.
			TdLineRangeContainer resultSpan = engine.getResultSpan(this);
			TdLineRangeContainer result;
			// A span on a different axis than the container makes the whole adjustment yield null
			// rather than either container.
			if (resultSpan != null && !resultSpan.getAxis().Equals(lineContainer.getAxis()))
			{
				result = null;
			}
			else
			{
				// overlaps acts as a flag: it becomes 1 as soon as any line of the container also lies
				// in the span, and the loop stops there.
				int overlaps = 0;
				ITdIntegerSet lines = lineContainer.getLines();
				Iterator iterator = lines.iterator();
				while (iterator.hasNext())
				{
					Integer value = (Integer)iterator.next();
					if (resultSpan != null && resultSpan.getLines().contains(value))
					{
						overlaps = 1;
						break;
					}
				}
				// Outcomes, e.g. span {4,5}: container {5,6} on the same axis gives the span;
				// container {7} gives the container unchanged; with no span the container is
				// always returned.
				if (resultSpan != null && overlaps != 0)
				{
					result = resultSpan;
				}
				else
				{
					result = lineContainer;
				}
			}
			return result;
		}

		[LineNumberTable(109), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TdLineRangeContainer getSpan(TdLineRangeContainer otherLineContainer, TdMxGridMatrixEngine engine)
		{
			// Returns the engine's result span for this element, which may be null, as
			// adjustLineLocation allows for.
			return engine.getResultSpan(this);
		}

		[LineNumberTable(new byte[] { 64, 123, 123, 107, 113, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override void serializeAddress(IDomWriter domWriter)
		{
			// Write order matters for reading back: type attribute on the current node, then the
			// AGGREGATION_TYPE element, then an ADDRESS child holding the characteristic's own
			// address, closed by nodeCompleted.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.AGGREGATION_TYPE.ToString(), this.type.getName());
			domWriter.addNode("ADDRESS");
			this.baseFunctionality.getCharacteristic().serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}

		[LineNumberTable(124), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressDeserializer deserializationMethod()
		{
			// Matches the TUPLE_RESULT type written by serializeAddress, pairing this class with
			// its deserializer.
			return TdAddressDeserializer.TUPLE_RESULT;
		}

		[LineNumberTable(132), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ITdCharacteristicNatural getCharacteristic(IMatrixInformation matrixInformation)
		{
			// Same result as the parameterless overload; the matrix information is ignored.
			return this.baseFunctionality.getCharacteristic();
		}

		[LineNumberTable(142), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
		{
			return this.baseFunctionality.getLineLocation(engine);
		}

		[LineNumberTable(147), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isPresent(TdMxGridMatrixEngine engine)
		{
			return this.baseFunctionality.isPresent(engine);
		}

		[LineNumberTable(152), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAxis getAxis(IMatrixInformation matrixInformation)
		{
			return this.baseFunctionality.getAxis(matrixInformation);
		}

		[LineNumberTable(162), Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<*>;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public override List getParentOperations()
		{
			return this.baseFunctionality.getParentOperations();
		}

		[LineNumberTable(167), MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressType getAddressType()
		{
			return this.baseFunctionality.getAddressType();
		}

		[LineNumberTable(new byte[] { 160, 87, 98, 127, 3 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 1;
			// Only baseFunctionality feeds the hash (31 * 1 + its hash), so elements differing
			// just in aggregation type collide, while equals still tells them apart; equal objects
			// thus keep equal hashes.
			hash = 31 * hash + ((this.baseFunctionality != null) ? this.baseFunctionality.hashCode() : 0);
			return hash;
		}

		[LineNumberTable(new byte[] { 160, 94, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130, 113, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			bool result;
			if (this == obj)
			{
				result = true;
			}
			else
			{
				if (obj == null)
				{
					result = false;
				}
				else
				{
					// The type test admits subclasses, so a TdTupleElementResultSpanInclusion can
					// equal a plain TdTupleElementResult with the same base functionality and
					// DEFAULT_AGGREGATION.
					if (!(obj is TdTupleElementResult))
					{
						result = false;
					}
					else
					{
						TdTupleElementResult tdTupleElementResult = (TdTupleElementResult)obj;
						if (this.baseFunctionality == null)
						{
							if (tdTupleElementResult.baseFunctionality != null)
							{
								return false;
							}
						}
						else
						{
							if (!this.baseFunctionality.equals(tdTupleElementResult.baseFunctionality))
							{
								return false;
							}
						}
						// Aggregation types are compared by reference, not with equals.
						bool typeDiffers = this.type != tdTupleElementResult.type;
						result = ((!typeDiffers) ? true : false);
					}
				}
			}
			return result;
		}

		[LineNumberTable(new byte[] { 160, 124, 102, 115 }), Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Map getNaturalElements()
		{
			// Returns a fresh single-entry map from this element's characteristic to the element
			// itself.
			HashMap hashMap = new HashMap();
			hashMap.put(this.baseFunctionality.getCharacteristic(), this);
			return hashMap;
		}

		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
		public virtual ITdVirtualTupleElement getVirtualElement()
		{
			// This element never has a virtual counterpart.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining), NameSig("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine;"), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual ITdOperationAddLine createAddLineOperationAsAddLine(TdPosition tp)
		{
			// These public forwarders let callers that expect a narrower return type reach the
			// typed methods above; each just calls the corresponding typed method.
			return this.createAddLineOperation(tp);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), NameSig("createAddLineOperation", "(Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdVirtualTupleElement;")]
		public virtual ITdVirtualTupleElement createAddLineOperationAsVirtualElement(TdPosition tp)
		{
			return this.createAddLineOperation(tp);
		}

		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), MethodImpl(MethodImplOptions.NoInlining), NameSig("getContext", "(Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;"), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual ITableDesignContext getTableDesignContext(TableDesignManager tdm)
		{
			return this.getContext(tdm);
		}

		[EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1), NameSig("toPoint", "(Ldramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.common.IMatrixInformation;)Ldramevel.ip.bi.bicsmodules.tabledesign.internal.address.point.ITdPointAddress;"), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public virtual ITdPointAddress toPointAddress(IMatrixInformation imi)
		{
			return this.toPoint(imi);
		}

		[HideFromJava]
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager tableDesignManager)
		{
			// Explicit interface members go through the forwarders above, so interface calls reach
			// the same cached context, point and operation logic as direct calls.
			return this.getTableDesignContext(tableDesignManager);
		}

		[HideFromJava]
		ITableDesignContext ITdAddress.getContext(TableDesignManager tableDesignManager)
		{
			return this.getTableDesignContext(tableDesignManager);
		}

		[HideFromJava]
		ITdPointAddress ITdLinePoint.toPoint(IMatrixInformation matrixInformation)
		{
			return this.toPointAddress(matrixInformation);
		}

		[HideFromJava]
		ITdVirtualTupleElement ITdVirtualisableTuple.createAddLineOperation(TdPosition position)
		{
			return this.createAddLineOperationAsVirtualElement(position);
		}

		[HideFromJava]
		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
		{
			return this.createAddLineOperationAsAddLine(position);
		}
	}
}
