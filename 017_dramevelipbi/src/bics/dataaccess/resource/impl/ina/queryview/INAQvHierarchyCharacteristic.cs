/*
 * Models an INA query-view characteristic that can switch between flat member access and access
 * through one of several metadata hierarchies. The constructor parses the hierarchies from a JSON
 * array into mdHierarchies and applies the DefaultHierarchy entry if there is one. Member lookups,
 * empty and null members, member-access sorting, literal support and the names used in queries all
 * consult the assigned hierarchy, and fall back to the base characteristic when there is none.
 * Assigning a hierarchy rebuilds it, moves this characteristic's selection ranges onto its nodes,
 * drops the cached sorting and raises STATE_CHANGED. A fixed hierarchy blocks any later
 * reassignment.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport" })]
	public partial class INAQvHierarchyCharacteristic : global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport
	{
		// The hierarchy currently in effect, or null for flat access. Only setHierarchy replaces
		// it, and the hierarchy-aware overrides below test it to choose between the hierarchy and
		// the base characteristic.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy assignedHierarchy;

		// This class sets it only in setHierarchy, only to true and only while a hierarchy is
		// assigned, so when it is true assignedHierarchy is non-null. While it is true,
		// setHierarchy refuses changes and getMdHierarchies reports just the assigned hierarchy.
		internal bool fixHierarchy;

		// Metadata hierarchies parsed by createHierarchies. Once the hierarchy is fixed,
		// getMdHierarchies overwrites this list in place, and the other parsed entries are then
		// gone for good.
		internal java.util.List mdHierarchies;

		public static void dla()
		{
		}

		// Returns the assigned hierarchy itself, or null when none is assigned. The interface
		// forwarders at the end of the class also end up here.
		public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy getHierarchy()
		{
			return assignedHierarchy;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 4, 107, 107, 104, 112, 151 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQueryView;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INADimension;>;Lcom/sap/ip/bi/bics/json/api/IJsonObject;Lcom/sap/ip/bi/bics/json/api/IJsonArray;)V")]
		public INAQvHierarchyCharacteristic(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector, global::java.util.List dimensions, global::dramevel.ip.bi.bics.json.api.IJsonObject characteristicJSON, global::dramevel.ip.bi.bics.json.api.IJsonArray hierarchiesJSON) : base(selector, dimensions, characteristicJSON)
		{
			// The list is created after the base constructor and before createHierarchies, which
			// appends to it. The default lookup below reads the filled list, so these three steps
			// must run in this order.
			mdHierarchies = new global::java.util.ArrayList();
			createHierarchies(hierarchiesJSON);
			// If the named default is not in the parsed list, getMdHierarchy returns null.
			// setHierarchy(null) then leaves the characteristic flat but still raises
			// STATE_CHANGED.
			if (characteristicJSON.has("DefaultHierarchy"))
			{
				setHierarchy(getMdHierarchy(characteristicJSON.getString("DefaultHierarchy")));
			}
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 35, 107, 108, 107, 141 })]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INAMdHierarchy;>;")]
		public virtual global::java.util.List getMdHierarchies()
		{
			// When the hierarchy is fixed, the list is cleared and refilled with the assigned
			// hierarchy's metadata, so callers see exactly one entry. The same list object is
			// returned in both cases.
			if (fixHierarchy)
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy mdHierarchy = assignedHierarchy.getMdHierarchy();
				mdHierarchies.clear();
				mdHierarchies.add(mdHierarchy);
			}
			return mdHierarchies;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 98, 103, 103, 101, 108, 113, 133, 98, 229, 58, 232, 72 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getMdHierarchy(global::System.String name)
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy result = null;
			// The search goes through getMdHierarchies, so a fixed characteristic can find only
			// its fixed hierarchy.
			global::java.util.List hierarchies = getMdHierarchies();
			global::java.util.Iterator iterator = hierarchies.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy)iterator.next();
				// The comparison is an exact, case-sensitive string match, and the first match
				// wins, so with duplicate names later entries are never returned. When nothing
				// matches, the result stays null.
				if (!((System.Object)hierarchy.getName()).Equals(name))
				{
					continue;
				}
				result = hierarchy;
				break;
			}
			return result;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 66, 104 })]
		public virtual void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
		{
			// A plain assignment: the hierarchy can still be replaced by a later call.
			setHierarchy(hierarchy, false);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 75, 104 })]
		public virtual void setFixHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
		{
			// Works like setHierarchy, but also locks the characteristic when the hierarchy is
			// non-null and none is fixed yet. A null argument clears the assignment without fixing
			// anything.
			setHierarchy(hierarchy, true);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 44, 102, 115, 107, 109, 237, 61, 232, 71 })]
		private void createHierarchies(global::dramevel.ip.bi.bics.json.api.IJsonArray hierarchiesJSON)
		{
			// A null array leaves the list empty. Elements that are not JSON objects are skipped,
			// so the list can be shorter than the array.
			if (hierarchiesJSON != null)
			{
				global::java.util.Iterator iterator = hierarchiesJSON.iterator();
				while (iterator.hasNext())
				{
					System.Object element = iterator.next();
					if (!(element is global::dramevel.ip.bi.bics.json.api.IJsonObject))
					{
						continue;
					}
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy hierarchy = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy(this, (global::dramevel.ip.bi.bics.json.api.IJsonObject)element);
					mdHierarchies.add(hierarchy);
				}
			}
		}

		// Shared by setHierarchy and setFixHierarchy; fix decides whether a successful assignment
		// also locks the characteristic.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 110, 99, 139, 127, 25, 195, 103, 103, 102, 114, 108, 209, 107, 102, 231, 71, 102, 102, 253, 70, 121, 127, 2, 105, 115, 147, 127, 0, 243, 58, 41, 235, 78, 206, 106, 123, 127, 2, 105, 115, 159, 0, 127, 0, 255, 0, 58, 44, 236, 86, 107 })]
		private void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy, global::System.Boolean fix)
		{
			System.Int32 fixValue = (fix ? 1 : 0);
			// Once the hierarchy is fixed, nothing changes and no event is raised. Instead, a
			// WARNING with the key FIX_HIERARCHY and this characteristic's name goes to the
			// application's message manager.
			if (fixHierarchy)
			{
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getQueryView().getApplication().getMessageManagerBase()).addMessage(global::dramevel.ip.bi.@base.application.message.Level.WARNING, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "FIX_HIERARCHY", new System.Object[1]
				{
					((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getName()
				});
			}
			else
			{
				// Both fields are cleared first, so a null argument ends in the flat state.
				// getMemberAccessSorting later rebuilds the sorting as MEMBERS or HIERARCHY to
				// match the new state.
				assignedHierarchy = null;
				memberAccessSorting = null;
				if (hierarchy != null)
				{
					// Each call creates a fresh query-view hierarchy, activates it and registers
					// this characteristic for its STATE_CHANGED events. The previous object is no
					// longer referenced here.
					assignedHierarchy = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy(this, (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy)hierarchy);
					assignedHierarchy.setActive(true);
					assignedHierarchy.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
				if (assignedHierarchy != null)
				{
					// Only ever sets fixHierarchy to true, never back to false.
					if (fixValue != 0)
					{
						fixHierarchy = fixValue != 0;
					}
					// Makes two passes over the same ranges. The first gathers the names of
					// members that need a node of the new hierarchy, so all of them are fetched in
					// one getMembers call; the second swaps the nodes in.
					global::java.util.ArrayList names = new global::java.util.ArrayList();
					global::java.util.ArrayList componentLists = new global::java.util.ArrayList();
					// The component lists for this characteristic from the selection's cartesian
					// product are copied into a local list, so both passes walk the same lists.
					componentLists.addAll((global::java.util.Collection)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getQueryView().getSelectionState().getCartesianProduct().getComponentsForInfoObject(this));
					global::java.util.Iterator listIterator = componentLists.iterator();
					while (listIterator.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)listIterator.next();
						global::java.util.Iterator componentIterator = componentList.getComponents().iterator();
						while (componentIterator.hasNext())
						{
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent component = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)componentIterator.next();
							// Every component is cast to INARange. The low member is tested
							// without a null check, but a null member fails the type test in
							// memberNeedsUpdating and is skipped; the high member is tested only
							// when present.
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)(System.Object)component;
							if (memberNeedsUpdating(range.getLow(), hierarchy))
							{
								names.add(range.getLow().getName());
							}
							if (range.getHigh() != null && memberNeedsUpdating(range.getHigh(), hierarchy))
							{
								names.add(range.getHigh().getName());
							}
						}
					}
					// Example: for a range from flat member A to node B, where B already belongs
					// to this hierarchy, only A is collected. getMembers returns A's node, the map
					// keys it by name, and the second pass replaces the low member and leaves B
					// alone.
					global::java.util.List nodes = assignedHierarchy.getMembers(names);
					global::java.util.HashMap nodesByName = getNameMap(nodes);
					listIterator = componentLists.iterator();
					while (listIterator.hasNext())
					{
						global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)listIterator.next();
						global::java.util.Iterator componentIterator = componentList.getComponents().iterator();
						while (componentIterator.hasNext())
						{
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent component = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)componentIterator.next();
							global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)(System.Object)component;
							// The test is run again rather than remembered, and each replacement
							// is looked up by member name in nodesByName.
							if (memberNeedsUpdating(range.getLow(), hierarchy))
							{
								range.setLow((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)nodesByName.get(range.getLow().getName()));
							}
							if (range.getHigh() != null && memberNeedsUpdating(range.getHigh(), hierarchy))
							{
								range.setHigh((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)nodesByName.get(range.getHigh().getName()));
							}
						}
					}
				}
				// Raised whether a hierarchy was assigned or cleared, but never in the fixed
				// branch above.
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		// Returns true only for a characteristic member that is not already a node of the given
		// metadata hierarchy, compared by reference. Every other member type, including null,
		// returns false and is left as it is.
		[global::IKVM.Attributes.LineNumberTableAttribute(207)]
		private global::System.Boolean memberNeedsUpdating(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy)
		{
			if (member is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMember)
			{
				if (!(member is global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode) || (System.Object)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode)member).getHierarchy().getMdHierarchy() != (System.Object)hierarchy)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 97, 102, 120, 46, 168 })]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;)Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
		private global::java.util.HashMap getNameMap(global::java.util.List nodes)
		{
			// A node with the same name as an earlier one overwrites it in the map.
			global::java.util.HashMap map = new global::java.util.HashMap();
			global::java.util.Iterator iterator = nodes.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode node = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode)iterator.next();
				map.put(node.getName(), node);
			}
			return map;
		}

		public virtual global::System.Boolean isHierarchyAssigned()
		{
			if (assignedHierarchy != null)
			{
				return true;
			}
			return false;
		}

		// Always uses the base characteristic's lookup, which stays reachable even though
		// getMember below routes through the hierarchy.
		[global::IKVM.Attributes.LineNumberTableAttribute(268)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getFlatMember(global::System.String name)
		{
			return base.getMember(name);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(342)]
		private global::System.String getHierarchyDimensionName()
		{
			// When the query view's isDwc is false or no hierarchy is active, the characteristic's
			// own name is used. Otherwise the name is taken from the dimension that getMdDimension
			// maps the active metadata hierarchy to.
			if (!((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getQueryView().isDwc() || !isHierarchyActive())
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic)this).getName();
			}
			return getMdDimension(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)getHierarchy()).getMdHierarchy()).getName();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(346)]
		private global::System.Boolean isHierarchyActive()
		{
			// Needs both an assigned hierarchy and its active flag; setHierarchy activates every
			// hierarchy it creates.
			if (isHierarchyAssigned() && assignedHierarchy.isActive())
			{
				return true;
			}
			return false;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 196, 107, 150 })]
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMember getEmptyMember()
		{
			// With a hierarchy assigned, the empty member comes from the hierarchy's own member
			// lookup, cast to INAQvNode. Otherwise the base definition applies.
			if (isHierarchyAssigned())
			{
				return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode)((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)getHierarchy()).getMember("");
			}
			return base.getEmptyMember();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 183, 139, 127, 3, 107, 9, 232, 70 })]
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristicMember getNullMember()
		{
			if (isHierarchyAssigned())
			{
				// Node types are checked in the order the hierarchy returns them, and the first
				// non-null null member wins. If no node type has one, or no hierarchy is assigned,
				// the base null member is returned.
				global::java.util.Iterator iterator = getHierarchy().getNodeTypes().iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType nodeType = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType)iterator.next();
					if (nodeType.getNullMember() != null)
					{
						return nodeType.getNullMember();
					}
				}
			}
			return base.getNullMember();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(80)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getMdHierarchy(global::System.String name, global::System.String version, global::java.util.Date dueDate)
		{
			// version and dueDate are ignored; only the name is matched.
			return getMdHierarchy(name);
		}

		public virtual global::System.Boolean isActiveHierarchyMandatory()
		{
			return fixHierarchy;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 109, 124, 135 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy getMemberAccessHierarchy(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy mdHierarchy)
		{
			// Reuses the assigned hierarchy only when it wraps the very same metadata object.
			// Otherwise each call builds a new hierarchy that is not activated, has no listener
			// and is not stored.
			if (assignedHierarchy != null && (System.Object)assignedHierarchy.getMdHierarchy() == (System.Object)mdHierarchy)
			{
				return assignedHierarchy;
			}
			return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy(this, mdHierarchy);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 117, 107, 127, 12, 119, 145 })]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting()
		{
			// Built lazily and cached until setHierarchy clears it. The type is HIERARCHY when an
			// assigned hierarchy is active and MEMBERS otherwise, and this characteristic listens
			// for the sorting's STATE_CHANGED events.
			if (memberAccessSorting == null)
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type sortingType = ((!isHierarchyAssigned() || !assignedHierarchy.isActive()) ? global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS : global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY);
				INAQvHierarchyCharacteristic characteristic = this;
				INAQvSorting.isw();
				characteristic.memberAccessSorting = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvSorting(this, sortingType, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
				memberAccessSorting.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			return memberAccessSorting;
		}

		// Due dates are not kept: the getter always returns null and the setter stores nothing.
		public virtual global::java.util.Date getHierarchyDueDate()
		{
			return null;
		}

		public virtual void setHierarchyDueDate(global::java.util.Date dueDate)
		{
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 142, 107, 143 })]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(global::System.String name)
		{
			// Looks the name up in the hierarchy when one is assigned, and in the flat member list
			// otherwise.
			if (isHierarchyAssigned())
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)getHierarchy()).getMember(name);
			}
			return getFlatMember(name);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 159, 107, 143 })]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override global::java.util.List getMembers(global::java.util.List names)
		{
			if (isHierarchyAssigned())
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)getHierarchy()).getMembers(names);
			}
			return base.getMembers(names);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 167, 113, 144 })]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		public override global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, global::System.Int32 maxMembers)
		{
			// Also requires a non-null selection; a null selection goes to the base even when a
			// hierarchy is assigned.
			if (isHierarchyAssigned() && selection != null)
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)getHierarchy()).getMembers(selection, maxMembers);
			}
			return base.getMembers(selection, maxMembers);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 175, 107, 137 })]
		public override global::System.Boolean supportsLiterals()
		{
			// Literals are reported as unsupported whenever a hierarchy is assigned.
			if (assignedHierarchy == null)
			{
				return base.supportsLiterals();
			}
			return false;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(318)]
		public override global::System.String getNameInQuery(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView qv)
		{
			// Without a hierarchy the base name is used; with one, getHierarchyDimensionName
			// decides.
			if (!isHierarchyAssigned())
			{
				return base.getNameInQuery(qv);
			}
			return getHierarchyDimensionName();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(323)]
		public override global::System.String getNameInQuery()
		{
			// Follows the same rule as the overload above, without the query-view argument.
			if (!isHierarchyAssigned())
			{
				return base.getNameInQuery();
			}
			return getHierarchyDimensionName();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(328)]
		public override global::System.String getHierarchyKey()
		{
			// Example: with the dimension name Region this yields [Region].key, and the two
			// methods below use .name and .description on the same bracketed name. None of the
			// three checks for a hierarchy; without one they use the characteristic's own name.
			return new global::System.Text.StringBuilder().Append("[").Append(getHierarchyDimensionName()).Append("].key")
				.ToString();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(333)]
		public override global::System.String getHierarchyDisplayKey()
		{
			return new global::System.Text.StringBuilder().Append("[").Append(getHierarchyDimensionName()).Append("].name")
				.ToString();
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(338)]
		public override global::System.String getHierarchyText()
		{
			return new global::System.Text.StringBuilder().Append("[").Append(getHierarchyDimensionName()).Append("].description")
				.ToString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getEmptyMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
		{
			// Forwards to getEmptyMember, so the override above also applies through this entry
			// point.
			return getEmptyMember();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getNullMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
		{
			// Forwards to getNullMember, so the hierarchy-aware override above also applies here.
			return getNullMember();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(1)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy __ne23368ef237622a8f58a7d22()
		{
			// Forwards to getHierarchy, which returns assignedHierarchy.
			return getHierarchy();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		static INAQvHierarchyCharacteristic()
		{
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic.uf();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic.getResultSetSorting()
		{
			// Interface forwarder to the class's getResultSetSorting.
			return getResultSetSorting();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainer.getAttribute(global::System.String name)
		{
			// Interface forwarder to the class's getAttribute.
			return getAttribute(name);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.List global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport.getResultSetPresentations()
		{
			return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic)this).__nce2bcecfae180c39b663785d();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport.getHierarchy()
		{
			// Routes the interface's getHierarchy through the forwarder above, so the result is
			// the assigned hierarchy or null.
			return __ne23368ef237622a8f58a7d22();
		}
	}
}
