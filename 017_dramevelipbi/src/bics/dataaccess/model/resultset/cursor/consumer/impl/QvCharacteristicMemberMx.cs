/*
 * Represents one characteristic member on a result-set axis cursor, whose values are swapped out
 * each time the cursor moves. refreshData binds the member to the characteristic taken from the
 * tuple element, builds one attribute member per result-set attribute, and keeps the
 * characteristic's hierarchy only when it is assigned and active. A cursor move runs as
 * prepareCursorChange, which clears per-row state, then notifyAxisCursorChange and
 * postprocessCursorChange. Each of these three calls goes to the provider and to every attribute
 * member. Values and text live in a QvPresentationStorageMx that most getters and setters delegate
 * to. Many selection, document and RRI operations throw UnsupportedOperationException, and the
 * hierarchy navigation methods return fixed null, false or zero results.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	[Implements(new string[]{ "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx" , "dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode" , "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx" })]
	public sealed class QvCharacteristicMemberMx : global::java.lang.Object, IQvCharacteristicMemberMx, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, 
		dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, 
		dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode, IRsAxisCursorMx, 
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		// Attribute members keyed by attribute name. refreshData fills it and
		// deleteAttributeMembers empties it. Because it is readonly it is cleared in place, never
		// replaced.
		private readonly global::java.util.Map m_attributeMembersMap;
		// A value of -1 means no level. The constructor and prepareCursorChange set it to -1, and
		// notifyAxisCursorChange resolves m_level only when it is 0 or more. For example,
		// setLevelNumber(2) followed by a notify call on a node member with an active hierarchy
		// sets m_level to getLevel(2).
		private int m_levelNumber;
		// refreshData reads the characteristic from this tuple element each time it runs.
		private readonly IRsAxisTupleElementMx m_tupleElement;
		// The provider gets a back-reference to this member in the constructor. Every lifecycle
		// call (refresh, cursor change, destroy) is forwarded to it.
		private readonly global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx m_provider;
		private QvPresentationStorageMx m_presentationStorage;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView m_queryView;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal m_characteristic;
		// Non-null only when the characteristic has a hierarchy assigned and that hierarchy is
		// active. While it is null, notifyAxisCursorChange skips node type and level resolution.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy m_hierarchy;
		// prepareCursorChange resets this to null. setType must therefore run before
		// notifyAxisCursorChange, getNode or the identifier methods, because they call
		// getType().isNode() on it.
		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType m_type;
		private bool m_isHighlighted;
		// A value of -1 means no node type. notifyAxisCursorChange compares it with getId() of
		// each node type in the hierarchy.
		private int m_nodeTypeId;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType m_nodeType;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel m_level;
		// Live values view of m_attributeMembersMap, taken at the end of refreshData. The
		// cursor-change methods iterate it without a null check, so refreshData has to run before
		// them.
		private global::java.util.Collection m_attributeMembersCollection;
		// Each attribute member is destroyed through the values view before the map is cleared.
		// Clearing the map first would empty the view, and the members would never be destroyed.
		private void deleteAttributeMembers()
		{
			if (m_attributeMembersCollection != null)
			{
				global::java.util.Iterator i = m_attributeMembersCollection.iterator();
				while (i.hasNext())
				{
					QvAttributeMemberMx proxy = (QvAttributeMemberMx)i.next();
					proxy.destroy();
				}
				m_attributeMembersCollection = null;
			}
			// The clear also runs when no view exists yet, for example on the first refreshData,
			// where the map is still empty.
			m_attributeMembersMap.clear();
		}
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return m_type;
		}
		public string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return m_presentationStorage.getValue(presentation);
		}
		public string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return m_presentationStorage.getValue(presentation, presentationType);
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType getNodeType()
		{
			return m_nodeType;
		}
		public string getName()
		{
			return m_presentationStorage.getName();
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject getInfoObject()
		{
			return m_characteristic;
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic()
		{
			return m_characteristic;
		}
		// For a member of a non-structure characteristic that is a node and has a resolved node
		// type, the member is looked up by name in the node type. Otherwise it is looked up by
		// name in the characteristic. If that lookup returns null, the provider's info object
		// member is used as the key instead, so the result can still be null.
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getPermaObject()
		{
			string name = getName();
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member;
			if (!getCharacteristic().isStructure() && getType().isNode() && m_nodeType != null)
			{
				// This branch has no fallback, so a null from the node type lookup is returned
				// unchanged.
				member = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)m_nodeType).getMember(name);
				return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)member;
			}
			object found = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)m_characteristic).getMember(name);
			if ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)found == null)
			{
				// Fallback for the case where the name lookup finds nothing. It is skipped when
				// the provider has no info object member.
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerIOM = m_provider.getProviderInfoObjectMember();
				if (providerIOM != null)
				{
					found = m_characteristic.getMember(providerIOM);
				}
			}
			return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)found;
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy getHierarchy()
		{
			return getCharacteristic().getHierarchy();
		}
		// A cursor member has no parent, so this always returns null, and hasParent returns false
		// to match.
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getParent()
		{
			return null;
		}
		// Returns this member only when its current type is a node, otherwise null. It needs
		// m_type to be set for the current row.
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getNode()
		{
			if (getType().isNode())
			{
				return this;
			}
			return null;
		}
		// The lookup is by attribute name. It returns null for any attribute that was not among
		// the result-set attributes at the last refreshData.
		public IQvAttributeMemberMx getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return (IQvAttributeMemberMx)m_attributeMembersMap.get(attribute.getName());
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember retrievePermaObject()
		{
			return getPermaObject();
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
		{
			return m_queryView;
		}
		// The member registers itself with the provider before its presentation storage is
		// created. The level number starts at -1, meaning no level.
		public QvCharacteristicMemberMx(IRsAxisTupleElementMx tupleElement, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx provider)
		{
			m_attributeMembersMap = new HashMap();
			m_levelNumber = -1;
			m_tupleElement = tupleElement;
			m_provider = provider;
			m_provider.setCharacteristicMember(this);
			m_presentationStorage = new QvPresentationStorageMx(this);
		}
		// Tears down the provider first, then the attribute members, then the presentation
		// storage, and drops every reference. Unlike prepareCursorChange, it leaves m_levelNumber
		// at 0 rather than -1.
		public void destroy()
		{
			m_provider.destroy();
			deleteAttributeMembers();
			m_queryView = null;
			m_characteristic = null;
			m_hierarchy = null;
			m_type = null;
			m_isHighlighted = false;
			m_nodeTypeId = -1;
			m_nodeType = null;
			m_presentationStorage.destroy();
			m_presentationStorage = null;
			m_level = null;
			m_levelNumber = 0;
		}
		// Rebinds the member to the tuple element's current characteristic and query view before
		// anything else is refreshed. The old attribute members are destroyed after the
		// presentation storage refresh. New attribute providers are created only after the
		// provider's own refreshData.
		public void refreshData()
		{
			m_characteristic = m_tupleElement.getCharacteristic();
			m_queryView = m_characteristic.getQueryView();
			m_presentationStorage.refreshData();
			deleteAttributeMembers();
			m_provider.refreshData();
			global::dramevel.ip.bi.@base.application.@base.IModifiableList resultSetAttributes = m_characteristic.getResultSetAttributes();
			// The result-set attribute list is cast to java.util.List to get size and indexed
			// access.
			int count = ((List)resultSetAttributes).size();
			// For example, three result-set attributes produce three QvAttributeMemberMx objects,
			// each with its own provider from createAttributeMemberProvider, keyed by name. If a
			// name repeats, only the last member with that name stays in the map.
			for (int i = 0; i < count; i++)
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute qvAttribute = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)((List)resultSetAttributes).get(i);
				global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx providerAttribute = m_provider.createAttributeMemberProvider();
				QvAttributeMemberMx member = new QvAttributeMemberMx(qvAttribute, providerAttribute);
				m_attributeMembersMap.put(qvAttribute.getName(), member);
				member.refreshData();
			}
			// The view is taken after the loop. It stays live, so it reflects the map's contents
			// from then on.
			m_attributeMembersCollection = m_attributeMembersMap.values();
			// The hierarchy is cleared first and then kept only when it is assigned and active.
			m_hierarchy = null;
			if (m_characteristic.isHierarchyAssigned())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy proxy = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)m_characteristic).getHierarchy();
				if (proxy.isActive())
				{
					m_hierarchy = proxy;
				}
			}
		}
		// Clears the per-row state before the cursor moves: type, highlight, node type id and node
		// type, level and level number. It then resets the storage, each attribute member and the
		// provider, in that order. After this call, setType has to run before
		// notifyAxisCursorChange.
		public void prepareCursorChange()
		{
			m_type = null;
			m_isHighlighted = false;
			m_nodeTypeId = -1;
			m_nodeType = null;
			m_presentationStorage.prepareCursorChange();
			m_level = null;
			m_levelNumber = -1;
			global::java.util.Iterator i = m_attributeMembersCollection.iterator();
			while (i.hasNext())
			{
				QvAttributeMemberMx member = (QvAttributeMemberMx)i.next();
				member.prepareCursorChange();
			}
			m_provider.prepareCursorChange();
		}
		// The provider and presentation storage are updated first. After that, node type and level
		// are resolved from the id and level number set since prepareCursorChange, and finally
		// every attribute member is notified with the same index and delta.
		public void notifyAxisCursorChange(int newIndex, int delta)
		{
			m_provider.notifyAxisCursorChange(newIndex, delta);
			m_presentationStorage.notifyAxisCursorChange(newIndex, delta);
			if (getType().isNode() && m_hierarchy != null)
			{
				// Node types are resolved only for non-structure characteristics. The search is
				// linear and stops at the first type whose id equals m_nodeTypeId. If no id
				// matches, m_nodeType stays null from prepareCursorChange.
				if (!m_characteristic.isStructure())
				{
					IUnmodifiableList nodeTypes = m_hierarchy.getNodeTypesExt();
					global::java.util.Iterator j = nodeTypes.iterator();
					while (j.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType nodeType = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType)j.next();
						if (nodeType.getId() != m_nodeTypeId)
						{
							continue;
						}
						m_nodeType = nodeType;
						break;
					}
				}
				if (m_levelNumber >= 0)
				{
					m_level = m_hierarchy.getLevel(m_levelNumber);
				}
			}
			global::java.util.Iterator i = m_attributeMembersCollection.iterator();
			while (i.hasNext())
			{
				QvAttributeMemberMx member = (QvAttributeMemberMx)i.next();
				member.notifyAxisCursorChange(newIndex, delta);
			}
		}
		// Runs after notifyAxisCursorChange. The provider goes first, then each attribute member.
		public void postprocessCursorChange()
		{
			m_provider.postprocessCursorChange();
			global::java.util.Iterator i = m_attributeMembersCollection.iterator();
			while (i.hasNext())
			{
				QvAttributeMemberMx member = (QvAttributeMemberMx)i.next();
				member.postprocessCursorChange();
			}
		}
		public void setPresentationValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, string value)
		{
			m_presentationStorage.setPresentationValue(presentation, presentationType, value);
		}
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType getDefaultPresentationType()
		{
			return m_presentationStorage.getDefaultPresentationType();
		}
		public void setDefaultPresentationType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType defaultPresentationType)
		{
			m_presentationStorage.setDefaultPresentationType(defaultPresentationType);
		}
		// Base values are the same as the plain values; both overloads delegate to getValue.
		public string getBaseValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return getValue(presentation);
		}
		public string getBaseValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			return getValue(presentation, presentationType);
		}
		// Cursor members have no alternative name or subtype. These methods return fixed null or
		// false values.
		public string getAlternativeName()
		{
			return null;
		}
		public bool hasAlternativeName()
		{
			return false;
		}
		public string getText()
		{
			return m_presentationStorage.getText();
		}
		// None of the four display string overloads is supported; each one throws.
		public string getDisplayString()
		{
			throw new UnsupportedOperationException();
		}
		public string getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			throw new UnsupportedOperationException();
		}
		public string getDisplayString(bool omitAttributes)
		{
			throw new UnsupportedOperationException();
		}
		public string getDisplayString(global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
		{
			throw new UnsupportedOperationException();
		}
		public Date getDate()
		{
			return m_presentationStorage.getDate();
		}
		public void setDate(long timeInMilliseconds)
		{
			m_presentationStorage.setDate(timeInMilliseconds);
		}
		public double getDouble()
		{
			return m_presentationStorage.getDouble();
		}
		public int getInt()
		{
			return m_presentationStorage.getInt();
		}
		public long getLong()
		{
			return m_presentationStorage.getLong();
		}
		public void setInt(int value)
		{
			m_presentationStorage.setInt(value);
		}
		public void setDouble(double value)
		{
			m_presentationStorage.setDouble(value);
		}
		public long getTimeSpan()
		{
			return m_presentationStorage.getTimeSpan();
		}
		public void setTimeSpan(long timeSpan)
		{
			m_presentationStorage.setTimeSpan(timeSpan);
		}
		public bool getBoolean()
		{
			return m_presentationStorage.getBoolean();
		}
		public void setBoolean(bool value)
		{
			m_presentationStorage.setBoolean(value);
		}
		public void setType(global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType type)
		{
			m_type = type;
		}
		public global::dramevel.ip.bi.@base.application.@base.SemanticValueType getSubType()
		{
			return null;
		}
		public bool hasSubType()
		{
			return false;
		}
		// Selection membership, creating a selection, documents and RRI operations are not
		// supported here; each throws UnsupportedOperationException.
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			throw new UnsupportedOperationException();
		}
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, string memberPath)
		{
			throw new UnsupportedOperationException();
		}
		public ISingleMember createSelection()
		{
			throw new UnsupportedOperationException();
		}
		// A node member serializes three parts: the HIERARCHY_NODE type name, the node type name
		// and the member name. A result member returns only its type name. Any other member
		// serializes its type name and member name. The node branch needs getNodeType to be
		// non-null.
		public string getMemberIdentifier()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType type = getType();
			if (type.isNode())
			{
				string[] array = new string[3];
				array[0] = global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE.getName();
				array[1] = getNodeType().getName();
				array[2] = getName();
				return ComponentSerializer.serialize(array);
			}
			return type.isResult() ? getType().getName() : ComponentSerializer.serialize(getType().getName(), getName());
		}
		// This builds the same identifiers as getMemberIdentifier, with the info object name
		// inserted after the type name. For example, a node yields four parts: HIERARCHY_NODE
		// name, info object name, node type name and member name.
		public string getGlobalMemberIdentifier()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType type = getType();
			return type.isNode() ? ComponentSerializer.serialize(new string[] { global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE.getName(), getInfoObject().getName(), getNodeType().getName(), getName() }) : (type.isResult() ? getType().getName() : ComponentSerializer.serialize(getType().getName(), getInfoObject().getName(), getName()));
		}
		public bool isHighlighted()
		{
			return m_isHighlighted;
		}
		public void setIsHighlighted(bool isHighlighted)
		{
			m_isHighlighted = isHighlighted;
		}
		public IBIResourceList getDocuments()
		{
			throw new UnsupportedOperationException();
		}
		public bool hasDocuments()
		{
			throw new UnsupportedOperationException();
		}
		public bool subComponentsHaveDifferentRRIReceivers()
		{
			throw new UnsupportedOperationException();
		}
		public List getRRIReceivers()
		{
			throw new UnsupportedOperationException();
		}
		public bool isGenericRRISender()
		{
			throw new UnsupportedOperationException();
		}
		public bool isRRISender()
		{
			throw new UnsupportedOperationException();
		}
		public global::dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			throw new UnsupportedOperationException();
		}
		// Raw node type id, -1 when none is set. notifyAxisCursorChange turns it into m_nodeType.
		protected internal int getNodeTypeId()
		{
			return m_nodeTypeId;
		}
		public void setNodeTypeId(int nodeTypeId)
		{
			m_nodeTypeId = nodeTypeId;
		}
		// Child counts are always zero, and the child, ancestor and intersection queries below
		// return null. Hierarchy navigation is not exposed through this cursor member.
		public int countChildren()
		{
			return 0;
		}
		public int countChildrenEstimate()
		{
			return 0;
		}
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType descendantsContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			return null;
		}
		public IUnmodifiableList getAncestorsPathNodes()
		{
			return null;
		}
		public IUnmodifiableList getChildren()
		{
			return null;
		}
		public List getChildren(int fromIndex, int toIndex)
		{
			return null;
		}
		public IUnmodifiableList getChildren(int drillLevel)
		{
			return null;
		}
		// The level number only takes effect on the next notifyAxisCursorChange, which resolves it
		// against m_hierarchy.
		public void setLevelNumber(int levelNumber)
		{
			m_levelNumber = levelNumber;
		}
		protected internal int getLevelNumber()
		{
			return m_levelNumber;
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel getLevel()
		{
			return m_level;
		}
		public string getNodeName()
		{
			return null;
		}
		public bool hasParent()
		{
			return false;
		}
		public bool isDescendantNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode descendant)
		{
			return false;
		}
		public bool isLeaf()
		{
			return false;
		}
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType leavesContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			return null;
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
		{
			return m_queryView;
		}
		public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic()
		{
			return m_characteristic;
		}
		// Always returns false. getPermaObject is used to reach the matching stable member.
		public bool isPermaObject()
		{
			return false;
		}
		// Selection input strings and the internal id are not supported here; each of these
		// methods throws.
		public string getInputStringForSelection()
		{
			throw new UnsupportedOperationException();
		}
		public bool hasInputStringForSelection()
		{
			throw new UnsupportedOperationException();
		}
		public int getInternalId()
		{
			throw new UnsupportedOperationException();
		}
		// Every cursor member reports REGULAR_KEY, whatever its type.
		public global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
		}
		// The explicit interface implementations below forward to the public methods of the same
		// name. The return types are narrowed as each interface requires.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return getAttributeMember(attribute);
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getCharacteristic()
		{
			return getCharacteristic();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode()
		{
			return getNode();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
		{
			return getPermaObject();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			return getAttributeMember(attribute);
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return getInfoObject();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return getPermaObject();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getParent()
		{
			return getParent();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getNodeType()
		{
			return getNodeType();
		}
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode.getHierarchy()
		{
			return getHierarchy();
		}
	}
}
