/*
 * Provides the shared base of a query view: it holds the session anchor, application, logger,
 * condition manager and a few caches, and leaves result sets, axes, dimensions, variables and
 * selection to subclasses through abstract members. The concrete methods build request pieces from
 * the subclass's dimensions and measure structure: data-cell sortings, member sortings, exception
 * aggregations and member collections fetched through the connection. Member lookup tries a
 * dimension's cached collection first, then the members of the last result set and its sub result
 * sets. The constructor may switch the application's date-time formatting to UTC. Condition checks
 * go to a condition manager that is given this view, and capability objects and formula operators
 * are built on first use and then kept.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.connection;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.conn.request.sorting;
using dramevel.ip.bi.bics.poly.provider.feat.condition.qv;
using dramevel.ip.bi.bics.poly.provider.feat.logging;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.qv.axis;
using dramevel.ip.bi.bics.poly.provider.qv.capability;
using dramevel.ip.bi.bics.poly.provider.qv.metaObject;
using dramevel.ip.bi.bics.poly.provider.qv.variables;
using dramevel.ip.bi.bics.poly.provider.rs;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
    public abstract class AbstractMokuQueryView : Object, IMokuQueryView, IProviderCapability, IEventListener, IProviderQvConditionSupportWithChecking, IProviderQvConditionSupport, IProviderQvDrillPathSupport, IProviderQvConsumerCapabilityExclusion
    {
        /// <summary>
        /// Shared UTC zone, set once in the static constructor and used both for the session
        /// settings and for the formatter description.
        /// </summary>
        private static readonly TimeZone TZ_UTC;

        /// <summary>
        /// Largest result set size this view reports; the constructor sets 500000 and the setter
        /// accepts any value from zero upward.
        /// </summary>
        private int resultSetSizeLimit;

        /// <summary>
        /// Links each attribute to its dimension, filled only through addAttribute and read through
        /// getDimension(MokuAttribute).
        /// </summary>
        private readonly Map dimensionOfAttributes;

        private readonly ISessionAnchor sessionAnchor;

        private readonly IApplication application;

        private readonly ILocation velLogger;

        /// <summary>
        /// Built in the constructor with this view passed in; all three condition methods below
        /// delegate to it.
        /// </summary>
        private readonly IMokuConditionManager conditionManager;

        /// <summary>
        /// Null until getCapabilities first runs, then reused for the life of the view.
        /// </summary>
        private MokuCapabilities capabilities;

        /// <summary>
        /// Null until getSupportedFormulaOperators first runs, which fills it from either the
        /// static capabilities or a connection request.
        /// </summary>
        private List suppportedFormulaOperators;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void dou()
        {
        }

        static AbstractMokuQueryView()
        {
            TZ_UTC = TimeZone.getTimeZone("UTC");
        }

        /// <summary>
        /// Both arguments are required, and a null for either throws NullPointerException before
        /// any field except the limit and the map is set.
        /// </summary>
        public AbstractMokuQueryView(ISessionAnchor sessionAnchor, IApplication application)
        {
            this.resultSetSizeLimit = 500000;
            this.dimensionOfAttributes = new HashMap();
            if (sessionAnchor == null || application == null)
            {
                throw new NullPointerException();
            }
            this.sessionAnchor = sessionAnchor;
            this.application = application;
            // With the property absent or false, the application is switched to UTC formatting.
            // This runs before the logger and condition manager are assigned and before a subclass
            // constructor body, so an override of updateApplicationDateTimeFormatter must not
            // depend on them.
            if (!application.getProperties().getBooleanValue("PROPERTY_CONVERT_DATETIME_VALUES_TO_LOCAL_TIMEZONE", false))
            {
                this.updateApplicationDateTimeFormatter();
            }
            this.velLogger = LoggingService.getInstance().getLocation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMokuQueryView).TypeHandle));
            this.conditionManager = new MokuConditionManager(this);
        }

        public abstract MokuMetaObject getInfoProvider();

        public virtual IPolyPropertiesFile getProperties()
        {
            return this.getConnection().getConnectionsResource().getProperties();
        }

        public abstract IPolyCapabilitiesStatic getStaticCapabilities();

        public abstract MokuSelection getSelectionState();

        public abstract IPolyConnection getConnection();

        public abstract IPolyQueryComposite getQueryComposition();

        public abstract List getDimensions();

        /// <summary>
        /// Maps the public axis enum to the subclass's index: FREE to 0, ROWS to 1, COLUMNS to 2.
        /// Any other value gives null without calling the subclass.
        /// </summary>
        public virtual IMokuAxis getAxis(Axis axis)
        {
            if (axis == Axis.FREE)
            {
                return this.getAxis(0);
            }

            if (axis == Axis.ROWS)
            {
                return this.getAxis(1);
            }

            if (axis == Axis.COLUMNS)
            {
                return this.getAxis(2);
            }

            return null;
        }

        protected internal abstract IMokuAxis getAxis(int i);

        /// <summary>
        /// Returns the first member that matches, searching in a fixed order. The dimension's
        /// cached collection comes first, then the last result set, then each of its sub result
        /// sets. Null means no source holds a match or no result set has data.
        /// </summary>
        public virtual IMokuMember findCachedMember(IMokuDimension dimension, IMokuAttribute attribute, string value, Presentation presentation)
        {
            MokuMemberCollection mokuMemberCollection = dimension.getCachedCollection();
            if (mokuMemberCollection != null)
            {
                IMokuMember mokuMember = mokuMemberCollection.findMember(attribute, value, MokuPresentationType.of(presentation));
                if (mokuMember != null)
                {
                    return mokuMember;
                }
            }
            // Result sets are searched only when the last one reports DATA_AVAILABLE; in any other
            // state only the cache above is used.
            IMokuResultSet lastResultSet = this.getLastResultSet();
            if (lastResultSet == null || lastResultSet.getState() != ResultSet.State.DATA_AVAILABLE)
            {
                return null;
            }
            List lastSubResultSets = lastResultSet.getLastSubResultSets();
            // The main result set goes first, so for two sub result sets the order is main, sub 1,
            // sub 2 and the main set's member wins a tie.
            ArrayList arrayList = new ArrayList(lastSubResultSets.size() + 1);
            arrayList.add(lastResultSet);
            Iterator iterator = lastSubResultSets.iterator();
            Iterator iterator2;
            while (iterator.hasNext())
            {
                IMokuResultSet mokuResultSet = (IMokuResultSet)iterator.next();
                arrayList.add(mokuResultSet);
            }
            for (iterator2 = ((AbstractList)arrayList).iterator(); iterator2.hasNext();)
            {
                IMokuResultSet mokuResultSet2 = (IMokuResultSet)iterator2.next();
                // Entries without a poly result set have no member collection to wrap and are
                // passed over.
                if (mokuResultSet2.getPolyResultSet() == null)
                {
                    continue;
                }
                // A new wrapper is built on each call from the result set's request and member
                // collection. Nothing is cached here.
                MokuMemberCollectionFromResultSet mokuMemberCollection2 = new MokuMemberCollectionFromResultSet(mokuResultSet2.getRequest(), mokuResultSet2.getPolyResultSet().getMemberCollection());
                IMokuMember mokuMember2 = mokuMemberCollection2.findMember(dimension, attribute, value, MokuPresentationType.of(presentation));
                if (mokuMember2 != null)
                {
                    return mokuMember2;
                }
            }
            return null;
        }

        public abstract IMokuResultSet getLastResultSet();

        public abstract IMokuMeasureStructure getMeasureStructure();

        public abstract void onEvent(IEvent @event);

        public abstract IProviderQvCondition createCondition();

        public abstract List getDrillPaths();

        public abstract MokuSelection createSelection();

        public abstract MokuSelection getSelectionSpace();

        public abstract bool isApplicable();

        public abstract IMokuResultSet getResultSet();

        public abstract IMokuResultSet getResultSet(AbstractMokuResultSetRequest request);

        public abstract IMokuQueryView submitVariables();

        public abstract bool setVariables(bool fillDefaults);

        public abstract void cancelVariables();

        /// <summary>
        /// Sets UTC as the session time zone. It then builds a formatter factory from the
        /// application's date, time and time-span masks, its locale and UTC, and installs the
        /// factory's date-time formatter in the session settings.
        /// </summary>
        protected internal virtual void updateApplicationDateTimeFormatter()
        {
            ((dramevel.ip.bi.@base.service.session.ISessionLocaleBase)(object)this.getApplication().getSettings()).setTimeZone(TZ_UTC);
            IPropertiesAccess properties = this.getApplication().getProperties();
            IFormatterFactoryObjectDescription iFormatterFactoryObjectDescription = (IFormatterFactoryObjectDescription)(object)IFormatterFactory.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription(this.getSessionAnchor());
            // The combined mask is the date mask, one space, then the time mask; for masks
            // "dd.MM.yyyy" and "HH:mm" it becomes "dd.MM.yyyy HH:mm".
            iFormatterFactoryObjectDescription.setDateTimeFormatMask(new StringBuilder(String.valueOf(properties.getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK))).append(" ").append(properties.getStringValue(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK, null)).ToString());
            iFormatterFactoryObjectDescription.setLocale(this.getApplication().getLocale());
            iFormatterFactoryObjectDescription.setTimeZone(TZ_UTC);
            // Only the extended description type can carry a time-span mask; with the plain type
            // the mask property is not read.
            if (iFormatterFactoryObjectDescription is IFormatterFactoryObjectDescriptionExt)
            {
                ((IFormatterFactoryObjectDescriptionExt)(object)iFormatterFactoryObjectDescription).setTimeSpanFormatMask(properties.getStringValue(ApplicationProperties.PROPERTY_TIMESPAN_FORMAT_MASK));
            }
            // The factory is created through the object factory service against this view's
            // session anchor, from the description filled in above.
            IFormatterFactory iFormatterFactory = (IFormatterFactory)(object)ObjectFactoryService.getInstance().instantiateObject(this.getSessionAnchor(), (IObjectDescription)(object)iFormatterFactoryObjectDescription, true);
            IDateTimeFormatter dateTimeFormatter = iFormatterFactory.createDateTimeFormatter();
            ((dramevel.ip.bi.@base.service.session.ISessionLocaleBase)(object)this.getApplication().getSettings()).setDateTimeFormatter(dateTimeFormatter);
        }

        public abstract bool showMultipleMatchingMembers();

        /// <summary>
        /// Reports the exception to the user-facing message manager as an ERROR with the
        /// result-set-processing message key, passing the exception's message as the only
        /// parameter.
        /// </summary>
        private void logExceptionWithMessageManager(Exception exception)
        {
            ((IMessageProducer)(IMessageManagerBase)(object)this.application.getMessageManager()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), MokuMessage.RESULT_SET_PROCESSING_RUNTIME_EXCEPTION.getName(), (object[])new string[] { ((Throwable)exception).getMessage() });
        }

        public abstract void destroy();

        public virtual IApplication getApplication()
        {
            return this.application;
        }

        public abstract bool isDataEntryEnabled();

        public abstract void setDataEntryEnabled(bool dataEntryEnabled);

        protected internal virtual IPolyCapabilitiesConnection getConnectionCapabilities()
        {
            return this.getConnection().getCapabilitiesViaRequest();
        }

        public abstract List getInfoObjectsForDrillDown();

        public abstract bool supportsPlanning();

        public virtual ISessionAnchor getSessionAnchor()
        {
            return this.sessionAnchor;
        }

        public virtual List newDataCellSortings()
        {
            ArrayList arrayList = new ArrayList();
            // The capability flags are stored as 0/1 ints and tested against zero later. byDimension
            // decides whether each section names its dimension, and multipleSorts decides whether the list
            // is returned as built.
            int byDimension = this.getStaticCapabilities().getDataCellSortingCapabilities().supportsDimension() ? 1 : 0;
            // Example: with multiple sorts unsupported, three sections that all sort one measure
            // ascending become one section, but if one section sorts descending the method returns
            // an empty list.
            int multipleSorts = this.getStaticCapabilities().getDataCellSortingCapabilities().supportsMultipleSorts() ? 1 : 0;
            Iterator iterator = this.getDimensions().iterator();
            while (iterator.hasNext())
            {
                IMokuDimension mokuDimension = (IMokuDimension)iterator.next();
                MokuResultSetSortingOfDimension mokuResultSetSortingOfDimension = (MokuResultSetSortingOfDimension)mokuDimension.getResultSetSorting();
                if (!mokuResultSetSortingOfDimension.isDataCellSortEnabled())
                {
                    continue;
                }
                // Dimensions whose data-cell sort is not enabled add nothing, so the list has at
                // most one section per dimension.
                arrayList.add(mokuResultSetSortingOfDimension.newPolyDataCellSorting(byDimension != 0));
            }
            if (multipleSorts != 0 || arrayList.isEmpty())
            {
                return arrayList;
            }
            // Only reached when the provider allows a single sort and at least one section exists.
            // The first section is the reference that all others must match.
            IPolyMeasure measure = ((IPolySortingSectionDataCell)arrayList.get(0)).getMeasure();
            PolySortingDirection direction = ((IPolySortingSectionDataCell)arrayList.get(0)).getDirection();
            for (int i = 1; i < arrayList.size(); i++)
            {
                if (!measure.Equals(((IPolySortingSectionDataCell)arrayList.get(i)).getMeasure()) || !direction.Equals(((IPolySortingSectionDataCell)arrayList.get(i)).getDirection()))
                {
                    return Collections.emptyList();
                }
            }
            // The merged section carries no dimension (null), since one sort now stands for every
            // contributing dimension; a single input section is also rebuilt this way.
            return (List)Collections.singletonList((object)new MokuSortingSectionDataCell(measure, direction, null));
        }

        /// <summary>
        /// Returns an empty list when the provider cannot sort result sets at all. Otherwise each
        /// dimension adds at most one section, and a member sort takes precedence over a selection
        /// sort.
        /// </summary>
        public virtual List newMemberSortings()
        {
            if (!this.getStaticCapabilities().getMemberSortingCapabilities().supportsResultSetSorting())
            {
                return Collections.emptyList();
            }
            ArrayList arrayList = new ArrayList();
            Iterator iterator = this.getDimensions().iterator();
            while (iterator.hasNext())
            {
                IMokuDimension mokuDimension = (IMokuDimension)iterator.next();
                MokuResultSetSortingOfDimension mokuResultSetSortingOfDimension = (MokuResultSetSortingOfDimension)mokuDimension.getResultSetSorting();
                if (mokuResultSetSortingOfDimension.isMemberSortEnabled())
                {
                    arrayList.add(mokuResultSetSortingOfDimension.newPolyMemberSorting());
                    continue;
                }
                if (mokuResultSetSortingOfDimension.isSelectionSortEnabled())
                {
                    arrayList.add(mokuResultSetSortingOfDimension.newPolySelectionSorting());
                    continue;
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Linear search of the subclass's dimensions by id; the first match is returned and null
        /// means no dimension has that id.
        /// </summary>
        public virtual IMokuDimension getDimension(string dimensionId)
        {
            List dimensions = this.getDimensions();
            Iterator iterator = dimensions.iterator();
            while (iterator.hasNext())
            {
                IMokuDimension mokuDimension = (IMokuDimension)iterator.next();
                if (String.instancehelper_equals(dimensionId, mokuDimension.getId()))
                {
                    return mokuDimension;
                }
            }
            return null;
        }

        public virtual void logMessage(Severity severity, string message)
        {
            velLogger.log(severity, new MokuLogText(message));
        }

        /// <summary>
        /// Reports to the message manager first and then records the exception in the logger, so
        /// the user message comes before the log entry.
        /// </summary>
        public virtual void logException(Exception exception)
        {
            this.logExceptionWithMessageManager(exception);
            velLogger.catching(exception);
        }

        /// <summary>
        /// This base class reports no due date; subclasses may override.
        /// </summary>
        public virtual Date getDueDate()
        {
            return null;
        }

        /// <summary>
        /// Adding the same attribute again replaces its dimension, since the map keeps one entry
        /// per attribute.
        /// </summary>
        public virtual void addAttribute(MokuDimension dimension, MokuAttribute attribute)
        {
            dimensionOfAttributes.put(attribute, dimension);
        }

        /// <summary>
        /// Gives null for an attribute never passed to addAttribute.
        /// </summary>
        public virtual MokuDimension getDimension(MokuAttribute attribute)
        {
            return (MokuDimension)dimensionOfAttributes.get(attribute);
        }

        /// <summary>
        /// The connection fetches the members for the request, and the provider's member-size-limit
        /// flag is passed along so the collection knows whether a limit applies.
        /// </summary>
        public virtual MokuMemberCollection getMemberCollection(MokuMemberRequest request)
        {
            return MokuMemberCollection.newInstance(request, this.getConnection().newMembers(request), Boolean.valueOf(this.getStaticCapabilities().supportsMemberSizeLimit()));
        }

        /// <summary>
        /// Both capability checks read fixed shared sets, so the answers do not depend on the
        /// connection or this view's state.
        /// </summary>
        public virtual bool supports(CapabilityBase capability)
        {
            return MokuQueryViewSupport.INSTANCE.contains(capability);
        }

        public virtual List getSupportedCapabilities()
        {
            return MokuQueryViewSupport.INSTANCE.getSupportedCapabilities();
        }

        public virtual bool isConsumerCapabilityExcluded(ProviderQvConsumerCapabilities consumerCapability)
        {
            return MokuQueryViewCapabilitiesUnsupported.INSTANCE.contains(consumerCapability);
        }

        public virtual Condition.ConditionState checkCondition(IProviderQvCondition providerCondition)
        {
            return this.conditionManager.checkCondition(providerCondition);
        }

        public virtual List getRelevantPolyConditions()
        {
            return this.conditionManager.getRelevantPolyConditions();
        }

        public virtual List getConditions()
        {
            return this.conditionManager.getConditions();
        }

        public virtual int getResultSetSizeLimit()
        {
            return this.resultSetSizeLimit;
        }

        /// <summary>
        /// The debug flag comes from the session anchor of the application's service description,
        /// not from the anchor stored in this view.
        /// </summary>
        public virtual bool isDebugMode()
        {
            ISessionAnchorBase sessionAnchorBase = (ISessionAnchorBase)(object)this.getApplication().getServiceDescription().getSessionAnchor();
            return sessionAnchorBase.isDebugMode();
        }

        public virtual IProviderQvCapabilities getCapabilities()
        {
            if (this.capabilities == null)
            {
                this.capabilities = new MokuCapabilities(this);
            }
            return this.capabilities;
        }

        public abstract IMokuVariableManager getVariableManager();

        /// <summary>
        /// The choice is made once. Operators come from the static capabilities when those may be
        /// used, otherwise from a request over the connection's capabilities, and the list is then
        /// kept for later calls.
        /// </summary>
        public virtual List getSupportedFormulaOperators()
        {
            if (this.suppportedFormulaOperators == null)
            {
                IPolyCapabilitiesStaticFormula formulaCapabilities = this.getStaticCapabilities().getFormulaCapabilities();
                if (formulaCapabilities.canStaticSupportedOperatorsBeUsed())
                {
                    this.suppportedFormulaOperators = this.getStaticCapabilities().getFormulaCapabilities().getSupportedOperators();
                }
                else
                {
                    this.suppportedFormulaOperators = this.getConnectionCapabilities().getFormulaCapabilities().newSupportedOperatorsViaRequest();
                }
            }
            return this.suppportedFormulaOperators;
        }

        /// <summary>
        /// Builds one aggregation per measure whose data cell supports exception aggregation and
        /// has an aggregation type set. It returns an empty list when there is no measure
        /// structure.
        /// </summary>
        public virtual List newExceptionAggregations()
        {
            List list = ((this.getMeasureStructure() != null) ? this.getMeasureStructure().getMembers() : Collections.emptyList());
            ArrayList arrayList = new ArrayList();
            Iterator iterator = list.iterator();
            while (iterator.hasNext())
            {
                IMokuMeasure mokuMeasure = (IMokuMeasure)iterator.next();
                if (!(mokuMeasure.getDataCell() is IMokuDataCellWithExceptionAggregation))
                {
                    continue;
                }
                IMokuDataCellWithExceptionAggregation mokuDataCellWithExceptionAggregation = (IMokuDataCellWithExceptionAggregation)mokuMeasure.getDataCell();
                PolyExceptionAggregationType polyExceptionAggregation = mokuDataCellWithExceptionAggregation.getPolyExceptionAggregation();
                if (polyExceptionAggregation == null)
                {
                    continue;
                }
                // Each aggregation carries the poly measure, the aggregation type and the
                // dimensions the data cell names for the exception aggregation.
                arrayList.add(new MokuExceptionAggregation(mokuMeasure.getPolyMeasure(), polyExceptionAggregation, mokuDataCellWithExceptionAggregation.getExceptionAggregationDimensions()));
            }
            return arrayList;
        }

        /// <summary>
        /// Zero is accepted. A negative value throws IllegalArgumentException and leaves the
        /// current limit unchanged.
        /// </summary>
        public virtual void setResultSetSizeLimit(int limit)
        {
            if (limit < 0)
            {
                throw new IllegalArgumentException("Cannot set the ResultSetSizeLimit to a negative value");
            }
            resultSetSizeLimit = limit;
        }

        /// <summary>
        /// The size is the data-cell count. A Moku result set without data cells counts as 0, and
        /// any other result set type throws IllegalArgumentException.
        /// </summary>
        public virtual int getResultSetSize(IProviderResultSet resultSet)
        {
            if (resultSet is IMokuResultSet)
            {
                IMokuResultSet mokuResultSet = (IMokuResultSet)resultSet;
                if (mokuResultSet.getDataCells() == null)
                {
                    return 0;
                }
                return mokuResultSet.getDataCells().size();
            }
            throw new IllegalArgumentException("ResultSet must implement IVelResultSet");
        }

        /// <summary>
        /// Returns one data cell per measure, in the measure structure's member order, or an empty
        /// list when there is no measure structure.
        /// </summary>
        public virtual List getDataCells()
        {
            IMokuMeasureStructure measureStructure = this.getMeasureStructure();
            if (measureStructure == null)
            {
                return Collections.emptyList();
            }
            List members = measureStructure.getMembers();
            ArrayList arrayList = new ArrayList(members.size());
            Iterator iterator = members.iterator();
            while (iterator.hasNext())
            {
                IMokuMeasure mokuMeasure = (IMokuMeasure)iterator.next();
                arrayList.add(mokuMeasure.getDataCell());
            }
            return arrayList;
        }

        /// <summary>
        /// Adds an ERROR message with a fixed validation text to the application's message manager.
        /// The exception is only wrapped in the message and is never thrown.
        /// </summary>
        public virtual void raiseComponentValidationMessage()
        {
            IMessageManagerBase messageManager = (IMessageManagerBase)(object)this.getApplication().getMessageManager();
            BIBaseRuntimeException exception = new BIBaseRuntimeException("Validation failed for this component");
            ((IMessageProducer)(object)messageManager).addExceptionMessage(Level.ERROR, exception);
        }
    }
}
