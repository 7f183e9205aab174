/*
 * Wraps one characteristic of a query view and exposes its result-set settings and planning
 * options, built from an RFC metadata structure and a state structure that it changes. The
 * constructor turns metadata flags and application properties into capabilities and planning
 * flags, which later methods check through supports() and the boolean fields. Access-mode lists,
 * sorting, requested attributes and presentations are built on first access from metadata or state
 * tables and then cached in fields. Setters for result visibility and result access mode write
 * codes into the state structure and raise STATE_CHANGED. The planning setters only change fields
 * and raise no event.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bundle.conv.dac.res.bi;
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.IProviderQvCharacteristicBase",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning"
	})]
	public class ProviderQvCharacteristic : ProviderCharacteristic, IProviderQvCharacteristicBase, IProviderQvCharacteristic, IProviderCharacteristic, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderMdCharacteristic, IProviderQvInfoObject, IProviderCapability, IProviderQvResultSetAccessModesProvider, IProviderQvAttributeContainer, IProviderAttributeContainer, IProviderMdAttributeContainer, IProviderQvPresentationSupport, IProviderPresentationSupport, IProviderMdPresentationSupport, IProviderQvCharacteristicMemberPlanning
	{
		// Built by getResultSetSorting from the state's RESULT_SET_SORTING structure and null
		// until then.
		protected internal ProviderQvSorting resultSetSorting = null;
		
		// Starts true only when the metadata has DEFAULT_NEW_LINE_ACCESS_MODE and the new-line-SID
		// property equals X. After that, only setUndeclaredMembersAllowed changes it, and only
		// while PLANNING_ENHANCED_FEATURES is supported.
		private bool allowUndeclaredMembers;
		
		// True when either planning property is on. isPlanningAllowed returns it, and it decides
		// whether a characteristic without master data may take new members.
		private bool supportsNewSIDs;
		
		// True only under the new-master-data property. It decides whether a characteristic that
		// has master data may take new members.
		private bool supportsNewMasterData;
		
		// Starts as the opposite of hasMasterData when a planning property is on, and false
		// otherwise. setNewMemberAllowed may force it back to false.
		private bool allowNewMembers;
		
		// Starts false. Here it is only written and read through its setter and getter.
		private bool newLineAccessModeOverrideEnabled;
		
		// Owning query view, passed on to sorting and hierarchy objects and used to find the info
		// provider name.
		protected internal ProviderQueryView queryView;
		
		// Built on first call to getResultSetAttributes from the state's RESULT_SET_ATTRIBUTES
		// table, filtered against the supported attributes.
		protected internal IRequestedObjectListBase requestedResultSetAttributes;
		
		// Built on first call to getResultSetPresentations from the state's
		// RESULT_SET_PRESENTATION entry.
		protected internal IRequestedPresentationListBase requestedResultSetPresentations;
		
		// Filled once from the RS_ACCESS_MODES metadata table and then locked. Lookups pass a mode
		// key string.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
		private IModifiableListBase resultSetAccessModes;
		
		// Filled once and then locked, either from NEW_LINE_ACCESS_MODES or from the member access
		// modes, depending on PLANNING_ENHANCED_FEATURES.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
		private IModifiableListBase newLineAccessModes;
		
		// Mode chosen by the caller. While it is null, getNewLineAccessMode fills it from the
		// default.
		private IMemberAccessMode newLineAccessMode;
		
		[LineNumberTable(new byte[]
		{
			41, 239, 27, 167, 167, 135, 135, 231, 
			79, 231, 77, 136, 117, 145, 117, 145, 
			117, 113, 117, 177, 145, 205, 144, 113, 
			103, 103, 120, 149, 113, 103, 103, 216, 
			117, 145, 108, 118, 167
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvCharacteristic(ISystemService service, IEventSource parent, IRfcStructure metaData, IRfcStructure state, ProviderQueryView queryView, int abapVersion) : base(service, parent, metaData, state, abapVersion)
		{
			// Stored first because later getters, hierarchy creation and getInfoProviderName read
			// this field.
			this.queryView = queryView;
			// Capabilities follow metadata flags: aggregation support, and drill-down when the
			// characteristic is used for navigation.
			if (this.metaData.getBoolean("SUPPORTS_AGGREGATION"))
			{
				this.capabilities.add(ProviderQvCharacteristicCapability.AGGREGATION);
			}
			if (this.metaData.getBoolean("USED_FOR_NAVIGATION"))
			{
				this.capabilities.add(ProviderQvCharacteristicCapability.DRILL_DOWN);
			}
			// The field's presence alone adds NATIVE_SELECTION_SPACE, and its value decides
			// whether SELECTION_SPACE is added too. For example, a field present with value false
			// yields only the native capability.
			if (this.metaData.hasField("SUPPORTS_SORT_BY_SELECT_SPACE"))
			{
				this.capabilities.add(bics.dataaccess.provider.selector.optional.ProviderSortingCapability.NATIVE_SELECTION_SPACE);
				if (this.metaData.getBoolean("SUPPORTS_SORT_BY_SELECT_SPACE"))
				{
					this.capabilities.add(bics.dataaccess.provider.selector.optional.ProviderSortingCapability.SELECTION_SPACE);
				}
			}
			// Result-set sorting is added unconditionally.
			this.capabilities.add(ProviderQvCharacteristicCapability.RESULT_SET_SORTING);
			IPropertiesAccess properties = queryView.getApplication().getProperties();
			// The new-master-data property is tested first, so if both properties are set only
			// this branch runs and supportsNewMasterData ends true. In either branch new members
			// start allowed only when there is no master data. For example, hasMasterData false
			// gives allowNewMembers true.
			if (properties.getBooleanValue(Registrator.PROPERTY_BICS_NEW_MASTER_DATA))
			{
				this.capabilities.add(ProviderQvCharacteristicCapability.PLANNING_ALLOW_NOT_EXISTING_MEMBERS);
				this.supportsNewSIDs = true;
				this.supportsNewMasterData = true;
				this.allowNewMembers = !base.hasMasterData;
			}
			else if (properties.getBooleanValue(Registrator.PROPERTY_PLAN_ALLOW_NOT_EXIST_MEM))
			{
				this.capabilities.add(ProviderQvCharacteristicCapability.PLANNING_ALLOW_NOT_EXISTING_MEMBERS);
				this.supportsNewSIDs = true;
				this.supportsNewMasterData = false;
				this.allowNewMembers = !base.hasMasterData;
			}
			// Presence of this field switches on enhanced planning features. With them, the
			// new-line access modes and their default come from metadata rather than from the
			// member access modes.
			if (this.metaData.hasField("DEFAULT_NEW_LINE_ACCESS_MODE"))
			{
				this.capabilities.add(ProviderQvCharacteristicCapability.PLANNING_ENHANCED_FEATURES);
				string newLineSidNotExist = properties.getStringValue(Registrator.PROPERTY_BICS_NEW_LINE_SID_NOT_EXIST);
				// The null check skips a missing property. The comparison ignores case, so "x"
				// also enables undeclared members.
				if (newLineSidNotExist != null && String.instancehelper_equalsIgnoreCase(newLineSidNotExist, "X"))
				{
					this.allowUndeclaredMembers = true;
				}
			}
		}
		
		[LineNumberTable(new byte[]
		{
			126, 113, 112, 134, 112, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Visibility getResultVisibility()
		{
			// "U" maps to HIDDEN and "C" to CONDITIONAL. Any other value, including null or the
			// "X" written by setResultVisibility, maps to VISIBLE.
			string resultVisibility = this.state.getString("RESULT_VISIBILITY");
			if ("U".Equals(resultVisibility))
			{
				return Visibility.HIDDEN;
			}
			if ("C".Equals(resultVisibility))
			{
				return Visibility.CONDITIONAL;
			}
			return Visibility.VISIBLE;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 161, 107, 113, 119, 102, 101, 63, 
			8, 168, 140
		})]
[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvResultSetAccessMode;>;")]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getResultSetAccessModes()
		{
			// Built only once; later calls return the cached, locked list.
			if (this.resultSetAccessModes == null)
			{
				IRfcTable accessModes = this.metaData.getTable("RS_ACCESS_MODES");
				// Capacity is taken from the table's row count.
				this.resultSetAccessModes = ModifiableList.createModifiableList(this.getApplication(), accessModes.size());
				// Resetting the cursor lets nextRow start at the first row. An empty table leaves
				// an empty locked list.
				accessModes.beforeFirstRow();
				while (accessModes.nextRow())
				{
					this.resultSetAccessModes.add(new ProviderQvResultSetAccessMode(accessModes.getString("MODE"), accessModes.getString("TEXT")));
				}
				// Locking after filling keeps callers from changing the cached modes.
				this.resultSetAccessModes.setLocked(true);
			}
			return this.resultSetAccessModes;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 187, 103
		})]
[MethodImpl(MethodImplOptions.NoInlining)]

		
		public virtual IQvResultSetAccessMode getResultSetAccessMode()
		{
			// Called only to make sure the cache exists before looking up the mode key stored in
			// the state's RESULT_ACCESS_MODE.
			this.getResultSetAccessModes();
			return (IQvResultSetAccessMode)this.resultSetAccessModes.get(this.state.getString("RESULT_ACCESS_MODE"));
		}
		public virtual bool isNewMemberAllowed()
		{
			return this.allowNewMembers;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 36, 107, 144, 113, 119, 102, 101, 
			63, 8, 168, 133, 103, 119, 120, 104, 
			31, 0, 232, 69, 140
		})]
		
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getNewLineAccessModes()
		{
			if (this.newLineAccessModes == null)
			{
				// Enhanced planning reads the READ_MODE and TEXT columns of NEW_LINE_ACCESS_MODES
				// into mode objects.
				if (this.supports(ProviderQvCharacteristicCapability.PLANNING_ENHANCED_FEATURES))
				{
					IRfcTable accessModes = this.metaData.getTable("NEW_LINE_ACCESS_MODES");
					this.newLineAccessModes = ModifiableList.createModifiableList(this.getApplication(), accessModes.size());
					accessModes.beforeFirstRow();
					while (accessModes.nextRow())
					{
						this.newLineAccessModes.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMemberAccessMode(accessModes.getString("READ_MODE"), accessModes.getString("TEXT")));
					}
				}
				else
				{
					// Without enhanced features, each member access mode is copied, passing its
					// alternative name and name in the same argument positions as READ_MODE and
					// TEXT above.
					List mam = this.getMemberAccessModes();
					this.newLineAccessModes = ModifiableList.createModifiableList(this.getApplication(), mam.size());
					Iterator mami = this.getMemberAccessModes().iterator();
	while (mami.hasNext())
		{
						object hardObj = mami.next();
					    IMemberAccessMode cast = (IMemberAccessMode)hardObj;
						this.newLineAccessModes.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMemberAccessMode(cast.getAlternativeName(), cast.getName()));
					}
				}
				// Locked in both branches, so later reads see a fixed list.
				this.newLineAccessModes.setLocked(true);
			}
			return this.newLineAccessModes;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 16, 144, 103, 191, 2, 103
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMemberAccessMode getDefaultNewLineAccessMode()
		{
			IMemberAccessMode result;
			// The default comes from DEFAULT_NEW_LINE_ACCESS_MODE when enhanced features exist,
			// otherwise from DEFAULT_MEMBER_ACCESS_MODE.
			if (this.supports(ProviderQvCharacteristicCapability.PLANNING_ENHANCED_FEATURES))
			{
				// Called for its side effect of filling newLineAccessModes before that field is
				// read directly.
				this.getNewLineAccessModes();
				result = (IMemberAccessMode)this.newLineAccessModes.get(this.metaData.getString("DEFAULT_NEW_LINE_ACCESS_MODE"));
			}
			else
			{
				// Fills the inherited memberAccessModes cache before the field is read directly.
				this.getMemberAccessModes();
				result = (IMemberAccessMode)this.memberAccessModes.get(this.metaData.getString("DEFAULT_MEMBER_ACCESS_MODE"));
			}
			return result;
		}

		[LineNumberTable(267)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember createPresentationLiteralMember()
		{
			// Literal members for presentations are query-view literal members bound to this
			// characteristic.
			return new ProviderQvCharacteristicLiteralMember(this);
		}

		
		// A characteristic is never reported as a structure.
		public virtual bool isStructure()
		{
			return false;
		}
		
		[LineNumberTable(152)]
[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ProviderAttribute createAttribute(IRfcStructure metaData, IRfcStructure state, int abapVersion)
		{
			// Attributes are created as query-view attributes owned by this characteristic.
			return new ProviderQvAttribute(this.service, metaData, state, this, this.abapVersion);
		}
		
		[LineNumberTable(new byte[]
		{
			115, 103, 138
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IProviderInfoObjectMember createMember(ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			// A non-negative sid gives a plain member, and a negative one gives a hierarchy node
			// with parent, node type and level. For example, sid 0 yields a member and sid -1 a
			// node.
			if (sid >= 0)
			{
				return new ProviderQvCharacteristicMember(sid, this);
			}
			return new ProviderQvNode(hierarchy, sid, parentId, nodeTypeId, level, this);
		}
		
		[LineNumberTable(new byte[]
		{
			160, 77, 108, 107, 117, 112, 117, 101, 
			149, 107, 130
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setResultVisibility(Visibility resultVisibility)
		{
			// Acts only on a real change, so a repeated value raises no STATE_CHANGED and returns
			// false.
			if (resultVisibility != this.getResultVisibility())
			{
				if (resultVisibility == Visibility.VISIBLE)
				{
					this.state.set("RESULT_VISIBILITY", "X");
				}
				else if (resultVisibility == Visibility.CONDITIONAL)
				{
					this.state.set("RESULT_VISIBILITY", "C");
				}
				else
				{
					this.state.set("RESULT_VISIBILITY", "U");
				}
				this.raiseEvent(EventTypes.STATE_CHANGED);
				return true;
			}
			return false;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 96, 107, 127, 8, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]

		
		public virtual IProviderQvSorting getResultSetSorting()
		{
			// Created once from the state structure and reused afterwards.
			if (this.resultSetSorting == null)
			{
				this.resultSetSorting = new ProviderQvSorting(this.queryView, this, this.state.getStructure("RESULT_SET_SORTING"));
				// Listening on the sorting's STATE_CHANGED lets this characteristic react when the
				// sorting changes.
				this.resultSetSorting.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			return this.resultSetSorting;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 108, 139, 107, 135, 127, 3, 145
		})]
[MethodImpl(MethodImplOptions.NoInlining)]

		
		public virtual List getResultSetAttributes()
		{
			if (this.requestedResultSetAttributes == null)
			{
				// getAttributes fills supportedAttributes, which the requested list needs as its
				// source.
				if (this.supportedAttributes == null)
				{
					this.getAttributes();
				}
				this.requestedResultSetAttributes = RequestedObjectList.createRequestedObjectList(this.supportedAttributes, this.state.getTable("RESULT_SET_ATTRIBUTES"), false);
				// Listening for LIST_CHANGED lets this characteristic react to edits of the
				// requested list.
				this.requestedResultSetAttributes.registerEventListener(EventTypes.LIST_CHANGED, this);
			}
			return this.requestedResultSetAttributes;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 124, 139, 107, 135, 127, 5, 145
		})]
[MethodImpl(MethodImplOptions.NoInlining)]

		
		public virtual List getResultSetPresentations()
		{
			if (this.requestedResultSetPresentations == null)
			{
				// getPresentations fills supportedPresentations, which the requested list needs as
				// its source.
				if (this.supportedPresentations == null)
				{
					this.getPresentations();
				}
				this.requestedResultSetPresentations = RequestedPresentationList.createRequestedPresentationList(this.getSessionAnchor(), this, this.supportedPresentations, this.state, "RESULT_SET_PRESENTATION", false);
				this.requestedResultSetPresentations.registerEventListener(EventTypes.LIST_CHANGED, this);
			}
			return this.requestedResultSetPresentations;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 145, 107, 159, 7
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ProviderHierarchy createHierarchy(IProviderMdHierarchy mdHierarchy, int handle, IRfcStructure metaData, IRfcStructure state)
		{
			// Hierarchies marked transient get the transient query-view variant. All others get
			// the regular one with the same arguments.
			if (mdHierarchy is ITransientHierarchyMarker)
			{
				return new ProviderTransientQvHierarchy(this.service, handle, this.abapVersion, this.selectionStateChangeSource, this, this.queryView, mdHierarchy, metaData, state);
			}
			return new ProviderQvHierarchy(this.service, handle, this.abapVersion, this.selectionStateChangeSource, this, this.queryView, mdHierarchy, metaData, state);
		}
		
		[LineNumberTable(new byte[]
		{
			160, 178, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			// Fills the cache first, then looks up DEFAULT_RS_ACCESS_MODE from metadata.
			this.getResultSetAccessModes();
			return (IQvResultSetAccessMode)this.resultSetAccessModes.get(this.metaData.getString("DEFAULT_RS_ACCESS_MODE"));
		}
		
		[LineNumberTable(new byte[]
		{
			160, 196, 114, 125, 113, 139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setResultSetAccessMode(IQvResultSetAccessMode mode)
		{
			// Skips null and a mode identical to the current one, so no event fires without a
			// change. It stores the alternative name when there is one, otherwise the name, as the
			// key getResultSetAccessMode later looks up.
			if (this.getResultSetAccessMode() != mode && mode != null)
			{
				string modestr = (!mode.hasAlternativeName()) ? mode.getName() : mode.getAlternativeName();
				this.state.set("RESULT_ACCESS_MODE", modestr);
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		[LineNumberTable(322)]
		[MethodImpl(MethodImplOptions.NoInlining)]

		
		public override bool supportsSelectionState()
		{
			// Selection state needs both the selection flag and the navigation flag in the
			// metadata.
			return (this.metaData.getBoolean("SUPPORTS_SELECTION") && this.metaData.getBoolean("USED_FOR_NAVIGATION"));
		}
		
		[LineNumberTable(new byte[]
		{
			160, 213, 107, 112, 179
		})]
[MethodImpl(MethodImplOptions.NoInlining)]

		
		protected internal override string getInfoProviderName()
		{
			string infoProvider = null;
			// Returns null when there is no query view or no info provider.
			if (this.queryView != null && this.queryView.getInfoProvider() != null)
			{
				infoProvider = this.queryView.getInfoProvider().getName();
			}
			return infoProvider;
		}

		
		// Planning counts as allowed whenever new SIDs are supported.
		public virtual bool isPlanningAllowed()
		{
			return this.supportsNewSIDs;
		}
		
		public virtual bool hasMasterData()
		{
			return base.hasMasterData;
		}
				
		public virtual bool isNewMasterDataSupported()
		{
			return this.supportsNewMasterData;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 52, 67, 118, 103, 123, 103, 101, 
			135
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setNewMemberAllowed(bool allow)
		{
			// Trace: without master data but with new SIDs, the request is taken. With master data
			// and new-master-data support, the request is taken. In every other case the flag is
			// forced false. Returns the resulting flag, so the caller can see whether the request
			// applied.
			int intAllow = allow ? 1 : 0;
			if (!base.hasMasterData && this.supportsNewSIDs)
			{
				this.allowNewMembers = (intAllow != 0);
			}
			else
			{
				if (base.hasMasterData && this.supportsNewMasterData)
				{
					this.allowNewMembers = (intAllow != 0);
				}
				else
				{
					this.allowNewMembers = false;
				}
			}
			return this.isNewMemberAllowed();
		}
		public virtual bool isUndeclaredMemberAllowed()
		{
			return this.allowUndeclaredMembers;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 48, 131, 112, 135
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setUndeclaredMembersAllowed(bool allow)
		{
			int allow2 = allow ? 1 : 0;
			// Without enhanced planning features the request is ignored. The return value is the
			// flag actually in effect.
			if (this.supports(ProviderQvCharacteristicCapability.PLANNING_ENHANCED_FEATURES))
			{
				this.allowUndeclaredMembers = (allow2 != 0);
			}
			return this.allowUndeclaredMembers;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 28, 107, 140
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMemberAccessMode getNewLineAccessMode()
		{
			// The default is fetched once and kept, so later calls return that same object until
			// setNewLineAccessMode replaces it.
			if (this.newLineAccessMode == null)
			{
				this.newLineAccessMode = this.getDefaultNewLineAccessMode();
			}
			return this.newLineAccessMode;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 61, 102, 103, 118, 188
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNewLineAccessMode(IMemberAccessMode mode)
		{
			// Ignores null and modes whose alternative name has no entry in the list. It stores
			// the list's own entry rather than the argument.
			if (mode != null)
			{
				this.getNewLineAccessModes();
				if (this.newLineAccessModes.get(mode.getAlternativeName()) != null)
				{
					this.newLineAccessMode = (IMemberAccessMode)this.newLineAccessModes.get(mode.getAlternativeName());
				}
			}
		}
		
		public virtual bool isNewLineAccessModeEnabled()
		{
			return this.newLineAccessModeOverrideEnabled;
		}
		
		public virtual bool setNewLineAccessModeEnabled(bool enable)
		{
			// Stores the flag and returns it unchanged.
			int intEnable = enable ? 1 : 0;
			this.newLineAccessModeOverrideEnabled = (intEnable > 0);
			return this.newLineAccessModeOverrideEnabled;
		}
		public virtual bool supportsResultSetAccessModes()
		{
			// Result-set access modes are reported as supported for every query-view
			// characteristic.
			return true;
		}
		
		// Hidden forwarding method that calls createPresentationLiteralMember and returns its
		// result.
		[NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Public | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderLiteralMember __nfd8df682f42d3816ab092b51()
		{
			return this.createPresentationLiteralMember();
		}
	}
}
