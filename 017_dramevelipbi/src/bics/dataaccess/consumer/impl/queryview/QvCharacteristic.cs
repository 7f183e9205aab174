/*
 * Adapts a provider-side query view characteristic to the consumer API. setupQvCharacteristic
 * checks which optional provider interfaces are present, and the rest of the class follows those
 * checks. Consumer lists such as aggregation modes, presentations, attributes, sorting, access
 * modes, formula members and drill paths are built lazily on first read and cached in fields. Each
 * lazy list registers this object as a listener, and onEvent turns their changes into query view
 * notifications. Cloning and formula disabling both serialize state to a DOM and parse it back
 * into fresh objects. Drill path navigation reorders characteristics between the characteristic's
 * axis and the free axis.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
	
	
    /// <summary>
    /// The explicit interface implementations near the end mostly forward to the public methods, so
    /// overriding a public method changes both call routes. An instance is only usable after
    /// setupQvCharacteristic has stored the provider reference, because almost every getter
    /// dereferences providerQvCharacteristic.
    /// </summary>
    public class QvCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic, IQvCharacteristicInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability, IQvContextInternal, IQvAttributeContainerInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaCapabilitiesInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities, IQvCharacteristicMemberPlanning
    {
        // Set once in the static constructor as a child of LIST_CHANGED and exposed through
        // EVENT_RESULT_AGGREGATIONS_CHANGED; onEvent raises it when the aggregation mode list
        // changes.
        internal static dramevel.ip.bi.@base.@event.EventType ckl;
		
		// Shared by all instances and returned by getFormulaMembers when the provider has no
		// new-formula support, so callers never receive null there.
		private static dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
		
		// Shared empty list that getVariables returns for every instance.
		private static dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST_VAR;
		
		// Cached position in the current axis's characteristic list, with -1 meaning not yet
		// known. The constructor, onEvent and setQvAxis reset it, and getIndex recomputes it on
		// demand.
		private int axisPosition;
		
		private IQueryViewInternal queryView;
		
		// Set in setupQvCharacteristic and read by nearly every method; most optional capabilities
		// are detected by testing which further interfaces this object implements.
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerQvCharacteristic;
		
		// Null unless the provider object also implements the attribute container interface;
		// getResultSetAttributes chooses its initial selection by testing this field.
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer providerQvAttributeContainer;
		
		// Non-null only if, at setup time, the provider implemented the access-mode interface and
		// reported support. The result-set access mode methods throw when it is null, and the
		// planning methods return null or false.
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider providerRsAccessProvider;
		
		// Null when the provider lacks formula support; supportsNewFormulas, getOperators and
		// getValueTypes test it before use.
		protected internal dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport providerFormulaSupport;
		
		// Maps provider members to the consumer members built for overall-result and legacy result
		// members. It is created on first use and dropped by clearMemberCache and destroy, so it
		// holds nothing that cannot be rebuilt.
		private java.util.Map consumerMemberCache;
		
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IRequestedAttributesBase resultSetAttributes;
		
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase resultSetPresentation;
		
		// Maps a disabled formula's name to its serialized state text. disableFormula writes
		// entries, and enableFormula parses an entry back into a new formula and removes it on
		// success.
		private java.util.HashMap disabledFormulas;
		
		// Filled by getDrillPaths with the query view's drill paths that have a level for this
		// characteristic. Later edits go through addDrillPath and removeDrillPath.
		private dramevel.ip.bi.@base.application.@base.IModifiableList validDrillPaths;
		
		private IQvAxisInternal qvAxis;
		
		// Null until read from the provider or set by setResultVisibility; it holds the consumer's
		// choice even while forceRetrieveResults makes the provider show results.
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility;
		
		// When true, the provider is told VISIBLE whatever resultVisibility says;
		// synchronizeProviderResultVisibility applies this rule.
		private bool forceRetrieveResults;
		
		private IQvSortingInternal rsSorting;
		
		// Null until getFormulaMembers builds it. Hierarchy changes set it back to null so that
		// the next read rebuilds it from the provider.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.ModifiableMembersList formulaMembers;
		
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase resultSetAccessModes;
		
		// While true, hierarchy changes skip the formula rebuild, and disableFormula may record a
		// formula that is not yet in the member list.
		private bool inDeserializationMode;
		
		// Name of the characteristic this one was cloned from; a non-null value is what makes
		// isClone true.
		private string cloneParent;
		
		// Counter that createFormulaMember increments on every call and that the name-count
		// methods read, set or advance.
		private int nameCounter;
		
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase formulaOperators;
		
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase formulaValueTypes;
		
		// A single parser instance that getParser reuses by re-initializing it with each new
		// expression.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculator parser;
		
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor calculatorVisitor;
		
		// When set, it overrides the base class's alternative name in hasAlternativeName and
		// getAlternativeName.
		private string @alias;
		
		// One result member per aggregation type, so repeated requests for the same type return
		// the same object.
		private java.util.Map resultMembers;
		
		// Null means getText falls back to the base class text; setCustomText raises STATE_CHANGED
		// only on a real change.
		private string customText;
		
		// Either null or a path that was in validDrillPaths when it was set. The drill navigation
		// methods do nothing while it is null.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPathForNavigation;
		
		// Either the provider's own list or a consumer-built list; getResultAggregationModes
		// creates it once.
		protected internal dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList aggregationModes;
		
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult overallResultMember;
		
		// Locked copy of the planning provider's new-line access modes, built on first read.
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase newLineAccessModes;
		
		public static void ckm()
		{
		}
		
		// Returns true only when the provider implements the extended aggregation interface and
		// also reports native support. A provider that implements the interface but answers false
		// gets the consumer-built mode list.
		public virtual bool supportsNativeResultAggregations()
		{
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport)this.providerQvCharacteristic).supportsNativeExtendedResultAggregations())
			{
				return true;
			}
			return false;
		}
		
		// Returns the cached list or builds it once. Native support hands out the provider's list
		// directly. Otherwise a consumer list is built over all
		// QvCharacteristicResultAggregationType values with only DEFAULT_AGGREGATION selected.
		// Both branches register this object so that onEvent can see selection changes.
		public virtual dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getResultAggregationModes()
		{
			if (this.aggregationModes == null)
			{
				if (this.supportsNativeResultAggregations())
				{
					this.aggregationModes = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicExtendedAggregationSupport)this.providerQvCharacteristic).getAggregationModes();
				}
				else
				{
					// The list of every aggregation type is the set of allowed choices, and the
					// next line picks the initial selection from it.
					this.aggregationModes = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((dramevel.ip.bi.@base.application.IApplication)this.getQueryView().getApplication(), (IUnmodifiableList)dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), java.util.Arrays.asList((object[])dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.values())), true);
					((IModifiableList)this.aggregationModes).add((object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
				}
				((IUnmodifiableList)this.aggregationModes).registerListObjectStateChangedListener(this);
			}
			return this.aggregationModes;
		}
		
		// When the position is unknown and an axis is attached, it is looked up with indexOf. If
		// this characteristic is not in the axis list, indexOf gives -1 again, so the lookup is
		// repeated on every call; with no axis the result is -1.
		public virtual int getIndex()
		{
			if (this.axisPosition == -1 && this.qvAxis != null)
			{
				this.axisPosition = ((java.util.List)this.qvAxis.getCharacteristics()).indexOf((object)this);
			}
			return this.axisPosition;
		}
		
		// Reads the provider's value once and caches it. If the provider returns null, the field
		// stays null and the next call asks the provider again.
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility()
		{
			if (this.resultVisibility == null)
			{
				this.resultVisibility = this.providerQvCharacteristic.getResultVisibility();
			}
			return this.resultVisibility;
		}
		public virtual IQueryViewInternal getQueryView()
		{
			return this.queryView;
		}
		public virtual IQvAxisInternal getAxis()
		{
			return this.qvAxis;
		}
		
		// The checks run in a fixed order, and the first four return early without calling
		// base.onEvent or resetting the axis position. Hierarchy list changes go to the result set
		// manager, and axis zero suppression is re-raised from this object. Aggregation mode
		// changes are re-raised as the derived event with the original attached. Member-access
		// attribute list changes are ignored unless this object is a structure.
		public override void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			if (@event.getSourceObject() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy && @event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED)
			{
				this.getQueryView().getResultSetManager().notifyPredefinedMembersListChange();
				return;
			}
			if (@event.getSourceObject() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis && @event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_ZERO_SUPPRESSION)
			{
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.RESULT_SET_ZERO_SUPPRESSION);
				return;
			}
			// Calling getResultAggregationModes here builds the aggregation list if it does not
			// exist yet, so the comparison always has a list to check against.
			if (@event.getSourceObject() == (object)this.getResultAggregationModes())
			{
				this.raiseEvent(QvCharacteristic.EVENT_RESULT_AGGREGATIONS_CHANGED, @event);
				return;
			}
			if (!((object)this is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure) && @event.getSourceObject() == (object)this.getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS) && @event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED)
			{
				return;
			}
			// A requested-objects list whose first element is a Presentation is taken to be a
			// presentation selection, for example a result set list holding [TEXT]. Such a list
			// sets the inherited requestedPresentationChanged flag before the base handler runs.
			if ((object)@event.getSource() is dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects requestedObjects = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects)(object)@event.getSource();
				if (((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)requestedObjects).size() > 0 && ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)requestedObjects).get(0) is dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)
				{
					this.requestedPresentationChanged = true;
				}
			}
			base.onEvent(@event);
			// Every event that reaches this point clears the cached axis position, because axis
			// state changes may have moved this characteristic.
			this.axisPosition = -1;
			// Changes to the formula member list also alter the structure's member setup, so the
			// query view is told after the base handling.
			if (@event.getSourceObject() == (object)this.formulaMembers)
			{
				this.getQueryView().notifyStructureMemberSetupChanged();
			}
		}
		
		// Replaces the hierarchy object in full, and unlike setHierarchy it does not compare names
		// before and after, so the follow-up steps always run. It is blocked when this is an
		// in-use clone and the root parent is unused but has the same active hierarchy. In that
		// case a warning message is added and nothing changes.
		public virtual void setAdHocHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy)
		{
			if (this.isClone() && this.isCloneInUse())
			{
				IQvCharacteristic cloneParentCharacteristic = this.getCloneParentCharacteristic();
				if (!cloneParentCharacteristic.isUsed() && cloneParentCharacteristic.getHierarchy() != null && cloneParentCharacteristic.getHierarchy().isActive() && java.lang.String.instancehelper_equals(cloneParentCharacteristic.getHierarchy().getName(), (object)hierarchy.getName()))
				{
					((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)this.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "set_hierarchy_not_successful", new object[]
					{
						hierarchy.getName()
					});
					return;
				}
			}
			// The old hierarchy object is removed and the field cleared before base.setHierarchy,
			// so the base class builds a fresh hierarchy instead of reusing the old one.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase hierarchyBase = this.hierarchy;
			if (hierarchyBase != null)
			{
				this.removeHierarchy(hierarchyBase);
			}
			this.hierarchy = null;
			base.setHierarchy(hierarchy);
			if (this.qvAxis != null)
			{
				// Drill operations already set on the query view may not fit the new hierarchy, so
				// the query view checks them again.
				this.qvAxis.getQueryViewBase().verifyDrillOperationsAgainstCharacteristicsSettings();
			}
			// Formulas bound to another hierarchy are disabled and kept in serialized form. The
			// member list is then dropped so it rebuilds from the provider, and formulas that were
			// disabled earlier are re-enabled where they now fit. This is skipped during
			// deserialization, where the state being read supplies the formulas.
			if (this.supportsCloning() && this.supportsNewFormulas() && !this.inDeserializationMode)
			{
				this.disableFormulas();
				this.formulaMembers = null;
				this.enableFormulas();
			}
		}
		
		// axisPosition must start at -1 so the first getIndex call looks up the real position.
		public QvCharacteristic(IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerQvCharacteristic)
		{
			this.axisPosition = -1;
			this.setupQvCharacteristic(queryView, providerQvCharacteristic);
		}
		
		public static dramevel.ip.bi.@base.@event.EventType EVENT_RESULT_AGGREGATIONS_CHANGED
		{
			get
			{
				return QvCharacteristic.ckl;
			}
		}
		
		// The base characteristic setup runs first, then the provider reference is stored. The
		// optional capabilities are detected only here, by interface checks on the provider
		// object. Result-set access mode support additionally needs the provider to answer yes at
		// this moment; a later change of that answer is not seen.
		public virtual void setupQvCharacteristic(IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerQvCharacteristic)
		{
			this.setupCharacteristic(queryView, providerQvCharacteristic);
			this.queryView = queryView;
			this.providerQvCharacteristic = providerQvCharacteristic;
			if (providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer)
			{
				this.providerQvAttributeContainer = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttributeContainer)providerQvCharacteristic;
			}
			if (providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider)providerQvCharacteristic).supportsResultSetAccessModes())
			{
				this.providerRsAccessProvider = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvResultSetAccessModesProvider)providerQvCharacteristic;
			}
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport)
			{
				this.providerFormulaSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport)this.providerQvCharacteristic;
			}
		}
		
		// Maps special provider members to consumer members, or returns null so that the caller
		// builds a regular member. Folded members are created anew on each call and not cached. An
		// overall result is cached per provider member but always resolves to the shared overall
		// member. Other result members are resolved per aggregation type. Legacy members of type
		// RESULT are wrapped once and cached.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getConsumerMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase providerMember)
		{
			if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMemberFolded)
			{
				return new QvCharacteristicMemberFolded(this, ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMemberFolded)providerMember).getMemberCount());
			}
			if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult)
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult providerQvCharacteristicMemberResult = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberResult)providerMember;
				if (providerQvCharacteristicMemberResult.isOverallResult())
				{
					java.util.Map cache = this.getConsumerMemberCache();
					// Several provider overall-result members can all map to the one overall
					// member; the cache only saves repeated lookups.
					IQvCharacteristicMember overallResultMember = (IQvCharacteristicMember)cache.get((object)providerMember);
					if (overallResultMember == null)
					{
						overallResultMember = this.getOverallResultMember();
						cache.put((object)providerMember, (object)overallResultMember);
					}
					return overallResultMember;
				}
				return this.getResultMember(providerQvCharacteristicMemberResult.getAggregationType());
			}
			if (providerMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT)
			{
				java.util.Map cache = this.getConsumerMemberCache();
				IQvCharacteristicMember memberResultLegacy = (IQvCharacteristicMember)cache.get((object)providerMember);
				if (memberResultLegacy == null)
				{
					// This cast requires a legacy result member to be a characteristic member; any
					// other provider type throws an invalid cast here.
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember providerCharacteristicMember = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember)providerMember;
					memberResultLegacy = new QvCharacteristicMemberResultLegacy((IQvCharacteristicInternal)this, providerCharacteristicMember);
					cache.put((object)providerCharacteristicMember, (object)memberResultLegacy);
				}
				return memberResultLegacy;
			}
			return null;
		}
		
		private java.util.Map getConsumerMemberCache()
		{
			if (this.consumerMemberCache == null)
			{
				this.consumerMemberCache = new java.util.HashMap();
			}
			return this.consumerMemberCache;
		}
		
		// Created on first use and then shared, so identity comparisons against the overall result
		// member are reliable.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult getOverallResultMember()
		{
			if (this.overallResultMember == null)
			{
				this.overallResultMember = new QvCharacteristicMemberResultOverall(this);
			}
			return this.overallResultMember;
		}
		
		// Returns one member per aggregation type, created on first request. For example, two
		// getResultMember() calls both ask for DEFAULT_AGGREGATION and return the same instance.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult getResultMember(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType aggregationMode)
		{
			if (this.resultMembers == null)
			{
				this.resultMembers = new java.util.HashMap();
			}
			IQvCharacteristicMemberResult resultMember = (IQvCharacteristicMemberResult)this.resultMembers.get((object)aggregationMode);
			if (resultMember == null)
			{
				resultMember = new QvCharacteristicMemberResult(this, aggregationMode);
				this.resultMembers.put((object)aggregationMode, (object)resultMember);
			}
			return resultMember;
		}
		
		public override IInfoObjectMember getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			// The base lookup goes through this class's createMember, so the member it returns can
			// be treated as a query view member; a null result is passed through unchanged.
			IInfoObjectMember member = base.getMember(providerMember);
			return (IQvCharacteristicMember)(object)member;
		}

		IQvCharacteristicMember IQvCharacteristicInternal.getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return (IQvCharacteristicMember) getMember(providerMember);
		}
		
		// Sends the provider the visibility it should actually use. Forcing wins; otherwise the
		// consumer's choice is copied, and that may be null if it was never read or set.
		private void synchronizeProviderResultVisibility()
		{
			if (this.forceRetrieveResults)
			{
				this.providerQvCharacteristic.setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.VISIBLE);
				return;
			}
			this.providerQvCharacteristic.setResultVisibility(this.resultVisibility);
		}
		
		public virtual bool supportsAggregation()
		{
			return this.providerQvCharacteristic.supports(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.AGGREGATION);
		}
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelector()
		{
			return this.queryView;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal.getSelector()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal) getSelector();
		}
		
		// Builds the result set presentation list once. A provider with presentation support gets
		// a synchronizer that ties the consumer list to the provider's available and result set
		// presentation lists. Otherwise the list starts with TEXT selected when members have
		// texts, and DISPLAY_KEY when they do not. Both this object and the presentation binding
		// controller listen for state changes.
		public virtual dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getResultSetPresentations()
		{
			if (this.resultSetPresentation == null)
			{
				dramevel.ip.bi.@base.application.IApplicationBase applicationBase = (dramevel.ip.bi.@base.application.IApplicationBase) this.getSelector().getApplication();
				if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport)
				{
					dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport productItemProvider = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport)this.providerQvCharacteristic;
					this.resultSetPresentation = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((dramevel.ip.bi.@base.application.IApplication)applicationBase, this.getPresentations(), true);
					this.resultSetPresentation.setSynchronizer(new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.PresentationSynchronizer(this.resultSetPresentation, productItemProvider.getPresentations(), productItemProvider.getResultSetPresentations()));
				}
				else
				{
					if (this.providerQvCharacteristic.haveMembersText())
					{
						this.resultSetPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(applicationBase, this.getPresentations(), true, new java.util.ArrayList((java.util.Collection)java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]
						{
							dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT
						})));
					}
					else
					{
						this.resultSetPresentation = dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects.createRequestedObjects(applicationBase, this.getPresentations(), true, new java.util.ArrayList((java.util.Collection)java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]
						{
							dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY
						})));
					}
				}
				((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetPresentation).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetPresentation).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.presentationTypeBindingController);
			}
			return this.resultSetPresentation;
		}
		
		// Builds the attribute selection once, starting empty when the provider has no attribute
		// container and from the provider's result set attributes when it has one. Both branches
		// register this object and the attribute binding controller for state changes.
		public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getResultSetAttributes()
		{
			if (this.resultSetAttributes == null)
			{
				if (this.providerQvAttributeContainer == null)
				{
					this.resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), new java.util.ArrayList(0), true);
					((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.presentationTypeAttributeBindingController);
				}
				else
				{
					this.resultSetAttributes = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.RequestedAttributes.createRequestedAttributes(this.getSessionAnchor(), this.getAttributes(), this.providerQvAttributeContainer.getResultSetAttributes(), true);
					((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					((dramevel.ip.bi.@base.@event.IEventSource)this.resultSetAttributes).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.presentationTypeAttributeBindingController);
				}
			}
			return this.resultSetAttributes;
		}
		
		// Builds the sorting object once. The provider's sorting is passed in when
		// supportsResultSetSorting is true, which is always so in this class; subclasses that
		// answer false get a sorting built without a provider object.
		public virtual IQvSortingInternal getResultSetSorting()
		{
			if (this.rsSorting == null)
			{
				if (this.supportsResultSetSorting())
				{
					this.rsSorting = QvSorting.createQvSorting(this, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, this.providerQvCharacteristic.getResultSetSorting(), this.getQueryView());
				}
				else
				{
					this.rsSorting = QvSorting.createQvSorting(this, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET, null, this.getQueryView());
				}
				this.rsSorting.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			return this.rsSorting;
		}
		public virtual bool supportsResultSetSorting()
		{
			return true;
		}
		
		// Any type other than MEMBER_ACCESS and SELECTION, including RESULT_SET, maps to the
		// result set attributes.
		public override dramevel.ip.bi.@base.application.@base.IModifiableList getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return this.getMemberAccessAttributes();
			}
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				return this.getSelectionAttributes();
			}
			return this.getResultSetAttributes();
		}
		
		// Throws when the provider has no access-mode support. Otherwise it copies the provider's
		// modes into a locked list once, and uses an empty list if the provider gives null. Later
		// changes on the provider side are not picked up.
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getResultSetAccessModes()
		{
			if (this.providerRsAccessProvider == null)
			{
				throw new java.lang.UnsupportedOperationException();
			}
			if (this.resultSetAccessModes == null)
			{
				java.util.List list = this.providerRsAccessProvider.getResultSetAccessModes();
				if (list == null)
				{
					this.resultSetAccessModes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
				}
				else
				{
					this.resultSetAccessModes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), list.size());
					java.util.Iterator iterator = list.iterator();
					while (iterator.hasNext())
					{
						((IModifiableList)this.resultSetAccessModes).add((object)(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)iterator.next());
					}
				}
				this.resultSetAccessModes.setLocked(true);
			}
			return this.resultSetAccessModes;
		}
		
		// Maps the provider's default mode to the consumer list entry with the same name. An empty
		// list gives null, and a null provider default falls back to the first entry.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getDefaultResultSetAccessMode()
		{
			if (this.providerRsAccessProvider == null)
			{
				throw new java.lang.UnsupportedOperationException();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode qvResultSetAccessMode = this.providerRsAccessProvider.getDefaultResultSetAccessMode();
			dramevel.ip.bi.@base.application.@base.IUnmodifiableList unmodifiableList = this.getResultSetAccessModes();
			if (unmodifiableList.size() == 0)
			{
				return null;
			}
			if (qvResultSetAccessMode == null)
			{
				return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)unmodifiableList.get(0);
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)unmodifiableList.get(qvResultSetAccessMode.getName());
		}
		
		// Uses the provider's current mode, or its default if there is none. The mode is resolved
		// by name in the cached consumer list, so the object returned is the consumer's list entry
		// and not the provider's object.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode getResultSetAccessMode()
		{
			if (this.providerRsAccessProvider == null)
			{
				throw new java.lang.UnsupportedOperationException();
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode resultSetAccessMode = this.providerRsAccessProvider.getResultSetAccessMode();
			if (resultSetAccessMode == null)
			{
				resultSetAccessMode = this.providerRsAccessProvider.getDefaultResultSetAccessMode();
			}
			if (resultSetAccessMode == null)
			{
				return null;
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode)this.getResultSetAccessModes().get(resultSetAccessMode.getName());
		}
		
		public virtual bool isClone()
		{
			if (this.cloneParent != null)
			{
				return true;
			}
			return false;
		}
		
		// A clone counts as in use under exactly the same rules as any characteristic in isUsed.
		public virtual bool isCloneInUse()
		{
			return this.isUsed();
		}
		
		// Follows the chain of parent names to the root. For example, if C2 was cloned from C1 and
		// C1 from C0, C2 returns C0. Each parent name must resolve through the query view, so the
		// parents must still be registered there.
		public virtual IQvCharacteristic getCloneParentCharacteristic()
		{
			if (!this.isClone())
			{
				return null;
			}
			IQvCharacteristic cloneParentCharacteristic = this.getQueryView().getCharacteristic(this.cloneParent);
			while (cloneParentCharacteristic.isClone())
			{
				cloneParentCharacteristic = cloneParentCharacteristic.getCloneParentCharacteristic();
			}
			return cloneParentCharacteristic;
		}
		
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase getHierarchy()
		{
			IQvHierarchyInternal qvHierarchyInternal = (IQvHierarchyInternal)(object)base.getHierarchy();
			return qvHierarchyInternal;
		}
		
		// True only when the provider implements the cloning interface and also reports support.
		public virtual bool supportsCloning()
		{
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicCloningSupport && ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicCloningSupport)this.providerQvCharacteristic).supportsCloning();
		}
		
		public virtual bool supportsNewFormulas()
		{
			if (this.providerFormulaSupport != null && this.providerFormulaSupport.supportsNewFormulas())
			{
				return true;
			}
			return false;
		}
		
		// Collects the formulas first and disables them in a second pass, because disableFormula
		// removes entries from the same list that the first loop iterates. A formula is chosen
		// when it is bound to a hierarchy and its characteristic has an active hierarchy with a
		// different name. Passing a null reader makes disableFormula serialize the formula's
		// current state.
		private void disableFormulas()
		{
			IModifiableList formulaMembers = this.getFormulaCapabilities().getFormulaMembers();
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = ((java.util.List)formulaMembers).iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember member = (IQvCharacteristicMember)iterator.next();
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula qvFormula = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)member;
				if (qvFormula.isBoundToHierarchy())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy hierarchy = qvFormula.getCharacteristic().getHierarchy();
					// Formulas on a characteristic whose hierarchy is missing or inactive stay
					// enabled.
					if (hierarchy != null && hierarchy.isActive() && !java.lang.String.instancehelper_equals(hierarchy.getHierarchyName(), (object)qvFormula.getHierarchy()))
					{
						arrayList.add((object)qvFormula);
					}
				}
			}
			if (arrayList.size() > 0)
			{
				iterator = arrayList.iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formulaToDisable = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)iterator.next();
					this.getFormulaCapabilities().disableFormula(formulaToDisable.getName(), null);
				}
			}
		}
		
		// Copies the keys first because a successful enableFormula removes its entry from
		// disabledFormulas during the loop. Formulas that fail to parse or are blocked by the
		// clone check stay disabled for a later attempt.
		private void enableFormulas()
		{
			if (this.disabledFormulas != null && this.disabledFormulas.size() > 0)
			{
				java.util.Set set = this.disabledFormulas.keySet();
				java.util.ArrayList arrayList = new java.util.ArrayList((java.util.Collection)set);
				int i = 0;
				int size = arrayList.size();
				while (i < size)
				{
					string formula = (string)arrayList.get(i);
					this.getFormulaCapabilities().enableFormula(formula);
					i++;
				}
			}
		}
		public virtual IQvFormulaCapabilitiesInternal getFormulaCapabilities()
		{
			return this;
		}
		
		// Always clones from the root original's provider characteristic, even when called on a
		// clone, while the parent name stored is this characteristic's own name. Next it
		// serializes this characteristic's state into a DOM and parses it into the new one.
		// Finally the new one is added to the query view, which listens for its state changes.
		// Throws when cloning is not supported.
		public virtual IQvCharacteristicInternal createClone(string cloneName)
		{
			if (!this.supportsCloning())
			{
				throw new java.lang.UnsupportedOperationException("Characteristic cloning is not supported!");
			}
			IQvCharacteristicInternal qvCharacteristicInternal = this;
			if (this.isClone())
			{
				qvCharacteristicInternal = (IQvCharacteristicInternal)(object)this.getCloneParentCharacteristic();
			}
			IQvCharacteristicInternal original = qvCharacteristicInternal;
			dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerCharacteristic = original.getProviderCharacteristic();
			dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerQvCharacteristic = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvCharacteristicCloningSupport)providerCharacteristic).createClone(cloneName);
			QvCharacteristic qvCharacteristic = new QvCharacteristic(this.getQueryView(), providerQvCharacteristic);
			((IQvCharacteristicInternal)qvCharacteristic).setCloneParentName(this.getName());
			// Copying goes through a DOM round trip with mode 0, so the clone receives the same
			// settings that state saving would write.
			dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("STATE");
			this.writeStateIntoDom(domWriter, 0L);
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser stateDomParser = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomParser.parseQvCharacteristic(qvCharacteristic, domWriter.getReader(), false);
			this.getQueryViewBase().addCharacteristic(qvCharacteristic);
			((dramevel.ip.bi.@base.@event.IEventSource)qvCharacteristic).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this.getQueryView());
			return qvCharacteristic;
		}
		
		// Each call gets a serializer from the session-scoped factory and lets it write this
		// characteristic's state.
		public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
			stateDomSerializer.serializeQvCharacteristic(this, domWriter, mode);
		}
		public virtual IQueryViewInternal getQueryViewBase()
		{
			return this.queryView;
		}
		
		// Throws IllegalArgumentException when called on a non-clone and
		// UnsupportedOperationException while the clone is still used. The characteristic is
		// removed from the query view before it is destroyed.
		public virtual void releaseClone()
		{
			if (!this.isClone())
			{
				throw new java.lang.IllegalArgumentException();
			}
			if (this.isCloneInUse())
			{
				throw new java.lang.UnsupportedOperationException();
			}
			this.getQueryViewBase().removeCharacteristic(this);
			this.destroy();
		}
		
		// Base cleanup runs first. The local caches are then dropped so that no stale members or
		// lists outlive the object, and the query view's drill path state is reset because this
		// characteristic may have been a drill path level.
		public override void destroy()
		{
			base.destroy();
			this.consumerMemberCache = null;
			this.resultSetAttributes = null;
			this.resultSetPresentation = null;
			this.disabledFormulas = null;
			this.validDrillPaths = null;
			this.queryView.resetDrillPaths();
		}
		
		// Without new-formula support it returns the shared empty list and leaves formulaMembers
		// null. Otherwise it wraps the provider's formula list once. It listens for list changes,
		// which onEvent forwards to the query view, and for changes to the state of its elements.
		public virtual IModifiableList getFormulaMembers()
		{
			if (!this.supportsNewFormulas())
			{
				return EMPTY_UNMODIFIABLE_LIST;
			}
			if (this.formulaMembers == null)
			{
				this.formulaMembers = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.ModifiableMembersList(this, this.providerFormulaSupport.getFormulaMembers());
				this.formulaMembers.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
				this.formulaMembers.registerListObjectStateChangedListener(this);
			}
			return this.formulaMembers;
		}
		
		// Fallback lookup for identifiers the base class does not resolve. A folded identifier
		// with three parts parses the number after the FOLDED_MEMBER_ prefix, so "FOLDED_MEMBER_7"
		// gives a new folded member of count 7, and a non-numeric tail throws. Formula and
		// single-member-exit identifiers are both looked up by name in the formula members, using
		// the third part when there are three and the second when there are two. Anything else
		// returns null.
		private IInfoObjectMember getMemberByIdentifierInternal(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components)
		{
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FOLDED_MEMBER && components.Length == 3)
			{
				string component = components[2];
				return new QvCharacteristicMemberFolded(this, java.lang.Integer.valueOf(java.lang.String.instancehelper_substring(component, java.lang.String.instancehelper_length("FOLDED_MEMBER_"))).intValue());
			}
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA && components.Length == 3)
			{
				return (IInfoObjectMember)((IUnmodifiableList)this.getFormulaMembers()).get(components[2]);
			}
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA && components.Length == 2)
			{
				return (IInfoObjectMember)((IUnmodifiableList)this.getFormulaMembers()).get(components[1]);
			}
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT && components.Length == 3)
			{
				return (IInfoObjectMember)((IUnmodifiableList)this.getFormulaMembers()).get(components[2]);
			}
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT && components.Length == 2)
			{
				return (IInfoObjectMember)((IUnmodifiableList)this.getFormulaMembers()).get(components[1]);
			}
			return null;
		}
		
		// A characteristic counts as used if any check holds. The checks are a non-empty selection
		// or visual result set selection (only when selection state is supported), or a place on
		// the rows, columns or free axis when drill-down is supported. Being named in any
		// characteristic context of a query view exception also counts.
		public virtual bool isUsed()
		{
			if (this.supportsSelectionState())
			{
				if (((java.util.List)this.getSelectionState().getComponents()).size() > 0)
				{
					return true;
				}
				if (((java.util.List)this.getVisualSelectionStateForResultSet().getComponents()).size() > 0)
				{
					return true;
				}
			}
			// The free axis counts too, so a characteristic moved there by drill navigation still
			// counts as used.
			if (this.supportsDrillDown() && (((java.util.List)this.getQueryView().getRowsAxis().getCharacteristics()).contains((object)this) || ((java.util.List)this.getQueryView().getColumnsAxis().getCharacteristics()).contains((object)this) || ((java.util.List)this.getQueryView().getFreeAxis().getCharacteristics()).contains((object)this)))
			{
				return true;
			}
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvExceptionList exceptions = this.getQueryView().getExceptions();
			java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)exceptions).iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException qvException = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException)iterator.next();
				IModifiableList characteristicContext = qvException.getCharacteristicContext();
				java.util.Iterator contextIterator = ((java.util.List)characteristicContext).iterator();
				while (contextIterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext qvCharacteristicContext = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext)contextIterator.next();
					if ((object)qvCharacteristicContext.getCharacteristic() == (object)this)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		// Finds this characteristic's component list by name in the query view's visual selection.
		// If it is missing, the list is created and added while event raising is switched off, and
		// the previous raising flag is then restored, so reading it does not fire change events.
		// Returns null when selection state is not supported.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList getVisualSelectionStateForResultSet()
		{
			if (!this.supportsSelectionState())
			{
				return null;
			}
			IModifiableListBase modifiableListBase = (IModifiableListBase)(object)this.getQueryView().getVisualSelectionStateForResultSet().getCartesianProduct().getComponents();
			dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList componentList = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList)((IUnmodifiableList)modifiableListBase).get(this.getName());
			if (componentList == null)
			{
				int raiseEvents = (modifiableListBase.getRaiseEvents() ? 1 : 0);
				modifiableListBase.setRaiseEvents(false);
				componentList = this.createSelectionComponentList();
				((IModifiableList)modifiableListBase).add((object)componentList);
				modifiableListBase.setRaiseEvents(raiseEvents != 0);
			}
			return componentList;
		}
		
		public virtual bool supportsDrillDown()
		{
			return this.providerQvCharacteristic.supports(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN);
		}
		
		// Advances nameCounter on every successful call and returns a new formula around a fresh
		// provider formula. The formula is not added to the formula members here; enableFormula
		// does that only after parsing succeeds. Throws when new formulas are not supported.
		public virtual IQvFormulaInternal createFormulaMember()
		{
			if (this.supportsNewFormulas())
			{
				this.nameCounter++;
				dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula.arb();
				return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormula(this, this.providerFormulaSupport.createFormula(), this.providerFormulaSupport.getMemberPresentationForInputString());
			}
			throw new java.lang.UnsupportedOperationException("No Formula Support!");
		}
		public virtual bool hasCustomText()
		{
			if (this.customText != null)
			{
				return true;
			}
			return false;
		}
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getProviderCharacteristic()
		{
			return this.providerQvCharacteristic;
		}

		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal.getProviderCharacteristic()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic) getProviderCharacteristic();
		}
		
		// Built once from the query view's drill paths, keeping each path that has a level for
		// this characteristic and skipping duplicates. A selector that is not a query view leaves
		// the list empty. Callers get an unmodifiable view, so edits must go through addDrillPath
		// and removeDrillPath.
		public virtual java.util.List getDrillPaths()
		{
			if (this.validDrillPaths == null)
			{
				this.validDrillPaths = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor());
				if ((object)this.selector is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)
				{
					java.util.List drillPaths = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)(object)this.selector).getDrillPaths();
					java.util.Iterator iterator = drillPaths.iterator();
					while (iterator.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath qvDrillPath = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath)iterator.next();
						if (qvDrillPath.getLevel(this) != null && !((java.util.List)this.validDrillPaths).contains((object)qvDrillPath))
						{
							this.validDrillPaths.add((object)qvDrillPath);
						}
					}
				}
			}
			return ((IUnmodifiableList)this.validDrillPaths).unmodifiableList();
		}
		
		// Returns null when result-set access modes are not supported. A planning provider's
		// new-line modes are copied once into a locked list, and without planning support the
		// member access modes are used instead.
		public virtual IUnmodifiableList getNewLineAccessModes()
		{
			if (this.providerRsAccessProvider == null)
			{
				return null;
			}
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)
			{
				if (this.newLineAccessModes == null)
				{
					dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning providerQvCharacteristicMemberPlanning = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic;
					this.newLineAccessModes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), providerQvCharacteristicMemberPlanning.getNewLineAccessModes().size());
					java.util.Iterator iterator = providerQvCharacteristicMemberPlanning.getNewLineAccessModes().iterator();
					while (iterator.hasNext())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode memberAccessMode = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)iterator.next();
						((IModifiableList)this.newLineAccessModes).add((object)memberAccessMode);
					}
					this.newLineAccessModes.setLocked(true);
				}
				return this.newLineAccessModes;
			}
			return this.getMemberAccessModes();
		}
		
		// With planning support, the provider's current mode, or else its default, is resolved by
		// name in the consumer list. If neither exists, or planning is not supported, the member
		// access mode is returned. Returns null without result-set access support.
		public virtual IMemberAccessMode getNewLineAccessMode()
		{
			if (this.providerRsAccessProvider == null)
			{
				return null;
			}
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)
			{
				dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning providerQvCharacteristicMemberPlanning = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic;
				dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode memberAccessMode = providerQvCharacteristicMemberPlanning.getNewLineAccessMode();
				if (memberAccessMode == null)
				{
					memberAccessMode = providerQvCharacteristicMemberPlanning.getDefaultNewLineAccessMode();
				}
				if (memberAccessMode != null)
				{
					return (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)this.getNewLineAccessModes().get(memberAccessMode.getName());
				}
			}
			return this.getMemberAccessMode();
		}
		
		// Created on first use so that callers always get a map they can read.
		public virtual java.util.HashMap getDisabledFormulas()
		{
			if (this.disabledFormulas == null)
			{
				this.disabledFormulas = new java.util.HashMap();
			}
			return this.disabledFormulas;
		}
		
		// The base lookup runs first; only when it finds nothing is the cache of special members
		// searched by provider member.
		public override IInfoObjectMember lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			ICharacteristicMember characteristicMember = (ICharacteristicMember) base.lookupMember(providerMember);
			return characteristicMember != null ? characteristicMember : (ICharacteristicMember)this.getConsumerMemberCache().get((object)providerMember);
		}
		
		public override IInfoObjectMember getEmptyMember()
		{
			return (IQvCharacteristicMember)(object)base.getEmptyMember();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getEmptyMember()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getEmptyMember();
		}
		
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase createHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy)
		{
			return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvHierarchy.createQvHierarchy(this.service, this, mdHierarchy, providerHierarchy);
		}
		
		// Only characteristic members are handled; other provider members give null. Special kinds
		// come from getConsumerMember, and only when it returns null is a regular query view
		// member created.
		public override IInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			if (!(providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember))
			{
				return null;
			}
			IQvCharacteristicMember consumerMember = this.getConsumerMember(providerMember);
			if (consumerMember != null)
			{
				return consumerMember;
			}
			return QvCharacteristicMember.createQvCharacteristicMember(this, providerMember);
		}
		
		// Throws IllegalArgumentException when the base produces anything other than a query view
		// member, including null.
		protected internal override IInfoObjectMember createMemberAllTypes(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			IInfoObjectMember infoObjectMember = base.createMemberAllTypes(providerMember);
			if (infoObjectMember is IQvCharacteristicMember)
			{
				return (IQvCharacteristicMember)infoObjectMember;
			}
			throw new java.lang.IllegalArgumentException();
		}
		
		public override IInfoObjectMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return (IQvCharacteristicMember)(object)base.getMember(name, presentation);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getMember(name, presentation);
		}
		
		// Returns the cached result member for DEFAULT_AGGREGATION.
		public override IInfoObjectMember getResultMember()
		{
			return this.getResultMember(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION);
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getResultMember()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberResult) getResultMember();
		}
		
		public override IInfoObjectMember getNullMember()
		{
			return (IQvCharacteristicMember)(object)base.getNullMember();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getNullMember()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getNullMember();
		}
		
		// Query view characteristics expect query view attributes, so a provider attribute of any
		// other type fails at the cast.
		protected internal override IAttribute createAttribute(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute)
		{
			IQvAttributeInternal qvAttribute = QvAttribute.createQvAttribute(this, (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute)providerAttribute);
			return qvAttribute;
		}
		public override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase getSelectorBase()
		{
			return this.queryView;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal.getSelectorBase()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal) getSelectorBase();
		}
		
		// The base class static setup runs before the derived event type is created, then the two
		// shared empty lists are built.
		static QvCharacteristic()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.Characteristic.ckk();
			QvCharacteristic.ckl = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED.createChild("bics.internal.characteristic.RESULT_AGGREGATIONS_CHANGED");
			QvCharacteristic.EMPTY_UNMODIFIABLE_LIST = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
			QvCharacteristic.EMPTY_UNMODIFIABLE_LIST_VAR = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
		}
		
		// Moves the STATE_CHANGED subscription from the old axis to the new one, so that only the
		// current axis drives onEvent. Passing null detaches from the old axis. The cached
		// position is reset because the new axis has its own order.
		public virtual void setQvAxis(IQvAxisInternal qvAxis)
		{
			if (this.qvAxis != null)
			{
				this.qvAxis.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			this.qvAxis = qvAxis;
			if (this.qvAxis != null)
			{
				this.qvAxis.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
			}
			this.axisPosition = -1;
		}
		
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.PresentationAttributeProvider createCustomPresentationProviderAttribute(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension extension, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation customPresentation)
		{
			return new QvPresentationAttributeProvider(extension, customPresentation, this.service.getApplication().getLocalizationService());
		}
		
		// Only the special-member cache and the base cache are cleared. Result members and the
		// overall result member survive, so their identity stays stable.
		public override void clearMemberCache()
		{
			this.consumerMemberCache = null;
			base.clearMemberCache();
		}
		
		// Null gives null. Special members come from getConsumerMember and the rest from
		// getMember. The cast in the last line needs a full provider member object.
		public virtual IQvCharacteristicMember getBaseMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase providerMember)
		{
			if (providerMember == null)
			{
				return null;
			}
			IQvCharacteristicMember consumerMember = this.getConsumerMember(providerMember);
			if (consumerMember != null)
			{
				return consumerMember;
			}
			return (IQvCharacteristicMember) this.getMember((dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)providerMember);
		}
		
		public override IInfoObjectMember createLiteralMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerMember)
		{
			return new QvCharacteristicLiteralMember((IQvCharacteristicInternal)this, providerMember);
		}
		
		public override IInfoObjectMember createMembersExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerMember)
		{
			return new QvCharacteristicMembersExit(this, providerMember);
		}
		
		public override IInfoObjectMember createSingleMemberExit(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit providerMember)
		{
			return new QvCharacteristicSingleMemberExit(this, providerMember);
		}
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getProviderQvCharacteristic()
		{
			return this.providerQvCharacteristic;
		}
		
		// A null argument is ignored and returns false. Otherwise the value is stored, pushed to a
		// sorting provider if it has that interface, and synced to the provider even when
		// unchanged. STATE_CHANGED is raised only on a real change. For example, setting the same
		// value twice returns false the second time but still syncs.
		public virtual bool setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility)
		{
			if (resultVisibility != null)
			{
				int changed = (resultVisibility == this.resultVisibility ? 0 : 1);
				this.resultVisibility = resultVisibility;
				if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingCharacteristic)
				{
					((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSortingCharacteristic)this.providerQvCharacteristic).setConsumerResultVisibility(this.resultVisibility);
				}
				this.synchronizeProviderResultVisibility();
				if (changed != 0)
				{
					this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				}
				return changed != 0;
			}
			return false;
		}
		
		// Has an effect only when aggregation is supported. Changing the flag re-syncs the
		// provider. It returns true while forcing is on and the consumer visibility is not
		// VISIBLE, meaning the provider fetches results the consumer hides. An unchanged flag
		// still returns this verdict.
		public virtual bool setForceRetrieveResults(bool retrieveResults)
		{
			int retrieve = (retrieveResults ? 1 : 0);
			if (this.supportsAggregation())
			{
				if ((this.forceRetrieveResults ? 1 : 0) != retrieve)
				{
					this.forceRetrieveResults = retrieve != 0;
					this.synchronizeProviderResultVisibility();
				}
				if (this.forceRetrieveResults && this.resultVisibility != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.VISIBLE)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
		// Types other than MEMBER_ACCESS and SELECTION map to the result set presentations.
		public override dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getPresentationsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type)
		{
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
			{
				return this.getMemberAccessPresentations();
			}
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION)
			{
				return this.getSelectionPresentations();
			}
			return this.getResultSetPresentations();
		}
		
		public virtual IQvSortingInternal getResultSetSortingBase()
		{
			return this.getResultSetSorting();
		}
		public virtual bool supportsResultSetAccessModes()
		{
			if (this.providerRsAccessProvider != null)
			{
				return true;
			}
			return false;
		}
		
		// Throws without access-mode support. A null mode is replaced by the default. The provider
		// is updated and STATE_CHANGED raised only if the mode is in the consumer list and differs
		// from the current one by reference; any other mode is silently ignored.
		public virtual void setResultSetAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvResultSetAccessMode mode)
		{
			if (this.providerRsAccessProvider == null)
			{
				throw new java.lang.UnsupportedOperationException("No Resultset Member Access Support!");
			}
			dramevel.ip.bi.@base.application.@base.IUnmodifiableList unmodifiableList = this.getResultSetAccessModes();
			if (mode == null)
			{
				mode = this.getDefaultResultSetAccessMode();
			}
			if (unmodifiableList.contains((object)mode) && this.getResultSetAccessMode() != mode)
			{
				this.providerRsAccessProvider.setResultSetAccessMode(mode);
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}
		
		// Uses the same clone check as setAdHocHierarchy. It then compares hierarchy names before
		// and after the base call, and runs the follow-up steps only on a change. For example, "A"
		// to "A" or null to null counts as unchanged, while null to "A" or "A" to null counts as
		// changed.
		public override void setHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy hierarchy)
		{
			if (this.isClone() && this.isCloneInUse())
			{
				IQvCharacteristic cloneParentCharacteristic = this.getCloneParentCharacteristic();
				if (!cloneParentCharacteristic.isUsed() && cloneParentCharacteristic.getHierarchy() != null && cloneParentCharacteristic.getHierarchy().isActive() && java.lang.String.instancehelper_equals(cloneParentCharacteristic.getHierarchy().getName(), (object)hierarchy.getName()))
				{
					((dramevel.ip.bi.@base.application.message.IMessageProducer)(object)this.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "set_hierarchy_not_successful", new object[]
					{
						hierarchy.getName()
					});
					return;
				}
			}
			// The old name has to be read before base.setHierarchy replaces the hierarchy field.
			string text = (this.hierarchy == null) ? null : this.getHierarchy().getHierarchyName();
			base.setHierarchy(hierarchy);
			string text2 = (this.hierarchy == null) ? null : this.getHierarchy().getHierarchyName();
			int unchanged;
			if ((text != null || text2 != null) && (text2 == null || !java.lang.String.instancehelper_equals(text2, (object)text)))
			{
				unchanged = 0;
			}
			else
			{
				unchanged = 1;
			}
			if (unchanged == 0)
			{
				if (this.qvAxis != null)
				{
					this.qvAxis.getQueryViewBase().verifyDrillOperationsAgainstCharacteristicsSettings();
				}
				if (this.supportsCloning() && this.supportsNewFormulas() && !this.inDeserializationMode)
				{
					this.disableFormulas();
					this.formulaMembers = null;
					this.enableFormulas();
				}
			}
		}
		
		// Works only with providers that have default-member support. A null provider answer, or a
		// missing capability, gives null.
		public virtual IQvCharacteristicMember getDefaultMemberForResultSetAccess()
		{
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDefaultMemberSupport)
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember providerQvCharacteristicMember = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDefaultMemberSupport)this.providerQvCharacteristic).getDefaultMemberForResultSetAccess();
				if (providerQvCharacteristicMember != null)
				{
					return (IQvCharacteristicMember) this.getMember((dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)providerQvCharacteristicMember);
				}
			}
			return null;
		}
		
		public virtual IQvCharacteristic createClone()
		{
			return this.createClone((string)null);
		}
		
		// The argument is not used; this characteristic releases itself, under the same rules as
		// releaseClone().
		public virtual void releaseClone(IQvCharacteristic clone)
		{
			this.releaseClone();
		}
		public virtual string getCloneParentName()
		{
			return this.cloneParent;
		}
		public virtual void setCloneParentName(string name)
		{
			this.cloneParent = name;
		}
		
		// Calls getFormulaMembers first because the dependency check runs on the member list,
		// which may not have been built yet.
		public virtual java.util.List checkFormulaDependencies(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula, bool noMessages)
		{
			int suppressMessages = (noMessages ? 1 : 0);
			if (this.formulaMembers == null)
			{
				this.getFormulaMembers();
			}
			return this.formulaMembers.checkDependencies(formula, suppressMessages != 0);
		}
		
		// Before removing a formula, it resets to default the result set sorting of the first
		// characteristic that sorts by a data cell whose first structure member is this formula.
		// The loop stops at the first match. Removal itself, with or without force, is delegated
		// to the formula member list.
		public virtual bool removeFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula formula, bool forceRemoval)
		{
			int force = (forceRemoval ? 1 : 0);
			if (this.formulaMembers == null)
			{
				this.getFormulaMembers();
			}
			java.util.Iterator iterator = this.getQueryView().getCharacteristicsExt().iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristic qvCharacteristic = (IQvCharacteristic)iterator.next();
				if (qvCharacteristic.getResultSetSorting() != null && qvCharacteristic.getResultSetSorting().getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && qvCharacteristic.getResultSetSorting().getDataCell() != null && (object)qvCharacteristic.getResultSetSorting().getDataCell().getStructureMember(0) == (object)formula)
				{
					qvCharacteristic.getResultSetSorting().setSortByDefault();
					break;
				}
			}
			return this.formulaMembers.removeFormula(formula, force != 0);
		}
		
		// Locked copy of the provider's formula operators, built once and empty when the provider
		// has no formula support.
		public virtual IUnmodifiableList getOperators()
		{
			if (this.formulaOperators == null)
			{
				this.formulaOperators = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor());
				if (this.providerFormulaSupport != null)
				{
					((java.util.List)this.formulaOperators).addAll((java.util.Collection)this.providerFormulaSupport.getFormulaOperators());
				}
				this.formulaOperators.setLocked(true);
			}
			return this.formulaOperators;
		}
		
		// Same approach as getOperators, but for the provider's formula value types.
		public virtual IUnmodifiableList getValueTypes()
		{
			if (this.formulaValueTypes == null)
			{
				this.formulaValueTypes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor());
				if (this.providerFormulaSupport != null)
				{
					((java.util.List)this.formulaValueTypes).addAll((java.util.Collection)this.providerFormulaSupport.getFormulaValueTypes());
				}
				this.formulaValueTypes.setLocked(true);
			}
			return this.formulaValueTypes;
		}
		public virtual IUnmodifiableList getVariables()
		{
			return QvCharacteristic.EMPTY_UNMODIFIABLE_LIST_VAR;
		}
		
		// Does not build the list, so it returns false until getFormulaMembers has run at least
		// once.
		public virtual bool hasFormulaMembers()
		{
			if (this.formulaMembers != null && this.formulaMembers.size() > 0)
			{
				return true;
			}
			return false;
		}
		public virtual int getNameCount()
		{
			return this.nameCounter;
		}
		
		// Base resolution wins; the local identifier parsing only runs when the base finds
		// nothing.
		public override IInfoObjectMember getMemberByIdentifier(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components)
		{
			IInfoObjectMember memberByIdentifier = base.getMemberByIdentifier(memberType, components);
			if (memberByIdentifier != null)
			{
				return memberByIdentifier;
			}
			return this.getMemberByIdentifierInternal(memberType, components);
		}
		
		// A three-part RESULT identifier is resolved locally from the aggregation name in the
		// third part, before the base is consulted. Other identifiers go to the base class and
		// then to the local parsing.
		public override IInfoObjectMember getMemberByGlobalIdentifier(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType memberType, string[] components)
		{
			if (memberType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT && components.Length == 3)
			{
				string aggregationName = components[2];
				return this.getResultMember(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.fromName(aggregationName));
			}
			IInfoObjectMember infoObjectMember = base.getMemberByGlobalIdentifier(memberType, components);
			if (infoObjectMember != null)
			{
				return infoObjectMember;
			}
			return this.getMemberByIdentifierInternal(memberType, components);
		}
		
		// Appends ";" to the expression, so "A+B" is parsed as "A+B;". The same parser object is
		// returned on every call and re-initialized each time, so a caller must finish with one
		// expression before asking for the next.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculator getParser(string formulaExpression)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserCharStream formulaParserCharStream = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.BicsFormulaParserFactory.createCountingCharStream(this.getSessionAnchor(), new java.lang.StringBuilder(java.lang.String.valueOf((object)formulaExpression)).append(";").ToString());
			if (this.parser == null)
			{
				this.parser = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.BicsFormulaParserFactory.createCalculator(this.getSessionAnchor(), formulaParserCharStream);
			}
			else
			{
				this.parser.reInit(formulaParserCharStream);
			}
			return this.parser;
		}
		
		// Returns one shared visitor, reset on each call after the first, so two callers must not
		// use it at the same time.
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor getVisitor()
		{
			if (this.calculatorVisitor == null)
			{
				this.calculatorVisitor = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.BicsFormulaParserFactory.createCalculatorVisitor(this);
			}
			else
			{
				this.calculatorVisitor.reset();
			}
			return this.calculatorVisitor;
		}
		
		// Reads the value straight from the provider's formula support; createFormulaMember passes
		// the same value to each new formula.
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberPresentationForInputString()
		{
			return this.providerFormulaSupport.getMemberPresentationForInputString();
		}
		public virtual void setAliasName(string @alias)
		{
			this.@alias = @alias;
		}
		
		public override bool hasAlternativeName()
		{
			if (this.@alias != null)
			{
				return true;
			}
			return base.hasAlternativeName();
		}
		
		public override string getAlternativeName()
		{
			if (this.@alias != null)
			{
				return this.@alias;
			}
			return base.getAlternativeName();
		}
		
		// Base resolution comes first. Next come cached special members with a matching name, and
		// last the result members, searched only when no cached member matched. When several
		// members match, getFirstLexicographicalMember is given the current pick and each
		// candidate, so the answer does not depend on hash map order.
		public override IInfoObjectMember getMember(string name)
		{
			IInfoObjectMember infoObjectMember = base.getMember(name);
			if (infoObjectMember != null)
			{
				return infoObjectMember;
			}
			java.util.Iterator iterator = this.getConsumerMemberCache().values().iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember qvCharacteristicMember = (IQvCharacteristicMember)iterator.next();
				if (java.lang.String.instancehelper_equals(qvCharacteristicMember.getName(), (object)name))
				{
					infoObjectMember = this.getFirstLexicographicalMember(infoObjectMember, qvCharacteristicMember);
				}
			}
			if (infoObjectMember != null)
			{
				return infoObjectMember;
			}
			if (this.resultMembers != null)
			{
				iterator = this.resultMembers.values().iterator();
				while (iterator.hasNext())
				{
					IQvCharacteristicMember resultMember = (IQvCharacteristicMember)iterator.next();
					if (java.lang.String.instancehelper_equals(resultMember.getName(), (object)name))
					{
						infoObjectMember = this.getFirstLexicographicalMember(infoObjectMember, resultMember);
					}
				}
			}
			return infoObjectMember;
		}
		
		public virtual IQvHierarchyInternal getHierarchyBase()
		{
			return (IQvHierarchyInternal) this.getHierarchy();
		}
		
		// Outside deserialization, an unknown name returns false. A name that is already disabled
		// also returns false without any change. With no reader, the live formula's state is
		// serialized to text. With a reader, only a MEMBER node whose type attribute names FORMULA
		// is stored. A successful store then removes the formula from the member list by name.
		public virtual bool disableFormula(string formulaName, dramevel.ip.bi.@base.service.xml.IDomReader domReader)
		{
			int disabled = 0;
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula qvFormula = null;
			java.util.Iterator iterator = ((java.util.List)this.getFormulaCapabilities().getFormulaMembers()).iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember qvCharacteristicMember = (IQvCharacteristicMember)iterator.next();
				if (java.lang.String.instancehelper_equals(qvCharacteristicMember.getName(), (object)formulaName))
				{
					qvFormula = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)qvCharacteristicMember;
					break;
				}
			}
			if (qvFormula == null && !this.inDeserializationMode)
			{
				return false;
			}
			if (this.disabledFormulas == null)
			{
				this.disabledFormulas = new java.util.HashMap();
			}
			if (!this.disabledFormulas.containsKey((object)formulaName))
			{
				if (domReader == null)
				{
					if (qvFormula is IQvFormulaInternal)
					{
						dramevel.ip.bi.@base.service.xml.IDomWriter domWriter = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomWriter("STATE");
						dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateDomSerializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(this.getSessionAnchor());
						stateDomSerializer.serializeQvFormula((IQvFormulaInternal)qvFormula, domWriter, 0L);
						this.disabledFormulas.put((object)formulaName, (object)domWriter.getReader().ToString());
						disabled = 1;
					}
				}
				else if (java.lang.String.instancehelper_equals(domReader.getName(), (object)"MEMBER") && java.lang.String.instancehelper_equals(domReader.getAttributeString("type"), (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA.getName()))
				{
					// The node's own text becomes the stored state, so a later enableFormula
					// parses exactly what was in the saved state.
					this.disabledFormulas.put((object)formulaName, (object)domReader.toString(domReader.getCurrentNode()));
					disabled = 1;
				}
			}
			if (disabled != 0)
			{
				this.getFormulaMembers().remove(((IUnmodifiableList)this.getFormulaMembers()).get(formulaName));
				return true;
			}
			return false;
		}
		
		// Returns false when nothing is stored under the name. It also refuses when this clone's
		// active hierarchy has the same name as the root parent's active hierarchy and the parent
		// is unused, which is the mirror of the setHierarchy clone check. Otherwise a new formula
		// is parsed from the stored text. Success removes the entry and adds the formula; failure
		// destroys the new formula and keeps the entry.
		public virtual bool enableFormula(string formulaName)
		{
			if (this.disabledFormulas == null || this.disabledFormulas.size() == 0)
			{
				return false;
			}
			if (this.disabledFormulas.get((object)formulaName) == null)
			{
				return false;
			}
			if (this.isClone() && this.getHierarchy() != null && this.getHierarchy().isActive())
			{
				IQvCharacteristic cloneParentCharacteristic = this.getCloneParentCharacteristic();
				if (cloneParentCharacteristic.getHierarchy() != null && cloneParentCharacteristic.getHierarchy().isActive() && java.lang.String.instancehelper_equals(cloneParentCharacteristic.getHierarchy().getName(), (object)this.getHierarchy().getName()) && !cloneParentCharacteristic.isUsed())
				{
					return false;
				}
			}
			IQvFormulaInternal qvFormulaInternal = this.createFormulaMember();
			dramevel.ip.bi.@base.service.xml.IDomReader domReader = dramevel.ip.bi.@base.service.xml.DomReaderWriterFactory.createDomReader((string)this.disabledFormulas.get((object)formulaName), (string)null);
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser stateDomParser = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
			if (stateDomParser.parseQvFormula(qvFormulaInternal, domReader, false))
			{
				this.disabledFormulas.remove((object)formulaName);
				this.getFormulaMembers().add((object)qvFormulaInternal);
				return true;
			}
			qvFormulaInternal.destroy();
			return false;
		}
		
		// Set around state parsing so that hierarchy changes made while parsing do not rebuild
		// formulas.
		public virtual void setInDeserializationMode(bool inDeserializationMode)
		{
			int deserializationMode = (inDeserializationMode ? 1 : 0);
			this.inDeserializationMode = (deserializationMode != 0);
		}
		
		public override string getText()
		{
			return !this.hasCustomText() ? base.getText() : this.customText;
		}
		
		// A change is any difference, including clearing with null. For example, "X" to null
		// clears the text and raises STATE_CHANGED, while null to null returns false.
		public virtual bool setCustomText(string newCustomText)
		{
			if ((this.customText != null && !java.lang.String.instancehelper_equals(this.customText, (object)newCustomText)) || (this.customText == null && newCustomText != null))
			{
				this.customText = newCustomText;
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				return true;
			}
			return false;
		}
		public virtual bool supportsCustomText()
		{
			return true;
		}
		
		// Requires the planning provider interface and the provider's permission to create new
		// members.
		public virtual bool supportsCreatingMembers()
		{
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic).isNewMemberAllowed();
		}
		public virtual void setNameCount(int attributeInt)
		{
			this.nameCounter = attributeInt;
		}
		
		// Returns the old value and then advances; a counter of 4 returns 4 and leaves 5.
		// addNameCount behaves the same.
		public virtual int increaseNameCount()
		{
			int result = this.nameCounter;
			this.nameCounter++;
			return result;
		}
		
		// Returns null for a null input, an invalid definition, unsupported transient hierarchies,
		// or a definition type other than REGULAR. It throws when the provider has no transient
		// hierarchy manager. It then replaces the metadata hierarchy of the same name with the
		// provider's updated one, and assigns it when asked to or when it was already assigned.
		public override string updateTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy, bool setHierarchy)
		{
			int applyHierarchy = (setHierarchy ? 1 : 0);
			if (transientHierarchy == null)
			{
				return null;
			}
			if (transientHierarchy.getTransientHierarchyDefinition() != null && !transientHierarchy.getTransientHierarchyDefinition().validate())
			{
				return null;
			}
			if (!this.supportsTransientHierarchies())
			{
				return null;
			}
			if (!(this.getProviderCharacteristic() is dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager))
			{
				throw new java.lang.UnsupportedOperationException("This Operation is only supported by the BW provider currently!");
			}
			if (transientHierarchy.getTransientHierarchyDefinition().getTransientHierarchyDefinitionType() != dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR)
			{
				return null;
			}
			dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy existingTransientHierarchy = this.getTransientHierarchy(transientHierarchy.getName());
			dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition regularTransientHierarchyDefinition = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition)transientHierarchy.getTransientHierarchyDefinition();
			// "Assigned" means the current hierarchy's name equals the transient hierarchy name
			// followed by the fixed suffix in this line.
			int currentlyAssigned = (!this.isHierarchyAssigned() || !java.lang.String.instancehelper_equals(this.getHierarchy().getName(), (object)new java.lang.StringBuilder(java.lang.String.valueOf((object)transientHierarchy.getName())).append("//99991231").ToString())) ? 0 : 1;
			if (existingTransientHierarchy != null)
			{
				// The metadata hierarchy list is kept locked, so every edit here unlocks it, makes
				// one change, and locks it again.
				this.mdHierarchies.setLocked(false);
				((IModifiableList)this.mdHierarchies).remove((object)existingTransientHierarchy);
				this.mdHierarchies.setLocked(true);
			}
			dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager providerTransientHierarchyManager = (dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyManager)this.getProviderCharacteristic();
			string result = providerTransientHierarchyManager.updateTransientHierarchy(regularTransientHierarchyDefinition, applyHierarchy != 0, currentlyAssigned != 0);
			// When the provider returns null, the method returns null, and by then the earlier
			// entry has already been removed from mdHierarchies.
			if (result == null)
			{
				return null;
			}
			dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IMdHierarchyBase instance = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.MdHierarchy.createMdHierarchy(this, providerTransientHierarchyManager.getProviderTransientHierarchy());
			if (this.mdHierarchies == null)
			{
				this.mdHierarchies = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor(), 0);
			}
			this.mdHierarchies.setLocked(false);
			((IModifiableList)this.mdHierarchies).add((object)instance);
			this.mdHierarchies.setLocked(true);
			// After the new hierarchy is assigned, its definition is refreshed from the live
			// hierarchy so the caller's object matches what was applied.
			if (applyHierarchy != 0 || currentlyAssigned != 0)
			{
				this.setAdHocHierarchy(instance);
				dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition updatedDefinition = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition)transientHierarchy.getTransientHierarchyDefinition();
				updatedDefinition.extractDefinitionFromHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy)this.getHierarchy());
				this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
			return result;
		}
		
		// Null always clears the path and returns true. Any other path is accepted only if
		// getDrillPaths, called first to make sure the list exists, lists it as valid.
		public virtual bool setDrillPathForNavigation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath)
		{
			if (drillPath == null)
			{
				this.drillPathForNavigation = null;
				return true;
			}
			this.getDrillPaths();
			int valid = ((java.util.List)this.validDrillPaths).contains((object)drillPath) ? 1 : 0;
			if (valid != 0)
			{
				this.drillPathForNavigation = drillPath;
				return true;
			}
			return false;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath getDrillPathForNavigation()
		{
			return this.drillPathForNavigation;
		}
		
		// Accepts only a path with a level for this characteristic that is not yet listed; the
		// return value shows whether it was added.
		public virtual bool addDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath)
		{
			this.getDrillPaths();
			IQvDrillPathLevel drillPathLevel = drillPath.getLevel(this);
			if (drillPathLevel != null && !((java.util.List)this.validDrillPaths).contains((object)drillPath))
			{
				this.validDrillPaths.add((object)drillPath);
				return true;
			}
			return false;
		}
		
		// Removing the current navigation path also clears drillPathForNavigation, so navigation
		// never points at a path that is no longer valid.
		public virtual bool removeDrillPath(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPath drillPath)
		{
			this.getDrillPaths();
			if (drillPath != null && ((java.util.List)this.validDrillPaths).contains((object)drillPath))
			{
				if (drillPath.Equals((object)this.drillPathForNavigation))
				{
					this.drillPathForNavigation = null;
				}
				return this.validDrillPaths.remove((object)drillPath);
			}
			return false;
		}
		
		public virtual IQvDrillPath getDrillPath(string drillPathName)
		{
			this.getDrillPaths();
			return (IQvDrillPath)((IUnmodifiableList)this.validDrillPaths).get(drillPathName);
		}
		
		// Works only with a navigation path set and a current axis that is not FREE, and the path
		// must have a level for this characteristic. A target deeper than this level drills down.
		// Otherwise the path's characteristics move to the free axis and the target level, with or
		// without the levels above it, is inserted where this characteristic was.
		public virtual bool changeToDrillPathLevel(dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath.IQvDrillPathLevel level, bool includeUpperLevels)
		{
			int includeUpper = (includeUpperLevels ? 1 : 0);
			IQvAxisInternal axis = this.getAxis();
			int index = this.getIndex();
			if (this.drillPathForNavigation != null && !axis.getAxisName().Equals((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
			{
				int levelNumber = this.drillPathForNavigation.getLevel(this).getLevelNumber();
				int currentLevelNumber;
				int targetLevelNumber;
				int levelIndex;
				IQvCharacteristic levelCharacteristic;
				int nextIndex;
				IQvCharacteristic pathCharacteristic;
				// Drilling down: with upper levels, levels 0 to target are inserted at this
				// characteristic's position. Levels above the current one are each followed by
				// re-inserting this characteristic and reading its index again.
				if (levelNumber < level.getLevelNumber())
				{
					currentLevelNumber = levelNumber;
					targetLevelNumber = level.getLevelNumber();
					if (includeUpper != 0)
					{
						levelIndex = 0;
						for (; levelIndex <= targetLevelNumber; levelIndex++)
						{
							levelCharacteristic = (IQvCharacteristic)((IQvDrillPathLevel)((java.util.List)this.drillPathForNavigation.getLevels()).get(levelIndex)).getCharacteristic();
							levelCharacteristic.setDrillPathForNavigation(this.drillPathForNavigation);
							if (levelIndex < currentLevelNumber)
							{
								((IModifiableList)axis.getCharacteristics()).add(index, (object)levelCharacteristic);
								nextIndex = index + 1;
								if (nextIndex >= ((java.util.List)axis.getCharacteristics()).size())
								{
									((IModifiableList)axis.getCharacteristics()).add((object)this);
								}
								else
								{
									((IModifiableList)axis.getCharacteristics()).add(nextIndex, (object)this);
								}
								index = this.getIndex();
							}
							else
							{
								((IModifiableList)axis.getCharacteristics()).add(index, (object)levelCharacteristic);
								index++;
							}
						}
					}
					else
					{
						// Without upper levels, levels before the target go to the free axis and
						// the target level's characteristic takes the position. For example, with
						// levels [A, B, C], this at B and target C, A and B move to the free axis
						// and C is inserted where B was.
						levelIndex = 0;
						for (; levelIndex < targetLevelNumber; levelIndex++)
						{
							levelCharacteristic = (IQvCharacteristic)((IQvDrillPathLevel)((java.util.List)this.drillPathForNavigation.getLevels()).get(levelIndex)).getCharacteristic();
							// The index is read again while the level characteristic and this one
							// still share the axis, because moving one of them to the free axis
							// can shift positions.
							if ((object)levelCharacteristic.getAxis() == (object)axis && (object)this.getAxis() == (object)axis)
							{
								index = this.getIndex();
							}
							((IModifiableList)this.queryView.getFreeAxis().getCharacteristics()).add((object)levelCharacteristic);
						}
						pathCharacteristic = (IQvCharacteristic)level.getCharacteristic();
						pathCharacteristic.setDrillPathForNavigation(this.drillPathForNavigation);
						((IModifiableList)axis.getCharacteristics()).add(index, (object)pathCharacteristic);
					}
					return true;
				}
				if (levelNumber >= level.getLevelNumber())
				{
					// Drilling up: every path characteristic except this one goes to the free axis
					// first, then this one's index is read and it is moved too.
					currentLevelNumber = ((java.util.List)this.drillPathForNavigation.getLevels()).size();
					targetLevelNumber = 0;
					for (; targetLevelNumber < currentLevelNumber; targetLevelNumber++)
					{
						pathCharacteristic = (IQvCharacteristic)((IQvDrillPathLevel)((java.util.List)this.drillPathForNavigation.getLevels()).get(targetLevelNumber)).getCharacteristic();
						if ((object)pathCharacteristic != (object)this)
						{
							((IModifiableList)this.queryView.getFreeAxis().getCharacteristics()).add((object)pathCharacteristic);
						}
					}
					// The index is read before this characteristic moves to the free axis, so the
					// inserted levels land where it stood.
					index = this.getIndex();
					((IModifiableList)this.queryView.getFreeAxis().getCharacteristics()).add((object)this);
					if (includeUpper != 0)
					{
						targetLevelNumber = 0;
						for (; targetLevelNumber <= level.getLevelNumber(); targetLevelNumber++)
						{
							pathCharacteristic = (IQvCharacteristic)((IQvDrillPathLevel)((java.util.List)this.drillPathForNavigation.getLevels()).get(targetLevelNumber)).getCharacteristic();
							pathCharacteristic.setDrillPathForNavigation(this.drillPathForNavigation);
							((IModifiableList)axis.getCharacteristics()).add(index, (object)pathCharacteristic);
							index++;
						}
					}
					else
					{
						((IModifiableList)axis.getCharacteristics()).add(index, (object)(IQvCharacteristic)level.getCharacteristic());
					}
					return true;
				}
			}
			return false;
		}
		
		// Steps one level up the navigation path. The level before this one is inserted at this
		// characteristic's position with its selection cleared. When keepOnAxis is false, this
		// characteristic is then removed from the axis. A top-level characteristic has previous
		// level -1 and returns false.
		public virtual bool drillToPreviousDrillPathLevel(bool keepOnAxis)
		{
			int keep = (keepOnAxis ? 1 : 0);
			IQvAxisInternal axis = this.getAxis();
			int index = this.getIndex();
			if (this.drillPathForNavigation != null && !axis.getAxisName().Equals((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
			{
				int previousLevelNumber = this.drillPathForNavigation.getLevel(this).getLevelNumber() - 1;
				if (previousLevelNumber < 0 || previousLevelNumber >= ((java.util.List)this.drillPathForNavigation.getLevels()).size())
				{
					return false;
				}
				IQvDrillPathLevel level = (IQvDrillPathLevel)((java.util.List)this.drillPathForNavigation.getLevels()).get(previousLevelNumber);
				IQvCharacteristic previousCharacteristic = (IQvCharacteristic)level.getCharacteristic();
				previousCharacteristic.setDrillPathForNavigation(this.drillPathForNavigation);
				((IModifiableList)previousCharacteristic.getSelectionState()).clear();
				if (keep != 0)
				{
					if (index == 0)
					{
						((IModifiableList)axis.getCharacteristics()).add(0, (object)previousCharacteristic);
					}
					else
					{
						((IModifiableList)axis.getCharacteristics()).add(index, (object)previousCharacteristic);
					}
				}
				else
				{
					((IModifiableList)axis.getCharacteristics()).add(index, (object)previousCharacteristic);
					((IModifiableList)axis.getCharacteristics()).remove((object)this);
				}
				return true;
			}
			return false;
		}
		
		// Both result-set access support and the planning interface are needed; otherwise the
		// answer is false.
		public virtual bool isUndeclaredMemberAllowed()
		{
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic).isUndeclaredMemberAllowed();
		}
		
		public virtual bool setUndeclaredMembersAllowed(bool allow)
		{
			int allowed = (allow ? 1 : 0);
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic).setUndeclaredMembersAllowed(allowed != 0);
		}
		
		// The provider's default new-line mode is resolved by name in the consumer list; without
		// planning support, or with no provider default, the default member access mode is used.
		public virtual IMemberAccessMode getDefaultNewLineAccessMode()
		{
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)
			{
				dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning providerQvCharacteristicMemberPlanning = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic;
				dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode defaultNewLineAccessMode = providerQvCharacteristicMemberPlanning.getDefaultNewLineAccessMode();
				if (defaultNewLineAccessMode != null)
				{
					return (dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)this.getNewLineAccessModes().get(defaultNewLineAccessMode.getName());
				}
			}
			return this.getDefaultMemberAccessMode();
		}
		
		// Returns true whenever the mode is in the consumer's new-line list, even if nothing
		// changes. The provider is updated with its own instance of the same name, and only when
		// the mode differs from the current one.
		public virtual bool setNewLineAccessMode(IMemberAccessMode mode)
		{
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)
			{
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList unmodifiableList = this.getNewLineAccessModes();
				if (unmodifiableList.contains((object)mode))
				{
					if (this.getNewLineAccessMode() != mode)
					{
						dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning providerQvCharacteristicMemberPlanning = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic;
						IMemberAccessMode memberAccessMode = (IMemberAccessMode)providerQvCharacteristicMemberPlanning.getNewLineAccessModes().get(mode.getName());
						if (memberAccessMode != null)
						{
							providerQvCharacteristicMemberPlanning.setNewLineAccessMode(memberAccessMode);
						}
					}
					return true;
				}
			}
			return false;
		}
		
		// Support needs both result-set access modes and the planning interface; enabling is a
		// separate provider switch.
		public virtual bool isNewLineAccessModeSupported()
		{
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			if (this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)
			{
				return true;
			}
			return false;
		}
		
		public virtual bool isNewLineAccessModeEnabled()
		{
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic).isNewLineAccessModeEnabled();
		}
		
		public virtual bool setNewLineAccessModeEnabled(bool enable)
		{
			int enabled = (enable ? 1 : 0);
			if (this.providerRsAccessProvider == null)
			{
				return false;
			}
			return this.providerQvCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)this.providerQvCharacteristic).setNewLineAccessModeEnabled(enabled != 0);
		}
		public virtual int addNameCount()
		{
			int result = this.nameCounter;
			this.nameCounter++;
			return result;
		}
		
		// Adds nothing to the base behavior; the flag is passed through unchanged.
		public override java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList componentList, bool usePresentationChanged)
		{
			int presentationChanged = (usePresentationChanged ? 1 : 0);
			return base.getMembers(componentList, presentationChanged != 0);
		}
		
		// The methods with generated names from here on each forward to one named method, and the
		// explicit interface implementations below call through them.
		public virtual java.util.Map __n586019b673e1765b893832f5()
		{
			return this.getDisabledFormulas();
		}
		
		public virtual IQvAxis __n9452012cd54fc96680d67a52()
		{
			return this.getAxis();
		}
		
		public virtual IQvSorting __n9030530e0e9c40149e25642e()
		{
			return this.getResultSetSorting();
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula __nfc6f2dc533bd4766c732d013()
		{
			return this.createFormulaMember();
		}
		
		// Both the overridden entry point and the explicit lookupMember implementation reach the
		// local lookupMember through this method.
		public override IInfoObjectMember __nfd6fafe132d55cd2deb5afb8(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.lookupMember(providerMember);
		}
		
		public virtual IInfoObjectMember __n4ea42f658bb8558701993f92()
		{
			return this.getEmptyMember();
		}
		
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase __n9fccb5248b20a021f0ebf6c8(dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy mdHierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy)
		{
			return this.createHierarchy(mdHierarchy, providerHierarchy);
		}
		
		public virtual IInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.createMember(providerMember);
		}
		
		protected internal virtual IInfoObjectMember __n7da30c5a25732f497c0121ef(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.createMemberAllTypes(providerMember);
		}
		
		// The two overloads with this name cover the name-and-presentation lookup and the
		// provider-member lookup used by the explicit interface members.
		public override IInfoObjectMember __n839df2e714f61d88f0e438f7(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return this.getMember(name, presentation);
		}
		
		public virtual IInfoObjectMember __n839df2e714f61d88f0e438f7(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.getMember(providerMember);
		}
		
		public virtual IInfoObjectMember __n90f50e748e9a6e4da6f42806()
		{
			return this.getResultMember();
		}
		
		public virtual IQueryView __n40fb72fefdee8020586f395e()
		{
			return this.getQueryView();
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic __n95d27568e41fe3c954851598()
		{
			return this.getProviderCharacteristic();
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities __n3765395109244e6d6932cc8d()
		{
			return this.getFormulaCapabilities();
		}
		
		public virtual IInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
		{
			return this.getNullMember();
		}
		
		public override dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy __ne23368ef237622a8f58a7d22()
		{
			return this.getHierarchy();
		}
		
		protected internal virtual IAttribute __ndbbdfca820ed1f5126fa1bf3(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute providerAttribute)
		{
			return this.createAttribute(providerAttribute);
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase __nd16bd3850614b9979d8096c7()
		{
			return this.getSelectorBase();
		}
		
		public virtual ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return this.getSelector();
		}
		
		// Explicit interface members from here on give each interface its own typed view of the
		// same public methods, either directly or through the forwarders above.
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase.getProviderCharacteristic()
		{
			return this.__n95d27568e41fe3c954851598();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getHierarchy()
		{
			return this.__ne23368ef237622a8f58a7d22();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return (ICharacteristicMember) this.getMember(name, presentation);
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return this.__ndb273c5063fb5e91609ed8f4();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return this.__n839df2e714f61d88f0e438f7(name, presentation);
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getNullMember()
		{
			return this.__ne67d20c0ad4e2a0b8d61a64d();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor.getEmptyMember()
		{
			return this.__n4ea42f658bb8558701993f92();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.getMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.__n839df2e714f61d88f0e438f7(providerMember);
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.__nfd6fafe132d55cd2deb5afb8(providerMember);
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase.createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember)
		{
			return this.__n6ca609e0eb7e92b01bb7fa29(providerMember);
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase.getSelectorBase()
		{
			return this.__nd16bd3850614b9979d8096c7();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getAxis()
		{
			return this.__n9452012cd54fc96680d67a52();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getResultSetSorting()
		{
			return this.__n9030530e0e9c40149e25642e();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getFormulaCapabilities()
		{
			return this.__n3765395109244e6d6932cc8d();
		}
		
		// The query view hierarchy interface gets the same object as getHierarchy, cast to the
		// query view hierarchy type.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.getHierarchy()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy) this.getHierarchy();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return this.__n40fb72fefdee8020586f395e();
		}
		
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
		{
			return (IQueryView) this.getSelector();
		}
		
		java.util.Map dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaCapabilitiesInternal.getDisabledFormulas()
		{
			return this.__n586019b673e1765b893832f5();
		}
		
		// The public formula capabilities interface creates formulas through the same path as
		// createFormulaMember, so the name counter advances there too.
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities.createFormulaMember()
		{
			return this.__nfc6f2dc533bd4766c732d013();
		}
	}
}
