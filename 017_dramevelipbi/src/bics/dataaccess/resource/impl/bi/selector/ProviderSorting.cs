/*
 * Keeps the sort settings of one info object in an IRfcStructure and translates between its
 * one-letter codes and the Sorting type, direction and presentation constants. Getters decode the
 * fields TYPE, DIRECTION, ATTRIBUTE_ID and DATA_CELL_ID. Setters write those fields and raise
 * STATE_CHANGED only when the stored value differs from the requested one. The constructor builds
 * the capability list once from the system's capability service and the base object, and getType
 * and supports read it afterwards. getType writes member defaults when TYPE is empty, so even a
 * read can change state and raise an event.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting" })]
	public class ProviderSorting : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void vb()
		{
		}

		// Filter lists for getPresentations, chosen by which presentations the info object offers.
		// They are wrapped as unmodifiable, so the shared instances cannot be altered.
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		internal static global::java.util.List PRESENTATIONS_TEXT;

		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		internal static global::java.util.List PRESENTATIONS_KEY;

		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		internal static global::java.util.List PRESENTATIONS_KEY_TEXT;

		// Types that getTypes reports here. getType can still decode "W" into DATA_CELL_VALUE,
		// which is not in this list.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		private static global::java.util.List supportedTypes;

		// Null marker that getDirectionInternal returns for any DIRECTION code other than "A", "D"
		// or "H", including null or empty.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction undefinedDirection;

		// Holds TYPE, DIRECTION, ATTRIBUTE_ID and DATA_CELL_ID. All sort state is read from and
		// written to these fields, and the subclass writes the same fields.
		protected internal global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state;

		// Info object being sorted. It supplies the session anchor, the capability service, the
		// default presentation and the attributes.
		internal ProviderInfoObject baseObject;

		// Filled by this constructor and by the subclass constructor. supports and getType read
		// it.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
		protected internal global::java.util.List capabilities;

		// Cache filled by the first getPresentations call. Later calls return it whatever
		// infoObject they pass.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private global::java.util.List presentations;

		static ProviderSorting()
		{
			PRESENTATIONS_TEXT = global::java.util.Collections.unmodifiableList((global::java.util.List)global::java.util.Arrays.asList((object[])(object)new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[1]
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT
			}));
			PRESENTATIONS_KEY = global::java.util.Collections.unmodifiableList((global::java.util.List)global::java.util.Arrays.asList((object[])(object)new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[1]
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY
			}));
			PRESENTATIONS_KEY_TEXT = global::java.util.Collections.unmodifiableList((global::java.util.List)global::java.util.Arrays.asList((object[])(object)new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[2]
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT
			}));
			supportedTypes = global::java.util.Arrays.asList((object[])(object)new global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type[3]
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY,
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION
			});
			undefinedDirection = null;
		}

		public ProviderSorting(ProviderInfoObject baseObject, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure jcoSorting)
			: base()
		{
			state = jcoSorting;
			this.baseObject = baseObject;
			// ATTRIBUTES is always present, and any selection capabilities are appended after it.
			capabilities = new global::java.util.ArrayList(1);
			capabilities.add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.ATTRIBUTES);
			// Needs baseObject already assigned, because it reaches the capability service through
			// it.
			checkSelectionSortingCapability();
		}

		private void checkSelectionSortingCapability()
		{
			global::dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = baseObject.getServiceBase().getSystemDescription().getCapabilityService();
			// Each capability depends on the one before it. SELECTION needs the service to report
			// SORT_BY_SELECTION with argument 2. NATIVE_SELECTION_SPACE also needs the base object
			// to support it, and SELECTION_SPACE needs both. A null service leaves only
			// ATTRIBUTES.
			if (capabilityService != null && capabilityService.isSupported((global::dramevel.ip.bi.@base.application.environment.SystemCapability)global::dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.SORT_BY_SELECTION, 2))
			{
				capabilities.add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.SELECTION);
				if (baseObject.supports(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.NATIVE_SELECTION_SPACE))
				{
					capabilities.add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.NATIVE_SELECTION_SPACE);
					if (baseObject.supports(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.SELECTION_SPACE))
					{
						capabilities.add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.SELECTION_SPACE);
					}
				}
			}
		}

		private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirectionInternal()
		{
			// "H" is how setDirection stores ascending for a hierarchy sort, so it decodes to
			// ASCENDING as well.
			string @string = state.getString("DIRECTION");
			if (global::java.lang.String.instancehelper_equals("A", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
			}
			if (global::java.lang.String.instancehelper_equals("D", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING;
			}
			if (global::java.lang.String.instancehelper_equals("H", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
			}
			return undefinedDirection;
		}

		public override sealed global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return baseObject.getSessionAnchor();
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection()
		{
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction = getDirectionInternal();
			// Maps the undefined marker to ASCENDING, so this never returns null. For example, a
			// DIRECTION of "" reads as ascending.
			if ((object)direction != undefinedDirection)
			{
				return direction;
			}
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING;
		}

		public virtual void setDirection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
		{
			// Compares with the raw decoded code, not with getDirection. So asking for ASCENDING
			// while DIRECTION is empty still writes a code and raises the event.
			if ((object)direction != getDirectionInternal())
			{
				if ((object)direction == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING)
				{
					// Ascending is stored as "H" for hierarchy sorts and as "A" otherwise. getType
					// may write member defaults first if TYPE is empty.
					if ((object)getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY)
					{
						state.set("DIRECTION", "H");
					}
					else
					{
						state.set("DIRECTION", "A");
					}
				}
				else if ((object)direction == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING)
				{
					state.set("DIRECTION", "D");
				}
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType()
		{
			string @string = state.getString("TYPE");
			// An empty or null TYPE is filled in before returning. It uses TEXT if the base object
			// offers it and DISPLAY_KEY otherwise, which sets TYPE, clears both ids and can raise
			// STATE_CHANGED.
			if (@string == null || global::java.lang.String.instancehelper_length(@string) == 0)
			{
				if (baseObject.getPresentations().contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
				{
					setSortByMembersPresentation(baseObject, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
				}
				else
				{
					setSortByMembersPresentation(baseObject, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
				}
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
			}
			if (global::java.lang.String.instancehelper_equals("T", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
			}
			if (global::java.lang.String.instancehelper_equals("K", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
			}
			// Both "S" and "F" mean a selection sort, but without the SELECTION capability they
			// fall back to MEMBERS.
			if (global::java.lang.String.instancehelper_equals("S", (object)@string) || global::java.lang.String.instancehelper_equals("F", (object)@string))
			{
				if (capabilities.contains((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.SELECTION))
				{
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION;
				}
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
			}
			if (global::java.lang.String.instancehelper_equals("H", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY;
			}
			if (global::java.lang.String.instancehelper_equals("W", (object)@string))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE;
			}
			// Any other code, such as "X", ends in an exception rather than a default.
			global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException bicsProgrammErrorException = new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid sort type in provider");
			throw bicsProgrammErrorException;
		}

		public virtual void setSortByMembersPresentation(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Tracks whether any field changed so that at most one STATE_CHANGED is raised.
			// Example: ATTRIBUTE_ID 5, DATA_CELL_ID 3 and TYPE "W", called with the base object
			// and TEXT, become 0, 0 and "T" with a single event, and DIRECTION stays as it was.
			int changed = 0;
			int attributeId = 0;
			// Only attributes store a nonzero id here. Any other info object is stored as 0, which
			// getInfoObject maps back to the base object. An IProviderAttribute must also be a
			// ProviderAttribute for the cast to succeed.
			if ((object)infoObject is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute)
			{
				attributeId = ((ProviderAttribute)(object)infoObject).getId();
			}
			if (state.getInt("ATTRIBUTE_ID") != attributeId)
			{
				state.set("ATTRIBUTE_ID", attributeId);
				changed = 1;
			}
			if (state.getInt("DATA_CELL_ID") != 0)
			{
				state.set("DATA_CELL_ID", 0);
				changed = 1;
			}
			string @string = state.getString("TYPE");
			// Key presentations become "K" and all others "T". getType reads both as MEMBERS.
			string type = ((!presentation.isKeyPresentation()) ? "T" : "K");
			if (!global::java.lang.String.instancehelper_equals(type, (object)@string))
			{
				state.set("TYPE", type);
				changed = 1;
			}
			if (changed != 0)
			{
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
		{
			if ((object)getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS)
			{
				return null;
			}
			// Only "T" maps to TEXT. "K", and "S" or "F" when they fall back to MEMBERS, return
			// DISPLAY_KEY.
			if (global::java.lang.String.instancehelper_equals("T", (object)state.getString("TYPE")))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT;
			}
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
		{
			if ((object)getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS)
			{
				return null;
			}
			int @int = state.getInt("ATTRIBUTE_ID");
			// Both 0 and the base object's own id point to the base object. Other ids are looked
			// up as attributes, which requires the base object to be a ProviderAttributeContainer.
			if (@int == 0 || @int == baseObject.getId())
			{
				return baseObject;
			}
			return ((ProviderAttributeContainer)(object)baseObject).getAttributeById(@int);
		}

		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return capabilities.contains((object)capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/ProviderSortingCapability;>;")]
		public virtual global::java.util.List getSupportedCapabilities()
		{
			// Returns the live list, so changes made by a caller also change what supports
			// reports.
			return capabilities;
		}

		public virtual void setSortBySelection()
		{
			// Compares decoded types. Without the SELECTION capability a stored "S" reads as
			// MEMBERS, so every call rewrites the four fields and raises the event again.
			if ((object)getType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION)
			{
				state.set("ATTRIBUTE_ID", 0);
				state.set("DATA_CELL_ID", 0);
				state.set("TYPE", "S");
				state.set("DIRECTION", "A");
				raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public virtual global::java.util.List getAttributes()
		{
			// Only a ProviderCharacteristic base object has attributes; any other gives null.
			if ((object)baseObject is ProviderCharacteristic)
			{
				return ((ProviderCharacteristic)(object)baseObject).getAttributes();
			}
			return null;
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual global::java.util.List getPresentations(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject)
		{
			if (presentations == null)
			{
				// Picks the filter: TEXT and DISPLAY_KEY both offered give KEY_TEXT, TEXT alone
				// gives TEXT, and anything else gives KEY. infoObject must implement
				// IProviderPresentationSupport and be a ProviderInfoObject.
				global::java.util.List list = PRESENTATIONS_KEY;
				global::java.util.List objectPresentations = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)(object)infoObject).getPresentations();
				if (objectPresentations.contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT) && objectPresentations.contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY))
				{
					list = PRESENTATIONS_KEY_TEXT;
				}
				else if (objectPresentations.contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
				{
					list = PRESENTATIONS_TEXT;
				}
				this.presentations = new global::java.util.ArrayList(8);
				int defaultValue = objectPresentations.size();
				// Keeps the object's presentations in their own order when their simplified form
				// is in the filter. The cached list stores the unsimplified values.
				for (int i = 0; i < defaultValue; i++)
				{
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)objectPresentations.get(i);
					if (list.contains((object)((ProviderInfoObject)(object)infoObject).simplifyPresentation(presentation)))
					{
						this.presentations.add((object)presentation);
					}
				}
				// A kept KEY ensures DISPLAY_KEY is offered too, appended at the end.
				if (this.presentations.contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) && !this.presentations.contains((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY))
				{
					this.presentations.add((object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
				}
			}
			return presentations;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
		public virtual global::java.util.List getTypes()
		{
			// Returns the shared static list. ProviderQvSorting overrides this to add
			// DATA_CELL_VALUE.
			return supportedTypes;
		}
	}
}
