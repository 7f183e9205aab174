/*
 * Keeps the services of one session and creates, shares, registers and releases them. To create a
 * service it looks the service type name up in the object factory's "SERVICE" parameter group and
 * tries the candidate class names, from the last index to the first. Each candidate is
 * instantiated through the object factory, and in graceful mode one that is not applicable is
 * dropped. Registered services sit in m_services in the order they were registered, and each
 * service tracks its own owners. Releasing a service destroys it once its last owner is gone, and
 * by default the release spreads to services that only it owned. Batch creation and release run
 * collected preparation steps first, and setupServiceManagement must run before any other call.
 */
namespace dramevel.ip.bi.@base.application.impl
{
    /// <summary>
    /// The class state is the list of registered services in registration order, the set of
    /// non-master connections already handled, and a nesting depth used only in log text. It also
    /// holds the error from the last single createService call. Every field is filled by
    /// setupServiceManagement and cleared by destroy.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {"dramevel.ip.bi.base.application.impl.IServiceManagementInternal"})]
    public class ServiceManagement : java.lang.Object, IServiceManagementInternal, global::dramevel.ip.bi.@base.application.service.IServiceManagement, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible
    {
        // Set once by setupServiceManagement. It is handed to the object factory when candidate
        // classes are instantiated and to the preparation context of batch creation.
        private global::dramevel.ip.bi.@base.service.session.ISessionAnchor m_sessionAnchor;
        // Supplies logging, localization, statistics, the connection pool, the trace mode and the
        // master system alias. Some paths test it for null and others use it directly, and destroy
        // sets it to null.
        private global::dramevel.ip.bi.@base.application.IApplicationBase m_application;
        // The graceful flag used by the two-argument createService. When it is false, a FATAL
        // creation error is turned into a thrown RuntimeException.
        private bool m_gracefulDefault;
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/base/application/service/IServiceBase;>;")]
        private global::java.util.List m_services;
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Set<Lcom/sap/ip/bi/base/service/connection/IConnectionContainer;>;")]
        private global::java.util.Set m_nonMasterConnections;
        // Starts at -1 after setup. The single createService increments it on entry and decrements
        // it before it returns or rethrows, so the first top-level call logs "[0]" and a nested
        // creation logs "[1]". It appears only inside the bracketed text of log messages.
        private int m_depth;
        // Overwritten at the end of every three-argument createService call, whether creation
        // succeeded, returned null or threw. getLastServiceCreationError returns it, so it
        // describes only the most recent single creation.
        private global::dramevel.ip.bi.@base.application.impl.ServiceCreationError m_lastServiceCreationError;


        // Batch creation works in three passes over the descriptions. Pass one collects every
        // candidate implementation and gathers their SERVICE_IS_APPLICABLE preparation steps into
        // one context. Pass two picks the first applicable candidate per description and gathers
        // SERVICE_INITIALIZATION steps. Pass three registers the chosen services. The returned
        // list has one slot per description, in the same order, and a slot is null where nothing
        // could be created.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljav" +
            "a/util/List<Ljava/lang/Object;>;)Ljava/util/List<+Lcom/sap/ip/bi/base/applicatio" +
            "n/service/IService;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 68, 113, 198, 108, 102, 122, 104, 226, 69, 134, 171, 130, 112, 214, 108
, 135, 104, 175, 130, 108, 105, 101, 170, 199, 238, 69, 176, 131, 104, 144, 108
, 137, 108, 110, 227, 56, 241, 79, 103, 204, 108, 191, 43, 103, 99, 103, 236
, 11, 243, 125, 166, 141, 104, 111, 163, 113, 104, 165, 130, 147, 149, 115, 156
, 113, 100, 169, 108, 105, 108, 207, 99, 229, 49, 233, 85, 135, 104, 236, 23
, 243, 110, 167, 136, 130, 108, 105, 101, 170, 175, 113, 165, 143, 135, 127, 4
, 165, 241, 39, 243, 94, 102, 177, 139})]
        public virtual global::java.util.List createAndPrepareMultipleService(global::java.util.List serviceDescriptions, global::java.util.List owners)
        {
            // A null or empty description list returns a new empty list at once, without touching
            // preparation mode or statistics.
            if (serviceDescriptions == null || serviceDescriptions.size() == 0)
            {
                return new global::java.util.ArrayList();
            }
            global::java.util.ArrayList services;
            // A single description skips all preparation passes. The result comes straight from
            // that description's own createService, called with this manager and the first owner,
            // so owners must hold at least one element.
            if (serviceDescriptions.size() == 1)
            {
                services = new global::java.util.ArrayList();
                global::dramevel.ip.bi.@base.application.service.IService service = ((global::dramevel.ip.bi.@base.application.service.IServiceDescription)serviceDescriptions.@get(
                0)).createService(this, owners.@get(0));
                services.@add(service);
                return services;
            }
            services = new global::java.util.ArrayList();
            // Preparation mode stays active for all three passes and is switched off again just
            // before the list is returned.
            m_application.activatePreparationMode();
            global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent se = null;
            if (m_application.getStatisticManager() != null)
            {
                // The profiling event is started only when a statistic manager exists, and it is
                // ended after registration at the end of the method.
                se = m_application.getStatisticManager().startProfilingEvent("Mass Service Creation");
            }
            // A single context collects the SERVICE_IS_APPLICABLE steps of every candidate of
            // every description. One executePreparationSteps call after the loop then runs them
            // all together rather than once per service.
            global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext pc = new global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext(
            getSessionAnchor());
            // Maps the Integer position of a description to its non-empty candidate list. Pass two
            // reads it by the same position.
            global::java.util.HashMap servicesToPrepare = new global::java.util.HashMap();
            for (int i = 0; i < serviceDescriptions.size(); i++)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor = (global::dramevel.ip.bi.@base.application.service.IServiceDescription
                )serviceDescriptions.@get(i);
                object owner;
                // A single owner is shared by every description. Otherwise owners must be as long
                // as serviceDescriptions, because owners.get(i) is read for each i.
                if (owners.size() == 1)
                {
                    owner = owners.@get(0);
                }
                else
                {
                    owner = owners.@get(i);
                }
                // A fresh error object is used for each description and is discarded afterwards.
                // Batch creation never updates m_lastServiceCreationError.
                global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error = new global::dramevel.ip.bi.@base.application.impl.ServiceCreationError();
                m_depth++;
                try
                {
                    // graceful=false means checkAndCreateService does not filter candidates by
                    // isApplicable. prepareMode=false means every parameter index and every child
                    // name is tried. The result is all instantiable candidates, and applicability
                    // is judged only after the preparation steps have run.
                    global::java.util.List assignedServiceCandidates = createMultipleServices(serviceDescriptor, owner, error, false, false
                    );
                    bool prepareTried = false;
                    for (int j = 0; j < assignedServiceCandidates.size(); j++)
                    {
                        global::dramevel.ip.bi.@base.application.service.IService candidate = (global::dramevel.ip.bi.@base.application.service.IService)
                        assignedServiceCandidates.@get(j);
                        if (candidate is global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport)
                        {
                            global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport support = (global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport
                            )candidate;
                            if (support.supportsPreparation())
                            {
                                support.prepareForEvent(global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.SERVICE_IS_APPLICABLE, pc);
                                prepareTried = true;
                            }
                        }
                    }
                    // This covers both an empty candidate list and a list where no candidate
                    // supports preparation. Such a description gets a null slot in pass two and is
                    // skipped in pass three.
                    if (!prepareTried)
                    {
                        serviceDescriptor.setLastCreationAttemptResult(global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.
                        NO_APPLICABLE_PREPARATION);
                    }
                    if (!assignedServiceCandidates.isEmpty())
                    {
                        // Only non-empty candidate lists are stored. A description without
                        // candidates therefore falls through to the NOT_AVAILABLE branch in pass
                        // two.
                        servicesToPrepare.put(new global::java.lang.Integer(i), assignedServiceCandidates);
                    }
                }
                catch (global::java.lang.RuntimeException)
                {
                    // A RuntimeException from one description is absorbed and marked EXCEPTION,
                    // and the loop goes on with the next description, so one failure does not
                    // abort the batch.
                    if (serviceDescriptor != null)
                    {
                        serviceDescriptor.setLastCreationAttemptResult(dramevel.ip.bi.@base.application.@base.ServiceCreationResult.EXCEPTION);
                    }
                }
            }
            // Runs every SERVICE_IS_APPLICABLE step gathered above. This must happen before pass
            // two asks the candidates isApplicable.
            pc.executePreparationSteps();
            global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext pc2 = new global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext(
            getSessionAnchor());
            // Each iteration adds exactly one element to services: a null after continue, the
            // chosen candidate, or a null at the end. Position i of services therefore matches
            // description i, which pass three relies on when it calls services.get(i).
            for (int i = 0 ; i < serviceDescriptions.size(); i++)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor = (global::dramevel.ip.bi.@base.application.service.IServiceDescription
                )serviceDescriptions.@get(i);
                bool anyPreparedService = false;
                if (serviceDescriptor.getLastCreationAttemptResult() == global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NO_APPLICABLE_PREPARATION)
                {
                    // Descriptions whose candidates support no preparation keep their
                    // NO_APPLICABLE_PREPARATION result and only occupy a null slot.
                    services.@add(null);
                    continue;
                }
                if (servicesToPrepare.containsKey(new global::java.lang.Integer(i)))
                {
                    global::java.util.List assignedServiceCandidates = (global::java.util.List)servicesToPrepare.@get(new global::java.lang.Integer(
                    i));
                    if (assignedServiceCandidates != null && !assignedServiceCandidates.isEmpty())
                    {
                        for (global::java.util.Iterator it = assignedServiceCandidates.iterator(); it.hasNext();)
                        {
                            global::dramevel.ip.bi.@base.application.service.IService candidate = (global::dramevel.ip.bi.@base.application.service.IService
                            )it.next();
                            // Candidates are tested in list order, which is the order
                            // createMultipleServices produced: higher parameter indices first. The
                            // first applicable candidate is the one that is returned and later
                            // registered. The remaining candidates are left out of the result and
                            // are not registered.
                            if (((global::dramevel.ip.bi.@base.application.service.IServiceBase)candidate).isApplicable())
                            {
                                global::dramevel.ip.bi.@base.application.service.IService service =  candidate;
                                services.@add(candidate);
                                if (service is global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport)
                                {
                                    global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport support = (global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport
                                    )service;
                                    if (support.supportsPreparation())
                                    {
                                        // Initialization steps are gathered in a second context,
                                        // pc2, so they run only after all applicability steps have
                                        // finished.
                                        support.prepareForEvent(global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.SERVICE_INITIALIZATION, pc2);
                                    }
                                }
                                anyPreparedService = true;
                                break;
                            }
                        }
                    }
                }
                // Either no candidate list was stored or none of its candidates reported itself
                // applicable. Both cases get a null slot and the NOT_AVAILABLE result.
                if (!anyPreparedService)
                {
                    services.@add(null);
                    serviceDescriptor.setLastCreationAttemptResult(global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NOT_AVAILABLE);
                }
            }
            // Runs the gathered SERVICE_INITIALIZATION steps before any chosen service is
            // registered and initialized in pass three.
            pc2.executePreparationSteps();
            for (int i = 0; i < serviceDescriptions.size(); i++)
            {
                // The same owner rule as in pass one: one owner for all, or owners.get(i) per
                // description.
                object owner;
                if (owners.size() == 1)
                {
                    owner = owners.@get(0);
                }
                else
                {
                    owner = owners.@get(i);
                }
                global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor = (global::dramevel.ip.bi.@base.application.service.IServiceDescription
                )serviceDescriptions.@get(i);
                // These descriptions have only a null slot. Skipping them keeps their
                // NO_APPLICABLE_PREPARATION result unchanged.
                if (serviceDescriptor.getLastCreationAttemptResult() == global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NO_APPLICABLE_PREPARATION)
                {
                    continue;
                }
                global::dramevel.ip.bi.@base.application.service.IService service = (global::dramevel.ip.bi.@base.application.service.IService)services.
                @get(i);
                if (service != null)
                {
                    // A shareable service that is already registered is not registered a second
                    // time. When it came from getShareableService, the owner was already added to
                    // it there.
                    if (((global::dramevel.ip.bi.@base.application.service.IServiceBase)service).isShareable() && m_services.contains(service))
                    {
                        continue;
                    }
                    // registerService marks the description SUCCESSFUL, appends the service, adds
                    // the owner and runs initialization and postInitialization.
                    registerService(serviceDescriptor, owner, (global::dramevel.ip.bi.@base.application.service.IServiceBase)service);
                }
            }
            if (se != null)
            {
                m_application.getStatisticManager().endEvent(se);
            }
            m_application.deactivatePreparationMode();
            // The returned list is as long as serviceDescriptions and may contain null entries.
            return services;
        }


        // Returns the anchor stored by setupServiceManagement. It is null before setup.
        public virtual global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return m_sessionAnchor;
        }


        // Finds the candidate services for one description. A shareable service that is already
        // registered is returned alone. Otherwise every entry in the "SERVICE" group under the
        // type name is tried, from the last index to the first. graceful decides whether
        // non-applicable instances are dropped. prepareMode stops the search at the first index
        // that yields anything. Problems are written into error, and the returned list is then
        // empty.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Ljava/lang/Object;Lcom" +
            "/sap/ip/bi/base/application/impl/ServiceCreationError;ZZ)Ljava/util/List<+Lcom/s" +
            "ap/ip/bi/base/application/service/IServiceBase;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 25, 70, 166, 102, 112, 165, 172, 137, 102, 104, 101, 107, 127, 61, 183
, 113, 141, 110, 112, 101, 99, 163, 107, 143, 103, 195, 103, 104, 139, 108, 103
, 141, 120, 111, 105, 101, 112, 201, 114, 229, 50, 238, 86})]
        private global::java.util.List createMultipleServices(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor, object owner, global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error, bool graceful, bool prepareMode)
        {
            int grace_default = (graceful ? 1 : 0);
            int prepare = (prepareMode ? 1 : 0);
            global::java.util.ArrayList result = new global::java.util.ArrayList();
            // A null description is reported as FATAL and yields an empty list. The three-argument
            // createService treats FATAL as the case that throws when it is not graceful.
            if (serviceDescriptor == null)
            {
                error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL, "Service description is null");
            }
            else
            {
                error.setServiceType(serviceDescriptor.getServiceType());
                // search shareable services
                global::dramevel.ip.bi.@base.application.service.IServiceBase service = getShareableService(serviceDescriptor, owner);
                // A shareable match is returned without any new instantiation. getShareableService
                // has already registered the owner on it.
                if (service != null)
                {
                    result.@add(service);
                }
                else
                {
                    // Logs the search at INFO with the current nesting depth and the service type
                    // name.
                    if (m_application != null)
                    {
                        global::dramevel.ip.bi.@base.service.localization.ILocalizableText msg;
                        msg = m_application.getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.impl.Localization), "FindServiceImpl", new object[] {"[" + m_depth + "]", serviceDescriptor.getServiceType().getName()});
                        m_application.getLoggingLocation().log(global::dramevel.ip.bi.@base.service.logging.Severity.INFO, msg);
                    }
                    // The object factory's "SERVICE" group holds entries keyed by service type
                    // name. One name may have several indexed entries.
                    global::dramevel.ip.bi.@base.parameter.IParameterList serviceList = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance()
.getGroup("SERVICE");
                    string serviceName = serviceDescriptor.getServiceType().getName();
                    // A type with no entry at all is reported only as a WARNING, and the result
                    // stays empty.
                    if (!serviceList.existsAny(serviceName))
                    {
                        error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.WARNING, "Service does not exist");
                    }
                    else
                    {
                        global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription resourceDescriptor = null;
                        bool continueSearch = true;
                        // A system service description needs a connection resource. When
                        // fetchConnectionResource returns null, it has already written a FATAL
                        // error, and no candidate is tried.
                        if (serviceDescriptor is global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription)
                        {
                            resourceDescriptor = fetchConnectionResource((global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription)serviceDescriptor, error);
                            if (resourceDescriptor == null)
                            {
                                continueSearch = false;
                            }
                        }
                        if (continueSearch)
                        {
                            global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType subType = serviceDescriptor.getSubType();
                            int[] indices = serviceList.getIndices(serviceName);
                            // Indices are walked from the end. For example, indices {0, 3, 5} are
                            // tried as 5, then 3, then 0, so later entries take priority.
                            for (int i = indices.Length - 1; i >= 0; i += -1)
                            {
                                int index = indices[i];
                                global::dramevel.ip.bi.@base.parameter.IParameter curService = serviceList.getParameter(serviceName, index);
                                // ALIAS and JAVA_CLASS descriptions produce at most one instance
                                // per index through createServiceBySubType. Any other sub type
                                // reads the entry's own value and its children through
                                // createMultipleServicesByGroup.
                                if (subType == global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType.ALIAS || subType == global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType.JAVA_CLASS)
                                {
                                    global::dramevel.ip.bi.@base.application.service.IServiceBase serviceInstance = createServiceBySubType(serviceDescriptor, curService
                                    , resourceDescriptor, error, (grace_default != 0));
                                    if (serviceInstance != null)
                                    {
                                        result.@add(serviceInstance);
                                    }
                                }
                                else
                                {
                                    global::java.util.List serviceInstances = createMultipleServicesByGroup(serviceDescriptor, curService, resourceDescriptor, error, (grace_default != 0), (prepare != 0))
                                    ;
                                    result.addAll(serviceInstances);
                                }
                                // In prepare mode the first index that adds anything ends the
                                // search. With indices {0, 3, 5}, if index 5 yields a service,
                                // indices 3 and 0 are never tried. Outside prepare mode, results
                                // from every index are collected.
                                if ((prepare != 0) && result.size() > 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }


        // Registration order matters. The result is marked SUCCESSFUL and the service is appended
        // before its owner is added, and initialization runs before postInitialization. When the
        // owner is itself a service, the child's message manager is given the owner's message
        // manager as its new super manager, but only if both exist.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Ljava/lang/Object;Lcom" +
            "/sap/ip/bi/base/application/service/IServiceBase;)V")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {162, 149, 139, 108, 109, 103, 102, 166, 107, 103, 108, 140, 108, 167}
        )]
        private void registerService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor, object owner, global::dramevel.ip.bi.@base.application.service.IServiceBase service)
        {
            serviceDescriptor.setLastCreationAttemptResult(global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.SUCCESSFUL);
            // Inserting at the current size is an append. Keeping registration order lets
            // addSupportInformation find services registered later than their owner.
            int insertIndex = m_services.size();
            m_services.@add(insertIndex, service);
            service.registerOwner(owner);
            service.initialization();
            service.postInitialization();
            if (owner is global::dramevel.ip.bi.@base.application.service.IServiceBase)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBase s = (global::dramevel.ip.bi.@base.application.service.IServiceBase)owner;                
                global::dramevel.ip.bi.@base.application.message.impl.MessageManager ownerMM = (global::dramevel.ip.bi.@base.application.message.impl.MessageManager)s.getMessageManagerBase();
                global::dramevel.ip.bi.@base.application.message.impl.MessageManager childMM = (global::dramevel.ip.bi.@base.application.message.impl.MessageManager)service.getMessageManagerBase();
                if (childMM != null && ownerMM != null)
                {
                    childMM.setNewSuperManager(ownerMM);
                }
            }
        }


        // Creates one service for a description. The search always runs graceful and in prepare
        // mode, so non-applicable instances are dropped and the first index that yields a service
        // wins. The graceful argument only decides whether a FATAL error ends in a thrown
        // RuntimeException or in a null return. Every outcome updates m_lastServiceCreationError.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 49, 99, 98, 166, 130, 206, 169, 141, 115, 141, 181, 174, 159, 3, 255
, 35, 69, 103, 99, 102, 203, 103, 242, 69, 135, 142, 102, 199, 134, 107, 171
, 112, 255, 80, 73, 102, 183, 223, 80})]
        public virtual global::dramevel.ip.bi.@base.application.service.IService createService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, object owner, bool graceful)
        {
            int graceDefault = (graceful ? 1 : 0);
            global::dramevel.ip.bi.@base.application.service.IServiceBase serviceBase = null;
            global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error = new global::dramevel.ip.bi.@base.application.impl.ServiceCreationError();
            java.lang.RuntimeException exception = null;
            // Paired with the decrement after the try block, so the depth is restored whether
            // creation returns or throws.
            m_depth++;
            global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent se = createStatisticEventForServiceCreation(serviceDescription);
            try
            {
                // Passing true for prepareMode stops at the first index with a result. More than
                // one instance can still come back when a group entry yields several services.
                global::java.util.List serviceInstances = createMultipleServices(serviceDescription, owner, error, true, true);
                if (serviceInstances != null && !serviceInstances.isEmpty())
                {
                    // Finding several instances is treated as an error rather than choosing one of
                    // them.
                    if (serviceInstances.size() > 1)
                    {
                        dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                        throw new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Error in service createion: more than one service is returned, but not expected!");
                    }
                    serviceBase = (global::dramevel.ip.bi.@base.application.service.IServiceBase)serviceInstances.
                    @get(0);
                }
                if (serviceBase != null)
                {
                    // A new service, or one that is not shareable, is registered. A shareable
                    // service already in m_services is only reused, because getShareableService
                    // has already added the owner.
                    if (!(serviceBase.isShareable()) || !(m_services.contains(serviceBase)))
                    {
                        registerService(serviceDescription, owner, serviceBase);
                    }
                }
            }
            catch (global::java.lang.RuntimeException e)
            {
                // The exception is held back so that the statistic event is ended, the error is
                // stored and m_depth is decremented before it is rethrown.
                exception = e;
                if (serviceDescription != null)
                {
                    serviceDescription.setLastCreationAttemptResult(dramevel.ip.bi.@base.application.@base.ServiceCreationResult.EXCEPTION);
                }
            }
            if (se != null)
            {
                m_application.getStatisticManager().endEvent(se);
            }
            // The error is stored even after a successful creation, when it may carry no error
            // type.
            m_lastServiceCreationError = error;
            m_depth--;
            if (exception != null)
            {
                throw exception;
            }
            if (serviceBase == null)
            {
                // A more specific result set during the search, such as
                // NO_APPLICABLE_IMPLEMENTATION or NO_AUTHORITY, is kept. NOT_AVAILABLE only fills
                // a result that is still empty.
                if (serviceDescription.getLastCreationAttemptResult() == null)
                {
                    serviceDescription.setLastCreationAttemptResult(dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NOT_AVAILABLE);
                }
                // A FATAL error, for example a missing connection pool, master system or
                // connection, is logged at WARNING. When the call is not graceful it is then
                // thrown with the connection exception, if any, as the cause.
                if (error.getErrorType() == global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL)
                {
                    m_application.getLoggingLocation().log(dramevel.ip.bi.@base.service.logging.Severity.WARNING, m_application.
                        getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.impl.Localization), "NoService",
                        new object[] { "[" + m_depth + "]", serviceDescription.getServiceType().getName() }));
                    if (graceDefault == 0)
                    {
                        throw new java.lang.RuntimeException(error.getTextWithLog(), error.getConnectionException());
                    }
                }
                else
                {
                    // A non-fatal failure, such as an unknown service type, is only logged, and
                    // the caller receives null.
                    m_application.getLoggingLocation().log(dramevel.ip.bi.@base.service.logging.Severity.WARNING, m_application.
                        getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.impl.Localization), "NoService",
                        new object[] { "[" + m_depth + "]", serviceDescription.getServiceType().getName() }));
                }
            }
            return serviceBase;
        }


        // Starts a profiling event named after the service being created, or returns null when
        // there is no application or statistic manager. System service events carry the system
        // alias, and an empty alias is shown as the master alias with a marker. Other descriptions
        // are named by service type, then by the description's class name, then by a placeholder.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {164, 33, 130, 123, 107, 130, 115, 172, 127, 17, 194, 102, 140, 113, 191, 6
, 107, 59, 166, 101, 102, 107, 107, 53, 134, 101, 107, 53, 166, 101, 107, 47
, 230, 69})]
        private global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent createStatisticEventForServiceCreation(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription)
        {
            global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent se = null;
            if (m_application != null && m_application.getStatisticManager() != null)
            {
                if (serviceDescription is global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription)
                {
                    bool collectForSystemStatistic = true;
                    // When bit value 8 of the trace mode is set, system services of the three
                    // listed type names get no profiling event.
                    if ((m_application.getTraceMode() & 8) > 0)
                    {
                        string serviceTypeName = serviceDescription.getServiceType().getName();
                        if (serviceTypeName.Equals("BICS_PROVIDER_OBJECT_SERVICES") || serviceTypeName.Equals("MASTER_SYSTEM_SETTINGS") || serviceTypeName.Equals("TRACE"))
                        {
                            collectForSystemStatistic = false;
                        }
                    }
                    if (collectForSystemStatistic)
                    {
                        global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription ssd = (global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription
                        )serviceDescription;
                        string systemAlias = ssd.getSystemAlias();
                        // For example, when the description has no alias and the master alias is
                        // "X", the event text ends with "for X [MASTER SYSTEM]". A null master
                        // alias becomes the text "null" through String.valueOf.
                        if (systemAlias == null || systemAlias.Length == 0)
                        {
                            systemAlias = global::java.lang.String.valueOf((object)m_application.getMasterSystemAlias()) + " [MASTER SYSTEM]";
                        }
                        se = m_application.getStatisticManager().startProfilingEvent(dramevel.ip.bi.util.StringUtils.concatenate("Create system service ", serviceDescription.getServiceType().getName(), " for ", systemAlias));
                    }
                }
                else
                {
                    // Names for the event fall back from the service type name, to the runtime
                    // class name of the description, to "<UNKNOWN SERVICE>" when the description
                    // itself is null.
                    if (serviceDescription != null)
                    {
                        if (serviceDescription.getServiceType() != null)
                        {
                            se = m_application.getStatisticManager().startProfilingEvent(dramevel.ip.bi.util.StringUtils.concatenate("Create service ", serviceDescription.getServiceType().getName()));
                        }
                        else
                        {
                            se = m_application.getStatisticManager().startProfilingEvent(dramevel.ip.bi.util.StringUtils.concatenate("Create service ", global::java.lang.Object.instancehelper_getClass(serviceDescription).getName()));
                        }
                    }
                    else
                    {
                        se = m_application.getStatisticManager().startProfilingEvent(dramevel.ip.bi.util.StringUtils.concatenate("Create service ", "<UNKNOWN SERVICE>"));
                    }
                }
            }
            return se;
        }


        // Scans m_services in registration order and returns the first shareable service whose
        // description equals the given one. Finding it has a side effect: the owner is registered
        // on it before it is returned. When nothing matches, it returns null and changes nothing.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {162, 122, 236, 69, 103, 146, 107, 135, 140, 135, 226, 54, 232, 79
})]
        public virtual global::dramevel.ip.bi.@base.application.service.IServiceBase getShareableService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, object owner)
        {
            int size = m_services.size();
            for (int i = 0; i < size; i++)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBase service = (global::dramevel.ip.bi.@base.application.service.IServiceBase)m_services.
                @get(i);
                if (service.isShareable())
                {
                    global::dramevel.ip.bi.@base.application.service.IServiceDescription descriptor = service.getServiceDescription();
                    if (((global::java.lang.Object)descriptor).Equals(serviceDescription))
                    {
                        service.registerOwner(owner);
                        return service;
                    }
                }
            }
            return null;
        }


        // Resolves the connection a system service should use and wraps it in a resource
        // description. Failures are written as FATAL errors and return null: no pool, no alias, or
        // no connection. The first time a connection to a non-master system is seen, it also
        // creates and immediately releases a master system settings service for that alias, unless
        // the description's properties contain IGNORE_GLOBAL_SETTINGS.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {163, 20, 140, 102, 112, 162, 103, 172, 113, 162, 177, 112, 162, 103, 194
, 163, 115, 215, 127, 20, 103, 168, 135, 210, 102, 112, 194, 114, 113, 114, 103, 109
, 124, 104, 144, 135, 233, 71, 105})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<*>;Lcom/sap/ip/" +
            "bi/base/application/impl/ServiceCreationError;)Lcom/sap/ip/bi/base/application/" +
            "service/IServiceResourceDescription;")]
        private global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription fetchConnectionResource(global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription descriptor, global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error)
        {
            global::dramevel.ip.bi.@base.service.connection.IConnectionPool pool = m_application.getConnectionPool();
            if (pool == null)
            {
                // Without a pool no system service can be created, so the error is FATAL.
                error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL, "No pool found");
                return null;
            }
            string systemAlias = descriptor.getSystemAlias();
            string masterSystemAlias = m_application.getMasterSystemAlias();
            // An empty or null alias means the master system. Only when the master alias is also
            // empty does creation fail with "No master system available".
            if (systemAlias == null || systemAlias.Length == 0)
            {
                systemAlias = masterSystemAlias;
            }
            if (systemAlias == null || systemAlias.Length == 0)
            {
                error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL, "No master system available"
                );
                return null;
            }
            // The alias used is stored on the error so that a failure report names the system.
            error.setSystemAlias(systemAlias);
            global::dramevel.ip.bi.@base.service.connection.IConnectionContainer connection = null;
            global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent se = null;
            // The connection fetch is profiled only when bit value 8 of the trace mode is clear
            // and a statistic manager exists.
            if ((m_application.getTraceMode() & 8) <= 0 && m_application.getStatisticManager() != null)
            {
                se = m_application.getStatisticManager().startProfilingEvent("Get connection");
            }
            try
            {
                // A ConnectionException is not rethrown here. It is stored on the error, and
                // createService later passes it as the cause when it throws for a FATAL error.
                connection = pool.getConnection(systemAlias, false);
            }
            catch (global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException e)
            {
                error.setConnectionException(e);
            }

            if (se != null)
            {
                m_application.getStatisticManager().endEvent(se);
            }

            if (connection == null)
            {
                // This also covers a thrown ConnectionException, which leaves connection null.
                error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL, "No system resource found"
                );
                return null;
            }
            // A null master alias makes every connection count as non-master.
            if (masterSystemAlias == null || !(masterSystemAlias.Equals(systemAlias)))
            {
                if (!m_nonMasterConnections.contains(connection))
                {
                    // Only the presence of the IGNORE_GLOBAL_SETTINGS key is checked, not its
                    // value. Such connections are not added to the set, so the check repeats on
                    // every later call.
                    bool hasGlobalSettings = descriptor.getPropertiesExt().containsKey("IGNORE_GLOBAL_SETTINGS");
                    if (!hasGlobalSettings)
                    {
                        // The connection is added to the set before the settings service is
                        // created, so a later pass for the same connection skips this block.
                        m_nonMasterConnections.@add(connection);
                        global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription msd = (global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription
                        )dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsService.SERVICE_TYPE.createServiceDescription(m_application
                        .getSessionAnchor());
                        msd.setSystemAlias(systemAlias);
                        global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsService logonService = (global::dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsService
                        )msd.createService(this, this);
                        if (logonService != null)
                        {
                            releaseService(logonService, this);
                        }
                    }
                }
            }
            // The resource wraps this manager and the connection, and checkAndCreateService passes
            // it to system service constructors.
            dramevel.ip.bi.@base.application.service.@base.BaseServiceResourceDescription resource = new dramevel.ip.bi.@base.application.service.@base.BaseServiceResourceDescription(this, connection);
            return resource;
        }


        // Builds one instance for an ALIAS or JAVA_CLASS description from one "SERVICE" entry. For
        // ALIAS, the child entries under the description's sub type name supply class names, tried
        // from the last index down. For JAVA_CLASS, the sub type name is itself the class name and
        // is tried once. It returns null when nothing fits, and a missing child list is reported
        // as a WARNING.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base" +
            "/parameter/IParameter;Lcom/sap/ip/bi/base/application/service/IServiceResourceD" +
            "escription;Lcom/sap/ip/bi/base/application/impl/ServiceCreationError;Z)Lcom/sap/" +
            "ip/bi/base/application/service/IServiceBase;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {158, 241, 163, 98, 102, 135, 101, 104, 130, 139, 107, 113, 98, 133, 104, 139
, 105, 103, 102, 101, 164, 103, 165, 102, 206, 133, 164, 135, 103, 238, 26, 237
, 106})]
        private global::dramevel.ip.bi.@base.application.service.IServiceBase createServiceBySubType(global::dramevel.ip.bi.@base.application.service.IServiceDescription descriptor, global::dramevel.ip.bi.@base.parameter.IParameter curService, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription resource, global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error, bool graceful)
        {
            int graceDefault = (graceful ? 1 : 0);
            global::dramevel.ip.bi.@base.application.service.IServiceBase sb = null;
            // The negative start value tells the ALIAS branch that no index has been tried yet.
            int lastIndex = -9999;
            global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType subType = descriptor.getSubType();
            // For an ALIAS subtype, lastIndex walks the matching child entries from the last one
            // down to index 0. The first pass sets it to Length - 1, and each later pass
            // decrements it. The loop continues only while a service is still missing, so the
            // first hit is kept. With three entries, the loop tries indices 2, 1 and 0 at most,
            // and stops at the first hit or when a break is taken.
            while (sb == null)
            {
                string subTypeName = descriptor.getSubTypeName();
                string serviceClassName;
                if (subType == global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType.ALIAS)
                {
                    if (!(curService.hasChildren()))
                    {
                        // An ALIAS entry with no children has nothing to look up, which gives a
                        // WARNING and a null result.
                        error.setErrorText(global::dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.WARNING, "No subtypes for service"
                        );
                        sb = null;
                        break;
                    }
                    global::dramevel.ip.bi.@base.parameter.IParameterList serviceList = curService.getChildList();
                    int[] indices = serviceList.getIndices(subTypeName);
                    if (indices.Length <= 0)
                    {
                        // No child entry under the sub type name ends the loop with sb still null,
                        // and no error text is set.
                        break;
                    }
                    if (lastIndex < 0)
                    {
                        lastIndex = indices.Length - 1;
                    }
                    else
                    {
                        lastIndex += -1;
                    }
                    if (lastIndex < 0)
                    {
                        break;
                    }
                    int index = indices[lastIndex];
                    // An entry without a value yields a null class name. That pass then tries
                    // nothing, and the loop moves on to the next lower index.
                    serviceClassName = serviceList.getValueWithDefault(subTypeName, index, null);
                }
                else
                {
                    serviceClassName = subTypeName;
                }
                // The result is cleared before each attempt, so a value from an earlier creation
                // does not remain on the description.
                descriptor.setLastCreationAttemptResult(null);
                if (serviceClassName != null)
                {
                    sb = checkAndCreateService(serviceClassName, descriptor, resource, error, (graceDefault != 0));
                }
                // JAVA_CLASS gets exactly one attempt, with the sub type name used directly as the
                // class name.
                if (subType != global::dramevel.ip.bi.@base.application.service.IServiceDescription.SubType.ALIAS)
                {
                    break;
                }
            }
            return sb;
        }


        // Builds instances from a "SERVICE" entry that holds a class name as its own value, child
        // entries, or both. The entry's own value is tried first. Only when it yields no service
        // are the children tried, one class per child name. The method returns null after a FATAL
        // error. When no class name was found at all, the description is marked
        // NO_APPLICABLE_IMPLEMENTATION.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base" +
            "/parameter/IParameter;Lcom/sap/ip/bi/base/application/service/IServiceResourceD" +
            "escription;Lcom/sap/ip/bi/base/application/impl/ServiceCreationError;ZZ)Ljava/ut" +
            "il/List<+Lcom/sap/ip/bi/base/application/service/IServiceBase;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 5, 70, 102, 98, 99, 135, 107, 104, 142, 102, 168, 163, 113, 98, 133
, 140, 113, 104, 201, 119, 139, 105, 138, 141, 108, 137, 104, 135, 99, 142, 102
, 136, 102, 197, 135, 136, 135, 108, 136, 133, 232, 28, 239, 108, 103, 235, 69})]
        private global::java.util.List createMultipleServicesByGroup(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor, global::dramevel.ip.bi.@base.parameter.IParameter curService, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription resource, global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error, bool graceful, bool prepare)
        {
            int grace_default = (graceful ? 1 : 0);
            int prepare_default = (prepare ? 1 : 0);
            global::java.util.ArrayList services = new global::java.util.ArrayList();
            global::dramevel.ip.bi.@base.application.service.IServiceBase service = null;
            // Becomes 1 as soon as any class name is found, whether or not instantiation succeeds.
            // It stays 0 only when neither the entry nor its children carry a value.
            int highestAssignmentLevel = 0;
            serviceDescriptor.setLastCreationAttemptResult(null);
            if (curService.hasValue())
            {
                string serviceClassName = curService.getValue();
                service = checkAndCreateService(serviceClassName, serviceDescriptor, resource, error, (grace_default != 0));
                if (service != null)
                {
                    services.@add(service);
                }
                highestAssignmentLevel = 1;
            }
            // A FATAL error, set here or earlier in the same error object, makes the method return
            // null instead of a list.
            if (error.getErrorType() == dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL)
            {
                services = null;
            }
            else
            {
                if (service == null || prepare_default == 0)
                {
                    // Children are tried only when the entry's own value gave no service. When the
                    // own value succeeded, the outer branch changes nothing, because the level is
                    // already 1.
                    if (service == null && curService.hasChildren())
                    {
                        global::dramevel.ip.bi.@base.parameter.IParameterList serviceList = curService.getChildList();
                        string[] names = serviceList.getNames();
                        {
                            foreach (string subTypeName in names)
                            {
                                int[] indices = serviceList.getIndices(subTypeName);
                                if (indices.Length > 0)
                                {
                                    // Only the last index of each child name is used. For example,
                                    // a name with indices {1, 4} tries only the value at index 4.
                                    int index = indices[indices.Length - 1];
                                    global::dramevel.ip.bi.@base.parameter.IParameter subService = serviceList.getParameter(subTypeName, index);
                                    if (subService.hasValue())
                                    {
                                        string serviceClass = subService.getValue();
                                        // The previous result is saved and cleared around each
                                        // attempt. If the attempt leaves a result, the saved one
                                        // is restored only when it was NO_AUTHORITY. If the
                                        // attempt leaves none, the saved result is restored, so a
                                        // NO_AUTHORITY from one child survives later children.
                                        global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult sr = serviceDescriptor.getLastCreationAttemptResult();
                                        serviceDescriptor.setLastCreationAttemptResult(null);
                                        highestAssignmentLevel = 1;
                                        service = checkAndCreateService(serviceClass, serviceDescriptor, resource, error, (grace_default != 0))
                                        ;
                                        if (service != null)
                                        {
                                            services.@add(service);
                                            // In prepare mode the first child that yields a
                                            // service ends the scan. Otherwise one instance per
                                            // child name is collected.
                                            if (prepare_default != 0)
                                            {
                                                break;
                                            }
                                        }
                                        if (sr != null)
                                        {
                                            global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult currentSr = serviceDescriptor.getLastCreationAttemptResult();
                                            if (currentSr != null)
                                            {
                                                if (sr == global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NO_AUTHORITY)
                                                {
                                                    serviceDescriptor.setLastCreationAttemptResult(sr);
                                                }
                                            }
                                            else
                                            {
                                                serviceDescriptor.setLastCreationAttemptResult(sr);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (highestAssignmentLevel == 0)
                    {
                        // Set only when no class name was found anywhere. A class name that exists
                        // but fails to instantiate keeps whatever result was set before.
                        serviceDescriptor.setLastCreationAttemptResult(global::dramevel.ip.bi.@base.application.@base.ServiceCreationResult.NO_APPLICABLE_IMPLEMENTATION);
                    }
                }
            }
            return services;
        }


        // Instantiates one class name through the object factory and returns it as a service, or
        // null. The constructor arguments depend on the description. A system description gets
        // resource, description and application, and a null resource is FATAL. Other descriptions
        // get description plus application, or description plus this manager when there is no
        // application. A class without such a constructor is instantiated without arguments and
        // set up through IServiceBaseSetup.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lc" +
            "om/sap/ip/bi/base/application/service/IServiceResourceDescription;Lcom/sap/ip/b" +
            "i/base/application/impl/ServiceCreationError;Z)Lcom/sap/ip/bi/base/application/" +
            "service/IServiceBase;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {158, 225, 99, 198, 107, 102, 113, 162, 127, 56, 144, 127, 39, 133, 191, 34
, 107, 152, 102, 121, 194, 102, 134, 127, 7, 226, 69, 107, 102, 127, 70, 101
, 223, 70})]
        private global::dramevel.ip.bi.@base.application.service.IServiceBase checkAndCreateService(string className, global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescriptor, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription resource, global::dramevel.ip.bi.@base.application.impl.ServiceCreationError error, bool graceful)
        {
            int graceDefault = (graceful ? 1 : 0);
            global::dramevel.ip.bi.@base.service.objectfactory.IObjectFactory oFac = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
            object sb;
            if (serviceDescriptor is global::dramevel.ip.bi.@base.application.service.ISystemServiceDescription)
            {
                if (resource == null)
                {
                    error.setErrorText(dramevel.ip.bi.@base.application.service.IServiceCreationError.ErrorType.FATAL, "Resource description is null: not allowed for ISystemServiceDescription");
                    return null;
                }
                sb = (global::dramevel.ip.bi.@base.application.service.IServiceBase)oFac.instantiateObjectIfPossible(getSessionAnchor(), className, new global::java.lang.Class[]{typeof(dramevel.ip.bi.@base.application.service.IServiceResourceDescription),typeof(dramevel.ip.bi.@base.application.service.ISystemServiceDescription),typeof(global::dramevel.ip.bi.@base.application.IApplicationBase)}, new object[]{resource,serviceDescriptor,m_application});
            }
            else
            {
                if (m_application != null)
                {
                    sb = (global::dramevel.ip.bi.@base.application.service.IServiceBase)oFac.instantiateObjectIfPossible(getSessionAnchor(), className, new global::java.lang.Class[]{typeof(dramevel.ip.bi.@base.application.service.IServiceDescription),typeof(global::dramevel.ip.bi.@base.application.IApplicationBase)}, new object[]{serviceDescriptor,m_application});
                }
                else
                {
                    sb = (global::dramevel.ip.bi.@base.application.service.IServiceBase)oFac.instantiateObjectIfPossible(getSessionAnchor(), className, new global::java.lang.Class[]{typeof(dramevel.ip.bi.@base.application.service.IServiceDescription),typeof(dramevel.ip.bi.@base.application.service.IServiceManagement)}, new object[]{serviceDescriptor,this});
                }
            }
            // The fallback uses the no-argument instantiation, and the new object receives its
            // description, service manager, application and resource through setupService.
            if (sb == null)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBaseSetup sbs = (global::dramevel.ip.bi.@base.application.service.IServiceBaseSetup)oFac.instantiateObjectIfPossible(m_application.getSessionAnchor(), className);
                if (sbs != null)
                {
                    sbs.setupService(serviceDescriptor, m_application.getServiceManager(), m_application, resource);
                    sb = sbs;
                }
            }
            // Graceful creation drops an instance that reports itself not applicable, and that
            // instance is then logged as skipped. An object that is not an IServiceBase raises
            // IncompatibleClassChangeError here.
            if (sb != null && graceDefault != 0)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBase candidate = sb as dramevel.ip.bi.@base.application.service.IServiceBase;
                if (candidate == null)
                {
                    throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.application.service.IServiceBase");
                }
                if (!(candidate.isApplicable()))
                {
                    sb = null;
                }
            }
            // Logging happens only with an application. Skipped or missing classes are logged at
            // DEBUG and found ones at INFO, each with the current depth.
            if (m_application != null)
            {
                if (sb == null)
                {
                    m_application.getLoggingLocation().log(dramevel.ip.bi.@base.service.logging.Severity.DEBUG, m_application.
                        getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.impl.Localization), "SkippingService",
                        new object[] { "[" + m_depth + "]", className }));
                }
                else
                {
                    m_application.getLoggingLocation().log(dramevel.ip.bi.@base.service.logging.Severity.INFO, m_application.
                        getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.impl.Localization), "FoundService",
                        new object[] { "[" + m_depth + "]", className }));
                }
            }

            global::dramevel.ip.bi.@base.application.service.IServiceBase result = sb as dramevel.ip.bi.@base.application.service.IServiceBase;
            // Any object that was created but is not an IServiceBase raises
            // IncompatibleClassChangeError instead of being returned.
            if (result == null && sb != null)
            {
                throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.base.application.service.IServiceBase");
            }
            return result;
        }


        // Removes one owner from a registered service. When no owner is left, the service is
        // removed from m_services and destroyed. Unless keepChildrenAlive is true, the release
        // then spreads to every remaining service that had it as an owner. A service that is not
        // in m_services is ignored.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {158, 198, 131, 113, 103, 135, 107, 109, 166, 142, 101, 98, 172, 101, 109
, 137, 168, 105, 104, 233, 60, 226, 70, 140, 137, 98, 229, 48, 232, 59, 227, 92
})]
        public void releaseService(global::dramevel.ip.bi.@base.application.service.IService service, object owner, bool keepChildrenAlive)
        {
            int keepChildren = (keepChildrenAlive ? 1 : 0);
            if (m_services.contains(service))
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBase sb = (global::dramevel.ip.bi.@base.application.service.IServiceBase)service;
                sb.unregisterOwner(owner);
                // A service with owners left stays registered, so shared services live until their
                // last owner releases them.
                if (sb.countRegisteredOwners() == 0)
                {
                    m_services.@remove(sb);
                    sb.destroy();
                    // keepChildrenAlive=true skips the scan, so the children keep the released
                    // service as a stale owner.
                    int recheck = ((keepChildren != 0) ? 0 : 1);
                    int run = recheck;
                    int oldCount;
                    while (run != 0)
                    {
                        run = 0;
                        // Each remaining service with owners has the released service unregistered
                        // as an owner. The inner do-while repeats the unregister while the owner
                        // count keeps falling, which removes repeated registrations of the same
                        // owner.
                        for (global::java.util.Iterator it = m_services.iterator(); it.hasNext();)
                        {
                            global::dramevel.ip.bi.@base.application.service.IServiceBase childService = (global::dramevel.ip.bi.@base.application.service.IServiceBase
                            )it.next();
                            int childCount = childService.countRegisteredOwners();
                            if (childCount > 0)
                            {
                                int newCount = childCount;
                                do
                                {
                                    oldCount = newCount;
                                    childService.unregisterOwner(sb);
                                    newCount = childService.countRegisteredOwners();
                                }
                                while (oldCount > newCount);
                                if (childService.countRegisteredOwners() == 0)
                                {
                                    // A child left without owners is released recursively, which
                                    // can remove further services. The scan then restarts from the
                                    // start of m_services instead of going on with the old
                                    // iterator. Example: releasing A, which owns B, which owns C,
                                    // releases B here, and B's release releases C.
                                    releaseService(childService, sb);
                                    run = 1;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }


        // Same as the three-argument form with keepChildrenAlive=false, so releases spread to
        // dependent services.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {162, 171, 105
})]
        public void releaseService(global::dramevel.ip.bi.@base.application.service.IService service, object owner)
        {
            releaseService(service, owner, false);
        }


        // Releases several services with matching owners. Before any release, every service that
        // supports preparation adds SERVICE_RELEASE steps to one shared context, and those steps
        // run once. A single service skips the preparation step. The owners list holds either one
        // shared owner or one owner per service.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {162, 234, 113, 161, 108, 109, 110, 195, 113, 103, 109, 107, 104, 108, 238
, 59, 237, 73, 166, 103, 109, 98, 108, 105, 101, 169, 233, 55, 237, 75})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/util/" +
            "List<Ljava/lang/Object;>;)V")]
        public virtual void releaseAndPrepareMultipeSerices(global::java.util.List services, global::java.util.List owners)
        {
            if (services == null || services.size() == 0)
            {
                return;
            }
            // Like batch creation, a single service is released directly with owners.get(0) and no
            // preparation step runs.
            if (services.size() == 1)
            {
                global::dramevel.ip.bi.@base.application.service.IService service = (global::dramevel.ip.bi.@base.application.service.IService)services.
                @get(0);
                releaseService(service, owners.@get(0));
                return;
            }
            // This context takes its anchor from the application, not from m_sessionAnchor.
            global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext pc = new global::dramevel.ip.bi.@base.application.preparation.impl.PreparationContext(
            m_application.getSessionAnchor());
            for (int i = 0; i < services.size(); i++)
            {
                global::dramevel.ip.bi.@base.application.service.IService service = (global::dramevel.ip.bi.@base.application.service.IService)services.
                @get(i);
                if (service is global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport)
                {
                    global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport support = (global::dramevel.ip.bi.@base.application.preparation.IPreparationSupport
                    )service;
                    if (support.supportsPreparation())
                    {
                        support.prepareForEvent(global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.SERVICE_RELEASE, pc);
                    }
                }
            }
            // All release preparation steps finish before the first service is released in the
            // next loop.
            pc.executePreparationSteps();
            for (int i = 0; i < services.size(); i++)
            {
                global::dramevel.ip.bi.@base.application.service.IService service = (global::dramevel.ip.bi.@base.application.service.IService)services.
                @get(i);
                object owner;
                if (owners.size() == 1)
                {
                    owner = owners.@get(0);
                }
                else
                {
                    owner = owners.@get(i);
                }
                // Uses the cascading two-argument release for each service in list order.
                releaseService(service, owner);
            }
        }


        // Writes one SERVICE node for child, with its type, system alias and name attributes. It
        // adds the child's own support or service information depending on onlyServiceSupport. It
        // then nests a node for every later entry in m_services that has child as an owner. Write
        // failures are turned into JAVA_EXCEPTION nodes inside the node, except during RFC trace
        // replay, when they are wrapped and rethrown.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {158, 140, 131, 145, 134, 123, 193, 107, 119, 199, 140, 141, 102, 159, 26
, 223, 99, 119, 114, 223, 79, 140, 108, 137, 127, 15, 159, 119, 223, 91, 108
, 159, 25, 159, 99, 223, 91, 127, 15, 159, 94, 223, 91, 134, 141, 127, 85
, 169, 127, 15, 159, 109, 223, 91, 108, 159, 25, 159, 99, 223, 91, 127, 15
, 159, 94, 223, 91, 102, 108, 191, 101, 103, 104, 98, 104, 130, 102, 242, 70
, 38, 233, 69, 119, 114, 198, 173, 138, 148, 110, 112, 229, 58, 236, 74, 102})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;[ZILcom/sap/ip/bi/base/application/servi" +
            "ce/IService;Z)V")]
        private void addSupportInformation(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, bool[] supportChecked, int depth, global::dramevel.ip.bi.@base.application.service.IService child, bool onlyServiceSupport)
        {
            int onlyServices = (onlyServiceSupport ? 1 : 0);
            int isRFCTraceReplay = (m_application.getSessionAnchor().isRfcTraceReplayActive() ? 1 : 0);
            // During RFC trace replay, services of type BICS_PROVIDER_OBJECT_SERVICES are left out
            // entirely, together with anything nested under them.
            if (isRFCTraceReplay != 0 && "BICS_PROVIDER_OBJECT_SERVICES".Equals(child.getServiceType().getName()))
            {
                return;
            }
            domWriter.addNode("SERVICE");
            domWriter.addNodeAttribute("type", child.getServiceType().getName());
            // The writer's level right after opening SERVICE is recorded so that the error path
            // can close any nodes left open by a failing writer.
            int curLevel = domWriter.getNodeLevel();
            try
            {
                if (child is dramevel.ip.bi.@base.application.service.ISystemService)
                {
                    try
                    {
                        global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription sd = ((global::dramevel.ip.bi.@base.application.service.ISystemService
                        )child).getSystemDescription();
                        if (sd != null)
                        {
                            domWriter.addNodeAttribute("systemAlias", sd.getSystemAlias());
                        }
                    }
                    catch (global::java.lang.UnsupportedOperationException e)
                    {
                        // A system service whose description access is unsupported gets a
                        // JAVA_EXCEPTION child node instead of a systemAlias attribute.
                        domWriter.addNode("JAVA_EXCEPTION", global::java.lang.Object.instancehelper_getClass(e).getName());
                        domWriter.addNodeAttribute("text", e.getMessage());
                        domWriter.nodeCompleted();
                    }
                }
                if (child is dramevel.ip.bi.@base.application.@base.IObject)
                {
                    global::dramevel.ip.bi.@base.application.@base.IObject namedObject = (global::dramevel.ip.bi.@base.application.@base.IObject)child;
                    // Each name attribute is protected on its own. A failing getter puts its
                    // exception message in the attribute value, and the remaining attributes are
                    // still written.
                    try
                    {
                        domWriter.addNodeAttribute("name", namedObject.getName());
                    }
                    catch (global::java.lang.Exception e)
                    {
                        domWriter.addNodeAttribute("name", e.getMessage());
                    }
                    try
                    {
                        if (namedObject.hasAlternativeName())
                        {
                            domWriter.addNodeAttribute("alternativeName", namedObject.getAlternativeName());
                        }
                    }
                    catch (global::java.lang.Exception e)
                    {
                        domWriter.addNodeAttribute("alternativeName", e.getMessage());
                    }
                    try
                    {
                        domWriter.addNodeAttribute("text", namedObject.getText());
                    }
                    catch (global::java.lang.Exception e)
                    {
                        domWriter.addNodeAttribute("text", e.getMessage());
                    }
                }
                // onlyServiceSupport picks the interface: full support information when it is
                // false, service information when it is true.
                if (onlyServices == 0 && child is global::dramevel.ip.bi.@base.application.service.ISupportInfoWriter)
                {
                    ((global::dramevel.ip.bi.@base.application.service.ISupportInfoWriter)child).addSupportInformation(domWriter);
                }
                if (onlyServices != 0 && child is global::dramevel.ip.bi.@base.application.service.IServiceInfoWriter)
                {
                    ((global::dramevel.ip.bi.@base.application.service.IServiceInfoWriter)child).addServiceInformation(domWriter);
                }
            }
            catch (global::java.lang.Exception e)
            {
                // In replay mode any write failure aborts the whole output by rethrowing it
                // wrapped.
                if (isRFCTraceReplay != 0)
                {
                    dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
                    global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException re = new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException(e
                    );
                    throw re;
                }
                // Closes every node opened below the SERVICE node, so the JAVA_EXCEPTION node
                // lands directly inside it.
                while (curLevel < domWriter.getNodeLevel())
                {
                    domWriter.nodeCompleted();
                }
                domWriter.addNode("JAVA_EXCEPTION", global::java.lang.Object.instancehelper_getClass(e).getName());
                domWriter.addNodeAttribute("text", e.getMessage());
                domWriter.nodeCompleted();
            }
            // Only entries after position depth are searched for children, which relies on owners
            // being registered before their children. A child that was already written passes true
            // as onlyServiceSupport, so a second appearance carries only service information.
            // Every child found is then marked as checked.
            for (int n = m_services.size(), i = depth + 1; i < n; i++)
            {
                global::dramevel.ip.bi.@base.application.service.IServiceBase service = (global::dramevel.ip.bi.@base.application.service.IServiceBase
                )m_services.@get(i);
                if (service.isOwner(child))
                {
                    addSupportInformation(domWriter, supportChecked, i, service, supportChecked[i]);
                    supportChecked[i] = true;
                }
            }
            // Closes the SERVICE node opened at the start, including after a handled error.
            domWriter.nodeCompleted();
        }


        // Leaves every field unset. setupServiceManagement must run before the instance is used,
        // as createServiceManagement does.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(55)]
        public ServiceManagement()
        {
        }


        // Creates the instance through the object factory with the given session anchor, then
        // initializes it through setupServiceManagement before returning it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 118, 131, 123, 137})]
        public static global::dramevel.ip.bi.@base.application.impl.IServiceManagementInternal createServiceManagement(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.@base.application.IApplicationBase application, bool gracefulDefault)
        {
            int defaultValue = (gracefulDefault ? 1 : 0);
            IServiceManagementInternal sm = (IServiceManagementInternal)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance()
.instantiateObject(sessionAnchor, typeof(ServiceManagement));
            sm.setupServiceManagement(sessionAnchor, application, (defaultValue != 0));
            return sm;
        }


        // Resets the whole state: an empty service list with capacity 10, an empty connection set,
        // and depth -1, so the first createService logs depth 0.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 116, 131, 103, 103, 103, 205, 107, 103})]
        public virtual void setupServiceManagement(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.@base.application.IApplicationBase application, bool gracefulDefault)
        {
            int defaultValue = (gracefulDefault ? 1 : 0);
            m_sessionAnchor = sessionAnchor;
            m_application = application;
            m_gracefulDefault = (defaultValue != 0);
            m_services = new global::java.util.ArrayList(10);
            m_nonMasterConnections = new global::java.util.HashSet();
            m_depth = -1;
        }


        // Destroys every registered service, in list order, with one exception. A statistic
        // service at position 0 is passed over while other services remain, so it is destroyed
        // after them. A failing destroy is logged when a logging location exists, and the service
        // is removed anyway. A second call returns at once, because the finally block sets
        // m_services to null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {70, 107, 225, 72, 178, 124, 210, 127, 2, 159, 17, 112, 223, 25, 255, 22
, 47, 241, 83, 127, 21, 103, 103, 103, 103, 103, 232, 59, 103, 103, 103, 103
, 135})]
        public virtual void destroy()
        {
            if (m_services == null)
            {
                return;
            }
            try
            {
                while (m_services.size() > 0)
                {
                    global::dramevel.ip.bi.@base.application.service.IServiceBase firstService = (global::dramevel.ip.bi.@base.application.service.IServiceBase)m_services.@get(0);
                    // For example, with [statistic, A, B] the order is A, then B, then the
                    // statistic service.
                    if (firstService is global::dramevel.ip.bi.@base.application.statistic.IStatisticService && m_services.size() > 1)
                    {
                        firstService = (global::dramevel.ip.bi.@base.application.service.IServiceBase)m_services.@get(1);
                    }
                    try
                    {
                        firstService.destroy();
                    }
                    catch (java.lang.Exception t)
                    {
                        if (m_application.getLoggingLocation() != null)
                        {
                            m_application.getLoggingLocation().catching(t);
                        }
                    }
                    // The service is removed after destroy whether or not destroy threw, so the
                    // loop cannot stall on a service that keeps failing.
                    m_services.@remove(firstService);
                }
            }
            finally
            {
                // Runs even if the loop throws. Afterwards getServices returns null, and calls
                // that use m_application directly will fail.
                m_nonMasterConnections = null;
                m_services = null;
                m_depth = 0;
                m_application = null;
                m_lastServiceCreationError = null;
            }
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(162)]
        public virtual global::dramevel.ip.bi.@base.application.service.IService createService(global::dramevel.ip.bi.@base.application.service.ServiceType serviceType, object owner)
        {
            // Creation from a bare ServiceType is not supported here; it always throws.
            throw new global::java.lang.UnsupportedOperationException();
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(167)]
        public virtual global::dramevel.ip.bi.@base.application.service.IService createService(global::dramevel.ip.bi.@base.application.service.ServiceType serviceType, object owner, bool graceful)
        {
            // Also not supported, whatever the graceful flag.
            throw new global::java.lang.UnsupportedOperationException();
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {123, 103, 104})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljav" +
            "a/lang/Object;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;" +
            ">;")]
        public virtual global::java.util.List createAndPrepareMultipleService(global::java.util.List serviceDescriptions, object owner)
        {
            // Wraps the single owner in a one-element list, which the batch method shares across
            // all descriptions.
            global::java.util.ArrayList owners = new global::java.util.ArrayList(1);
            owners.@add(owner);
            return createAndPrepareMultipleService(serviceDescriptions, owners);
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(367)]
        public virtual global::dramevel.ip.bi.@base.application.service.IService createService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, object owner)
        {
            // Uses the graceful flag chosen in setupServiceManagement.
            return createService(serviceDescription, owner, m_gracefulDefault);
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {162, 223, 103, 104, 104})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/lang/O" +
            "bject;)V")]
        public virtual void releaseAndPrepareMultipeSerices(global::java.util.List services, object owner)
        {
            // Wraps the single owner so that the batch release uses it for every service.
            global::java.util.ArrayList owners = new global::java.util.ArrayList(1);
            owners.@add(owner);
            releaseAndPrepareMultipeSerices(services, owners);
        }


        // Writes a SERVICES node. Each service in m_services that has not already been written as
        // someone's child becomes a top-level SERVICE node carrying its full support information.
        // supportChecked, indexed by list position, stops a service that was written nested from
        // being written again at the top level.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {163, 102, 139, 124, 108, 167, 103, 104, 114, 100, 235, 60, 232, 74, 102})]
        public virtual void addSupportInformation(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addNode("SERVICES");
            if (m_services != null && m_services.size() > 0)
            {
                int size = m_services.size();
                // Sized once from the list size, so positions in supportChecked match positions in
                // m_services while the tree is written.
                bool[] supportChecked = new bool[size];
                for (int i = 0; i < size; i++)
                {
                    if (!(supportChecked[i]))
                    {
                        global::dramevel.ip.bi.@base.application.service.IService child = (global::dramevel.ip.bi.@base.application.service.IService
                        )m_services.@get(i);
                        supportChecked[i] = true;
                        addSupportInformation(domWriter, supportChecked, i, child, false);
                    }
                }
            }
            domWriter.nodeCompleted();
        }


        // Same traversal as addSupportInformation, but each top-level service writes its service
        // information instead of its support information.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {163, 130, 139, 124, 108, 167, 103, 104, 114, 100, 235, 60, 232, 74, 102})]
        public virtual void addServiceInformation(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addNode("SERVICES");
            if (m_services != null && m_services.size() > 0)
            {
                int size = m_services.size();
                bool[] supportChecked = new bool[size];
                for (int i = 0; i < size; i++)
                {
                    if (!(supportChecked[i]))
                    {
                        global::dramevel.ip.bi.@base.application.service.IService child = (global::dramevel.ip.bi.@base.application.service.IService
                        )m_services.@get(i);
                        supportChecked[i] = true;
                        addSupportInformation(domWriter, supportChecked, i, child, true);
                    }
                }
            }
            domWriter.nodeCompleted();
        }


        // Null until the first three-argument createService call and again after destroy.
        public virtual global::dramevel.ip.bi.@base.application.service.IServiceCreationError getLastServiceCreationError()
        {
            return m_lastServiceCreationError;
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1230)]
        public virtual string getClientName()
        {
            // Delegates to the application, which must still be set.
            return m_application.getClientName();
        }


        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/service/IServiceBase;>;")]
        public virtual global::java.util.List getServices()
        {
            // Returns the internal list itself, so changes made by the caller change the registry.
            return m_services;
        }


        // Exposes getShareableService through the interface signature that returns IService, and
        // forwards the call unchanged.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Public)]
        [global::IKVM.Attributes.NameSigAttribute("getShareableService", "(Ldramevel.ip.bi.base.application.service.IServiceDescription;Ljava.lang.Object;)L" +
            "dramevel.ip.bi.base.application.service.IService;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        public virtual global::dramevel.ip.bi.@base.application.service.IService __n3d18d58455ae8ba3dac7d66a(global::dramevel.ip.bi.@base.application.service.IServiceDescription isd, object o)
        {
            return getShareableService(isd, o);
        }


        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::dramevel.ip.bi.@base.application.service.IService dramevel.ip.bi.@base.application.service.IServiceManagement.getShareableService(global::dramevel.ip.bi.@base.application.service.IServiceDescription a, object b)
        {
            // The explicit interface implementation forwards to the method above, so calls through
            // IServiceManagement also register the owner on a match.
            return __n3d18d58455ae8ba3dac7d66a(a, b);
        }
    }
}
