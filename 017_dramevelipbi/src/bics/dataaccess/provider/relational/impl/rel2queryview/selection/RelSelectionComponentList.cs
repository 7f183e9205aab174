/*
 * Models a selection on one info object as an ordered list of child selection components, and
 * decides which members pass it. initializeFromProvider builds the children from a provider
 * selection, creating one component per nested selection and recursing for nested lists.
 * filterMembers applies the children to a member collection, and containsMember reuses it for a
 * single member, so lists nested in lists filter recursively. The instance listens to its own
 * component list and re-raises LIST_CHANGED from itself. addSelectionsForProvider lets every child
 * add its provider selections and reports the field they share.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList", "dramevel.ip.bi.base.event.IEventListener" })]
	public class RelSelectionComponentList : RelSelectionComponent, IProviderComponentList
	{
		// Child components in the order they were added; created in the constructor with this
		// object registered as its listener, and returned directly by getComponents.
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/selection/RelSelectionComponent;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)] private IModifiableListBase components;

		// Decides inclusion per member: the default is include only when every component is an
		// excluding range, otherwise exclude. Example with [single member X, excluding range
		// A..C]: the default is exclude, X passes through the single member, B is dropped by the
		// range, and Z is dropped by default. With only [excluding range A..C], B is dropped and D
		// is kept. The result stops growing once the limit is reached.
		[IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			37, 103, 98, 113,
			127, 2, 103, 127,
			5, 2, 239, 72,
			103, 110, 130, 103,
			104, 163, 101, 135,
			102, 115, 133, 141,
			131, 104, 107, 140,
			109, 103, 120, 99,
			101, 131, 229, 69,
			112, 227, 47, 236,
			85, 103, 102, 234,
			69, 104, 227, 24,
			235, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List filterMembers(java.util.Collection members, int maxMembers)
		{
			// An empty array stands for no components, in which case every member passes up to the
			// limit.
			RelSelectionComponent[] componentArray = new RelSelectionComponent[0];
			int includeByDefault = 1;
			if (components.size() > 0)
			{
				componentArray = (RelSelectionComponent[])(System.Array)components.toArray(new RelSelectionComponent[components.size()]);
				int index = 0;
				// The scan stops at the first component that is not a range or is an including
				// range; that one component is enough to make exclusion the default.
				while (index < componentArray.Length && includeByDefault != 0)
				{
					if (!(componentArray[index] is IProviderRange) || (object)((IProviderRange)componentArray[index]).getSign() == (object)Selection.RangeSign.INCLUDING)
					{
						includeByDefault = 0;
					}
					index++;
				}
			}
			// A maxMembers of zero or less means no limit. For example, 10 members with maxMembers
			// 3 give a limit of 3, and with maxMembers 0 the limit stays 10.
			int limit = members.size();
			if (maxMembers > 0 && maxMembers < limit)
			{
				limit = maxMembers;
			}
			java.util.Iterator iterator = members.iterator();
			java.util.ArrayList arrayList = new java.util.ArrayList(limit);
			int count = 0;
			while (iterator.hasNext())
			{
				if (componentArray.Length == 0)
				{
					count++;
					arrayList.add((IProviderInfoObjectMember)iterator.next());
				}
				else
				{
					IProviderInfoObjectMember providerInfoObjectMember = (IProviderInfoObjectMember)iterator.next();
					// Each member starts from the shared default, and the components below can
					// only change that decision.
					int include = includeByDefault;
					for (int j = 0; j < componentArray.Length; j++)
					{
						Selection.ComponentType type = componentArray[j].getType();
						if ((object)type == (object)Selection.ComponentType.RANGE)
						{
							// A range that does not contain the member leaves the decision
							// unchanged.
							int contains = componentArray[j].containsMember(providerInfoObjectMember) ? 1 : 0;
							if (contains == 0)
							{
								continue;
							}
							if ((object)((IProviderRange)componentArray[j]).getSign() == (object)Selection.RangeSign.INCLUDING)
							{
								include = 1;
								continue;
							}
							// A matching excluding range drops the member and skips all remaining
							// components, so later includes cannot bring it back.
							include = 0;
							break;
						}
						// Single members, intervals and nested lists can only switch a member to
						// included, never exclude it.
						if (componentArray[j].containsMember(providerInfoObjectMember))
						{
							include = 1;
						}
					}
					if (include != 0)
					{
						count++;
						arrayList.add(providerInfoObjectMember);
					}
				}
				// When members is empty the limit is 0 and the loop never runs, so an empty list
				// is returned.
				if (count >= limit)
				{
					return arrayList;
				}
			}
			return arrayList;
		}

		// Registers this object for both state changes and LIST_CHANGED on its own component list,
		// so changes to the children reach onEvent.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 180, 105, 114,
			108, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelSelectionComponentList(RelInfoObjectBase infoObject) : base(infoObject)
		{
			components = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), 0);
			components.registerListObjectStateChangedListener(this);
			components.registerEventListener(EventTypes.LIST_CHANGED, this);
		}

		// Returns the live list, so items a caller adds become components here and raise list
		// events.
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/selection/RelSelectionComponent;>;")]
		public virtual java.util.List getComponents()
		{
			return components;
		}

		// Acts only on a characteristic selection, which holds nested selections; any other type
		// leaves the list untouched. Nested selections of unknown type are skipped. Existing
		// components are not cleared, so a second call appends another set.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 80, 112, 103,
			125, 98, 112, 108,
			117, 108, 117, 108,
			117, 140, 102, 109,
			231, 51, 235, 81
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeFromProvider(IRelationalSelection providerSelection)
		{
			if ((object)providerSelection.getType() == (object)Selection.ComponentType.CHARACTERISTIC_SELECTION)
			{
				IRelationalSelectionList relationalSelectionList = (IRelationalSelectionList)providerSelection;
				java.util.Iterator iterator = relationalSelectionList.getSelections().iterator();
				while (iterator.hasNext())
				{
					IRelationalSelection relationalSelection = (IRelationalSelection)iterator.next();
					RelSelectionComponent relSelectionComponent = null;
					if ((object)relationalSelection.getType() == (object)Selection.ComponentType.SINGLE_MEMBER)
					{
						relSelectionComponent = new RelSingleMember(infoObject);
					}
					else if ((object)relationalSelection.getType() == (object)Selection.ComponentType.INTERVAL)
					{
						relSelectionComponent = new RelInterval(infoObject);
					}
					else if ((object)relationalSelection.getType() == (object)Selection.ComponentType.RANGE)
					{
						relSelectionComponent = new RelRange(infoObject);
					}
					else if ((object)relationalSelection.getType() == (object)Selection.ComponentType.CHARACTERISTIC_SELECTION)
					{
						relSelectionComponent = new RelSelectionComponentList(infoObject);
					}
					// Each new component is appended first and then initialized from its own
					// provider selection; a nested list recurses through this same method.
					if ((object)relSelectionComponent != (object)null)
					{
						components.add(relSelectionComponent);
						relSelectionComponent.initializeFromProvider(relationalSelection);
					}
				}
			}
		}

		// LIST_CHANGED coming from the component list is raised again from this object with the
		// original event attached, and every other event goes to the base handling.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 188, 112, 108,
			101, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void onEvent(IEvent @event)
		{
			if ((object)@event.getType() == (object)EventTypes.LIST_CHANGED)
			{
				raiseEvent(EventTypes.LIST_CHANGED, @event);
			}
			else
			{
				base.onEvent(@event);
			}
		}

		[IKVM.Attributes.LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Selection.ComponentType getType()
		{
			return Selection.ComponentType.CHARACTERISTIC_SELECTION;
		}

		// An empty list restricts nothing, which matches filterMembers letting every member pass
		// when there are no components.
		[IKVM.Attributes.LineNumberTable(74)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isAll()
		{
			return components.size() == 0;
		}

		// Wraps the member in a one-element list and filters it with a limit of 1, so a nested
		// list behaves like a single component inside an outer filterMembers loop.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			109, 112
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool containsMember(IProviderInfoObjectMember member)
		{
			java.util.List memberList = java.util.Arrays.asList(new IProviderInfoObjectMember[]
			{
				member
			});
			return filterMembers(memberList, 1).size() > 0;
		}

		// Structures add nothing and return null. Otherwise the method returns the field only when
		// all children return the same field object, compared by reference; nulls before the first
		// field are ignored, but a null after it counts as a difference. Examples: [F, F] gives F,
		// [F, G] gives null, [null, F] gives F, [F, null] gives null, and no children gives null.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			118, 144, 130, 236,
			69, 98, 98, 101,
			108, 104, 102, 98,
			140, 226, 57, 232,
			74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override IField addSelectionsForProvider(java.util.List selections)
		{
			if (infoObject is RelStructure)
			{
				return null;
			}
			java.util.Iterator iterator = getComponents().iterator();
			IField result = null;
			bool fieldsDiffer = false;
			while (iterator.hasNext())
			{
				RelSelectionComponent relSelectionComponent = (RelSelectionComponent)iterator.next();
				// Every component adds its selections even when the result is already known to be
				// null once fields differ.
				IField iField = relSelectionComponent.addSelectionsForProvider(selections);
				if (result == null)
				{
					result = iField;
				}
				else if ((object)result != (object)iField)
				{
					fieldsDiffer = true;
				}
			}
			return fieldsDiffer ? null : result;
		}

		[IKVM.Attributes.HideFromJava]
		IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}
	}

}
