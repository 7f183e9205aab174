/*
 * Shared base for table-design tuple elements on a natural characteristic, each identified by a
 * key and a node type. The static getInstance factories build a concrete element in one of two
 * ways: from a live query-view member, giving a result, leaf or hierarchy-node element, or from a
 * stored key, node-type name and leaf flag. The instance methods go the other way. They resolve
 * the key back to a query-view member, fall back to a presentation literal, and write the key,
 * node type and characteristic into a DOM for the NATURAL_TUPLE_ELEMENT deserializer.
 */
using System;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	[Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdTupleElementNatural" })]
	public abstract class AbstractTdTupleElementNatural : TdTupleElementNaturalBase, ITdTupleElementNatural, ITdTupleElement, ITdTuple, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdLinePoint, ITdVirtualisableTuple, ITdElementNatural
	{
		public static ITdTupleElementNatural getInstance(IQvCharacteristicMember characteristicMember)
		{
			// Derives the natural characteristic from the member's own characteristic and
			// delegates to the two-argument factory.
			return AbstractTdTupleElementNatural.getInstance(characteristicMember, TdCharacteristicNatural.getInstance(characteristicMember.getCharacteristic()));
		}

		private static INodeType getNodeType(IQvCharacteristicMember characteristicMember)
		{
			// A null member throws NullPointerException here rather than returning null.
			if (characteristicMember == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}
			else
			{
				IQvNodeType iQvNodeType = null;
				// Members that are not INode have no node type; the result is null, and the
				// factory then treats the member as a leaf.
				if (characteristicMember is INode)
				{
					IQvNode node = characteristicMember.getNode();
					if (node == null)
					{
						return null;
					}
					iQvNodeType = node.getNodeType();
				}
				return iQvNodeType;
			}
		}

		private static ITdTupleElementNatural getInstance(IQvCharacteristicMember characteristicMember, ITdTupleElementNaturalNodeType nodeType, ITdCharacteristicNatural characteristic)
		{
			// A missing node type counts as a leaf, so a leaf element is built whenever there is
			// no hierarchy information.
			if (nodeType == null || nodeType.isLeaf())
			{
				return new TdTupleElementNaturalLeaf(characteristicMember, characteristic);
			}
			else
			{
				return new TdTupleElementNaturalNode(characteristicMember, characteristic, nodeType);
			}
		}

		public static ITdTupleElementNatural getInstance(IQvCharacteristicMember characteristicMember, ITdCharacteristicNatural characteristic)
		{
			// Virtual members are rejected with IllegalArgumentException before any other check.
			if (characteristicMember is ITableDesignQvCharacteristicMemberVirtual)
			{
				throw Throwable.__unmap(new IllegalArgumentException("Cannot instantiate virtual member"));
			}
			// Result members bypass the leaf/node decision entirely and get a
			// TdTupleElementResult.
			if (characteristicMember.getType().Equals((System.Object) MemberType.RESULT))
			{
				return new TdTupleElementResult(characteristicMember);
			}
			return AbstractTdTupleElementNatural.getInstance(characteristicMember, TdTupleElementNaturalNodeType.getInstance(AbstractTdTupleElementNatural.getNodeType(characteristicMember)), characteristic);
		}

		public AbstractTdTupleElementNatural(ITdCharacteristicNatural naturalCharacteristic) : base(naturalCharacteristic)
		{
		}

		protected internal abstract string getKey();

		protected internal abstract ITdTupleElementNaturalNodeType getNodeType();

		public virtual TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.TUPLE_ELEMENT;
		}

		public static AbstractTdTupleElementNatural getInstance(string key, string nodeTypeName, bool isLeaf, ITdCharacteristicNatural naturalCharacteristic)
		{
			// With isLeaf true the node-type name is ignored; otherwise it is wrapped in a new
			// TdTupleElementNaturalNodeType for the node literal.
			int leaf = isLeaf ? 1 : 0;
			if (leaf != 0)
			{
				return new TdTupleElementNaturalLeafLiteral(key, naturalCharacteristic);
			}
			else
			{
				return new TdTupleElementNaturalNodeLiteral(key, naturalCharacteristic, new TdTupleElementNaturalNodeType(nodeTypeName));
			}
		}

		protected internal virtual string extractName(IQvCharacteristicMember characteristicMember)
		{
			string name = characteristicMember.getName();
			if (name == null)
			{
				// When the member has no name, its display-key value is used instead, which
				// requires the member to be an IInfoObjectMember.
				name = ((IInfoObjectMember)characteristicMember).getValue(Presentation.DISPLAY_KEY);
			}
			return name;
		}

		public virtual IQvCharacteristicMember getQvCharacteristicMember(IQueryView queryView)
		{
			// Returns null only when the characteristic is absent from the given query view.
			IQvCharacteristic qvCharacteristic = this.getCharacteristic().getQvCharacteristic(queryView);
			IQvCharacteristicMember result;
			if (qvCharacteristic != null)
			{
				if (this.getNodeType().isLeaf())
				{
					// A leaf element is looked up directly by its key on the characteristic's
					// member accessor.
					result = (IQvCharacteristicMember)((IInfoObjectMemberAccessor)qvCharacteristic).getMember(this.getKey());
				}
				else
				{
					IQvHierarchy hierarchy = qvCharacteristic.getHierarchy();
					// Hierarchy nodes need both the node-type name and the key; without a
					// hierarchy the lookup yields null and falls through to the literal below.
					result = ((hierarchy != null) ? ((IQvCharacteristicMember)((IHierarchy)hierarchy).getNode(this.getNodeType().getNodeTypeName(), this.getKey())) : null);
				}
			}
			else
			{
				return null;
			}
			// An unresolved key still yields a member: a presentation literal whose display value
			// is the key, so callers get a non-null member whenever the characteristic exists.
			if (result == null)
			{
				ILiteralMember iLiteralMember;
				iLiteralMember = qvCharacteristic.createPresentationLiteralMember();
				iLiteralMember.setValue(Presentation.DISPLAY_KEY, this.getKey());
				return (IQvCharacteristicMember) iLiteralMember;
			}
			return result;
		}

		public virtual TdContext getContext(TableDesignManager tableDesignManager)
		{
			// Node elements show their node type in the context label, for example key "A" with
			// node type "T" gives "A (T)", while leaves show the bare key.
			string key = !this.getNodeType().isLeaf() ? new StringBuilder(this.getKey()).append(" (").append(this.getNodeType().getNodeTypeName()).append(")").ToString() : this.getKey();
			TdContextElement element = new TdContextElement(key, (IQvCharacteristic) null, this.getQvCharacteristicMember(tableDesignManager.getQueryView()), (ITableDesignOperationAddLine) null, TdContextType.CHARACTERISTIC_MEMBER);
			ArrayList acc = new ArrayList();
			((List)acc).add(element);
			return new TdContext(acc);
		}

		public virtual TdPointAddress toPoint(IMatrixInformation matrixInformation)
		{
			return base.toPointAddress();
		}

		public virtual void serializeAddress(IDomWriter domWriter)
		{
			// The element's type goes into an attribute, and key, node type and leaf flag go into
			// child elements, which the matching deserializer reads back.
			domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), this.getLineAddressType().ToString());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.KEY.ToString(), this.getKey());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.NODE_TYPE.ToString(), this.getNodeType().getNodeTypeName());
			domWriter.addElement(TdAddressDeserializer.TdDomElements.IS_LEAF.ToString(), this.getNodeType().isLeaf());
			// The characteristic writes itself between addNode and nodeCompleted, so its output is
			// nested inside the ADDRESS node.
			domWriter.addNode("ADDRESS");
			this.getCharacteristic().serializeAddress(domWriter);
			domWriter.nodeCompleted();
		}

		public virtual ITdCharacteristicNatural getCharacteristic(IMatrixInformation matrixInformation)
		{
			return this.getCharacteristic();
		}

		public virtual TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.NATURAL_TUPLE_ELEMENT;
		}

		public override string ToString()
		{
			return this.getKey();
		}

		public virtual Map getNaturalElements()
		{
			// Holds exactly one entry, mapping this element's characteristic to the element
			// itself.
			HashMap map = new HashMap();
			((Map)map).put(this.getCharacteristic(), this);
			return map;
		}

		public virtual ITdVirtualTupleElement getVirtualElement()
		{
			return null;
		}

		public override ITdTupleElementNatural getElement()
		{
			return this;
		}

		public override int hashCode()
		{
			// Hash is 31*(31*base + keyHash) + nodeTypeHash with null parts counted as 0; for base
			// 1, key 2 and node type 3 that gives 31*33+3 = 1026.
			int hash = base.hashCode();
			hash = 31 * hash + ((this.getKey() != null) ? this.getKey().GetHashCode() : 0);
			return 31 * hash + ((this.getNodeType() != null) ? this.getNodeType().GetHashCode() : 0);
		}

		public override bool equals(System.Object obj)
		{
			// Equality requires the base state to match, the other object to be of this type, and
			// equal keys and node types, with null equal only to null.
			if ((System.Object) this == obj)
			{
				return true;
			}
			else if (!base.equals(obj))
			{
				return false;
			}
			else if (!(obj is AbstractTdTupleElementNatural))
			{
				return false;
			}
			AbstractTdTupleElementNatural abstractTdTupleElementNatural = (AbstractTdTupleElementNatural) obj;
			if (this.getKey() == null)
			{
				if (abstractTdTupleElementNatural.getKey() != null)
				{
					return false;
				}
			}
			else if (!(java.lang.String.instancehelper_equals(this.getKey(), abstractTdTupleElementNatural.getKey())))
			{
				return false;
			}
			if (this.getNodeType() == null)
			{
				if (abstractTdTupleElementNatural.getNodeType() != null)
				{
					return false;
				}
			}
			else if (!(this.getNodeType().Equals(abstractTdTupleElementNatural.getNodeType())))
			{
				return false;
			}
			return true;
		}

		// The explicit interface members forward to the public virtual methods so interface calls
		// reach subclass overrides.
		ITableDesignContext ITdLineAddress.getContext(TableDesignManager tableDesignManager)
		{
			return this.getContext(tableDesignManager);
		}

		ITableDesignContext ITdAddress.getContext(TableDesignManager tableDesignManager)
		{
			return this.getContext(tableDesignManager);
		}

		ITdPointAddress ITdLinePoint.toPoint(IMatrixInformation matrixInformation)
		{
			return this.toPoint(matrixInformation);
		}

		ITdVirtualTupleElement ITdVirtualisableTuple.createAddLineOperation(TdPosition position)
		{
			return this.createAddLineOperation(position);
		}

		ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition position)
		{
			return this.createAddLineOperation(position);
		}
	}
}
