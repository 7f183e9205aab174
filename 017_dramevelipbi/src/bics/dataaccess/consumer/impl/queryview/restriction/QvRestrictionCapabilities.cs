/*
 * Exposes the restriction features of a query-view structure, but only when the structure's
 * provider implements the provider restriction-support interface, which the constructor checks
 * once. The consumer-side restriction list is built lazily, on first request, from the provider's
 * restrictions. This object registers itself as a listener on that list, so list changes arrive in
 * onEvent, which refreshes the query view and re-anchors each restriction's previous member. Name
 * numbering, dependency checks and removal all go through the same list, and removal first resets
 * any characteristic sorting that points at the restriction.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction
{
	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities", "dramevel.ip.bi.base.event.IEventListener"})]
	public class QvRestrictionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities, global::dramevel.ip.bi.@base.@event.IEventListener
	{
		// Structure this object serves; getSelectionCapabilities casts it to Characteristic and
		// onEvent casts it to QvCharacteristic, so it must have those types at run time.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure qvStructure;
		// Highest restriction number seen so far. It starts at 0 and only ever grows, through
		// getHighestRestrictionNumber and getNameCount.
		private int nameCount;
		// Stays null when the provider structure lacks restriction support, which makes
		// supportsNewRestrictions return false.
		private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport providerRestrictionSupport;
		// Built on the first getRestrictions call that finds support available and null until
		// then, so methods that read it directly call getRestrictions first.
		private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.ModifiableRestrictionsList restrictions;

		// Returns the next unused restriction number: it first raises nameCount to the highest
		// number found among current restriction names, then adds one. For constrained
		// restrictions named Restriction3_a and Restriction5_b the scan gives 5 and the call
		// returns 6. A second call with no new restriction returns 7, because the stored counter
		// is never lowered.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 47, 102 })]
		internal virtual int getNameCount()
		{
			this.getHighestRestrictionNumber();
			this.nameCount = this.nameCount + 1;
			return this.nameCount;
		}

		// Parses with the constrained-name rule, taking the digits between the Restriction prefix
		// and the first underscore.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(117)]
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.NumberFormatException"})]
		internal static int getRestrictionNumber(global::System.String restrictionName)
		{
			return global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestrictionCapabilities.getRestrictionNumber(restrictionName, true);
		}

		// False when there is no provider support object, or when the provider reports that new
		// restrictions are not supported.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(93)]
		public virtual bool supportsNewRestrictions()
		{
			if (this.providerRestrictionSupport != null && this.providerRestrictionSupport.supportsNewRestrictions())
			{
				return true;
			}
			return false;
		}

		// Without support it returns a fresh empty unmodifiable list rather than the field.
		// Otherwise the list wraps the provider's restrictions and is built only once. Registering
		// this object for list-changed and object-state-changed notifications here is what routes
		// later edits of the list into onEvent.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/restriction/IQvRestriction;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 82, 107, 168, 107, 124, 113, 140 })]
		public virtual global::dramevel.ip.bi.@base.application.@base.IModifiableList getRestrictions()
		{
			if (!this.supportsNewRestrictions())
			{
				return global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
			}
			if (this.restrictions == null)
			{
				this.restrictions = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.ModifiableRestrictionsList(this.qvStructure, this.providerRestrictionSupport.getRestrictions());
				this.restrictions.registerEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
				this.restrictions.registerListObjectStateChangedListener(this);
			}
			return this.restrictions;
		}

		// Support is decided once here from the provider structure's type; nameCount starts at 0
		// and the restriction list is left unbuilt.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 189, 104, 103, 103, 117, 150 })]
		public QvRestrictionCapabilities(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure qvStructure)
		{
			this.qvStructure = qvStructure;
			this.nameCount = 0;
			if (this.qvStructure.getProviderStructure() is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport)
			{
				this.providerRestrictionSupport = (global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport)this.qvStructure.getProviderStructure();
			}
		}

		// Wraps a new provider restriction in a consumer QvRestriction without adding it to the
		// restriction list. The support field is dereferenced without a check, so callers need
		// supportsNewRestrictions to be true first.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 96, 108 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction createRestriction()
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction restriction = this.providerRestrictionSupport.createRestriction();
			return new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction(this.qvStructure, restriction);
		}

		// Raises nameCount to the largest number parsed from any restriction name. Names of
		// restrictions whose provider object carries constraints are parsed with the underscore
		// rule, and all others with the suffix rule.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 53, 125, 116, 109, 108, 231, 60, 255, 40, 71, 102, 124, 159, 10 })]
		private void getHighestRestrictionNumber()
		{
			try
			{
				// Without support this walks the empty list and leaves nameCount unchanged.
				global::java.util.Iterator iterator = ((global::java.util.List)this.getRestrictions()).iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iQvRestriction = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iterator.next();
					bool hasConstraints = ((IObjectProviderAccess)iQvRestriction).getProviderObject() is global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionConstraints;
					int restrictionNumber = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestrictionCapabilities.getRestrictionNumber(iQvRestriction.getName(), hasConstraints);
					if (this.nameCount < restrictionNumber)
					{
						this.nameCount = restrictionNumber;
					}
				}
			}
			catch (global::System.Exception obj)
			{
				// Only Java exceptions are handled here; errors are rethrown. A name that fails to
				// parse ends the scan at that restriction and keeps whatever maximum was reached
				// before it. It also posts an error message through the application's message
				// manager.
				if (global::java.lang.Throwable.__map(obj, typeof(global::java.lang.Exception), true) == null)
				{
					throw;
				}
				global::dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (global::dramevel.ip.bi.@base.application.message.IMessageManagerBase)this.qvStructure.getSelector().getApplication().getMessageManager();
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction).TypeHandle), "invalid_keyfigure", new global::System.Object[]{"restriction name could not be parsed to yield a counter."});
			}
		}

		// Extracts the counter from a restriction name. For constrained names it skips the first
		// eleven characters, the length of the word Restriction, and stops at the first
		// underscore: Restriction12_x gives substring(11, 13), which is 12. For other names it
		// takes everything after the first occurrence of Restriction: SalesRestriction7 gives 5
		// plus 11, so substring(16), which is 7. Non-digit text makes parseInt throw
		// NumberFormatException.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]{"java.lang.NumberFormatException"})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 112, 131, 102, 124, 101, 157 })]
		internal static int getRestrictionNumber(global::System.String restrictionName, bool hasConstraints)
		{
			global::System.String s;
			if (hasConstraints)
			{
				int startIndex = global::java.lang.String.instancehelper_length("Restriction");
				// A constrained name with no underscore yields -1 here, and the substring call
				// then throws.
				int endIndex = global::java.lang.String.instancehelper_indexOf(restrictionName, "_");
				s = global::java.lang.String.instancehelper_substring(restrictionName, startIndex, endIndex);
			}
			else
			{
				int beginIndex = global::java.lang.String.instancehelper_indexOf(restrictionName, "Restriction") + global::java.lang.String.instancehelper_length("Restriction");
				s = global::java.lang.String.instancehelper_substring(restrictionName, beginIndex);
			}
			return global::java.lang.Integer.parseInt(s);
		}

		// Passes the info object's provider counterpart to the provider support, then wraps the
		// answer with the session anchor taken from the structure viewed as a Characteristic. The
		// info object must give provider access, and support must be present.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 102, 113 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SelectionCapabilities getSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject providerInfoObj = (global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject)((IObjectProviderAccess)infoObject).getProviderObject();
			return new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SelectionCapabilities(((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic)this.qvStructure).getSessionAnchor(), this.qvStructure, this.providerRestrictionSupport.getSelectionCapabilities(providerInfoObj));
		}

		// Returns the members that still depend on the restriction, or null when there are none or
		// when restrictions are unsupported. Unless noMessages is set, a non-empty result also
		// posts an error whose first argument is the text followed by the name in parentheses,
		// such as Top Customers (Restriction4).
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/restriction/IQvRestriction;Z)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 128, 99, 107, 130, 135, 141, 114, 159, 75 })]
		public virtual global::java.util.List checkRestrictionDependencies(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction, bool noMessages)
		{
			if (!this.supportsNewRestrictions())
			{
				return null;
			}
			// Called only to make sure the list field is built before it is read.
			this.getRestrictions();
			global::java.util.List dependentMembers = this.restrictions.getDependentMembers(restriction);
			if (!noMessages && dependentMembers.size() > 0)
			{
				global::dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (global::dramevel.ip.bi.@base.application.message.IMessageManagerBase)restriction.getQueryView().getMessageManager();
				((global::dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage(global::dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction).TypeHandle), "restriction_has_dependencies", new global::System.Object[]{new global::java.lang.StringBuilder(global::java.lang.String.valueOf(restriction.getText())).append(" (").append(restriction.getName()).append(")").ToString(), dependentMembers});
			}
			// An empty list is turned into null, so callers only need to test for null.
			if (dependentMembers != null && !dependentMembers.isEmpty())
			{
				return dependentMembers;
			}
			return null;
		}

		// Before handing removal to the list, it resets to default sorting the first
		// characteristic whose result-set sorting is by data cell value with this restriction as
		// the cell's first structure member. The reset happens whatever the list then decides.
		// forceRemoval is passed through unchanged, and the list's answer is returned.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 124, 67, 107, 167, 118, 101, 108, 159, 17, 119, 107, 229, 58, 232, 75 })]
		public virtual bool removeRestriction(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction, bool forceRemoval)
		{
			if (this.restrictions == null)
			{
				this.getRestrictions();
			}
			global::java.util.Iterator characteristicExts = this.qvStructure.getQueryView().getCharacteristicsExt().iterator();
			while (characteristicExts.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvCharacteristic = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)characteristicExts.next();
				// Matches by reference identity, not equality. The loop stops at the first match,
				// so at most one characteristic is reset.
				if (qvCharacteristic.getResultSetSorting() != null
					&& (object)qvCharacteristic.getResultSetSorting().getType() == (object)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE
					&& qvCharacteristic.getResultSetSorting().getDataCell() != null
					&& (object)qvCharacteristic.getResultSetSorting().getDataCell().getStructureMember(0) == (object)restriction)
				{
					qvCharacteristic.getResultSetSorting().setSortByDefault();
					break;
				}
			}
			return this.restrictions.removeRestriction(restriction, forceRemoval);
		}

		// Events from the restriction list tell the query view that member setup changed, forward
		// the event to the structure, and then re-anchor each restriction's previous member. Every
		// other event is only forwarded.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 108, 113, 112, 108, 140, 125, 103, 104, 116, 105, 104, 177, 232, 55, 232, 75, 101, 140 })]
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getSourceObject() == (object)this.restrictions)
			{
				this.qvStructure.getQueryView().notifyStructureMemberSetupChanged();
				((QvCharacteristic)this.qvStructure).onEvent(@event);
				// Members are read after the structure has handled the event, so the lookups below
				// use the list as it stands after that handling.
				global::java.util.List members = this.qvStructure.getMembers();
				global::java.util.Iterator iterator = ((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.restrictions).iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iQvRestriction = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iterator.next();
					global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction qvRestriction = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction)iQvRestriction;
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember previousMember = qvRestriction.getPreviousMember();
					// A previous member still present in members is kept. Otherwise the member
					// just before the restriction is taken: with members A, R1, B, R2 and R2's old
					// previous member gone, index 3 gives B. At index 0, or when the restriction
					// is absent, the old value is written back unchanged, whether null or not.
					if (previousMember == null || !members.contains(previousMember))
					{
						int index = members.indexOf(qvRestriction);
						if (index > 0)
						{
							previousMember = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)members.@get(index - 1);
						}
					}
					qvRestriction.setPreviousMember(previousMember);
				}
			}
			else
			{
				((QvCharacteristic)this.qvStructure).onEvent(@event);
			}
		}

		// Forwards to getSelectionCapabilities, so calls typed against the interface's return type
		// reach the same implementation.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getSelectionCapabilities", "(Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;)Ldramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities __nfd54b9da984a55f930d62564(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio)
		{
			return this.getSelectionCapabilities(iio);
		}

		// Forwards to createRestriction, so calls typed against the interface's return type reach
		// the same implementation.
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("createRestriction", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction;")]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction __ne3457040d34d54118feb0fad()
		{
			return this.createRestriction();
		}

		// The interface implementation routes through the forwarding method, so interface callers
		// and direct callers share one code path.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities.getSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject)
		{
			return this.__nfd54b9da984a55f930d62564(infoObject);
		}

		// Same routing for createRestriction through its forwarding method.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities.createRestriction()
		{
			return this.__ne3457040d34d54118feb0fad();
		}
	}
}
