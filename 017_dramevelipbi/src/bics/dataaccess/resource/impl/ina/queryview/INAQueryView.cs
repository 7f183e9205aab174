/*
 * Connects one server cube to the provider query-view and selector interfaces. A metadata request
 * fills the info provider, and from that JSON the view lazily builds dimensions, characteristics
 * and the measure structure, then lays them out on free, row and column axes.
 * getQueryDefinitionJson turns axes, selections, conditions, sorting and variables back into
 * request JSON for the result set. Most state is cached in fields, and anything that reads
 * metadata needs isApplicable, parseMetadata or copyMetadata to have set the info provider first.
 * Events from axes, cells, conditions and variables mark the result set stale and reach any
 * blended view.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	public class INAQueryView : global::dramevel.ip.bi.bics.service.connection.ina.impl.INASystemService, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector, global::dramevel.ip.bi.@base.application.service.ISystemService, global::dramevel.ip.bi.@base.application.service.IServiceBase, global::dramevel.ip.bi.@base.application.service.IService, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.@base.application.service.IServiceWithVariablesBase, global::dramevel.ip.bi.@base.application.service.IServiceWithVariables, global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.@base.@event.IEventSourceBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDimensionSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionSpaceSupport, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.@base.@event.IEventListener, global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDrillPathSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportWithChecking, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDefaultSelectorStateSupport {
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fbp()
		{
		}

		// The measure structure, set only as a side effect of createMeasures; it stays null when
		// the metadata has no matching dimension, so callers should go through
		// getKeyFigureStructure, which builds the characteristics first.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvStructure keyFigureStructure;

		// Shared by every instance and filled once by the static constructor;
		// getSupportedCapabilities hands out this same list object, so supports() tests membership
		// against exactly these entries.
		private static java.util.List capabilities;
		// Cache from structure member to its data cell, filled by getDataCells in member order and
		// pruned by notifyStructureMemberRemoval; null until first use and set back to null after
		// a variable submit so it is rebuilt.
		private java.util.HashMap dataCellsMap;
		// Free, rows and columns axes at indexes 0, 1 and 2, built lazily by setupAxes; a null
		// value means the layout is rebuilt on the next getAxis or checkCondition call.
		private INAQvAxis[] axes;
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet resultSet;
		// False whenever events, variables or the size limit change; getResultSet executes the
		// result set only while this is false and sets it to true after a run that did not throw.
		protected internal bool resultSetInSync;
		// Set when initializeState first starts and never cleared in this class, so variable
		// submission and value checking happen on the first call only.
		private bool stateInitialized;
		// True only while initializeState is running; onEvent reads it to avoid forwarding the
		// variable and state events that the submission itself triggers.
		private bool inInitialization;
		// Characteristics keyed by name, with the measure structure as one of the entries; built
		// once by createCharacteristics and replaced by an empty immutable map when parsing fails.
		protected internal java.util.Map characteristics;
		private global::dramevel.ip.bi.@base.@event.IEventSourceHelperBase eventSourceHelper;
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAQvCachedHierarchyLevels hierarchyLevels;
		// Caches a positive applicability result; a false value is not treated as final, so
		// isApplicable sends the metadata request again on its next call.
		protected internal bool applicable;
		private global::dramevel.ip.bi.bics.service.model.impl.request.DataSource dataSource;
		private INAMetaObject infoProvider;
		protected internal global::dramevel.ip.bi.@base.application.@base.IModifiableList dimensions;
		private string alternativeName;
		private java.util.ArrayList characteristicList;
		// Lazily created selection holding the current filter; getDynamicFilterJson edits it
		// temporarily and resetForInitializationAfterVariableSubmit drops it.
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selectionState;
		// Selection parsed from the cube's fixed filter; it serves as the selection space until
		// variable values produce a replacement.
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection originalSelectionSpace;
		private bool inSelectionSpaceValidation;
		// Selection space rebuilt from submitted variable values; while it is null,
		// getSelectionSpace falls back to the original selection space.
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selectionSpace;
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor variableProcessor;
		private bool structureOnColumns;
		// Starts at zero; changing it through setResultSetSizeLimit marks the result set stale so
		// the next fetch uses the new limit.
		private int rsSizeLimit;
		private java.util.List excludeConsumerCapabilities;
		// The most recent step queued by prepareForEvent; each new step overwrites it, and destroy
		// inspects only this one to learn whether a close already ran.
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest preparationStep;
		private global::dramevel.ip.bi.@base.application.@base.IModifiableListBase conditions;
		private java.util.List drillPaths;
		// Blended view that receives this view's events and axis additions; null when this view
		// feeds no blended view.
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView blendingSource;
		private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType mappingType;
		// Set by setCancelled; when true, destroy skips the close request to the server.
		private bool cancelled;

		// Fills the shared capability list while holding a lock on the list itself.
		static INAQueryView()
		{
			capabilities = new java.util.ArrayList(2);
			lock (capabilities)
			{
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.FLAT_LIST);
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.ProviderSelectorCapability.TEXT_WITHOUT_INITIALIZING);
				capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities.PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS);
			}
		}

		// Only the event helper and the hierarchy level cache are created here; everything that
		// reads metadata is built lazily, because the info provider is set later by parseMetadata
		// or copyMetadata.
		public INAQueryView()
		{
			dataCellsMap = null;
			axes = null;
			resultSet = null;
			resultSetInSync = false;
			stateInitialized = false;
			inInitialization = false;
			characteristics = null;
			eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
			hierarchyLevels = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAQvCachedHierarchyLevels(this);
		}

		public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
		}

		// Passes a freshly created cancellation handler that no other code holds.
		public override bool isApplicable()
		{
			return isApplicable(new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler());
		}

		// Reads a boolean application property that defaults to false when the property is not
		// set.
		public virtual bool convertToLocalTimezone()
		{
			return getApplication().getProperties().getBooleanValue("PROPERTY_CONVERT_DATETIME_VALUES_TO_LOCAL_TIMEZONE", false);
		}

		// Joins the date mask and the time mask with one space; for example, masks "yyyy-MM-dd"
		// and "HH:mm" give "yyyy-MM-dd HH:mm".
		public virtual string getCurrentDateTimeFormat()
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			stringBuilder.append(getApplication().getProperties().getStringValue(global::dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK));
			stringBuilder.append(" ");
			stringBuilder.append(getApplication().getProperties().getStringValue(global::dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIME_FORMAT_MASK));
			return stringBuilder.ToString();
		}

		// Delegates to getName, which reads the info provider, so it relies on metadata having
		// been loaded.
		public override string ToString()
		{
			return getName();
		}

		// Wraps the name in square brackets; a view named SALES gives "[SALES]".
		public virtual string getQualifiedName()
		{
			return new java.lang.StringBuilder("[").append(getName()).append("]").ToString();
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView getBlendingSource()
		{
			return blendingSource;
		}

		public virtual bool isBlendingSource()
		{
			if (blendingSource != null)
				return true;
			return false;
		}

		// Only the first entry of the condition list is used when building the query; an empty
		// list gives null, which getDimensionsJson treats as having no Top limit.
		internal virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition getCondition()
		{
			java.util.List list = getConditions();
			if (list.isEmpty())
				return null;
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition)list.get(0);
		}

		// A plain view always answers false here; isBlendingSource instead tells whether it feeds
		// a blended view.
		public virtual bool isBlended()
		{
			return false;
		}

		// Reflects only the last setupAxes run; before any axis access it keeps the default false.
		public virtual bool containsStructure()
		{
			return structureOnColumns;
		}

		// Builds the axes on first access; FREE, ROWS and COLUMNS map to indexes 0, 1 and 2, and
		// any other axis value gives null.
		public virtual INAQvAxis getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			if (axes == null)
				setupAxes();
			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
				return axes[0];
			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
				return axes[1];
			if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
				return axes[2];
			return null;
		}

		// Server sorting is tied to the null-as-smallest sort capability, the same check
		// getQueryDefinitionJson makes before it sends Sort entries.
		public virtual bool supportsServerSorting()
		{
			return getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_SORT_NULL_AS_SMALLEST);
		}

		// All raise and register calls go to the event helper created in the constructor, which
		// holds this view's listener registrations.
		public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.EventType eventType)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(eventType);
		}

		// Looks up the "_OTHERS" dimension by name and appends it to the dimension list on first
		// need; createCharacteristics attaches to it the characteristics whose dimension groups
		// resolve to nothing.
		internal virtual INADimension getOthersDimension()
		{
			INADimension othersDimension = (INADimension)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)getMdDimensions()).get("_OTHERS");
			if (othersDimension == null)
			{
				othersDimension = new INADimension("_OTHERS", "others");
				getMdDimensions().add(othersDimension);
			}
			return othersDimension;
		}

		public virtual void setResultSetOutOfSync()
		{
			resultSetInSync = false;
		}

		// Builds the characteristics first, because keyFigureStructure is assigned only as a side
		// effect of createCharacteristics.
		public virtual INAQvStructure getKeyFigureStructure()
		{
			createCharacteristics();
			return keyFigureStructure;
		}

		// Returns a cached true at once. Otherwise it asks the base service and, when a data
		// source can be derived, posts a metadata request; the view becomes applicable only when
		// the response has a "Cube" object and parseMetadata accepts it.
		public virtual bool isApplicable(global::dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler)
		{
			if (applicable)
				return true;
			bool baseApplicable = base.isApplicable();
			if (baseApplicable && getDataSource() != null)
			{
				dramevel.ip.bi.bics.service.model.impl.request.MetaDataRequest metaDataRequest = new dramevel.ip.bi.bics.service.model.impl.request.MetaDataRequest(this, dataSource);
				try
				{
					global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = metaDataRequest.postRequest(cancellationHandler);
					if (jsonObject.has("Cube"))
						applicable = parseMetadata(jsonObject);
					else
						applicable = false;
				}
				catch (java.lang.RuntimeException ex)
				{
					applicable = false;
					// Prefers the message of the wrapped cause when there is one; the logged
					// message names the view by its INFO_PROVIDER property or, when that is null,
					// its SELECTION_OBJECT property.
					string message = ((ex.getCause() != null) ? java.lang.Throwable.instancehelper_getMessage(ex.getCause()) : ex.getMessage());
					((dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "QUERY_VIEW_INITIALIZATION_ERROR", new string[2]
					{
						java.lang.String.valueOf(getServiceDescription().getPropertiesExt().get("INFO_PROVIDER") ?? getServiceDescription().getPropertiesExt().get("SELECTION_OBJECT")),
						message
					});
					// In debug mode the failure surfaces as an IllegalStateException instead of a
					// false result.
					if (getSessionAnchor().isDebugMode())
						throw new java.lang.IllegalStateException(ex.getMessage());
					return applicable;
				}
			}
			dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription = getServiceDescription();
			// Only after a successful load is the variable container in the service description
			// cleared; it is left alone when the view is not applicable.
			if (applicable && (object)serviceDescription is dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription)
			{
				((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription)serviceDescription).setVariableContainer(null);
			}
			return applicable;
		}

		// Only parses the fixed filter into the original selection space, which reads the info
		// provider, so it must run after metadata is loaded.
		public override void initialization()
		{
			getOriginalSelectionSpace();
		}

		// Created on first use; after resetForInitializationAfterVariableSubmit sets the field to
		// null, the next call creates a new selection.
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection getSelectionState()
		{
			if (selectionState == null)
				selectionState = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(getSessionAnchor(), this, true);
			return selectionState;
		}

		// During initializeState nothing is forwarded. Otherwise BEFORE_VARIABLES_SUBMITTED is
		// passed on, and the requestor notification first completes state initialization and then
		// announces VARIABLES_SUBMITTED. Any other event from a different source becomes
		// STATE_CHANGED, so the view's own events are not echoed back as state changes.
		public virtual void onEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (!isInInitialization())
			{
				if (@event.getType() == global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.BEFORE_VARIABLES_SUBMITTED)
				{
					raiseEvent(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
				}
				else if (@event.getType() == global::dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION)
				{
					initializeState();
					raiseEvent(global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLES_SUBMITTED);
				}
				else if (@event.getSourceObject() != (object)this)
				{
					raiseEvent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
			}
			// Every event, forwarded or not, marks the result set stale and is then passed on to
			// the blended view, if there is one.
			setResultSetOutOfSync();
			if (isBlendingSource())
				getBlendingSource().onEvent(@event);
		}

		// Drops the cached data cell of a removed structure member and stops listening to it, so
		// the view no longer reacts to a cell whose member is gone.
		internal virtual void notifyStructureMemberRemoval(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			if (dataCellsMap != null)
			{
				// A member without a cached data cell has nothing to unregister.
				INAQvDataCell dataCell = (INAQvDataCell)dataCellsMap.remove(member);
				if (dataCell != null)
					dataCell.unregisterEventListener(global::dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
		}

		// Initializes state and characteristics before reading the structure. Cells are created
		// only for members not yet cached, so repeated calls keep the same cell objects and single
		// listener registrations, and the LinkedHashMap keeps member order. A new ArrayList is
		// returned, so callers cannot alter the cache through it; without a measure structure it
		// holds only cells that were already cached.
		public virtual java.util.List getDataCells()
		{
			initializeState();
			if (characteristics == null)
				createCharacteristics();
			if (dataCellsMap == null)
				dataCellsMap = new java.util.LinkedHashMap();
			if (getKeyFigureStructure() != null)
			{
				java.util.List members = getKeyFigureStructure().getMembers();
				java.util.Iterator iterator = members.iterator();
				while (iterator.hasNext())
				{
					INAQvStructureMember structureMember = (INAQvStructureMember)iterator.next();
					if (!dataCellsMap.containsKey(structureMember))
					{
						INAQvDataCell dataCell = createDataCell(structureMember);
						dataCell.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
						dataCellsMap.put(structureMember, dataCell);
					}
				}
			}
			return new java.util.ArrayList(dataCellsMap.values());
		}

		// Created on first call, and the view registers for state changes of the listed objects,
		// so it learns when a condition in the list changes.
		public virtual java.util.List getConditions()
		{
			if (conditions == null)
			{
				conditions = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)conditions).registerListObjectStateChangedListener(this);
			}
			return conditions;
		}

		// Fills the cache through getDataCells only when no cache exists; a member with no cached
		// cell gives null.
		public virtual INAQvDataCell getDataCell(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member)
		{
			if (dataCellsMap == null)
				getDataCells();
			return (INAQvDataCell)dataCellsMap.get(member);
		}

		// A missing object or a missing Visibility entry counts as visible; otherwise the integer
		// is mapped through INAVisibility and must equal VISIBLE.
		internal static bool isVisible(global::dramevel.ip.bi.bics.json.api.IJsonObject jsonDimensionOrField)
		{
			return jsonDimensionOrField == null || !jsonDimensionOrField.has("Visibility") || dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAVisibility.of(jsonDimensionOrField.getInt("Visibility")) == dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INAVisibility.VISIBLE;
		}

		// Built once from the INFO_PROVIDER property, or from SELECTION_OBJECT when that is
		// absent. On DWC systems the extracted package part becomes the package name, on others
		// the namespace name. With neither property, an empty data source is cached.
		public virtual global::dramevel.ip.bi.bics.service.model.impl.request.DataSource getDataSource()
		{
			if (dataSource == null)
			{
				dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric serviceDescription = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric)getServiceDescription();
				string providerName = (string)serviceDescription.getPropertiesExt().get("INFO_PROVIDER");
				if (providerName == null)
					providerName = (string)serviceDescription.getPropertiesExt().get("SELECTION_OBJECT");
				if (providerName != null)
				{
					string namespaceName = null;
					string packageName = null;
					if (isDwc())
						packageName = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INACubeUtil.extractPackageName(providerName);
					else
						namespaceName = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INACubeUtil.extractPackageName(providerName);
					string cubeName = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.INACubeUtil.extractCubeName(providerName);
					// One of the two names is always null here, so this returns null, caching
					// nothing, whenever no cube name could be extracted; isApplicable then sends
					// no metadata request.
					if (cubeName == null && (namespaceName == null || packageName == null))
						return null;
					dataSource = dramevel.ip.bi.bics.service.model.impl.request.DataSource.createDataSource(cubeName, namespaceName, packageName);
				}
				else
				{
					dataSource = dramevel.ip.bi.bics.service.model.impl.request.DataSource.createEmptyDataSource();
				}
			}
			return dataSource;
		}

		// Stores the cube metadata and copies its instance id into the data source, where later
		// requests pick it up; applicability then rests on the base service check.
		public virtual bool parseMetadata(dramevel.ip.bi.bics.json.api.IJsonObject metadataResponse)
		{
			if (metadataResponse.has("Cube"))
			{
				infoProvider = new INAMetaObject(metadataResponse.getJSONObject("Cube"));
				getDataSource().setInstanceId(infoProvider.getInstanceId());
			}
			else
			{
				applicable = false;
				return applicable;
			}
			applicable = base.isApplicable();
			addRepositorySuffixToServiceProperties(metadataResponse);
			return applicable;
		}

		public virtual bool isDwc()
		{
			if (getConnection().getSystemType() == dramevel.ip.bi.bics.service.generic.IHttpConnection.SystemType.DWC)
				return true;
			return false;
		}

		public virtual string getCatalogType()
		{
			return infoProvider.getCatalogType();
		}

		public virtual dramevel.ip.bi.bics.service.generic.IHttpConnection initializeConnection()
		{
			base.isApplicable();
			return getConnection();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAQvCachedHierarchyLevels getHierarchyLevels()
		{
			return hierarchyLevels;
		}

		// Copies the cube's RepositorySuffix into the service properties only when the server
		// reports the suffix capability and the value is non-empty; otherwise the properties stay
		// as they are.
		private void addRepositorySuffixToServiceProperties(dramevel.ip.bi.bics.json.api.IJsonObject metadata)
		{
			if (!getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_META_DATA_REPOSITORY_SUFFIX))
				return;
			dramevel.ip.bi.bics.json.api.IJsonObject cube = metadata.getJSONObject("Cube");
			if (!cube.has("RepositorySuffix"))
				return;
			string suffix = cube.getString("RepositorySuffix");
			if (suffix == null || suffix.Length == 0)
				return;
			getServiceDescription().getPropertiesExt().put("RepositorySuffix", suffix);
		}

		public virtual dramevel.ip.bi.bics.json.api.IJsonObject getDataSourceJson(INAQueryView.DataSourceRequestPurpose purpose)
		{
			return dataSource.getJson();
		}

		// Built once; with no fixed filter it stays as newly constructed.
		// inSelectionSpaceValidation is raised around parseJson so that code reached during
		// parsing can ask isInSelectionSpaceValidation whether the fixed filter is being read.
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection getOriginalSelectionSpace()
		{
			if (originalSelectionSpace == null)
			{
				dramevel.ip.bi.bics.json.api.IJsonObject fixedFilterJSON = getInfoProvider().getFixedFilterJSON();
				originalSelectionSpace = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)getApplication()).getSessionAnchor(), this, false);
				if (fixedFilterJSON != null)
				{
					inSelectionSpaceValidation = true;
					originalSelectionSpace.parseJson(fixedFilterJSON.getJSONObject("Selection"));
					inSelectionSpaceValidation = false;
				}
			}
			return originalSelectionSpace;
		}

		// Built once, with one INADimension per JSON dimension of the info provider;
		// removeEmptyDimensions later drops those that received no characteristic.
		private void createDimensions()
		{
			if (dimensions == null)
			{
				dimensions = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				java.util.List jsonDimensions = getInfoProvider().getJsonDimensions();
				java.util.Iterator iterator = jsonDimensions.iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = (dramevel.ip.bi.bics.json.api.IJsonObject)iterator.next();
					INADimension dimension = new INADimension(jsonObject, getInfoProvider(), isDwc());
					dimensions.add(dimension);
				}
			}
		}

		public virtual global::dramevel.ip.bi.@base.application.@base.IModifiableList getMdDimensions()
		{
			createDimensions();
			return dimensions;
		}

		public virtual bool isStateInitialized()
		{
			return stateInitialized;
		}

		// Reaching the variable processor creates it on first use, so this call also loads the
		// cube's variable JSON.
		public virtual bool hasVariables()
		{
			if (getVariableProcessorInternal().getVariables().size() > 0)
				return true;
			return false;
		}

		// The field is assigned before initializeVariables runs, because that method reads it. The
		// listeners are registered only afterwards, so events raised while the variables are first
		// loaded do not reach this view through these registrations.
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor getVariableProcessorInternal()
		{
			if (variableProcessor == null)
			{
				variableProcessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor();
				variableProcessor.setupService(this, getServiceDescription(), getServiceManager(), getApplication(), getSystemDescription());
				initializeVariables();
				variableProcessor.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
				variableProcessor.registerEventListener(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.BEFORE_VARIABLES_SUBMITTED, this);
			}
			return variableProcessor;
		}

		public virtual java.util.List getSupportedCapabilities()
		{
			return capabilities;
		}

		// Membership is tested with contains against the shared static list.
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return getSupportedCapabilities().contains(capability);
		}

		public virtual INAMetaObject getInfoProvider()
		{
			return infoProvider;
		}

		public virtual string getName()
		{
			return getInfoProvider().getName();
		}

		public virtual string getAlternativeName()
		{
			return alternativeName;
		}

		public virtual bool hasAlternativeName()
		{
			if (getAlternativeName() != null)
				return true;
			return false;
		}

		public virtual string getText()
		{
			return getInfoProvider().getText();
		}

		public virtual java.util.Date getDueDate()
		{
			return null;
		}

		public virtual java.util.Date getCreatedOn()
		{
			return getInfoProvider().getCreatedOn();
		}

		public virtual string getCreatedBy()
		{
			return getInfoProvider().getCreatedBy();
		}

		public virtual java.util.Date getUpdatedOn()
		{
			return getInfoProvider().getUpdatedOn();
		}

		public virtual string getUpdatedBy()
		{
			return getInfoProvider().getUpdatedBy();
		}

		// Runs once. It builds the dimensions, then the measure structure, then one characteristic
		// for each dimension entry accepted by isCharacteristic, and finally removes dimensions
		// left without characteristics. The measure structure is inserted into the map first, so
		// it heads getCharacteristics.
		protected internal virtual void createCharacteristics()
		{
			if (characteristics == null)
			{
				try
				{
					createDimensions();
					characteristics = new java.util.LinkedHashMap();
					global::dramevel.ip.bi.bics.json.api.IJsonArray jsonDimensions = getInfoProvider().getDimensions();
					createMeasures(jsonDimensions);
					for (int i = 0; i < jsonDimensions.length(); i++)
					{
						global::dramevel.ip.bi.bics.json.api.IJsonObject jsonDimension = jsonDimensions.getJSONObject(i);
						string name = jsonDimension.getString("Name");
						if (isCharacteristic(jsonDimension))
						{
							// Each group name that resolves to a known dimension is kept; names
							// that do not resolve are skipped.
							global::dramevel.ip.bi.bics.json.api.IJsonArray dimensionGroups = jsonDimension.getJSONArray("DimensionGroups");
							java.util.ArrayList groupDimensions = new java.util.ArrayList();
							if (dimensionGroups.length() > 0)
							{
								for (int j = 0; j < dimensionGroups.length(); j++)
								{
									string groupName = dimensionGroups.getString(j);
									INADimension groupDimension = (INADimension)((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)dimensions).get(groupName);
									if (groupDimension != null)
										groupDimensions.add(groupDimension);
								}
							}
							java.util.List characteristicDimensions;
							// With no resolved group, the characteristic is attached to the shared
							// _OTHERS dimension, so each characteristic belongs to at least one
							// dimension.
							if (groupDimensions.size() == 0)
								characteristicDimensions = java.util.Collections.singletonList(getOthersDimension());
							else
								characteristicDimensions = groupDimensions;
							string characteristicName = jsonDimension.getString("Name");
							// Hierarchies of this characteristic are gathered across all its
							// dimensions; for example, two dimensions offering one hierarchy each
							// give an array of two.
							global::dramevel.ip.bi.bics.json.api.IJsonArray hierarchies = global::dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
							java.util.Iterator iterator = characteristicDimensions.iterator();
							while (iterator.hasNext())
							{
								INADimension dimension = (INADimension)iterator.next();
								global::dramevel.ip.bi.bics.json.api.IJsonArray characteristicHierarchies = dimension.getCharacteristicHierarchies(characteristicName);
								for (int l = 0; characteristicHierarchies != null && l < characteristicHierarchies.length(); l++)
								{
									hierarchies.put(characteristicHierarchies.getJSONObject(l));
								}
							}
							INAQvCharacteristic characteristic;
							// A blending source always gets a plain characteristic, even when
							// hierarchies exist.
							if (hierarchies.length() > 0 && !isBlendingSource())
								characteristic = new INAQvHierarchyCharacteristic(this, characteristicDimensions, jsonDimension, hierarchies);
							else
								characteristic = new INAQvCharacteristic(this, characteristicDimensions, jsonDimension);
							iterator = characteristicDimensions.iterator();
							while (iterator.hasNext())
							{
								INADimension dimension = (INADimension)iterator.next();
								dimension.addCharacteristic(characteristic);
							}
							characteristics.put(((INAQvAbstractCharacteristic)characteristic).getName(), characteristic);
							// Characteristics missing from a non-empty name list in the service
							// description are still created, but can neither be drilled nor
							// filtered through the selection state.
							if (filteredOutByServiceDescription(name))
							{
								characteristic.removeDrillDownCapability();
								characteristic.setSupportsSelectionState(false);
							}
						}
					}
					// Runs after every characteristic is attached, since emptiness depends on the
					// addCharacteristic calls above.
					removeEmptyDimensions();
				}
				catch (java.lang.Exception ex)
				{
					((dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "METADATA_DIMENSION_PARSING", new string[1] { ex.getMessage() });
					// A failure leaves an empty immutable map, so later lookups find nothing and
					// no retry happens; dimensions and the measure structure created before the
					// failure remain.
					characteristics = java.util.Collections.emptyMap();
					if (getSessionAnchor().isDebugMode())
						throw new java.lang.IllegalStateException(ex.getMessage());
				}
			}
		}

		// The list is a snapshot taken on the first call and kept even after
		// resetForInitializationAfterVariableSubmit, so the same characteristic objects come back.
		public virtual java.util.List getCharacteristics()
		{
			createCharacteristics();
			if (characteristicList == null)
				characteristicList = new java.util.ArrayList(characteristics.values());
			return characteristicList;
		}

		// Unknown names and entries of another type give null.
		public virtual INAQvCharacteristic getCharacteristicByName(string name)
		{
			createCharacteristics();
			if (characteristics.containsKey(name) && characteristics.get(name) is INAQvCharacteristic)
				return (INAQvCharacteristic)characteristics.get(name);
			return null;
		}

		// Compares key attributes ignoring case and returns the first hit in characteristic order;
		// "0material" matches a key attribute "0MATERIAL".
		public virtual INAQvCharacteristic getCharacteristicByKeyAttribute(string keyAttribute)
		{
			createCharacteristics();
			java.util.Iterator iterator = getCharacteristics().iterator();
			while (iterator.hasNext())
			{
				INAInfoObject infoObject = (INAInfoObject)iterator.next();
				if (infoObject is INAQvCharacteristic && infoObject.getKeyAttribute() != null && infoObject.getKeyAttribute().Equals(keyAttribute, StringComparison.OrdinalIgnoreCase))
					return (INAQvCharacteristic)infoObject;
			}
			return null;
		}

		// The dimension whose DimensionType entry is "2" becomes the measure structure; it is
		// added to the map under its own name and listened to for state changes. This needs the
		// map to exist and runs before the characteristic loop.
		private void createMeasures(dramevel.ip.bi.bics.json.api.IJsonArray jsonDimensions)
		{
			dramevel.ip.bi.bics.json.api.IJsonObject jsonObjectWithEntry = jsonDimensions.getJSONObjectWithEntry("DimensionType", "2");
			if (jsonObjectWithEntry != null)
			{
				keyFigureStructure = new INAQvStructure(this, jsonObjectWithEntry);
				characteristics.put(keyFigureStructure.getName(), keyFigureStructure);
				keyFigureStructure.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
		}

		// Rejects null input, dimensions whose only axis constraint is "Technical", and anything
		// other than DimensionType 1 or 3 without value-help usage. On DWC systems a visible
		// unmodeled group or a modeled non-group passes; elsewhere only a modeled non-group. For
		// example, type 3, modeled, not a group, no value help gives true on both system types,
		// while a modeled group is rejected on both.
		private bool isCharacteristic(dramevel.ip.bi.bics.json.api.IJsonObject dimension)
		{
			if (dimension == null)
				return false;
			int dimensionType = dimension.getInt("DimensionType");
			bool isDimensionGroup = dimension.getBoolean("IsDimensionGroup");
			bool isModeled = dimension.getBoolean("IsModeled");
			bool valuehelpUsage = dimension.has("ValuehelpUsage") && dimension.getBoolean("ValuehelpUsage");
			if (dimension.has("AxisConstraints"))
			{
				dramevel.ip.bi.bics.json.api.IJsonArray axisConstraints = dimension.getJSONArray("AxisConstraints");
				if (axisConstraints.length() == 1 && axisConstraints.getString(0).Equals("Technical"))
					return false;
			}
			if ((dimensionType == 3 || dimensionType == 1) && !valuehelpUsage)
			{
				if (isDwc())
				{
					if ((isDimensionGroup && !isModeled && isVisible(dimension)) || (isModeled && !isDimensionGroup))
						return true;
					return false;
				}
				if (!isDimensionGroup && isModeled)
					return true;
			}
			return false;
		}

		// An empty name list filters nothing; otherwise each name missing from the list is
		// filtered. With the list [A, B], A gives false and C gives true.
		private bool filteredOutByServiceDescription(string name)
		{
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric serviceDescription = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric)getServiceDescription();
			java.util.List characteristicNames = serviceDescription.getCharacteristicNames();
			if (characteristicNames.isEmpty())
				return false;
			if (!characteristicNames.contains(name))
				return true;
			return false;
		}

		// Collects first and removes after the loop, so only dimensions carrying at least one
		// characteristic remain in getMdDimensions.
		private void removeEmptyDimensions()
		{
			global::dramevel.ip.bi.@base.application.@base.IModifiableList mdDimensions = getMdDimensions();
			java.util.ArrayList emptyDimensions = new java.util.ArrayList();
			java.util.Iterator iterator = mdDimensions.iterator();
			while (iterator.hasNext())
			{
				INADimension dimension = (INADimension)iterator.next();
				if (dimension.getMdCharacteristics().isEmpty())
					emptyDimensions.add(dimension);
			}
			mdDimensions.removeAll(emptyDimensions);
		}

		// Reads the variableProcessor field directly, so it works only once
		// getVariableProcessorInternal has assigned the processor.
		protected internal virtual void initializeVariables()
		{
			variableProcessor.initializeVariables(this, getInfoProvider().getVariablesJSON());
		}

		// A structure that has members goes to the columns axis and sets structureOnColumns. Other
		// characteristics that support drill-down go to the free axis, the rows axis starts empty,
		// and characteristics matching neither rule sit on no axis. Listening to every axis makes
		// axis edits mark the result set stale through onEvent.
		private void setupAxes()
		{
			axes = new INAQvAxis[3];
			axes[0] = new INAQvAxis(this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE);
			axes[1] = new INAQvAxis(this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
			axes[2] = new INAQvAxis(this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
			structureOnColumns = false;
			java.util.List allCharacteristics = getCharacteristics();
			java.util.Iterator iterator = allCharacteristics.iterator();
			while (iterator.hasNext())
			{
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)iterator.next();
				if (characteristic.isStructure() && characteristic.getMembers().size() > 0)
				{
					axes[2].add(characteristic);
					structureOnColumns = true;
				}
				else if (characteristic.supports(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN))
				{
					axes[0].add(characteristic);
				}
			}
			INAQvAxis[] array = axes;
			for (int i = 0; i < array.Length; i++)
			{
				INAQvAxis axis = array[i];
				axis.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				axis.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
			}
		}

		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet getResultSet()
		{
			return getResultSet(new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler());
		}

		// Initializes state first, so variables are submitted before execution. The result set
		// object is reused and is executed again only when it is out of sync.
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet getResultSet(global::dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler)
		{
			initializeState();
			if (resultSet == null)
				resultSet = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet(this);
			if (!resultSetInSync)
			{
				try
				{
					resultSet.execute(cancellationHandler);
				}
				catch (java.lang.Exception ex)
				{
					((dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "RESULTSET_PARSING", new string[1] { ex.getMessage() });
					// On failure a new, unexecuted result set is returned while the cached one
					// stays out of sync, so the next call executes again.
					return new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet(this);
				}
				resultSetInSync = true;
			}
			return resultSet;
		}

		public virtual void initializeState()
		{
			if (isStateInitialized())
				return;
			// The initialized flag is set before the variables are submitted, so that re-entrant
			// calls return early instead of recursing. If the check below throws, the flag remains
			// true, while inInitialization is cleared in any case.
			inInitialization = true;
			stateInitialized = true;
			try
			{
				// Submits variables only when there are some and they are not submitted yet; the
				// following check then validates their values and throws
				// INVALID_VARIABLE_VALUES_INA when they fail.
				if (hasVariables() && !getVariableProcessorInternal().isSubmitted())
					getVariableProcessor().submitVariables();
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor variableProcessorInternal = getVariableProcessorInternal();
				if (hasVariables() && !variableProcessorInternal.checkValues(true))
				{
					throw new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "INVALID_VARIABLE_VALUES_INA");
				}
			}
			finally
			{
				inInitialization = false;
			}
		}

		// A subclass can override this to supply its own cell type; getDataCells registers the
		// view as a listener on whatever comes back.
		protected internal virtual INAQvDataCell createDataCell(INAQvStructureMember structureMember)
		{
			return new INAQvDataCell(structureMember);
		}

		private bool isInInitialization()
		{
			return inInitialization;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection getSelectionSpace()
		{
			if (selectionSpace == null)
				return getOriginalSelectionSpace();
			return selectionSpace;
		}

		// Bridges with the interface types; the interface calls go through them, so a subclass
		// that returns its own types overrides these.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet __nfdaa8715d30c5e1c06232623()
		{
			return getResultSet();
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSig("getSelectionSpace", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection __n3a0d57537a5de4549b8f07a9()
		{
			return getSelectionSpace();
		}

		// Each call returns a new selection that the view does not store.
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection createSelection()
		{
			return new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(getSessionAnchor(), this, true);
		}

		public virtual bool supportsEffectiveSelection()
		{
			return false;
		}

		// Always throws; supportsEffectiveSelection answers false, so callers can test that first.
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getEffectiveSelection()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getDefaultVariableVariantContextType()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual string getDefaultVariableVariantContextName()
		{
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual bool hasVariableInitialState()
		{
			return false;
		}

		public virtual dramevel.ip.bi.@base.service.xml.IDomReader getVariableInitialState()
		{
			return null;
		}

		public virtual int getResultSetSizeLimit()
		{
			return rsSizeLimit;
		}

		// Setting the same value again keeps the result set in sync: going from 0 to 500 forces a
		// new fetch, while going from 500 to 500 does not.
		public virtual void setResultSetSizeLimit(int limit)
		{
			if (limit != rsSizeLimit)
			{
				rsSizeLimit = limit;
				resultSetInSync = false;
			}
		}

		// Casts to INAResultSet, so a result set of any other type fails with an invalid cast.
		public virtual int getResultSetSize(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet resultSet)
		{
			return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet)resultSet).getSize();
		}

		// Builds a new selection space from the original one, whose components must all be single
		// members standing for variables. Each such variable contributes its own selection as a
		// new component list for the same info object, and a variable with an empty selection
		// contributes nothing. Any other component or member type throws
		// UnsupportedOperationException, which the caller reports as VARIABLE_SUBMIT_ERROR.
		private void replaceVariablesInSelectionSpace()
		{
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList components = getOriginalSelectionSpace().getCartesianProduct().getComponents();
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection newSelectionSpace = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(((dramevel.ip.bi.@base.service.session.ISessionBoundObject)getApplication()).getSessionAnchor(), this, false);
			// Assigned before it is filled, so getSelectionSpace returns the new space from this
			// point on.
			selectionSpace = newSelectionSpace;
			bool literalSingleMembers = getApplication().getProperties().getBooleanValue("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA", false);
			java.util.Iterator iterator = components.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)iterator.next();
				java.util.Iterator iterator2 = componentList.iterator();
				while (iterator2.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent component = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)iterator2.next();
					if (component.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
						throw new java.lang.UnsupportedOperationException();
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)component).get();
					if (member.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.VARIABLE_MEMBER)
						throw new java.lang.UnsupportedOperationException();
					string name = member.getName();
					// The variable is looked up as view name, slash, member name; for a view named
					// SALES and member VAR1 the key is "SALES/VAR1".
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INACharacteristicMemberVariable variable = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INACharacteristicMemberVariable)getVariableProcessorInternal().getVariable(new java.lang.StringBuilder(java.lang.String.valueOf((object)getName())).append("/").append(name).ToString());
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList selection = variable.getSelection();
					INAInfoObject infoObject = (INAInfoObject)componentList.getInfoObject();
					if (selection.isEmpty())
						continue;
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList newComponentList = infoObject.createSelectionComponentList();
					newSelectionSpace.getCartesianProduct().add(newComponentList);
					// Unless the literal single-member property is set, the members named in the
					// variable's selection are requested from the info object before the
					// components are copied.
					if (!literalSingleMembers)
					{
						java.util.List memberNames = selection.getMemberNames();
						infoObject.getMembers(memberNames);
					}
					java.util.Iterator iterator3 = selection.iterator();
					while (iterator3.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent sourceComponent = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)iterator3.next();
						dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent newComponent = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)infoObject.createSelectionComponent(sourceComponent.getType());
						// Each source component is copied into a new component created by the
						// target info object, so the new space holds its own component objects
						// rather than the variable's.
						newComponent.copyContent(sourceComponent, true);
						newComponentList.add(newComponent);
					}
				}
			}
		}

		// Walks the INARange components in order. An excluding range on the member returns false
		// at once, an including range on it returns true at once, and any other including range
		// clears the default true. So [include A, include B] gives true for B and false for C,
		// while [exclude A] gives true for B because no including range exists.
		private bool isContainedInSelection(java.util.List components, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember structureMember)
		{
			bool result = true;
			java.util.Iterator iterator = components.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)iterator.next();
				java.util.Iterator iterator2 = componentList.iterator();
				while (iterator2.hasNext())
				{
					object component = iterator2.next();
					if (component is dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)
					{
						dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)component;
						if (range.getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.EXCLUDING)
						{
							if ((object)range.getLow() == (object)structureMember)
								return false;
						}
						else
						{
							result = false;
							if ((object)range.getLow() == (object)structureMember)
								return true;
						}
					}
				}
			}
			return result;
		}

		// Reads the sorting of each row and then each column characteristic, taking the sorting of
		// the active hierarchy when there is one, and emits at most one Field entry and one
		// Measure entry per characteristic.
		private global::dramevel.ip.bi.bics.json.api.IJsonArray getExtendedSortJson()
		{
			dramevel.ip.bi.bics.json.api.IJsonArray sortArray = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			java.util.ArrayList axisCharacteristics = new java.util.ArrayList();
			axisCharacteristics.addAll(getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics());
			axisCharacteristics.addAll(getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics());
			java.util.Iterator iterator = axisCharacteristics.iterator();
			while (iterator.hasNext())
			{
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy = null;
				INAQvSorting sorting;
				if (characteristic is INAQvHierarchyCharacteristic && ((INAQvHierarchyCharacteristic)characteristic).getHierarchy() != null && ((INAQvHierarchyCharacteristic)characteristic).getHierarchy().isActive())
				{
					INAQvHierarchyCharacteristic hierarchyCharacteristic = (INAQvHierarchyCharacteristic)characteristic;
					hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)hierarchyCharacteristic.getHierarchy();
					sorting = (INAQvSorting)hierarchy.getResultSetSorting();
				}
				else
				{
					sorting = (INAQvSorting)characteristic.getResultSetSorting();
				}
				// Member sorting by another attribute becomes a Field sort on that attribute's
				// key, or on its text attribute when sorting by text; sorting a characteristic by
				// itself adds no entry.
				if (sorting != null && sorting.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS && (object)sorting.getInfoObject() != (object)characteristic)
				{
					global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
					jsonObject.put("SortType", "Field");
					string direction = ((sorting.getDirection() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING) ? "Desc" : "Asc");
					jsonObject.put("Direction", direction);
					string fieldName = ((INAQvAttribute)sorting.getInfoObject()).getKeyAttribute();
					if (sorting.getPresentation() == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)
						fieldName = ((INAQvAttribute)sorting.getInfoObject()).getTextAttribute();
					jsonObject.put("FieldName", fieldName);
					jsonObject.put("Dimension", characteristic.getNameInQuery());
					sortArray.put(jsonObject);
				}
				// Data cell sorting becomes a Measure sort naming the structure member of the
				// sorted cell.
				if (sorting != null && sorting.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && sorting.getTypes().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE))
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell dataCell = sorting.getDataCell();
					dramevel.ip.bi.bics.json.api.IJsonObject jsonObject2 = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
					string sortDirection = ((sorting.getDirection() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING) ? "Desc" : "Asc");
					jsonObject2.put("Direction", sortDirection);
					// Grouping is switched off when the characteristic's results are hidden or
					// when its active hierarchy breaks for result set access.
					if (characteristic.getConsumerResultVisibility() == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN || (hierarchy != null && hierarchy.hasBreakHierarchyForResultSetAccess()))
						jsonObject2.put("PreserveGrouping", false);
					jsonObject2.put("MeasureName", dataCell.getStructureMember(getKeyFigureStructure()).getName());
					jsonObject2.put("Dimension", characteristic.getNameInQuery());
					jsonObject2.put("SortType", "Measure");
					sortArray.put(jsonObject2);
				}
			}
			return sortArray;
		}

		// Emits qualifying free-axis structures first, then row characteristics as Rows and column
		// characteristics as Columns; entries for which createDimension returns null are left out.
		private global::dramevel.ip.bi.bics.json.api.IJsonArray getDimensionsJson(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess rsContext, bool isDataRequest)
		{
			dramevel.ip.bi.bics.json.api.IJsonArray dimensionsArray = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList rowCharacteristics = getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics();
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList columnCharacteristics = getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics();
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList freeCharacteristics = getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE).getCharacteristics();
			global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition condition = getCondition();
			// Collecting the drill context also marks every condition as applied.
			java.util.List conditionDrillContextCharacteristics = getConditionDrillContextCharacteristics();
			// The measure structure is added to the free axis only when it stands on no axis.
			INAQvStructure measures = getKeyFigureStructure();
			if (measures != null && (rowCharacteristics.contains(measures) || columnCharacteristics.contains(measures) || freeCharacteristics.contains(measures)))
				measures = null;
			// The measure structure joins the free list only for the loop below, with list events
			// switched off so the temporary add and remove raise no events; the previous setting
			// is restored afterwards.
			bool raiseEvents = freeCharacteristics.getRaiseEvents();
			freeCharacteristics.setRaiseEvents(false);
			if (measures != null)
				freeCharacteristics.add(measures);
			for (int i = 0; i < freeCharacteristics.size(); i++)
			{
				if (freeCharacteristics.get(i) is INAQvStructure)
				{
					INAQvStructure structure = (INAQvStructure)freeCharacteristics.get(i);
					java.util.Collection membersInSelectionState = structure.getMembersInSelectionState();
					// A free structure is sent as a Columns dimension only when exactly one of its
					// members is in the selection state; a measure structure filtered to one
					// measure is sent, one with two or with none is not.
					if (membersInSelectionState.size() == 1)
					{
						dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = structure.createDimension(this, "Columns", rsContext, isDataRequest);
						if (jsonObject != null)
							dimensionsArray.put(jsonObject);
					}
				}
			}
			freeCharacteristics.remove(measures);
			freeCharacteristics.setRaiseEvents(raiseEvents);
			java.util.Iterator iterator = rowCharacteristics.iterator();
			INAQvAbstractCharacteristic characteristic;
			while (iterator.hasNext())
			{
				characteristic = (INAQvAbstractCharacteristic)iterator.next();
				dramevel.ip.bi.bics.json.api.IJsonObject jsonObject2 = characteristic.createDimension(this, "Rows", rsContext, isDataRequest);
				if (jsonObject2 != null)
				{
					// The Top value of the first data cell condition goes on each characteristic
					// in the condition's drill context, or on every row and column characteristic
					// when that context is empty.
					if (condition != null && (conditionDrillContextCharacteristics.contains(characteristic) || conditionDrillContextCharacteristics.isEmpty()))
					{
						jsonObject2.put("Top", ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition)condition.getDataCellConditions().get(0)).getValue());
					}
					dimensionsArray.put(jsonObject2);
				}
			}
			iterator = columnCharacteristics.iterator();
			while (iterator.hasNext())
			{
				characteristic = (INAQvAbstractCharacteristic)iterator.next();
				dramevel.ip.bi.bics.json.api.IJsonObject jsonObject3 = characteristic.createDimension(this, "Columns", rsContext, isDataRequest);
				if (jsonObject3 != null)
				{
					if (condition != null && (conditionDrillContextCharacteristics.contains(characteristic) || conditionDrillContextCharacteristics.isEmpty()))
					{
						jsonObject3.put("Top", ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition)condition.getDataCellConditions().get(0)).getValue());
					}
					dimensionsArray.put(jsonObject3);
				}
			}
			return dimensionsArray;
		}

		// Temporarily replaces, in the live selection state, the components of each characteristic
		// that has a non-empty tuple selection with that tuple's focus members, serializes the
		// result, then restores the replaced components. A selection that is empty after the swap
		// gives null, and no DynamicFilter is sent.
		private global::dramevel.ip.bi.bics.json.api.IJsonObject getDynamicFilterJson(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess rsContext)
		{
			java.util.ArrayList tupleSelection = new java.util.ArrayList();
			tupleSelection.addAll(getAxisTupleSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, rsContext));
			tupleSelection.addAll(getAxisTupleSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS, rsContext));
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection currentSelectionState = getSelectionState();
			java.util.List selectionForTemporalRemove = getSelectionForTemporalRemove(currentSelectionState, tupleSelection);
			((java.util.AbstractCollection)currentSelectionState.getCartesianProduct().getComponents()).removeAll(selectionForTemporalRemove);
			currentSelectionState.getCartesianProduct().getComponents().addAll(tupleSelection);
			dramevel.ip.bi.bics.json.api.IJsonObject result = null;
			if (!currentSelectionState.isEmpty())
				result = currentSelectionState.getJSONObject(null, true);
			((java.util.AbstractCollection)currentSelectionState.getCartesianProduct().getComponents()).removeAll(tupleSelection);
			currentSelectionState.getCartesianProduct().getComponents().addAll(selectionForTemporalRemove);
			return result;
		}

		// Without a preselection space the selection is serialized as is. Otherwise a new
		// selection holding the preselection's component lists followed by the given ones is
		// serialized, and neither input's component list is changed.
		private dramevel.ip.bi.bics.json.api.IJsonObject addPreSelectionSpaceToFixedFilter(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selection, bool isSelectHierarchyNodeChildren)
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection preselectionSpace = getPreselectionSpace();
			if (preselectionSpace == null)
				return selection.getJSONObject(null, isSelectHierarchyNodeChildren);
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection combined = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(getSessionAnchor(), this, true);
			combined.getCartesianProduct().getComponents().addAll(preselectionSpace.getCartesianProduct().getComponents());
			combined.getCartesianProduct().getComponents().addAll(selection.getCartesianProduct().getComponents());
			return combined.getJSONObject(null, isSelectHierarchyNodeChildren);
		}

		// A missing preselection returns the filter unchanged, and a missing filter returns the
		// preselection alone. Otherwise the JSON is parsed into a selection prepared with one
		// component list per characteristic and then merged with the preselection.
		public virtual dramevel.ip.bi.bics.json.api.IJsonObject addPreSelectionSpaceToFixedFilter(dramevel.ip.bi.bics.json.api.IJsonObject fixedFilter, bool isSelectHierarchyNodeChildren)
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection preselectionSpace = getPreselectionSpace();
			if (preselectionSpace == null)
				return fixedFilter;
			if (fixedFilter == null)
				return preselectionSpace.getJSONObject(null, isSelectHierarchyNodeChildren);
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection fixedSelection = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection(getSessionAnchor(), this, true);
			java.util.List allCharacteristics = getCharacteristics();
			java.util.Iterator iterator = allCharacteristics.iterator();
			while (iterator.hasNext())
			{
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)iterator.next();
				fixedSelection.getCartesianProduct().getComponents().add(characteristic.createSelectionComponentList());
			}
			fixedSelection.parseJson(fixedFilter.getJSONObject("Selection"));
			return addPreSelectionSpaceToFixedFilter(fixedSelection, isSelectHierarchyNodeChildren);
		}

		// For each characteristic in the context that has focus members and asks to omit result
		// and focus nodes, adds one navigation expanding its first focus member to the context's
		// drill level. Structure members and hierarchy nodes each supply their own unique key,
		// hence the two casts.
		private dramevel.ip.bi.bics.json.api.IJsonArray createHierarchyNavigations(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess rsContext)
		{
			dramevel.ip.bi.bics.json.api.IJsonArray navigations = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			java.util.List contextCharacteristics = rsContext.getAllCharacteristicsInContext();
			java.util.Iterator iterator = contextCharacteristics.iterator();
			while (iterator.hasNext())
			{
				INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)iterator.next();
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccessCharacteristicContext characteristicContext = rsContext.getCharacteristicContext(characteristic);
				if (characteristicContext != null)
				{
					java.util.List focusMembers = characteristicContext.getFocusMembers();
					if (focusMembers.isEmpty())
						continue;
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember focusMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)focusMembers.get(0);
					bool omitResultAndFocusNodes = characteristicContext.omitResultAndFocusNodes();
					if (omitResultAndFocusNodes)
					{
						dramevel.ip.bi.bics.json.api.IJsonObject navigation = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
						dramevel.ip.bi.bics.json.api.IJsonObject drillMember = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
						drillMember.put("FieldName", characteristic.getHierarchyKey());
						if (characteristic.isStructure())
							drillMember.put("Member", ((INAQvStructureMember)focusMember).getUniqueKeyInHierarchy());
						else
							drillMember.put("Member", ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode)focusMember).getUniqueKeyInHierarchy());
						navigation.put("DrillMember", drillMember);
						navigation.put("DrillLevel", characteristicContext.getHierarchyDrillLevel());
						navigation.put("DrillState", "Expanded");
						navigations.put(navigation);
					}
				}
			}
			return navigations;
		}

		// Gathers the drill context characteristics of every condition and marks each condition as
		// applied along the way.
		private java.util.List getConditionDrillContextCharacteristics()
		{
			java.util.List conditionList = getConditions();
			java.util.ArrayList drillContextCharacteristics = new java.util.ArrayList(conditionList.size());
			java.util.Iterator iterator = conditionList.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition condition = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition)iterator.next();
				((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.condition.INAQvCondition)condition).setApplied(true);
				drillContextCharacteristics.addAll(condition.getDrillContextCharacteristics());
			}
			return drillContextCharacteristics;
		}

		// One component list per characteristic context on the axis, filled with the selection the
		// info object builds for its focus members; a null context gives an empty list, which
		// leaves the selection state untouched.
		private java.util.List getAxisTupleSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess rsContext)
		{
			java.util.ArrayList tupleSelection = new java.util.ArrayList();
			if (rsContext != null)
			{
				java.util.List axisDetails = rsContext.getAxisDetails(axis);
				java.util.Iterator iterator = axisDetails.iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext characteristicContext = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext)iterator.next();
					INAInfoObject infoObject = (INAInfoObject)characteristicContext.getCharacteristic();
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList(getSessionAnchor(), infoObject);
					java.util.List focusMembers = characteristicContext.getFocusMembers();
					java.util.List membersSelection = infoObject.getMembersSelection(focusMembers);
					componentList.addAll(membersSelection);
					tupleSelection.add(componentList);
				}
			}
			return tupleSelection;
		}

		// Returns the selection state's component lists for each characteristic whose tuple
		// selection is non-empty; these are the lists getDynamicFilterJson takes out and puts
		// back.
		private java.util.List getSelectionForTemporalRemove(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection selection, java.util.List componentLists)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator iterator = componentLists.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)iterator.next();
				if (!componentList.isEmpty())
				{
					INAInfoObject infoObject = (INAInfoObject)componentList.getInfoObject();
					result.addAll(selection.getCartesianProduct().getComponentsForInfoObject(infoObject));
				}
			}
			return result;
		}

		// Read from the service description on every call; a null result means no preselection to
		// both fixed-filter helpers.
		private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection getPreselectionSpace()
		{
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric serviceDescription = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelectorServiceDescriptionGeneric)getServiceDescription();
			return (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection)serviceDescription.getPreSelectionSpace();
		}

		// Any structure is replaced by this view's measure structure. The characteristic is added
		// only when it is on neither the target axis nor the opposite one, where COLUMNS is
		// opposite ROWS and COLUMNS is also checked for FREE. After adding, the same call goes to
		// a blended view that is itself a blending source, using its measure structure or its
		// characteristic of the same name; with no counterpart, no call is made.
		public virtual void addCharacteristicToSourceQuery(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, INAQvAbstractCharacteristic characteristic)
		{
			global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList axisCharacteristics = getAxis(axis).getCharacteristics();
			if (characteristic.isStructure())
				characteristic = getKeyFigureStructure();
			if (!axisCharacteristics.contains(characteristic))
			{
				if (!getAxis(axis != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS ? dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS : dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics().contains(characteristic))
				{
					axisCharacteristics.add(characteristic);
					if (blendingSource != null && blendingSource.isBlendingSource())
					{
						if (characteristic.isStructure())
							characteristic = blendingSource.getKeyFigureStructure();
						else
							characteristic = blendingSource.getCharacteristicByName(characteristic.getName());
						if (characteristic != null)
							blendingSource.addCharacteristicToSourceQuery(axis, characteristic);
					}
				}
			}
		}

		// True only when the latest queued step was a Close step that has already executed.
		private bool closedDuringPreparation()
		{
			if (preparationStep != null && preparationStep.isExecuted() && preparationStep.getType() == dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest.RequestType.Close)
				return true;
			return false;
		}

		// Closes the server instance identified by the info provider's instance id.
		protected internal virtual void sendCloseRequest()
		{
			dramevel.ip.bi.bics.service.model.impl.request.CloseRequest closeRequest = new dramevel.ip.bi.bics.service.model.impl.request.CloseRequest(getConnection(), getApplication());
			closeRequest.addInstanceId(getInfoProvider().getInstanceId());
			closeRequest.postRequest();
		}

		// Releases the base service without sending a close request; destroy calls it after its
		// own close handling.
		public virtual void destroyInternal()
		{
			base.destroy();
		}

		public override void destroy()
		{
			// A close request is sent only if no prepared close step has run, the view was not
			// cancelled and metadata was loaded, so the instance is not closed twice.
			if (!closedDuringPreparation() && !cancelled && getInfoProvider() != null)
				sendCloseRequest();
			destroyInternal();
		}

		public virtual void setCancelled()
		{
			cancelled = true;
		}

		// Drops the data cell cache and axes so they are rebuilt, and resets the caches of every
		// cached characteristic except the measure structure, along with their hierarchies. It
		// clears the selection state and selection space and resets the structure separately. It
		// then rebuilds the selection space from variable values, logging failures as
		// VARIABLE_SUBMIT_ERROR messages instead of throwing them.
		public virtual void resetForInitializationAfterVariableSubmit()
		{
			dataCellsMap = null;
			axes = null;
			if (characteristicList != null)
			{
				java.util.Iterator iterator = characteristicList.iterator();
				while (iterator.hasNext())
				{
					INAInfoObject infoObject = (INAInfoObject)iterator.next();
					if (infoObject != keyFigureStructure)
					{
						if (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy.hasHierarchy(infoObject))
						{
							dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)((INAQvHierarchyCharacteristic)infoObject).getHierarchy();
							hierarchy.resetCache();
						}
						infoObject.resetCache();
					}
				}
			}
			selectionState = null;
			selectionSpace = null;
			if (keyFigureStructure != null)
				keyFigureStructure.resetForInitializationAfterVariableSubmit();
			try
			{
				replaceVariablesInSelectionSpace();
			}
			catch (java.lang.Exception ex)
			{
				((dramevel.ip.bi.@base.application.message.IMessageProducer)getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "VARIABLE_SUBMIT_ERROR", new string[1] { ex.getMessage() });
			}
		}

		// The exclusion list is created empty on the first call, so this returns true only for
		// capabilities that have been added to it.
		public virtual bool isConsumerCapabilityExcluded(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvConsumerCapabilities consumerCapability)
		{
			if (excludeConsumerCapabilities == null)
				excludeConsumerCapabilities = new java.util.ArrayList(2);
			return excludeConsumerCapabilities.contains(consumerCapability);
		}

		// Queues work in a preparation context instead of running it now; a null context declines.
		// Before a result set it initializes state and creates the result set as getResultSet
		// does, but queues a ResultSet step only when out of sync, returning true either way.
		// SERVICE_IS_APPLICABLE queues a MetaData step, SERVICE_RELEASE a Close step, and other
		// events give false. Each queued step reports its execution back to this view.
		public virtual bool prepareForEvent(dramevel.ip.bi.@base.application.preparation.PreparationEvent preparationEvent, dramevel.ip.bi.@base.application.preparation.IPreparationContext context)
		{
			if (context == null)
				return false;
			if (preparationEvent == dramevel.ip.bi.@base.application.preparation.PreparationEvent.QUERY_VIEW_BEFORE_RESULT_SET)
			{
				initializeState();
				if (resultSet == null)
					resultSet = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet(this);
				if (!resultSetInSync)
				{
					preparationStep = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest(context, this, preparationEvent, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest.RequestType.ResultSet);
					context.addPreparationStep(preparationStep);
					preparationStep.registerEventListener(dramevel.ip.bi.@base.application.preparation.EventTypes.PREPARATION_STEP_EXECUTED, this);
				}
				return true;
			}
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest.RequestType requestType = null;
			if (preparationEvent == dramevel.ip.bi.@base.application.preparation.PreparationEvent.SERVICE_IS_APPLICABLE)
			{
				requestType = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest.RequestType.MetaData;
			}
			else if (preparationEvent == dramevel.ip.bi.@base.application.preparation.PreparationEvent.SERVICE_RELEASE)
			{
				requestType = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest.RequestType.Close;
			}
			if (requestType != null)
			{
				preparationStep = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationStepRequest(context, this, preparationEvent, requestType);
				context.addPreparationStep(preparationStep);
				preparationStep.registerEventListener(dramevel.ip.bi.@base.application.preparation.EventTypes.PREPARATION_STEP_EXECUTED, this);
				return true;
			}
			return false;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition createCondition()
		{
			return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.condition.INAQvCondition(this);
		}

		// The checks run in order and the first match decides. A different consumer condition
		// already present gives COMPETITION. More than one drill context characteristic, a data
		// cell condition count other than one, or an operator other than top or bottom count gives
		// COMPLEXITY. A missing data cell gives INACTIVE. The measure selection, then any active
		// hierarchy on rows or columns, can give LIST_GEOMETRY; otherwise the result is ACTIVE.
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState checkCondition(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition condition)
		{
			if (conditions != null && !((java.util.List)conditions).isEmpty() && !((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.condition.INAQvCondition)((java.util.List)conditions).get(0)).isSameConsumerCondition(condition))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPETITION;
			}
			if (condition.getDrillContextCharacteristics().size() > 1)
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY;
			if (condition.getDataCellConditions().size() != 1)
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY;
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition dataCellCondition = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition)condition.getDataCellConditions().get(0);
			dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator @operator = dataCellCondition.getOperator();
			if ((object)@operator != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.TOP_COUNT && (object)@operator != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionOperator.BOTTOM_COUNT)
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.COMPLEXITY;
			dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell dataCell = dataCellCondition.getDataCell();
			if (dataCell == null)
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.INACTIVE;
			dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember structureMember = dataCellCondition.getDataCell().getStructureMember(getKeyFigureStructure());
			java.util.List componentsForInfoObject = getSelectionState().getCartesianProduct().getComponentsForInfoObject(getKeyFigureStructure());
			if (axes == null)
				setupAxes();
			// With no measure filter, LIST_GEOMETRY results only when the structure is on the free
			// axis. With a filter, the condition's measure must pass isContainedInSelection: a
			// selection including only A with the condition on B gives LIST_GEOMETRY.
			if (componentsForInfoObject.isEmpty() || (componentsForInfoObject.size() == 1 && ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)componentsForInfoObject.get(0)).isEmpty()))
			{
				// Uses the axes field directly; setupAxes has run above if needed.
				if (axes[0].getCharacteristics().contains(getKeyFigureStructure()))
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.LIST_GEOMETRY;
			}
			else if (!isContainedInSelection(componentsForInfoObject, structureMember))
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.LIST_GEOMETRY;
			}
			java.util.Iterator iterator = axes[1].getCharacteristics().iterator();
			INAQvAbstractCharacteristic characteristic;
			while (iterator.hasNext())
			{
				characteristic = (INAQvAbstractCharacteristic)iterator.next();
				if (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy.hasActiveHierarchy(characteristic))
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.LIST_GEOMETRY;
			}
			iterator = axes[2].getCharacteristics().iterator();
			while (iterator.hasNext())
			{
				characteristic = (INAQvAbstractCharacteristic)iterator.next();
				if (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy.hasActiveHierarchy(characteristic))
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.LIST_GEOMETRY;
			}
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState.ACTIVE;
		}

		public virtual java.util.List getStructureMembers()
		{
			return getKeyFigureStructure().getMembers();
		}

		// Built once, with one drill path per level-based metadata hierarchy of each hierarchy
		// characteristic; other hierarchies and plain characteristics add none.
		public virtual java.util.List getDrillPaths()
		{
			if (drillPaths == null)
			{
				drillPaths = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
				java.util.List allCharacteristics = getCharacteristics();
				java.util.Iterator iterator = allCharacteristics.iterator();
				while (iterator.hasNext())
				{
					INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)iterator.next();
					if (characteristic is INAQvHierarchyCharacteristic)
					{
						java.util.List mdHierarchies = ((INAQvHierarchyCharacteristic)characteristic).getMdHierarchies();
						java.util.Iterator iterator2 = mdHierarchies.iterator();
						while (iterator2.hasNext())
						{
							dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy mdHierarchy = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy)iterator2.next();
							if (mdHierarchy.isLevelBased())
							{
								dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.drillpath.INAQvDrillPath drillPath = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.drillpath.INAQvDrillPath(mdHierarchy);
								drillPaths.add(drillPath);
							}
						}
					}
				}
			}
			return drillPaths;
		}

		// META_DATA requests send dimensions without data-request detail and no dynamic filter;
		// every other purpose adds the dynamic filter built from the selection state and the
		// context. The fixed filter is always the original selection space merged with any
		// preselection. Variables are added only when present, and hierarchy navigations only when
		// a context is given.
		public virtual dramevel.ip.bi.bics.json.api.IJsonObject getQueryDefinitionJson(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess context, INAQueryView.DataSourceRequestPurpose purpose)
		{
			dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			// Extended sort entries are sent only when the server supports the null-as-smallest
			// capability and at least one entry exists.
			if (getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_SORT_NULL_AS_SMALLEST))
			{
				dramevel.ip.bi.bics.json.api.IJsonArray extendedSortJson = getExtendedSortJson();
				if (extendedSortJson.length() > 0)
					jsonObject.put("Sort", extendedSortJson);
			}
			jsonObject.put("Dimensions", getDimensionsJson(context, purpose != INAQueryView.DataSourceRequestPurpose.META_DATA));
			if (purpose != INAQueryView.DataSourceRequestPurpose.META_DATA)
			{
				dramevel.ip.bi.bics.json.api.IJsonObject dynamicFilterJson = getDynamicFilterJson(context);
				if (dynamicFilterJson != null)
					jsonObject.put("DynamicFilter", dynamicFilterJson);
			}
			dramevel.ip.bi.bics.json.api.IJsonObject fixedFilterJson = addPreSelectionSpaceToFixedFilter(getOriginalSelectionSpace(), true);
			if (fixedFilterJson != null)
				jsonObject.put("FixedFilter", fixedFilterJson);
			if (hasVariables())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor variableProcessorInternal = getVariableProcessorInternal();
				jsonObject.put("Variables", variableProcessorInternal.getJSONObject());
			}
			if (context != null)
			{
				dramevel.ip.bi.bics.json.api.IJsonArray hierarchyNavigations = createHierarchyNavigations(context);
				jsonObject.put("HierarchyNavigations", hierarchyNavigations);
			}
			return jsonObject;
		}

		public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.IEvent @event)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(@event);
		}

		public virtual void raiseEvent(global::dramevel.ip.bi.@base.@event.EventType eventType, object data)
		{
			((dramevel.ip.bi.@base.@event.IEventSourceHelper)eventSourceHelper).raiseEvent(eventType, data);
		}

		public virtual void registerEventListener(global::dramevel.ip.bi.@base.@event.EventType eventType, global::dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		public virtual void unregisterEventListener(global::dramevel.ip.bi.@base.@event.EventType eventType, global::dramevel.ip.bi.@base.@event.IEventListener listener)
		{
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		public virtual global::dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
		{
			return eventSourceHelper.getEventRegistrations();
		}

		// Preparation is offered exactly when the base service check reports the service
		// applicable.
		public virtual bool supportsPreparation()
		{
			return base.isApplicable();
		}

		public virtual bool isInSelectionSpaceValidation()
		{
			return inSelectionSpaceValidation;
		}

		// Reuses the source view's cube JSON with a new random UUID string and clones its data
		// source; the source view must already have loaded its metadata.
		public virtual void copyMetadata(INAQueryView fromQuery)
		{
			infoProvider = new INAMetaObject(fromQuery.getInfoProvider().getJSONCube(), java.util.UUID.randomUUID().ToString());
			dataSource = (global::dramevel.ip.bi.bics.service.model.impl.request.DataSource)fromQuery.dataSource.clone();
		}

		public virtual void setBlendingSource(global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INABlendedQueryView blendedQuery)
		{
			blendingSource = blendedQuery;
		}

		public virtual void setMappingType(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType mappingType)
		{
			this.mappingType = mappingType;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.QvMappingType getMappingType()
		{
			return mappingType;
		}

		public virtual bool hasDefaultView()
		{
			return false;
		}

		public virtual java.io.InputStream getDefaultView()
		{
			java.io.InputStream defaultView = INADefaultView.getDefaultView(this);
			return defaultView;
		}

		// Every view returns the same shared capabilities instance.
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities()
		{
			return dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.capabilities.INAQvCapabilities.INSTANCE;
		}

		// The explicit interface members forward to the public methods; getResultSet and
		// getSelectionSpace go through the bridge methods, so an override of those takes effect.
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getAxis(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			return getAxis(axis);
		}

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getResultSet()
		{
			return __nfdaa8715d30c5e1c06232623();
		}

		global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector.getInfoProvider()
		{
			return getInfoProvider();
		}

		global::dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor global::dramevel.ip.bi.@base.application.service.IServiceWithVariablesBase.getVariableProcessorInternal()
		{
			return getVariableProcessorInternal();
		}

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport.getSelectionState()
		{
			return getSelectionState();
		}

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionStateSupport.createSelection()
		{
			return createSelection();
		}

		java.util.Collection global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDimensionSupport.getMdDimensions()
		{
			return getMdDimensions();
		}

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectorSelectionSpaceSupport.getSelectionSpace()
		{
			return __n3a0d57537a5de4549b8f07a9();
		}

		// Tells getQueryDefinitionJson and getDataSourceJson what a request is for; in the query
		// definition only META_DATA changes the output.
		public sealed class DataSourceRequestPurpose : java.lang.Enum
		{
			public static INAQueryView.DataSourceRequestPurpose META_DATA { get; }

			public static INAQueryView.DataSourceRequestPurpose MEMBERS { get; }

			public static INAQueryView.DataSourceRequestPurpose RESULT_SET { get; }

			private static INAQueryView.DataSourceRequestPurpose[] allValues;

			static DataSourceRequestPurpose()
			{
				META_DATA = new INAQueryView.DataSourceRequestPurpose("META_DATA", 0);
				MEMBERS = new INAQueryView.DataSourceRequestPurpose("MEMBERS", 1);
				RESULT_SET = new INAQueryView.DataSourceRequestPurpose("RESULT_SET", 2);
				allValues = new INAQueryView.DataSourceRequestPurpose[3] { META_DATA, MEMBERS, RESULT_SET };
			}

			private DataSourceRequestPurpose(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			/// <summary>
			/// Returns a copy, so callers cannot change the shared array.
			/// </summary>
			public static INAQueryView.DataSourceRequestPurpose[] values()
			{
				INAQueryView.DataSourceRequestPurpose[] source = allValues;
				int length = source.Length;
				INAQueryView.DataSourceRequestPurpose[] array = new INAQueryView.DataSourceRequestPurpose[length];
				System.Array.Copy(source, 0, array, 0, length);
				return array;
			}

			/// <summary>
			/// Looks a constant up by name through the Java enum helper, which throws for an
			/// unknown name.
			/// </summary>
			public static INAQueryView.DataSourceRequestPurpose valueOf(string s)
			{
				return (INAQueryView.DataSourceRequestPurpose)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAQueryView.DataSourceRequestPurpose).TypeHandle), s);
			}
		}
	}
}
