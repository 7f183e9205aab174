/*
 * Represents a characteristic whose hierarchies are fetched from and activated on a server through
 * named remote functions. Hierarchy metadata objects are cached in a list that stays locked
 * between edits. The list is filled lazily, either one entry at a time or as a full catalog, and
 * lookups match on name, version and validity date. Activating a hierarchy sends the selection to
 * the server and builds a ProviderHierarchy from the returned metadata and state, with this object
 * registered for its STATE_CHANGED events. Those events mark member access as needing server
 * synchronization. Transient hierarchy work is delegated to a ProviderTransientHierarchyManager,
 * and matching entries are dropped from the cached list.
 */
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.transienthierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	public class ProviderCharacteristic : ProviderAttributeContainer, IProviderCharacteristic, IProviderAttributeContainer, IProviderHierarchySupport, IProviderSelectionStateSupport, IProviderMdGisCharacteristic, IProviderMdDimensionSupport, IProviderTransientHierarchyManager
	{
		/// <summary>
		/// Event source handed to every ProviderHierarchy or ProviderTransientHierarchy built in
		/// the four-argument createHierarchy.
		/// </summary>
		protected internal IEventSource selectionStateChangeSource;
		private readonly ProviderTransientHierarchyManager transientHierarchyManager;
		/// <summary>
		/// Cached hierarchy metadata objects; null until addMdHierarchy or getMdHierarchies first
		/// fills it. Each method that edits it unlocks it, edits it and locks it again.
		/// </summary>
		private IModifiableListBase hierarchies = null;
		/// <summary>
		/// True once getMdHierarchies has read the full catalog. While false, a cache miss in
		/// getMdHierarchy goes to the server, and getMdHierarchies reloads.
		/// </summary>
		private bool allHierarchiesLoaded = false;
		/*
	 * The reference to the server instance of the current hierarchy.
	 */

		protected internal ProviderHierarchy hierarchy;
		/*
	 * Counter used to generate unique handles for the IProvider*Hierarchies.
	 */

		private int mdHierarchyHandleCounter = 0;
		/*
	 * Flag used for synchronizing the server state of the hierarchy for member access.
	 */

		private bool synchronizeServerStateForMemberAccess = false;
		/*
	 * Collection of supported selection capabilities. Lazy initialization whenever #getSelectionStateCapabilities is called.
	 */

		protected internal IProviderSelectionCapabilities selectionCapabilities;
		/*
	 * Collection of supported member access modes. Lazy initialization whenever #getMemberAccessModes is called.
	 */

		protected internal IModifiableListBase memberAccessModes;

		/// <summary>
		/// Changed only through setHierarchyDueDate, which raises HIERARCHY_DUE_DATE_CHANGED when
		/// the value changes.
		/// </summary>
		private java.util.Date hierarchyDueDate;
		private IProviderMdDimension dimension;
		public virtual void setMemberAccessModes(IModifiableListBase modes)
		{
			memberAccessModes = modes;
		}
		public ProviderCharacteristic(ISystemService service, IEventSource selectionStateChangeSource, IRfcStructure metaData, IRfcStructure state, int abapVersion) : base(service, metaData, state, abapVersion)
		{
			// Every instance advertises sorting for member access, on top of the capabilities that
			// the base constructor sets up.
			capabilities.add(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
			this.selectionStateChangeSource = selectionStateChangeSource;
			// Runs after the base constructor, so the manager receives the service field that the
			// base class has already set.
			transientHierarchyManager = ProviderTransientHierarchyManager.getInstance(this.service, this);
		}
		/// <summary>
		/// Wraps one server hierarchy record and appends it to the cache. A record counts as ad hoc
		/// only if the IS_ADHOC_HIERARCHY field exists and is true, and ad hoc records become
		/// ProviderTransientMdHierarchy objects.
		/// </summary>
		public virtual IProviderMdHierarchy addMdHierarchy(IRfcStructure rfcHierarchy)
		{
			bool isAdhoc = false;
			if(rfcHierarchy.hasField(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()) && rfcHierarchy.getBoolean(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()))
			{
				isAdhoc = true;
			}
			ProviderMdHierarchy hierarchy;
			if(isAdhoc)
			{
				hierarchy = new ProviderTransientMdHierarchy(rfcHierarchy, this, this.abapVersion);
			}
			else
			{
				hierarchy = new ProviderMdHierarchy(rfcHierarchy, this, this.abapVersion);
			}
			// A newly created list is added to without unlocking; an existing list is unlocked
			// first, and either way it is locked again after the add.
			if(hierarchies == null)
			{
				hierarchies = ModifiableList.createModifiableList(getApplication());
			}
			else
			{
				hierarchies.setLocked(false);
			}
			hierarchies.add(hierarchy);
			hierarchies.setLocked(true);
			return hierarchy;
		}
		/*
	 * Set the hierarchy
	 */

		public virtual void setHierarchy(IProviderMdHierarchy mdHierarchy, IRfcStructure meta, IRfcStructure state)
		{
			this.hierarchy = createHierarchy(mdHierarchy, 0, meta, state);
			this.hierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
		}
		/// <summary>
		/// Asks the active hierarchy, if any, to sync itself, then clears the flag that onEvent
		/// sets.
		/// </summary>
		protected internal virtual void synchronizeServerState()
		{
			if(isHierarchyAssigned())
			{
				hierarchy.synchronizeServerState();
			}
			synchronizeServerStateForMemberAccess = false;
		}
		protected internal virtual string getDimensionName()
		{
			if(metaData.hasField("DIMENSION"))
			{
				return metaData.getString("DIMENSION");
			}
			else
			{
				return null;
			}
		}
		protected internal virtual void setDimension(IProviderMdDimension dimension)
		{
			this.dimension = dimension;
		}
		/// <summary>
		/// Looks in the cache first. On a miss while the catalog is incomplete, it asks the server
		/// for that single hierarchy when the service is a ProviderSelectionObject with an abap
		/// version above 5; otherwise it loads the whole catalog and searches that.
		/// </summary>
		public virtual IProviderMdHierarchy getMdHierarchy(string name, string version, java.util.Date dueDate)
		{
			IProviderMdHierarchy hier = null;
			if(hierarchies != null)
			{
				hier = getMdHierarchy(hierarchies, name, version, dueDate);
			}
			if(hier == null && !allHierarchiesLoaded)
			{
				if((this.service is ProviderSelectionObject) && (((ProviderSelectionObject)this.service).getAbapVersion() > 5))
				{
					IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_HIERARCHY");
					IRfcStructure importingParameters = function.getImportingParameters();
					importingParameters.set("I_BASE_CHARACTERISTIC_NAME", getBaseInfoObjectName());
					importingParameters.set("I_NAME", name);
					// Optional parameters
					if(version != null) importingParameters.set("I_VERSION", version);
					if(dueDate != null) importingParameters.set("I_DUE_DATE", dueDate);
					function.execute();
					IRfcStructure exportingParameters = function.getExportingParameters();
					IRfcStructure meta = exportingParameters.getStructure("E_S_HIERARCHY");
					// An empty NAME in the returned structure means no hierarchy was found, so
					// hier stays null and the cache is unchanged.
					if((java.lang.String.instancehelper_length(meta.getString("NAME")) > 0))
					{
						hier = addMdHierarchy(meta);
					}
				}
				else
				{
					hier = getMdHierarchy(getMdHierarchies(), name, version, dueDate);
				}
			}
			return hier;
		}
		/// <summary>
		/// Replaces the active hierarchy on the server. With createHandle, the counter is
		/// pre-incremented (for example, from 2 to handle 3). Otherwise handle 0 is used, and
		/// createHierarchy then leaves out I_MD_HIERARCHY_HANDLE. The member cache is reset, and
		/// STATE_CHANGED is raised even when createHierarchy returns null.
		/// </summary>
		public virtual void setHierarchy(IProviderMdHierarchy masterMdHierarchy, bool createHandle)
		{
			if(hierarchy != null)
			{
				hierarchy.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				hierarchy = null;
			}
			int handle = 0;
			if(createHandle)
			{
				handle = ++mdHierarchyHandleCounter;
			}
			hierarchy = createHierarchy(masterMdHierarchy, handle);
			resetMembersCache(true);
			raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}
		public virtual IProviderHierarchy getHierarchy()
		{
			return hierarchy;
		}
		/// <summary>
		/// A non-negative sid yields a plain characteristic member. A negative sid, for example -5,
		/// yields a ProviderNode that keeps its hierarchy, parent, node type and level.
		/// </summary>
		protected internal override IProviderInfoObjectMember createMember(ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			if(sid >= 0)
			{
				return new ProviderCharacteristicMember(sid, this);
			}
			else
			{
				return new ProviderNode(hierarchy, sid, parentId, nodeTypeId, level, this);
			}
		}
		public virtual bool isHierarchyAssigned()
		{
			if(hierarchy != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public virtual void setAllHierarchiesLoaded(bool loaded)
		{
			allHierarchiesLoaded = loaded;
		}
		/// <summary>
		/// Looks up the entry by serializing the name with the "//99991231" suffix and passing it
		/// to getMdHierarchy(string), then removes it under an unlock and relock. Returns false
		/// when the cache is empty or nothing matches.
		/// </summary>
		public virtual bool removeHierarchy(string hierarchyName)
		{
			bool removed = false;
			IProviderMdHierarchy hierarchy = null;
			if(hierarchies != null)
			{
				hierarchy = getMdHierarchy(new java.lang.StringBuilder(java.lang.String.valueOf((object)hierarchyName)).append("//99991231").ToString());
			}
			if(hierarchy != null)
			{
				hierarchies.setLocked(false);
				removed = hierarchies.remove(hierarchy);
				hierarchies.setLocked(true);
			}
			return removed;
		}
		public override bool synchronizeServerStateForMembersAccess()
		{
			return synchronizeServerStateForMemberAccess;
		}
		/// <summary>
		/// Builds a hierarchy for member access without making it the active one. Ad hoc
		/// hierarchies get handle 0, and all others get a fresh handle from the shared counter. A
		/// non-null result from the server call still clears the active hierarchy inside
		/// createHierarchy.
		/// </summary>
		public virtual IProviderHierarchy getMemberAccessHierarchy(IProviderMdHierarchy mdHierarchy)
		{
			if(mdHierarchy.supports(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY))
			{
				return createHierarchy(mdHierarchy, 0);
			}
			else
			{
				return createHierarchy(mdHierarchy, ++mdHierarchyHandleCounter);
			}
		}
		/// <summary>
		/// Treats null and the empty string as equal, so null and "" give true, while null and
		/// "001" give false. Two non-null strings are compared by value.
		/// </summary>
		internal virtual bool extendedEquals(string a, string b)
		{
			if((a == b))
			{
				return true;
			}
			if(a == null)
			{
				if((java.lang.String.instancehelper_length(b) == 0)) return true; else return false;
			}
			if(b == null)
			{
				if((java.lang.String.instancehelper_length(a) == 0)) return true; else return false;
			}
			return java.lang.String.instancehelper_equals(a, b);
		}
		/// <summary>
		/// Returns the first candidate whose name matches exactly and whose version matches under
		/// extendedEquals. If the candidate has a validity span and a due date is given, the date
		/// must lie within validFrom..validTo inclusive. For a span of 100..200 ms, a due date of
		/// 150 matches and 250 moves on to the next candidate.
		/// </summary>
		protected internal virtual IProviderMdHierarchy getMdHierarchy(java.util.Collection hierarchyCollection, string name, string version, java.util.Date dueDate)
		{
			for(java.util.Iterator iter = hierarchyCollection.iterator(); iter.hasNext(); ) {
				IProviderMdHierarchy hierCand = (IProviderMdHierarchy)iter.next();
				if(java.lang.String.instancehelper_equals(hierCand.getHierarchyName(), name) && extendedEquals(version, hierCand.getVersion()))
				{
					if(hierCand.supports(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN) && dueDate != null)
					{
						if((dueDate.getTime() >= hierCand.getValidFrom().getTime()) && (dueDate.getTime() <= hierCand.getValidTo().getTime()))
						{
							return hierCand;
						}
					}
					else
					{
						return hierCand;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Reloads the catalog whenever the cache is empty or not marked complete. Existing
		/// metadata objects are reused where a row matches them, so references held elsewhere stay
		/// valid.
		/// </summary>
		public virtual java.util.List getMdHierarchies()
		{
			if( hierarchies == null  || !allHierarchiesLoaded)
			{
				IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_HIERARCHIES");
				IRfcStructure importParams = function.getImportingParameters();
				importParams.set("I_BASE_CHARACTERISTIC_NAME", getBaseInfoObjectName());
				function.execute();
				IRfcStructure exportingParameters = function.getTablesParameters();
				IRfcTable hierarchiesTable = exportingParameters.getTable("E_T_HIERARCHY_CAT");
				java.util.Collection hierarchiesTmp = null;
				IProviderMdHierarchy providerTransientHierarchy = null;
				bool creatingTransientHierarchy = false;
				// Remembers the first transient entry of the old list so that it can be carried
				// over after the rebuild.
				if(hierarchies != null)
				{
					hierarchiesTmp = hierarchies;
					for(java.util.Iterator iter = hierarchiesTmp.iterator(); iter.hasNext(); ) {
						IProviderMdHierarchy hierarchy = (IProviderMdHierarchy)iter.next();
						if(hierarchy is ProviderTransientMdHierarchy)
						{
							providerTransientHierarchy = hierarchy;
							break;
						}
					}
				}
				hierarchies = ModifiableList.createModifiableList(getApplication(), hierarchiesTable.size());
				if(hierarchiesTable.size() > 0)
				{
					hierarchiesTable.firstRow();
					do
					{
						bool isAdhoc = false;
						if(hierarchiesTable.hasField(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()) && hierarchiesTable.getBoolean(ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()))
						{
							isAdhoc = true;
						}
						IProviderMdHierarchy mdHierarchy;
						// On a first load, only the first ad hoc row becomes a transient hierarchy
						// and later ad hoc rows are skipped. The continue still reaches nextRow in
						// the while condition, so the loop advances.
						if(hierarchiesTmp == null)
						{
							if(isAdhoc)
							{
								if(providerTransientHierarchy != null || creatingTransientHierarchy) continue;
								mdHierarchy = new ProviderTransientMdHierarchy(hierarchiesTable.getTableRow(), this, this.abapVersion);
								creatingTransientHierarchy = true;
							}
							else
							{
								mdHierarchy = new ProviderMdHierarchy(hierarchiesTable.getTableRow(), this, this.abapVersion);
							}
						}
						else
						{
							// On a reload, the row's DATE_TO is used as the due date to find the
							// existing object. Ad hoc rows that have no existing match are
							// dropped, and unmatched regular rows are newly wrapped.
							string hierarchyName = hierarchiesTable.getString("NAME");
							string version = hierarchiesTable.getString("VERSION");
							java.util.Date validTo = hierarchiesTable.getCalendarDay("DATE_TO");
							mdHierarchy = getMdHierarchy(hierarchiesTmp, hierarchyName, version, validTo);
							if(mdHierarchy == null)
							{
								if(isAdhoc) continue;
								mdHierarchy = new ProviderMdHierarchy(hierarchiesTable.getTableRow(), this, this.abapVersion);
							}
						}
						 hierarchies.add(mdHierarchy);
					}
					while(hierarchiesTable.nextRow());
				}
				// Re-adds the earlier transient hierarchy unless a row already brought back an
				// entry with the same name, version and date.
				if(providerTransientHierarchy != null)
				{
					string hierarchyName = providerTransientHierarchy.getHierarchyName();
					string version = providerTransientHierarchy.getVersion();
					java.util.Date validTo = providerTransientHierarchy.getValidTo();
					IProviderMdHierarchy collectedTransientHier = getMdHierarchy(hierarchies, hierarchyName, version, validTo);
					if(collectedTransientHier == null)
					{
						hierarchies.add(providerTransientHierarchy);
					}
				}
				hierarchies.setLocked(true);
				allHierarchiesLoaded = true;
			}
			return hierarchies;
		}
		/*
	 * Create the hierarchy.
	 */

		private ProviderHierarchy createHierarchy(IProviderMdHierarchy mdHierarchy, int handle)
		{
			IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_SET_HIERARCHY");
			IRfcStructure importingParameters = function.getImportingParameters();
			importingParameters.set("I_CHARACTERISTIC_NAME", getName());
			bool hasHierarchySelection = false;
			if(mdHierarchy != null)
			{
				importingParameters.set("I_NAME", mdHierarchy.getHierarchyName());
				importingParameters.set("I_VERSION", mdHierarchy.getVersion());
				importingParameters.set("I_DUEDATE", mdHierarchy.getValidTo());
				if(importingParameters.hasField("I_PRESENTATION_BIT_LIST"))
				{
					if(this is IProviderQvPresentationSupport)
					{
						importingParameters.set("I_PRESENTATION_BIT_LIST", RsbolConverter.PresentationBicsToRsbolBitList(((IProviderQvPresentationSupport)this).getResultSetPresentations(), (ProviderInfoObject)null));
					}
					else
					{
						importingParameters.set("I_PRESENTATION_BIT_LIST", RsbolConverter.PresentationBicsToRsbolBitList(this.getMemberAccessPresentations(), (ProviderInfoObject)null));
					}
				}
				hasHierarchySelection = true;
			}
			if(handle > 0 && importingParameters.hasField("I_MD_HIERARCHY_HANDLE"))
			{
				importingParameters.set("I_MD_HIERARCHY_HANDLE", handle);
			}
			// Any non-null result string cancels building a hierarchy, and the currently active
			// hierarchy is unregistered and cleared. The member-access flag below is still read.
			string result = function.execute();
			if(result != null)
			{
				hasHierarchySelection = false;
				if(hierarchy != null)
				{
					hierarchy.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					hierarchy = null;
				}
			}
			IRfcStructure exportingParameters = function.getExportingParameters();
			// Copies the server's ad hoc member-access flag into the metadata object when the two
			// differ.
			if(exportingParameters.hasField("SUPPORTS_AD_HOC_MEMBER_ACCESS"))
			{
				java.lang.Boolean bSupportsAdHocMemberAccess = java.lang.Boolean.valueOf(exportingParameters.getBoolean("SUPPORTS_AD_HOC_MEMBER_ACCESS"));
				if(mdHierarchy != null && mdHierarchy is IProviderMdHierarchyMemberAccessSupport)
				{
					bool backendSupport = ((IProviderMdHierarchyMemberAccessSupport)mdHierarchy).supportsMemberAccess();
					if(bSupportsAdHocMemberAccess.booleanValue() != backendSupport)
					{
						((IProviderMdHierarchyMemberAccessSupport)mdHierarchy).setSupportsMemberAccess(bSupportsAdHocMemberAccess.booleanValue());
					}
				}
			}
			ProviderHierarchy providerHierarchy = null;
			if(hasHierarchySelection)
			{
				providerHierarchy = createHierarchy(mdHierarchy, handle, exportingParameters.getStructure("E_SX_HIERARCHY_META_DATA"), exportingParameters.getStructure("E_SX_HIERARCHY_STATE"));
				providerHierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			return providerHierarchy;
		}
		/*
	 * Create the server instance of a hierarchy.
	 */

		protected internal virtual ProviderHierarchy createHierarchy(IProviderMdHierarchy mdHierarchy, int handle, IRfcStructure metaData, IRfcStructure state)
		{
			if(mdHierarchy is ITransientHierarchyMarker)
			{
				return new ProviderTransientHierarchy(this.service, selectionStateChangeSource, this, mdHierarchy, handle, this.abapVersion, metaData, state);
			}
			else
			{
				return new ProviderHierarchy(this.service, selectionStateChangeSource, this, mdHierarchy, handle, this.abapVersion, metaData, state);
			}
		}
		/// <summary>
		/// Fetched once from BICS_PROV_GET_MEMBER_ACC_PROP and then kept until setMemberAccessModes
		/// replaces it. Each READ_MODE/TEXT row becomes a ProviderMemberAccessMode, and the list is
		/// locked afterwards.
		/// </summary>
		public override java.util.List getMemberAccessModes()
		{
			if(memberAccessModes == null)
			{
				IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_MEMBER_ACC_PROP");
				IRfcStructure importingParameters = function.getImportingParameters();
				importingParameters.set("I_CHARACTERISTIC_NAME", getName());
				function.execute();
				IRfcStructure exportingParameters = function.getTablesParameters();
				IRfcTable modesTable = exportingParameters.getTable("E_T_SUPPORTED_READ_MODES");
				memberAccessModes = ModifiableList.createModifiableList(getApplication(), modesTable.size());
				modesTable.beforeFirstRow();
				while(modesTable.nextRow())
				{
					memberAccessModes.add(new ProviderMemberAccessMode(modesTable.getString("READ_MODE"), modesTable.getString("TEXT")));
				}
				memberAccessModes.setLocked(true);
			}
			return memberAccessModes;
		}
		/// <summary>
		/// Splits a serialized name into up to three components: name, version and a day value. The
		/// day value is parsed as an int and converted by RsbolConverter.intToDate. A non-numeric
		/// third component makes parseInt throw. Components that are absent stay null, so a missing
		/// version matches only null or empty versions.
		/// </summary>
		public virtual IProviderMdHierarchy getMdHierarchy(string name)
		{
			string[] components = ComponentSerializer.deserialize(name);
			string hierarchyName = null;
			string version = null;
			java.util.Date validDays = null;
			if((components.Length > 0))
			{
				hierarchyName = components[0];
				if((components.Length > 1))
				{
					version = components[1];
					if((components.Length > 2))
					{
						int downda = java.lang.Integer.parseInt(components[2]);
						validDays = RsbolConverter.intToDate(downda);
					}
				}
			}
			return getMdHierarchy(hierarchyName, version, validDays);
		}
		public virtual bool supportsSelectionState()
		{
			return metaData.getBoolean("SUPPORTS_SELECTION");
		}
		public virtual IProviderMdCharacteristic getBaseMdCharacteristic()
		{
			return this;
		}
		/// <summary>
		/// A missing GIS_TYPE means NOT_ENABLED, and any other value is looked up through
		/// GisType.get.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType getGisType()
		{
			string gisString = metaData.getString("GIS_TYPE");
			if(gisString != null)
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType.get(gisString);
			}
			else
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType.NOT_ENABLED;
			}
		}
		public virtual IProviderMdAttribute getGisAttribute()
		{
			string attributeName = metaData.getString("GIS_ATTRIBUTE_NAME");
			if(attributeName == null)
			{
				return null;
			}
			else
			{
				return getAttribute(attributeName);
			}
		}
		public virtual void setHierarchy(IProviderMdHierarchy hierarchy)
		{
			setHierarchy(hierarchy, false);
		}
		public virtual bool isSharedCharacteristic()
		{
			return true;
		}
		/// <summary>
		/// SELECTION_MODE is read on each call, but the capabilities object is created on the first
		/// call and reused after that.
		/// </summary>
		public virtual IProviderSelectionCapabilities getSelectionStateCapabilities()
		{
			string mode = "";
			if(metaData.hasField("SELECTION_MODE"))
			{
				mode = metaData.getString("SELECTION_MODE");
			}
			if(selectionCapabilities == null)
			{
				selectionCapabilities = new ProviderInfoObjectSelectionCapabilities(this, mode);
			}
			return selectionCapabilities;
		}
		/// <summary>
		/// Loads the mode list first so that the lookup by DEFAULT_MEMBER_ACCESS_MODE does not hit
		/// a null list.
		/// </summary>
		public override IMemberAccessMode getDefaultMemberAccessMode()
		{
			getMemberAccessModes();
			return (IMemberAccessMode)memberAccessModes.get(metaData.getString("DEFAULT_MEMBER_ACCESS_MODE"));
		}
		public virtual bool isActiveHierarchyMandatory()
		{
			return metaData.hasField("SELECTION_MODE") && java.lang.String.instancehelper_equals("N", metaData.getString("SELECTION_MODE"));
		}
		protected internal override void configureGetMemberPresentations(IRfcFunction function)
		{
			IRfcStructure importingParameters = function.getImportingParameters();
			importingParameters.set("I_CHARACTERISTIC_NAME", getName());
		}
		public virtual java.util.Date getHierarchyDueDate()
		{
			return hierarchyDueDate;
		}
		/// <summary>
		/// The date is replaced, and the event raised, only for a non-null date that differs in
		/// milliseconds from the stored one. Passing the same reference returns at once.
		/// </summary>
		public virtual void setHierarchyDueDate(java.util.Date dueDate)
		{
			if((dueDate == hierarchyDueDate))
			{
				return;
			}
			if((dueDate != null && hierarchyDueDate == null) || (dueDate != null && dueDate.getTime() != hierarchyDueDate.getTime()))
			{
				hierarchyDueDate = dueDate;
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.HIERARCHY_DUE_DATE_CHANGED);
			}
		}
		/// <summary>
		/// Each event from the active hierarchy marks the member-access state as needing server
		/// synchronization, and then the base class handling runs.
		/// </summary>
		public override void onEvent(IEvent @event)
		{
			synchronizeServerStateForMemberAccess = true;
			base.onEvent(@event);
		}
		public virtual IProviderMdDimension getMdDimension()
		{
			return dimension;
		}
		/*
	 * Returns all ITransientHierarchyTypes supported by that particular provider characteristic has. 
	 * @return List with ITransientHierarchyTypes
	 */

		public virtual java.util.List getSupportedTransientHierarchyDefinitions()
		{
			return transientHierarchyManager.getSupportedTransientHierarchyDefinitions();
		}
		/// <summary>
		/// Both the metadata flag and the manager must agree. A missing SUPPORTS_HIERARCHIES field
		/// gives false, and the non-short-circuit &amp; still calls the manager.
		/// </summary>
		public virtual bool supportsTransientHierarchies()
		{
			bool backendSupportsHierarchies = false;
			if(metaData.hasField("SUPPORTS_HIERARCHIES"))
			{
				backendSupportsHierarchies = metaData.getBoolean("SUPPORTS_HIERARCHIES");
			}
			return backendSupportsHierarchies & transientHierarchyManager.supportsTransientHierarchies();
		}
		public virtual bool addTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy)
		{
			return transientHierarchyManager.addTransientHierarchy(definition, setHierarchy);
		}
		public virtual bool addTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy, bool allowOverwrite)
		{
			return transientHierarchyManager.addTransientHierarchy(definition, setHierarchy, allowOverwrite);
		}
		/// <summary>
		/// Removes the cached metadata entry only after the manager reports a deletion, using the
		/// same serialized-name lookup as removeHierarchy.
		/// </summary>
		public virtual bool deleteTransientHierarchy(string name)
		{
			bool deleted = transientHierarchyManager.deleteTransientHierarchy(name);
			if(deleted && hierarchies != null)
			{
				IProviderMdHierarchy hierarchy = getMdHierarchy(new java.lang.StringBuilder(java.lang.String.valueOf((object)name)).append("//99991231").ToString());
				if(hierarchy != null)
				{
					hierarchies.setLocked(false);
					hierarchies.remove(hierarchy);
					hierarchies.setLocked(true);
				}
			}
			return deleted;
		}
		/// <summary>
		/// Drops the cached metadata entry for the definition's hierarchy name before delegating.
		/// The next lookup then misses the cache and fetches fresh metadata if the catalog is not
		/// marked complete.
		/// </summary>
		public virtual string updateTransientHierarchy(ITransientHierarchyDefinition definition, bool setHierarchy, bool changingActiveHierarchy)
		{
			string hierarchyName = definition.getHierarchy().getName();
			if(hierarchies != null)
			{
				IProviderMdHierarchy hierarchy = getMdHierarchy(new java.lang.StringBuilder(java.lang.String.valueOf((object)hierarchyName)).append("//99991231").ToString());
				if(hierarchy != null)
				{
					hierarchies.setLocked(false);
					hierarchies.remove(hierarchy);
					hierarchies.setLocked(true);
				}
			}
			return transientHierarchyManager.updateTransientHierarchy(definition, setHierarchy, changingActiveHierarchy);
		}
		public virtual IProviderMdHierarchy getProviderTransientHierarchy()
		{
			if(transientHierarchyManager != null)
			{
				return transientHierarchyManager.getProviderTransientHierarchy();
			}
			else
			{
				return null;
			}
		}
		public virtual IRegularTransientHierarchyDefinition getAdHocDefinition(string hierarchyName)
		{
			return transientHierarchyManager.getAdHocDefinition(hierarchyName);
		}
	}
}
