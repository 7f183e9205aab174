/*
 * Adapts a relational query service to the query-view provider contract, turning the provider's
 * fields into characteristics, a key-figure structure, three axes, a selection state and a result
 * set. isApplicable creates the underlying relational query. initialization then wires variable,
 * group-by, selection and selection-space support through a proxy around it. setupModel builds the
 * model lazily, at most once. onEvent only sets the dirty flags serverSyncRequired,
 * readRecordsFromSource and groupByChanged; synchronizeServerState, getRequestedFields and
 * getResultSet later consume them to push grouping to the provider and refresh data. isApplicable
 * must run before initialization, because only it assigns provRelationalQuery.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using java;
using java.util;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	/// <summary>
	/// Holds per-view state: dirty flags, the lazily built model (characteristics, structure, axes,
	/// data cells) and references to the optional provider capabilities found during
	/// initialization. A null capability reference means the provider lacks that support, and
	/// several methods branch on it.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView", "dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesBase", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport", "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionSpaceSupport" })]
[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQueryView;>;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQueryView;Lcom/sap/ip/bi/base/application/service/ISystemServiceWithVariablesBase;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderSelectorSelectionStateSupport;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderServerSynchronizationSupport;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IPatternSelectionSupport;Lcom/sap/ip/bi/base/event/IEventListener;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderSelectorSelectionSpaceSupport;")]
	public class Rel2QueryView : dramevel.ip.bi.@base.application.service.@base.BaseSystemService, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables, dramevel.ip.bi.@base.application.service.IServiceWithVariables, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.application.service.IServiceWithVariablesBase, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionSpaceSupport
	{
		/// <summary>
		/// All three dirty flags start true, so the first synchronization applies group-by and the
		/// first result set reads from the source. modelSetup starts false, so the first getter
		/// that needs the model builds it.
		/// </summary>
		[LineNumberTable(new byte[] { 27, 232, 84, 135, 231, 74, 231, 81, 231, 15 })]
		public Rel2QueryView()
		{
			readRecordsFromSource = true;
			serverSyncRequired = true;
			groupByChanged = true;
			modelSetup = false;
		}

		/// <summary>
		/// Passed to RelResultSet.refresh and cleared right after. onEvent, enableReadRecords and
		/// the post-submit reset set it again whenever the data may have changed.
		/// </summary>
		private bool readRecordsFromSource;
		/// <summary>
		/// Gates synchronizeServerState. It is set by selection and axis events, and by readMembers
		/// after it has pushed a temporary selection to the provider.
		/// </summary>
		private bool serverSyncRequired;
		/// <summary>
		/// Set by axis events. Whichever of synchronizeServerState or getRequestedFields runs first
		/// consumes it by calling applyGroupBy.
		/// </summary>
		private bool groupByChanged;
		private bool modelSetup;
		/// <summary>
		/// Index 0 holds rows, 1 columns and 2 free, matching getAxis. The array is null until
		/// setupModel runs and again after destroy.
		/// </summary>
		private RelAxis[] axes;
		private dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelResultSet resultSet;
		private IRelationalQuery provRelationalQuery;
		private dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables.RelVariableProcessor variableProcessor;
		/// <summary>
		/// Holds the structure's members when key figures exist, otherwise an empty list.
		/// </summary>
		private java.util.List dataCells;
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/IRelCharacteristic;>;")]
		private java.util.List characteristics;
		private RelInfoProvider infoProvider;
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IQueryMetaDataSupport queryMetaDataSupport;
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		private java.util.List capabilities;
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRelationalProviderSupport providerProxy;
		/// <summary>
		/// Set only when the relational query itself implements the variables interface. Every
		/// variable method prefers it over variableProcessor.
		/// </summary>
		private dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase provWithVariables;
		/// <summary>
		/// When null there is no grouping, and applyGroupBy never runs. Axes then do not report
		/// their changes to this view.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IGroupBySupport provGroupBySupport;
		/// <summary>
		/// Assigned only when the provider's selection support exposes at least one selectable
		/// field.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport provSelectionSupport;
		/// <summary>
		/// Never null after initialization. Without selection support it is a RelSelection bound to
		/// a null support.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection selectionState;
		/// <summary>
		/// True when either group-by or selection support exists. readMembers depends on it to
		/// decide whether a narrowed read is possible.
		/// </summary>
		private bool selectiveAccessSupported;
		private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection selectionSpace;
		private dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IRoleSupport roleSupport;
		private RelStructure structure;
		[Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
		private java.util.Set requestedFields;
		/// <summary>
		/// Created in setupService. Every event-source method of this class delegates to it.
		/// </summary>
		private dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelper;

		/// <summary>
		/// Loads the members of one info object by running a narrowed query: it groups by that
		/// object's fields only and temporarily replaces the provider's selection. Afterwards it
		/// restores the grouping and marks the server state dirty. Arguments that are not a
		/// RelInfoObject cause no action when selective access is supported.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 183, 171, 135, 193, 107, 167, 167, 98, 98, 107, 108, 108, 112, 209, 107, 115, 110, 102, 109, 106, 166, 113, 112, 114, 234, 61, 236, 72, 102, 137, 104, 140, 225, 69, 141, 145, 103, 137, 108, 105, 101, 42, 169, 133, 42, 233, 71, 107, 108, 172, 107, 107, 167 })]
		internal virtual void readMembers(RelInfoObjectBase rios, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection providerSelection, dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent axisSelectionComponent)
		{
			// Without group-by or selection support no narrowed query can be built, so the full
			// result set is loaded instead. As a side effect this also sets up the model and
			// refreshes the data.
			if (!selectiveAccessSupported)
			{
				getResultSet();
				return;
			}
			if (rios is RelInfoObject)
			{
				RelInfoObject rio = (RelInfoObject)rios;
				java.util.Collection fieldsToRead = rio.getRelatedFields();
				java.util.Set oldAggregationFields = null;
				java.util.Set oldGroupByFields = null;
				// Groups by exactly the info object's fields with no aggregation, so each distinct
				// key combination comes back once. The old sets are kept so they can be restored
				// on both exit paths.
				if (provGroupBySupport != null)
				{
					oldAggregationFields = provGroupBySupport.getAggregationFields();
					oldGroupByFields = provGroupBySupport.getGroupByFields();
					provGroupBySupport.setFieldsForAggregation(java.util.Collections.EMPTY_SET);
					provGroupBySupport.setFieldsForGrouping(new java.util.HashSet(fieldsToRead));
				}
				if (provSelectionSupport != null)
				{
					// A separate selection bound to the same provider support. After it is
					// synchronized, selectionState is marked out of sync and serverSyncRequired is
					// raised, so the next synchronizeServerState pushes the regular selection
					// again.
					dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection readSelection = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), provSelectionSupport);
					java.util.List components = readSelection.getCartesianProduct().getComponents();
					if (providerSelection != null)
					{
						// The caller's components are copied in, and then any of them on the same
						// info object as axisSelectionComponent is dropped, so the axis component
						// replaces them. For example, with components for Country and Region and
						// an axis component on Country, the result is Region plus the axis
						// component.
						java.util.List selectionComponents = providerSelection.getCartesianProduct().getComponents();
						components.addAll((java.util.Collection)selectionComponents);
						if (providerSelection != null)
						{
							for (int i = 0, n = selectionComponents.size(); i < n; i++)
							{
								dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent c = (dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)selectionComponents.@get(i);
								if (axisSelectionComponent != null && (object)c.getInfoObject() == (object)axisSelectionComponent.getInfoObject())
								{
									components.@remove((object)c);
								}
							}
						}
					}
					if (axisSelectionComponent != null)
					{
						components.@add((object)axisSelectionComponent);
					}
					// Pushes the combined filter to the provider before the records are read.
					readSelection.synchronizeServerState();
					// An empty combined selection can match no members, so nothing is read. Before
					// this early return the group-by fields are restored and the sync flags reset.
					if (readSelection.isEmpty())
					{
						if (provGroupBySupport != null)
						{
							provGroupBySupport.setFieldsForAggregation(oldAggregationFields);
							provGroupBySupport.setFieldsForGrouping(oldGroupByFields);
						}
						selectionState.resetProviderInSynch();
						serverSyncRequired = true;
						return;
					}
				}
				// Reads from the provider's result set directly, not from the RelResultSet, so
				// neither resultSet nor readRecordsFromSource changes.
				IResultSet providerResultSet = provRelationalQuery.getResultSet();
				if (providerResultSet.getState().hasData())
				{
					rio.setCollectLastExtractedObjects(false);
					IRecords records = providerResultSet.getRecords();
					// The cast makes extract bind against the direct-access record type at compile
					// time. The two loops otherwise do the same work.
					if (records is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport)
					{
						dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport drecords = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport)records;
						while (drecords.nextRecord())
						{
							rio.extract(fieldsToRead, drecords);
						}
					}
					else
					{
						while (records.nextRecord())
						{
							rio.extract(fieldsToRead, records);
						}
					}
				}
				// Restored whether or not the result held data, so the provider's grouping matches
				// the view again.
				if (provGroupBySupport != null)
				{
					provGroupBySupport.setFieldsForAggregation(oldAggregationFields);
					provGroupBySupport.setFieldsForGrouping(oldGroupByFields);
				}
				// Only a swapped selection requires a resync. Grouping has already been restored
				// directly, so groupByChanged stays as it was.
				if (provSelectionSupport != null)
				{
					selectionState.resetProviderInSynch();
					serverSyncRequired = true;
				}
			}
		}

		/// <summary>
		/// Builds the model, creates the RelResultSet once, validates variable values, then
		/// refreshes. The first call refreshes with true and a repeated call with false; after a
		/// selection event the next call refreshes with true again.
		/// </summary>
		[LineNumberTable(new byte[] { 107, 102, 107, 151, 156, 181, 113, 103 })]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelResultSet getResultSet()
		{
			setupModel();
			if (resultSet == null)
			{
				resultSet = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelResultSet(this, provRelationalQuery);
			}
			if (hasVariables())
			{
				dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor processor = getVariableProcessor();
				if (!processor.checkValues(true))
				{
					// The result set object may already exist at this point but has not been
					// refreshed.
					throw new BicsResourceRelRuntimeException("InvalidVariableValues");
				}
			}
			resultSet.refresh(readRecordsFromSource);
			readRecordsFromSource = false;
			return resultSet;
		}

		/// <summary>
		/// setupModel comes first because axes is null until the model is built. Axis values other
		/// than rows, columns and free yield null.
		/// </summary>
		[LineNumberTable(new byte[] { 89, 102, 107, 137, 107, 137, 107, 137 })]
		public virtual RelAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			setupModel();
			if ((object)axis == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				return axes[0];
			}
			if ((object)axis == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
			{
				return axes[1];
			}
			if ((object)axis == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
			{
				return axes[2];
			}
			return null;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection getSelectionState()
		{
			return selectionState;
		}

		[LineNumberTable(new byte[] { 126, 102 })]
		public virtual java.util.List getDataCells()
		{
			setupModel();
			return dataCells;
		}

		/// <summary>
		/// Returns true when anything was pushed to the provider. For example, after an axis event
		/// it synchronizes the selection, runs applyGroupBy and returns true. A second call with no
		/// event in between returns false at once.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 29, 107, 130, 110, 118, 102, 98, 135, 103, 130 })]
		public virtual bool synchronizeServerState()
		{
			if (!serverSyncRequired)
			{
				return false;
			}
			bool changes = false;
			// The selection is synchronized first, and its own result is merged into the return
			// value.
			changes |= (this.selectionState.synchronizeServerState()) ? true : false;
			// Group-by is applied only if it changed and getRequestedFields has not already
			// applied it.
			if (provGroupBySupport != null && groupByChanged)
			{
				applyGroupBy();
				changes = true;
				groupByChanged = false;
			}
			serverSyncRequired = false;
			return (changes);
		}

		public virtual bool supportsSelectiveAccess()
		{
			return (selectiveAccessSupported);
		}

		/// <summary>
		/// Can apply pending group-by changes without a full synchronization. It returns null when
		/// applyGroupBy has never run, for example when the provider has no group-by support.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 100, 118, 102, 135 })]
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
		public virtual java.util.Set getRequestedFields()
		{
			if (provGroupBySupport != null && groupByChanged)
			{
				applyGroupBy();
				groupByChanged = false;
			}
			return requestedFields;
		}

		[LineNumberTable(new byte[] { 161, 172, 102 })]
		public virtual RelStructure getStructure()
		{
			setupModel();
			return structure;
		}

		/// <summary>
		/// Forces the next getResultSet call to read from the source even when no event arrived.
		/// </summary>
		public virtual void enableReadRecords()
		{
			readRecordsFromSource = true;
		}

		/// <summary>
		/// Builds characteristics, structure, data cells and axes once. modelSetup is set only at
		/// the very end, so an exception partway through leaves it false and the whole build runs
		/// again on the next call.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 64, 107, 161, 107, 112, 204, 135, 140, 213, 108, 102, 103, 101, 214, 124, 107, 145, 99, 101, 109, 115, 109, 238, 60, 232, 72, 112, 103, 114, 124, 108, 105, 131, 127, 1, 125, 3, 233, 69, 103, 250, 53, 236, 79, 109, 238, 69, 118, 127, 10, 146, 113, 133, 139, 117, 61, 236, 70, 108, 120, 120, 152, 103, 127, 1, 113, 10, 233, 69, 149, 107, 121, 217, 107, 115, 147, 103 })]
		private void setupModel()
		{
			if (modelSetup)
			{
				return;
			}
			// Submits variables that are still pending, then validates them. Invalid values abort
			// the build with an exception before any model state is created.
			if (hasVariables())
			{
				if (!getVariableProcessorInternal().isSubmitted())
				{
					getVariableProcessor().submitVariables();
				}
				dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor processor = getVariableProcessor();
				if (!processor.checkValues(true))
				{
					throw new BicsResourceRelRuntimeException("InvalidVariableValues");
				}
			}
			// Falls back to a default role provider built from the proxy when the provider
			// supplies no role support.
			dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IRoleSupport roleProvider = providerProxy.getRoleSupport();
			if (roleProvider != null)
			{
				roleSupport = roleProvider;
			}
			else
			{
				roleSupport = new RelDefaultRoleProvider(providerProxy);
			}
			// The localized "Result" text is handed to every characteristic created below.
			string resultPresTypeDescr = getApplication().getLocalizationService().getLocalizedString(base.getClass(), "Result");
			characteristics = new java.util.ArrayList();
			java.util.Iterator roleIterator = roleSupport.getCharacteristics().iterator();
			// Counts positions across all parts of the model. For example, three role
			// characteristics get 0, 1 and 2, one extra selection-space characteristic gets 3, and
			// the structure is created with 4.
			int axis_pos_num = 0;
			while (roleIterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic role_characteristic = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic)roleIterator.next();
				RelCharacteristic rel_characteristic = new RelCharacteristic(this, role_characteristic, axis_pos_num++, resultPresTypeDescr);
				rel_characteristic.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
				characteristics.@add((object)rel_characteristic);
			}
			// Selection-space fields that are characteristics become extra characteristics, unless
			// one with the same text already exists, so that they can be filtered. They are
			// created with a null capability argument and do not report their changes to this
			// view.
			if (providerProxy.getSelectionSpaceSupport() != null)
			{
				java.util.ArrayList extraDimensions = new java.util.ArrayList();
				java.util.List fields = providerProxy.getSelectionSpaceSupport().getProviderSelectionFields();
				java.util.Iterator fieldIterator = fields.iterator();
				while (fieldIterator.hasNext())
				{
					IField field = (IField)fieldIterator.next();
					if (!(field is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic))
					{
						continue;
					}
					dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic providerSelectionFieldAsCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic)field;
					bool isAlreadyExisting = false;
					java.util.Iterator existingIterator = characteristics.iterator();
					while (existingIterator.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic c = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic)existingIterator.next();
						// The comparison ignores case, so existing text "Country" matches key
						// field text "COUNTRY". The inner loop does not stop at the first match,
						// but the flag only moves to true.
						if (java.lang.String.instancehelper_equalsIgnoreCase(c.getText(), providerSelectionFieldAsCharacteristic.getKeyField().getText()))
						{
							isAlreadyExisting = true;
						}
					}
					if (isAlreadyExisting == false)
					{
						((java.util.List)extraDimensions).@add((object)new RelCharacteristic(this, providerSelectionFieldAsCharacteristic, axis_pos_num++, resultPresTypeDescr, (dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability)null));
					}
				}
				if (((java.util.List)extraDimensions).size() > 0)
				{
					characteristics.addAll((java.util.Collection)extraDimensions);
				}
			}
			// With key figures, the structure is added as the last characteristic and its members
			// become the data cells. Without key figures, data cells are empty and every
			// characteristic hides its result rows.
			if (roleSupport.getKeyfigures().size() > 0)
			{
				structure = new RelStructure(this, getApplication().getLocalizationService(), roleSupport.getKeyfigures(), axis_pos_num);
				characteristics.@add((object)structure);
				dataCells = structure.getMembers();
			}
			else
			{
				dataCells = java.util.Collections.EMPTY_LIST;
				for (int i = 0, n = characteristics.size(); i < n; i++)
				{
					((IRelCharacteristic)characteristics.@get(i)).setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN);
				}
			}
			axes = new RelAxis[3];
			axes[0] = new RelAxis(getSessionAnchor(), dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
			axes[1] = new RelAxis(getSessionAnchor(), dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
			axes[2] = new RelAxis(getSessionAnchor(), dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE);
			// Every drill-down-capable characteristic starts on the free axis, and then the
			// structure is moved to columns. Removing the structure from the free axis has no
			// effect when it was not added there.
			java.util.ArrayList axisCharacteristics = new java.util.ArrayList();
			java.util.Iterator characteristicIterator = characteristics.iterator();
			while (characteristicIterator.hasNext())
			{
				IRelCharacteristic characteristic = (IRelCharacteristic)characteristicIterator.next();
				if (characteristic.supports(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN))
				{
					((java.util.List)axisCharacteristics).@add((object)characteristic);
				}
			}
			axes[2].getCharacteristics().addAll((java.util.Collection)axisCharacteristics);
			if (structure != null)
			{
				axes[2].getCharacteristics().@remove((object)structure);
				axes[1].getCharacteristics().@add((object)structure);
			}
			// Axis changes matter only for grouping, so rows and columns report their changes to
			// this view only when group-by support exists. onEvent then raises groupByChanged.
			if (provGroupBySupport != null)
			{
				axes[0].registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
				axes[1].registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
			modelSetup = true;
		}

		/// <summary>
		/// The delegating service wins. A view's own processor counts as having variables only when
		/// its variable list is non-empty, and with neither source the result is false.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 226, 107, 110, 107, 157 })]
		public virtual bool hasVariables()
		{
			if (provWithVariables != null)
			{
				return provWithVariables.hasVariables();
			}
			if (variableProcessor != null)
			{
				return (!variableProcessor.getVariables().isEmpty()) ? true : false;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 160, 71, 102 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/IRelCharacteristic;>;")]
		public virtual java.util.List getCharacteristics()
		{
			setupModel();
			return characteristics;
		}

		/// <summary>
		/// Null when the query has no variable support at all.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 239, 107, 135 })]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getVariableProcessorInternal()
		{
			if (provWithVariables == null)
			{
				return (variableProcessor);
			}
			return (provWithVariables.getVariableProcessorInternal());
		}

		/// <summary>
		/// Lets the provider prepare its selection space first, then rebuilds selectionSpace from
		/// it.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 90, 112, 113 })]
		private void selectionSpaceAction()
		{
			providerProxy.getSelectionSpaceSupport().setupSelectionSpace();
			setupSelectionSpace(providerProxy.getSelectionSpaceSupport());
		}

		/// <summary>
		/// Wraps a raw value as the DISPLAY_KEY of a literal member of the given characteristic.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 58, 103, 108 })]
		private RelLiteralMember createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, string value, RelCharacteristic characteristic)
		{
			RelLiteralMember rlm = new RelLiteralMember(characteristic);
			rlm.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, value);
			return (rlm);
		}

		/// <summary>
		/// Recomputes grouping and aggregation from the current view and pushes both sets to the
		/// provider. Fields of selected structure members go to aggregation when the provider lists
		/// them as aggregation fields, otherwise to grouping when listed there. Fields of
		/// characteristics on rows, columns and in the selection join grouping only. Fields the
		/// provider lists in neither set are dropped. For example, with provider grouping {A, B}
		/// and aggregation {M1, M2}, a rows characteristic on A and a selected member on M1 give
		/// grouping {A} and aggregation {M1}.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 109, 108, 172, 107, 171, 107, 141, 103, 201, 101, 110, 142, 101, 142, 109, 105, 114, 233, 58, 233, 60, 233, 85, 119, 136, 110, 108, 105, 127, 2, 109, 9, 233, 60, 233, 75, 135, 119, 141, 242, 47, 235, 86, 108, 172, 107, 120, 101, 139, 109, 109 })]
		private void applyGroupBy()
		{
			java.util.Set groupByFields = provGroupBySupport.getGroupByFields();
			java.util.Set aggregationFields = provGroupBySupport.getAggregationFields();
			java.util.HashSet newGroupByFields = new java.util.HashSet(128);
			java.util.HashSet newAggregationFields = new java.util.HashSet(128);
			if (structure != null)
			{
				java.util.List selectedMembers = structure.getSelectedMembers();
				if (selectedMembers != null)
				{
					java.util.Iterator memberIterator = selectedMembers.iterator();
					while (memberIterator.hasNext())
					{
						RelStructureMemberDataCell rsmdc = (RelStructureMemberDataCell)memberIterator.next();
						java.util.Iterator fieldIterator = rsmdc.getRelatedFields().iterator();
						while (fieldIterator.hasNext())
						{
							IField sf = (IField)fieldIterator.next();
							if (aggregationFields.contains((object)sf))
							{
								((java.util.Set)newAggregationFields).@add((object)sf);
							}
							else if (groupByFields.contains((object)sf))
							{
								((java.util.Set)newGroupByFields).@add((object)sf);
							}
						}
					}
				}
			}
			// One iterator is reused over three sources. The loop starts with rows, switches to
			// columns after pass 0, switches to the selection's selected characteristics after
			// pass 1, and drains that list in pass 2. getAxis also ensures the model is built.
			java.util.Iterator characteristicIterator = getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics().iterator();
			int i = 0;
			for (; i < 3; i++)
			{
				while (characteristicIterator.hasNext())
				{
					IRelCharacteristic ric = (IRelCharacteristic)characteristicIterator.next();
					// Only RelCharacteristic entries contribute fields here; any other
					// IRelCharacteristic on an axis is skipped.
					if (ric is RelCharacteristic)
					{
						RelCharacteristic rc = (RelCharacteristic)ric;
						java.util.Iterator relatedFieldIterator = rc.getRelatedFields().iterator();
						while (relatedFieldIterator.hasNext())
						{
							IField sf = (IField)relatedFieldIterator.next();
							if (groupByFields.contains((object)sf))
							{
								((java.util.Set)newGroupByFields).@add((object)sf);
							}
						}
					}
				}
				if (i == 0)
				{
					characteristicIterator = getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics().iterator();
				}
				else if (i == 1)
				{
					characteristicIterator = selectionState.getSelectedCharacteristics().iterator();
				}
			}
			provGroupBySupport.setFieldsForAggregation(newAggregationFields);
			provGroupBySupport.setFieldsForGrouping(newGroupByFields);
			// The set is reused rather than replaced, so a reference returned earlier by
			// getRequestedFields stays current.
			if (requestedFields == null)
			{
				requestedFields = new java.util.HashSet(((java.util.Set)newGroupByFields).size() + ((java.util.Set)newAggregationFields).size());
			}
			else
			{
				requestedFields.clear();
			}
			requestedFields.addAll((java.util.Collection)newAggregationFields);
			requestedFields.addAll((java.util.Collection)newGroupByFields);
			return;
		}

		/// <summary>
		/// Runs after variables are submitted. It drops the result set so a new one is created and
		/// read from the source, lets each characteristic reset itself, and rebuilds the selection
		/// space, which initialization may have postponed until variables were known.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 69, 103, 103, 107, 125, 38, 232, 72, 112, 134 })]
		private void resetForInitializationAfterVariableSubmit()
		{
			readRecordsFromSource = true;
			resultSet = null;
			if (characteristics != null)
			{
				java.util.Iterator characteristicIterator = characteristics.iterator();
				while (characteristicIterator.hasNext())
				{
					IRelCharacteristic characteristic = (IRelCharacteristic)characteristicIterator.next();
					characteristic.resetForInitializationAfterVariableSubmit();
				}
			}
			if (providerProxy.getSelectionSpaceSupport() != null)
			{
				selectionSpaceAction();
			}
		}

		[LineNumberTable(new byte[] { 163, 37, 108 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType)
		{
			eventSourceHelper.raiseEvent(eventType);
		}

		/// <summary>
		/// For a complex selection, selectionSpace only carries the complex-selection capability
		/// and no components are copied. Otherwise each characteristic field becomes one component
		/// list, and each of the field's provider components is mapped to a single member, an
		/// interval or a range. The lists are then gathered into one cartesian product. Provider
		/// values are cast to string, so a non-string value makes the cast fail.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 245, 171, 156, 133, 183, 151, 103, 120, 107, 133, 168, 105, 130, 112, 105, 156, 125, 115, 123, 105, 100, 157, 115, 123, 105, 123, 105, 100, 133, 115, 152, 123, 105, 123, 105, 113, 123, 105, 113, 123, 137, 110, 164, 239, 29, 236, 101, 243, 15, 235, 115, 145 })]
		private void setupSelectionSpace(dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSpaceSupport providerSelectionSpaceSupport)
		{
			if (providerSelectionSpaceSupport.isComplexSelection())
			{
				selectionSpace = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), provSelectionSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.ProviderSelectionCapability.COMPLEX_SELECTION);
			}
			else
			{
				selectionSpace = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), provSelectionSupport);
				// Built on the proxy's selection support, which is used even when
				// provSelectionSupport is null because the support has no selectable fields. Only
				// its cartesian product is kept.
				dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection space_selection = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), providerProxy.getSelectionSupport());
				java.util.List fields = providerSelectionSpaceSupport.getProviderSelectionFields();
				java.util.Iterator fieldIterator = fields.iterator();
				while (fieldIterator.hasNext())
				{
					IField field = (IField)fieldIterator.next();
					if (!(field is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic))
					{
						continue;
					}
					dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic characteristicRef = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic)field;
					java.util.List selections = providerSelectionSpaceSupport.getProviderSelections(field);
					// A throwaway characteristic at position 0 with fixed text. It is not added to
					// characteristics and does not report its changes to this view.
					RelCharacteristic characteristic = new RelCharacteristic(this, characteristicRef, 0, "Fixed Selection");
					dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList srsc = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList(characteristic);
					java.util.Iterator selectionIterator = selections.iterator();
					while (selectionIterator.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionComponent providerSelectionComponent = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionComponent)selectionIterator.next();
						dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent rsc = null;
						// An EQUAL operator with a value becomes a single member. For example,
						// EQUAL with value "DE" selects the member DE.
						if (providerSelectionComponent.getValue() != null && (object)providerSelectionComponent.getOperator() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL)
						{
							dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember rsm = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember)characteristic.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
							RelLiteralMember md = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getValue(), characteristic);
							rsm.@set(md);
							rsc = rsm;
						}
						else if (providerSelectionComponent.getLowValue() != null && providerSelectionComponent.getHighValue() != null)
						{
							dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelInterval interval = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelInterval)characteristic.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL);
							RelLiteralMember low = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getLowValue(), characteristic);
							interval.setLow(low);
							RelLiteralMember high = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getHighValue(), characteristic);
							interval.setHigh(high);
							rsc = interval;
						}
						else
						{
							// Any other component becomes a range that keeps the provider's
							// operator. A lone low value, or else a lone value, becomes its low
							// bound; for example, an operator with only low "100" gives a range
							// whose low bound is 100.
							dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelRange range = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelRange)characteristic.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE);
							if (providerSelectionComponent.getLowValue() != null && providerSelectionComponent.getHighValue() != null)
							{
								RelLiteralMember low = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getLowValue(), characteristic);
								range.setLow(low);
								RelLiteralMember high = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getHighValue(), characteristic);
								range.setHigh(high);
							}
							else if (providerSelectionComponent.getLowValue() != null)
							{
								RelLiteralMember low = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getLowValue(), characteristic);
								range.setLow(low);
							}
							else if (providerSelectionComponent.getValue() != null)
							{
								RelLiteralMember low = createLiteralMember(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY, (string)providerSelectionComponent.getValue(), characteristic);
								range.setLow(low);
							}
							range.setOperator(providerSelectionComponent.getOperator());
							rsc = range;
						}
						srsc.getComponents().@add((object)rsc);
					}
					space_selection.getCartesianProduct().getComponents().@add((object)srsc);
				}
				selectionSpace.setCartesianProduct(space_selection.getCartesianProduct());
			}
		}

		/// <summary>
		/// The new selection is bound to no provider support, so it serves as a free-standing
		/// selection object.
		/// </summary>
		[LineNumberTable(647)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection createSelection()
		{
			return (new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport)null));
		}

		/// <summary>
		/// The event helper can only be created here, once the base class has set up the session
		/// anchor; event methods depend on this.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		[LineNumberTable(new byte[] { 80, 107, 114 })]
		public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}

		/// <summary>
		/// getCharacteristics is called for its setupModel side effect. The name match is exact and
		/// case-sensitive, the first match wins, and null means none was found.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 76, 103, 125, 113, 2, 232, 69 })]
		public virtual IRelCharacteristic getCharacteristic(string name)
		{
			getCharacteristics();
			java.util.Iterator characteristicIterator = characteristics.iterator();
			while (characteristicIterator.hasNext())
			{
				IRelCharacteristic characteristic = (IRelCharacteristic)characteristicIterator.next();
				if (java.lang.String.instancehelper_equals(characteristic.getName(), (object)name))
				{
					return (characteristic);
				}
			}
			return (null);
		}

		public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getInfoProvider()
		{
			return infoProvider;
		}

		public virtual java.util.Date getDueDate()
		{
			return (null);
		}

		/// <summary>
		/// Query metadata wins over info-provider data. The empty string is returned only when
		/// neither exists, as before initialization.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 106, 107, 142, 107, 142 })]
		public virtual string getName()
		{
			if (queryMetaDataSupport != null)
			{
				return (queryMetaDataSupport.getName());
			}
			if (infoProvider != null)
			{
				return (infoProvider.getName());
			}
			return ("");
		}

		[LineNumberTable(new byte[] { 160, 120, 107, 142, 107, 142 })]
		public virtual bool hasAlternativeName()
		{
			if (queryMetaDataSupport != null)
			{
				return (queryMetaDataSupport.hasAlternativeName());
			}
			if (infoProvider != null)
			{
				return (infoProvider.hasAlternativeName());
			}
			return (false);
		}

		[LineNumberTable(new byte[] { 160, 134, 107, 142, 107, 142 })]
		public virtual string getAlternativeName()
		{
			if (queryMetaDataSupport != null)
			{
				return (queryMetaDataSupport.getAlternativeName());
			}
			if (infoProvider != null)
			{
				return (infoProvider.getAlternativeName());
			}
			return ("");
		}

		[LineNumberTable(new byte[] { 160, 148, 107, 142, 107, 142 })]
		public virtual string getText()
		{
			if (queryMetaDataSupport != null)
			{
				return (queryMetaDataSupport.getText());
			}
			if (infoProvider != null)
			{
				return (infoProvider.getText());
			}
			return ("");
		}

		[LineNumberTable(276)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return this.capabilities.contains((object)capability);
		}

		public virtual java.util.List getSupportedCapabilities()
		{
			return (this.capabilities);
		}

		/// <summary>
		/// Builds a relational-query description that copies the system alias, the variable
		/// container and the extended properties, then creates the service with this view as owner.
		/// Applicability means creation returned a query, which initialization then uses and
		/// destroy later releases with the same owner.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 179, 118, 108, 108, 108, 113, 120 })]
		public override bool isApplicable()
		{
			IRelationalServiceDescription queryServiceDescription = (IRelationalServiceDescription)IRelationalQuery.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
			dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription queryViewServiceDescription = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription)getServiceDescription();
			queryServiceDescription.setSystemAlias(queryViewServiceDescription.getSystemAlias());
			queryServiceDescription.setVariableContainer(queryViewServiceDescription.getVariableContainer());
			queryServiceDescription.getPropertiesExt().putAll(queryViewServiceDescription.getPropertiesExt());
			provRelationalQuery = (IRelationalQuery)((dramevel.ip.bi.@base.application.service.IServiceDescription)queryServiceDescription).createService((dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication(), (object)this);
			if (provRelationalQuery != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wires the capabilities in a fixed order: proxy and info provider, then variables, then
		/// group-by, metadata and selection, then the selection space. The model is built here only
		/// when there are no variables. Otherwise the first getter that needs the model builds it
		/// and submits variables first.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 193, 113, 118, 144, 113, 133, 108, 102, 114, 127, 4, 107, 177, 103, 102, 140, 113, 177, 108, 102, 113, 103, 119, 209, 107, 210, 127, 1, 166, 159, 4, 171, 107, 134 })]
		public override void initialization()
		{
			providerProxy = new RelationalProviderProxy(provRelationalQuery);
			infoProvider = new RelInfoProvider(provRelationalQuery.getInfoProvider());
			// A query that handles variables itself is delegated to. Otherwise the view creates
			// its own processor over the provider's variable support, provided one exists.
			if (provRelationalQuery is dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase)
			{
				provWithVariables = (dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase)provRelationalQuery;
			}
			else
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IVariableSupport provVariableSupport = providerProxy.getVariableSupport();
				if (provVariableSupport != null)
				{
					variableProcessor = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables.RelVariableProcessor(this, provVariableSupport.getVariableProcessorInternal());
					variableProcessor.setupService(getServiceDescription(), getServiceManager(), getApplication(), getSystemDescription());
					variableProcessor.initialization();
					variableProcessor.registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED, this);
				}
			}
			// Either processor notifies this view after a submit, and onEvent then resets the
			// result set and the selection space.
			dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor variableProcessorInternal = getVariableProcessorInternal();
			if (variableProcessorInternal != null)
			{
				variableProcessorInternal.registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION, this);
			}
			provGroupBySupport = providerProxy.getGroupBySupport();
			queryMetaDataSupport = providerProxy.getQueryMetaDataSupport();
			dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport selectionSupport = providerProxy.getSelectionSupport();
			// Selection support with no selectable fields is treated as absent, and selectionState
			// falls back to an unbound selection.
			if (selectionSupport != null && selectionSupport.getSelectableFields().size() > 0)
			{
				provSelectionSupport = selectionSupport;
				selectionState = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), provSelectionSupport);
				selectionState.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
			}
			if (selectionState == null)
			{
				selectionState = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelection(getSessionAnchor(), (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport)null);
			}
			// When the view's own processor has input variables, the selection space waits for the
			// submit, because the reset after submit builds it.
			if (providerProxy.getSelectionSpaceSupport() != null && (variableProcessor == null || !variableProcessor.hasInputVariables()))
			{
				selectionSpaceAction();
			}
			selectiveAccessSupported = provGroupBySupport != null || provSelectionSupport != null;
			this.capabilities = new java.util.ArrayList();
			if (!hasVariables())
			{
				setupModel();
			}
		}

		public override bool isShareable()
		{
			return false;
		}

		/// <summary>
		/// Releases the query with this view as owner, matching the creation in isApplicable. It
		/// then stops listening to characteristics, drops the model and provider references and
		/// finally runs the base cleanup.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 191, 107, 146, 107, 125, 107, 17, 232, 69, 135, 103, 103, 103, 103, 103, 102 })]
		public override void destroy()
		{
			if (provRelationalQuery != null)
			{
				((dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication()).releaseService((dramevel.ip.bi.@base.application.service.IService)provRelationalQuery, (object)this);
			}
			if (characteristics != null)
			{
				java.util.Iterator characteristicIterator = characteristics.iterator();
				while (characteristicIterator.hasNext())
				{
					IRelCharacteristic characteristic = (IRelCharacteristic)characteristicIterator.next();
					if (characteristic is RelCharacteristic)
					{
						((RelCharacteristic)characteristic).unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
					}
				}
				characteristics = null;
			}
			axes = null;
			dataCells = null;
			provRelationalQuery = null;
			providerProxy = null;
			roleSupport = null;
			base.destroy();
		}

		/// <summary>
		/// Only a delegating variables service can answer; the view's own processor yields null
		/// here.
		/// </summary>
		[LineNumberTable(new byte[] { 161, 215, 107, 130 })]
		public virtual dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer areVariablesAddToExternalContainer()
		{
			if (provWithVariables == null)
			{
				return null;
			}
			return provWithVariables.areVariablesAddToExternalContainer();
		}

		/// <summary>
		/// False whenever there is no delegating variables service.
		/// </summary>
		[LineNumberTable(620)]
		public virtual bool hasVariableInitialState()
		{
			if (provWithVariables != null && provWithVariables.hasVariableInitialState())
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[] { 162, 2, 107, 130 })]
		public virtual dramevel.ip.bi.@base.service.xml.IDomReader getVariableInitialState()
		{
			if (provWithVariables == null)
			{
				return null;
			}
			return provWithVariables.getVariableInitialState();
		}

		/// <summary>
		/// The checks run in order: selection state, axis, variable-submit event type, then
		/// characteristic. A selection change forces sync and reread; an axis change also forces
		/// group-by; a characteristic change forces only a reread. After a variable submit the view
		/// resets itself and raises both submit events to its own listeners.
		/// </summary>
		[LineNumberTable(new byte[] { 162, 49, 145, 103, 103, 117, 103, 103, 103, 122, 102, 107, 107, 117, 167 })]
		public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getSourceObject() == (object)selectionState)
			{
				serverSyncRequired = true;
				readRecordsFromSource = true;
			}
			else if (@event.getSourceObject() is RelAxis)
			{
				serverSyncRequired = true;
				readRecordsFromSource = true;
				groupByChanged = true;
			}
			else if (@event.getType().isDescendant(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION))
			{
				resetForInitializationAfterVariableSubmit();
				raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED);
				raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor.VARIABLES_SUBMIT_PROCESSED);
			}
			else if (@event.getSourceObject() is RelCharacteristic)
			{
				readRecordsFromSource = true;
			}
		}

		[LineNumberTable(new byte[] { 163, 27, 108 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			eventSourceHelper.raiseEvent(@event);
		}

		[LineNumberTable(new byte[] { 163, 48, 109 })]
		public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data)
		{
			eventSourceHelper.raiseEvent(eventType, data);
		}

		[LineNumberTable(new byte[] { 163, 57, 109 })]
		public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		[LineNumberTable(new byte[] { 163, 66, 109 })]
		public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		[LineNumberTable(956)]
		public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			return (eventSourceHelper.getEventRegistrations());
		}

		public virtual string getDefaultVariableVariantContextName()
		{
			return (null);
		}

		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getDefaultVariableVariantContextType()
		{
			return (null);
		}

		/// <summary>
		/// Uses the provider's pattern support when present, otherwise returns the pattern
		/// unchanged.
		/// </summary>
		[LineNumberTable(new byte[] { 163, 95, 108, 102, 138 })]
		public virtual string transformPatternFormat(string uiPattern)
		{
			dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport pattenSelectionSupport = providerProxy.getPatternSelectionSupport();
			if (pattenSelectionSupport != null)
			{
				return pattenSelectionSupport.transformPatternFormat(uiPattern);
			}
			return (uiPattern);
		}

		/// <summary>
		/// Null until setupSelectionSpace has run.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelectionSpace()
		{
			if (this.selectionSpace != null)
			{
				return (this.selectionSpace);
			}
			return (null);
		}

		public virtual bool supportsEffectiveSelection()
		{
			return true;
		}

		/// <summary>
		/// Returns the live selectionState, the same object that getSelectionState returns.
		/// </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getEffectiveSelection()
		{
			return (this.selectionState);
		}

		/// <summary>
		/// A shared instance, separate from the capabilities list that supports consults.
		/// </summary>
		[LineNumberTable(1015)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.capabilities.RelCapabilities.INSTANCE);
		}

		[HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return __n1756ead56718482edca34106();
		}

		/// <summary>
		/// Exposes getAxis with the interface return type; the explicit IProviderQueryView.getAxis
		/// below routes through it.
		/// </summary>
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getAxis", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Axis;)Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis __n9452012cd54fc96680d67a52(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			return getAxis(axis);
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			return __n9452012cd54fc96680d67a52(axis);
		}

		/// <summary>
		/// Explicit interface members from here to the end route through public forwarders to the
		/// public methods above, so the lazy setup and flag handling are the same on every path.
		/// </summary>
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getResultSet()
		{
			return __nfdaa8715d30c5e1c06232623();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport.getSelectionState()
		{
			return __n75197ca0c158a8f1aca04ecf();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport.createSelection()
		{
			return __nff2fdeefd237d46085c24b2f();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[NameSig("getSelectionState", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection __n75197ca0c158a8f1aca04ecf()
		{
			return getSelectionState();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet __nfdaa8715d30c5e1c06232623()
		{
			return getResultSet();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("createSelection", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection __nff2fdeefd237d46085c24b2f()
		{
			return createSelection();
		}
	}
}
