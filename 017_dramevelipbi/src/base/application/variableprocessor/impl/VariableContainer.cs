/*
 * Keeps the variables and variable processors of one application service in a single
 * insertion-ordered component list, and lazily rebuilds from it three flattened lists: all
 * variables, input-enabled variables and state variables. Methods that add or remove components
 * only set the forceRedoMerge flag; every reader calls setupVariables first, which replays the
 * component list and, when merging is on, folds equal variables into one entry. Checking,
 * submitting, cancelling and state synchronization are passed to child processors in fill-in
 * order, and the combined outcome is cached in the checkOk, submitted and changedValues flags,
 * which onEvent resets whenever a component reports a change. Variable state is written to and
 * read from DOM or XML in ascending processing-priority order, and variants are applied through a
 * variant catalog service that is created on demand. setupService must run before any other
 * member, since it creates the lists and the event helpers.
 */
namespace dramevel.ip.bi.@base.application.variableprocessor.impl {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.logging;
    using dramevel.ip.bi.@base.command;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.application.service.@base;
    using dramevel.ip.bi.@base.@event;
    using dramevel.ip.bi.@base.@event.impl;
    using dramevel.ip.bi.util.builder.bi;
    using dramevel.ip.bi.@base.service.xml;
    using dramevel.ip.bi.@base.parameter;
    using dramevel.ip.bi.@base.application.message;
    using dramevel.ip.bi.@base.application.variables;
    using dramevel.ip.bi.@base.application.variableprocessor;
    using dramevel.ip.bi.@base.application.variableprocessor.variants;

    /// <summary>
    /// The container is also its own root variable processor, so it can be nested inside other
    /// containers and compared by root in contains.
    /// </summary>
    [Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableContainer;>;" +
        "Lcom/sap/ip/bi/base/application/variableprocessor/IVariableContainerInternal;Lcom/sap/ip/bi/base/event/IEventListenerDestroyable;" +
        "Lcom/sap/ip/bi/base/service/xml/IStateDomReader;Lcom/sap/ip/bi/base/service/xml/IStateDomWriter;")]
    [Implements(new string[] {
        "dramevel.ip.bi.base.application.variableprocessor.IVariableContainerInternal",
        "dramevel.ip.bi.base.event.IEventListenerDestroyable",
        "dramevel.ip.bi.base.service.xml.IStateDomReader",
        "dramevel.ip.bi.base.service.xml.IStateDomWriter"})]
    public sealed class VariableContainer : BaseService, IVariableContainerInternal, IEventListenerDestroyable, IStateDomReader, IStateDomWriter {
    
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static BILogger logger;
    
        private static global::java.lang.reflect.Method GET_VARIABLE_METHOD;
    
        // Created in setupService and released in destroy; addEventSource and removeEventSource
        // delegate to it.
        private EventListenerHelper eventListenerHelper;
    
        // Dispatches every event this container raises to the listeners registered through
        // registerEventListener; it stays null until setupService runs.
        private IEventSourceHelperBase eventSourceHelper;
    
        // The source list from which all derived lists are rebuilt. It holds processors and the
        // processor-variable wrappers made by addVariable, in the order they were added, and
        // destroy sets it to null.
        [Signature("Ljava/util/List<Ljava/lang/Object;>;")]
        private global::java.util.List variablesFillInOrder;
    
        // The subset of added processors that are external containers. They receive the merge flag
        // and can be looked up by system alias.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainer;>;")]
        private global::java.util.List externalContainers;
    
        // Derived list rebuilt by setupVariables; with merging on it can hold fewer entries than
        // variables were added, because merged variables share one entry.
        private IVariableList variables;
    
        // Derived subset of variables holding only entries whose variable was input enabled when
        // added.
        private IVariableList inputVariables;
    
        // Derived subset of variables holding only entries that report themselves as state
        // variables.
        private IVariableList stateVariables;
    
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainer;>;")]
        private global::java.util.List unmodifiableExternalContainers;
    
        // Requestor whose variant context name and type every requestor shares, or null; it is
        // cleared whenever components are added or removed.
        private IVariableRequestor specificVariantCatalogForRequestor;
    
        // True once supportsVariants has scanned the requestors, so the scan runs only once until
        // the components change.
        private bool specificVariantCatalogForRequestorChecked;
    
        // Dirty flag for the derived lists. Adding or removing components, changing the merge flag
        // and setup-change events set it; setupVariables clears it.
        private bool forceRedoMerge;
    
        // Highest effective processing priority seen in the last rebuild; it bounds the priority
        // passes in writeStateIntoDom.
        private int maxProcessingPriority;
    
        private bool merge;
    
        // Cached result of the last full check. Any event from a component or a rebuild resets it,
        // so the next checkValues runs the checks again.
        private bool checkOk;
    
        // Set when a change event arrives and cleared by a rebuild or a successful submit;
        // submitVariables skips work only while it is false.
        private bool changedValues;
    
        // Variant last applied or set; onEvent clears it on any component event, and submit and
        // write restore it afterwards.
        private IVariant lastVariant;
    
        // Re-entrancy guard for submitVariables; while it is set, onEvent does not forward events.
        private bool inSubmitOperation;
    
        // Read-only view of variablesFillInOrder, created once on first request; it shows later
        // changes to the list.
        [Signature("Ljava/util/List<Ljava/lang/Object;>;")]
        private global::java.util.List unmodifiableVariablesFillInOrder;
    
        private IVariantCatalogService variantCatalogService;
    
        // Submission flag; isSubmitted may clear it after asking the child processors again.
        private bool submitted;
    
        // Created on first use by any of the XML or DOM state methods, always with the root
        // element name VARIABLES.
        private StateSerializerHelper serializerHelper;
    
        [HideFromJava()]
        IApplication dramevel.ip.bi.@base.application.service.IService.getApplication() {
            return getApplication();
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        public static void fsw() {
        }
    
        // Adds one variable to the derived lists only, leaving variablesFillInOrder alone;
        // setupVariables calls it while replaying the component list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addVariableNoFillOrder(IVariableBase variable) {
            // A processing priority of 0 means unset and falls back to the default of the variable
            // type; for example, priority 0 with a type default of 3 gives 3, which raises
            // maxProcessingPriority from 2 to 3.
            int processingPriority = variable.getProcessingPriority();
            if (processingPriority == 0) {
                processingPriority = variable.getVariableType().getDefaultProcessingPriority();
            }
            if (maxProcessingPriority < processingPriority) {
                maxProcessingPriority = processingPriority;
            }
            // With merging on, the variable is offered to each existing entry in order; the first
            // entry whose add accepts it absorbs it, and the method returns without a new entry,
            // event or flag change.
            if (merge && ((global::java.util.List)variables).size() > 0) {
                int i = 0;
                int size = ((global::java.util.List)variables).size();
                while (i < size) {
                    IProcessorVariableBaseInt existing = (IProcessorVariableBaseInt)((global::java.util.List)variables).get(i);
                    if (existing.add(variable)) {
                        return;
                    }
                    i++;
                }
            }
            // No entry absorbed the variable, so it gets its own wrapper, which becomes a new
            // entry in the derived lists.
            IProcessorVariableBaseInt processorVariable = ProcessorVariable.createProcessorVariable(this, variable);
            ((global::java.util.List)variables).add((object)processorVariable);
            ISessionAnchor sessionAnchor = getSessionAnchor();
            // The container listens to each new wrapper so that value changes reach onEvent.
            processorVariable.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
            if (variable.isInputEnabled()) {
                ((global::java.util.List)inputVariables).add((object)processorVariable);
            }
            if (processorVariable.isStateVariable()) {
                ((global::java.util.List)stateVariables).add((object)processorVariable);
            }
            // One setup-change event is raised for each new entry, on top of the one
            // setupVariables raises at the end of a rebuild.
            raiseEvent(IVariableProcessor.VARIABLE_SETUP_CHANGE);
            // A new entry has not been checked yet, so the cached check result no longer holds.
            checkOk = false;
            changedValues = false;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void raiseEvent(EventType eventType) {
            ((IEventSourceHelper)eventSourceHelper).raiseEvent(eventType);
        }
    
        // Does nothing unless forceRedoMerge is set. Otherwise it drops the old derived lists and
        // replays the component list in fill-in order, expanding each processor into its
        // variables, so earlier variables are the ones that absorb later ones when merging.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setupVariables() {
            if (!forceRedoMerge) {
                return;
            }
            // The flag is cleared before the rebuild, so a listener of the setup-change events
            // raised during it reads the lists without starting a rebuild of its own.
            forceRedoMerge = false;
            // Listeners are removed from the old wrappers before they are discarded, so those
            // wrappers no longer report changes to this container.
            global::java.util.Iterator iterator = ((global::java.util.List)variables).iterator();
            while (iterator.hasNext()) {
                IProcessorVariableBase processorVariable = (IProcessorVariableBase)iterator.next();
                processorVariable.unregisterEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
            }
            ((global::java.util.List)variables).clear();
            // The maximum is reset so it reflects only the variables of this rebuild.
            maxProcessingPriority = 0;
            ((global::java.util.List)inputVariables).clear();
            ((global::java.util.List)stateVariables).clear();
            checkOk = false;
            changedValues = false;
            global::java.util.Iterator iterator1 = variablesFillInOrder.iterator();
            while (iterator1.hasNext()) {
                object component = iterator1.next();
                if (component is IVariableProcessor) {
                    addVariableProcessorNoFillOrder((IVariableProcessor)component);
                }
                else {
                    // Entries that are not processors are the wrappers stored by addVariable; each
                    // is passed on as an IVariableBase and wrapped again for the derived lists.
                    addVariableNoFillOrder((IVariableBase)component);
                }
            }
            // The setup-change event is raised after the rebuild, so listeners see finished lists.
            raiseEvent(IVariableProcessor.VARIABLE_SETUP_CHANGE);
        }
    
        // Returns the cached true result at once. Otherwise it checks each component in fill-in
        // order and combines the results with AND. With noMessages true it stops at the first
        // failure; with false it checks every component so each can report messages. Example:
        // three components where the second fails give false either way, but the third is checked
        // only when noMessages is false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool checkValues(bool noMessages) {
            setupVariables();
            if (checkOk) {
                return true;
            }
            // The flag starts out true and each component result is ANDed into it.
            checkOk = true;
            global::java.util.Iterator iterator = variablesFillInOrder.iterator();
            while (iterator.hasNext() && (checkOk || !noMessages)) {
                object component = iterator.next();
                if (component is IVariableProcessor) {
                    bool ok = checkOk;
                    // The child check runs even when checkOk is already false, because the
                    // non-short-circuit & does not skip it.
                    bool processorOk = ((IVariableProcessor)component).checkValues(noMessages);
                    checkOk = ok & processorOk;
                }
                else {
                    bool previousOk = checkOk;
                    // A component that is not a processor is a variable wrapper and is checked on
                    // its own.
                    bool variable = ((IVariable)(IProcessorVariable)component).checkValue(noMessages);
                    checkOk = previousOk & variable;
                }
            }
            return checkOk;
        }
    
        public bool getMergeVariables() {
            return merge;
        }
    
        // Expands a processor into its variables in the processor's own order; each one then goes
        // through the merge logic of addVariableNoFillOrder.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addVariableProcessorNoFillOrder(IVariableProcessor processor) {
            global::java.util.List processorVariables = processor.getVariables();
            int i = 0;
            int size = processorVariables.size();
            while (i < size) {
                addVariableNoFillOrder((IVariableBase)processorVariables.get(i));
                i++;
            }
        }
    
        // A processor counts as contained when any stored processor has the same root processor,
        // even if it is a different object. Any other object is looked up with the list's
        // contains, which relies on equals.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool contains(object @object) {
            if (@object is IVariableProcessor) {
                global::java.util.Iterator iterator = variablesFillInOrder.iterator();
                IVariableProcessor rootVariableProcessor = ((IVariableProcessor)@object).getRootVariableProcessor();
                while (iterator.hasNext()) {
                    object component = iterator.next();
                    if (component is IVariableProcessor) {
                        if (((IVariableProcessor)component).getRootVariableProcessor() == rootVariableProcessor) {
                            return true;
                        }
                    }
                }
                return false;
            }
            else {
                return variablesFillInOrder.contains(@object);
            }
        }
    
        // Tries the direct lookup first, then asks nested containers recursively and plain
        // processors with their own contains, and stops at the first hit.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool containsDeep(object @object) {
            bool found = contains(@object);
            if (!found) {
                global::java.util.Iterator iterator = variablesFillInOrder.iterator();
                while (iterator.hasNext() && found == false) {
                    object component = iterator.next();
                    // Containers are tested before processors, so a nested container gets the deep
                    // search rather than the shallow one.
                    if (component is IVariableContainer) {
                        found = ((IVariableContainer)component).containsDeep(@object);
                    }
                    else if (component is IVariableProcessor) {
                        found = ((IVariableProcessor)component).contains(@object);
                    }
                }
            }
            return found;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void registerEventListener(EventType eventType, IEventListener listener) {
            eventSourceHelper.registerEventListener(eventType, listener);
        }
    
        // Every call clears the cached variant requestor. Without force, an external container is
        // not removed: the derived lists are only marked for a rebuild and false is returned. With
        // force, it leaves externalContainers and then goes through the normal removal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool removeProcessor(IVariableProcessor processor, bool force) {
            specificVariantCatalogForRequestor = null;
            specificVariantCatalogForRequestorChecked = false;
            if (processor is IExternalVariableContainer) {
                if (force) {
                    externalContainers.remove((object)processor);
                }
                else {
                    forceRedoMerge = true;
                    return false;
                }
            }
            if (variablesFillInOrder != null && variablesFillInOrder.contains((object)processor)) {
                // Undoes both registrations made by addProcessor: the container stops listening to
                // the processor, and the processor stops receiving refresh-mode events.
                processor.unregisterEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
                unregisterEventListener(IVariableProcessor.VARIABLE_REFRESH_MODE, (IEventListener)processor);
                variablesFillInOrder.remove((object)processor);
                forceRedoMerge = true;
                return true;
            }
            else {
                return false;
            }
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void unregisterEventListener(EventType eventType, IEventListener listener) {
            eventSourceHelper.unregisterEventListener(eventType, listener);
        }
    
        // Returns false at once when the flag is clear. Otherwise each processor is asked again in
        // fill-in order, and the first one that reports false clears the stored flag until the
        // next submit or cancel; plain variables are not consulted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isSubmitted() {
            if (!submitted) {
                return false;
            }
            global::java.util.Iterator iterator = variablesFillInOrder.iterator();
            while (iterator.hasNext() && submitted) {
                object component = iterator.next();
                if (component is IVariableProcessor) {
                    submitted = ((IVariableProcessor)component).isSubmitted();
                }
            }
            return submitted;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool checkValues() {
            setupVariables();
            return checkValues(false);
        }
    
        // Returns true without work when already submitted and nothing changed, and true for a
        // call nested in a running submit. Otherwise it checks values, raises the before-submit
        // event, submits every processor and ANDs their results. Full success marks the container
        // as submitted and checked and raises the two submitted events; a failure clears the
        // submitted flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool submitVariables() {
            // Saved so it can be restored at the end, since events handled by onEvent during the
            // submit clear lastVariant.
            IVariant variant = lastVariant;
            bool result = true;
            if (isSubmitted() && !changedValues) {
                return true;
            }
            if (inSubmitOperation) {
                return result;
            }
            inSubmitOperation = true;
            if (checkValues()) {
                raiseEvent(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
                submitted = true;
                global::java.util.Iterator iterator = variablesFillInOrder.iterator();
                while (iterator.hasNext()) {
                    object component = iterator.next();
                    if (component is IVariableProcessor) {
                        // Every processor is submitted even after an earlier one failed, because
                        // the loop has no early exit and & evaluates both sides.
                        bool previousResult = result;
                        bool processorResult = ((IVariableProcessor)component).submitVariables();
                        result = previousResult & processorResult;
                    }
                }
                if (result) {
                    submitted = true;
                    checkOk = true;
                    changedValues = false;
                    // The requestor notification is raised before the general submitted event.
                    raiseEvent(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
                    raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
                }
                else {
                    submitted = false;
                }
            }
            else {
                // A failed check reports failure without submitting anything or raising events.
                result = false;
            }
            inSubmitOperation = false;
            lastVariant = variant;
            return result;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;" +
            "")]
        public global::java.util.List getInputVariables() {
            setupVariables();
            return inputVariables.getUnmodifiableList();
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;" +
            "")]
        public global::java.util.List getVariables() {
            setupVariables();
            return variables.getUnmodifiableList();
        }
    
        // Writes variables in ascending effective priority. Each pass over the whole list writes
        // only the variables whose priority equals the pass number, and the passes end once every
        // counted variable is written or the priority exceeds the maximum. Example: priorities [2,
        // 0, 2] with a maximum of 2: pass 0 writes the second, pass 1 writes nothing, pass 2
        // writes the first and third, and remaining drops to 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Collection<+Lcom/sap/ip/bi/" +
            "base/application/variables/IVariable;>;)V")]
        public void writeStateIntoDom(IDomWriter domWriter, long mode, global::java.util.Collection ignoreVariables) {
            IVariant variant = lastVariant;
            global::java.util.List variables = getVariables();
            // The count includes ignored variables, which are never decremented; with any ignored,
            // the loop ends through the priority bound instead.
            int remaining = variables.size();
            int priority = 0;
            do {
                int index = 0;
                int size = variables.size();
                while (index < size) {
                    IProcessorVariableBase variable = (IProcessorVariableBase)variables.get(index);
                    if (ignoreVariables == null || !ignoreVariables.contains((object)variable)) {
                        int processingPriority = variable.getProcessingPriority();
                        if (processingPriority == 0) {
                            processingPriority = variable.getVariableType().getDefaultProcessingPriority();
                        }
                        if (processingPriority == priority) {
                            remaining--;
                            // Mode bit 32 restricts output to input-enabled variables.
                            if (variable.isInputEnabled() || (mode & 32L) == 0L) {
                                // Mode bit 64 leaves out state variables.
                                if (!variable.isStateVariable() || (mode & 64L) == 0L) {
                                    variable.writeStateIntoDom(domWriter, mode);
                                }
                            }
                        }
                    }
                    index++;
                }
                priority++;
            } while (remaining > 0 && priority <= maxProcessingPriority);
            // Restores the variant held on entry, undoing any reset made by onEvent while
            // variables were being written.
            lastVariant = variant;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void synchronizeStateVariables() {
            if (logger.isInfoEnabled()) {
                logger.logCallStack("# DIA-VA - Synchronize state Variables");
                logger.logEntry("# DIA-VA - VariableContainer->synchronizeStateVariables");
            }
            raiseEvent(IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES);
            if (logger.isDebugEnabled()) {
                logger.logData(new global::java.lang.StringBuilder("#9 DIA-VA - State Variables are: ").append((object)variablesFillInOrder).ToString());
            }
            // The size is read again on every iteration, so processors appended during the loop
            // are also reached.
            for (int index = 0; index < variablesFillInOrder.size(); ++index) {
                object component = variablesFillInOrder.get(index);
                if (component is IVariableProcessor) {
                    ((IVariableProcessor)component).synchronizeStateVariables();
                }
            }
            if (logger.isInfoEnabled()) {
                logger.logExit("# DIA-VA - VariableContainer->synchronizeStateVariables");
            }
        }
    
        // Variants need input variables. When the service description allows a requestor-specific
        // catalog, the requestors are scanned once: if all share one context type and name, the
        // first is cached as the source of the catalog context. Example: two requestors with type
        // T and name N cache the first; one requestor without a type caches none. The catalog is
        // then created or refreshed, and the result is whether it exists.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool supportsVariants() {
            if (!hasInputVariables()) {
                return false;
            }
            IVariableContainerServiceDescription serviceDescription = (IVariableContainerServiceDescription)getServiceDescription();
            global::java.util.List variableRequestors = getVariableRequestors();
            if (serviceDescription.supportsSpecificVariantCatalog() && variableRequestors.size() > 0 && !specificVariantCatalogForRequestorChecked && specificVariantCatalogForRequestor == null) {
                bool sameCatalog = true;
                int i = 0;
                int size = variableRequestors.size();
                while (i < size && sameCatalog) {
                    IVariableRequestor variableRequestor = (IVariableRequestor)variableRequestors.get(i);
                    // A requestor without a context type breaks the common context.
                    if (variableRequestor.getDefaultVariableVariantContextType() != null) {
                        if (specificVariantCatalogForRequestor == null) {
                            specificVariantCatalogForRequestor = variableRequestor;
                            // The first requestor with a type but no name also breaks it, because
                            // a catalog needs both.
                            if (specificVariantCatalogForRequestor.getDefaultVariableVariantContextName() == null) {
                                specificVariantCatalogForRequestor = null;
                                sameCatalog = false;
                            }
                        }
                        else if (specificVariantCatalogForRequestor.getDefaultVariableVariantContextType() != variableRequestor.getDefaultVariableVariantContextType() || !specificVariantCatalogForRequestor.getDefaultVariableVariantContextName().Equals(variableRequestor.getDefaultVariableVariantContextName())) {
                            sameCatalog = false;
                        }
                    }
                    else {
                        sameCatalog = false;
                    }
                    i++;
                }
                // Marked as checked even when no common context was found, so the scan does not
                // run again until components change.
                specificVariantCatalogForRequestorChecked = true;
                if (!sameCatalog) {
                    specificVariantCatalogForRequestor = null;
                }
            }
            // Runs on every call, not only after a scan, so the catalog follows the current
            // context.
            createVariantCatalog();
            return variantCatalogService != null;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVariantCatalog getVariantCatalog() {
            if (!supportsVariants()) {
                throw new global::java.lang.UnsupportedOperationException();
            }
            return variantCatalogService;
        }
    
        // A variant with non-empty XML has its state restored, is remembered as current, and true
        // is returned. A variant without XML yields a warning and is deleted, and null does
        // nothing; both return false.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool applyVariant(IVariant variant) {
            if (logger.isInfoEnabled()) {
                logger.logCallStack("# DIA-VA - Applying Variant");
                logger.logEntry("# DIA-VA - VariableContainer->applyVariant");
            }
            if (variant != null) {
                string variantXml = variant.getVariantXml();
                if (logger.isDebugEnabled()) {
                    logger.logData(new global::java.lang.StringBuilder("#8 DIA-VA - Variant XML retrieved is: ").append(variantXml).ToString());
                }
                if (variantXml != null && variantXml.Length > 0) {
                    setStateByXml(variantXml);
                    // Set only after the state is restored, since change events handled by onEvent
                    // during the restore clear lastVariant.
                    lastVariant = variant;
                    return true;
                }
                else {
                    // Localized warning text that takes the variant's text as its argument; the
                    // fixed English wording below is used when the lookup returns nothing.
                    string emptymessage = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(getApplication().getLocale()).getLocalizedString(typeof(dramevel.ip.bi.shared.SharedText), "variant_deleted", new object[] { variant.getText() });
                    if (emptymessage != null && emptymessage.Length > 0) {
                        ((IMessageProducer)getMessageManagerBase()).addMessage(Level.WARNING, typeof(dramevel.ip.bi.@base.application.message.impl.MessageManager), "EmptyMessage", new object[] { emptymessage });
                    }
                    else {
                        ((IMessageProducer)getMessageManagerBase()).addMessage(Level.WARNING, typeof(dramevel.ip.bi.@base.application.message.impl.MessageManager), "EmptyMessage", new object[] { new global::java.lang.StringBuilder("Variant \"").append(variant.getText()).append("\" is deleted").ToString() });
                    }
                    variant.delete();
                }
            }
            if (logger.isInfoEnabled()) {
                logger.logExit("# DIA-VA - VariableContainer->applyVariant");
            }
            return false;
        }
    
        // Rebuilds first. A Java exception while reading the size yields false; any other
        // exception is rethrown.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasInputVariables() {
            setupVariables();
            try {
                if (((global::java.util.List)inputVariables).size() > 0) {
                    return true;
                }
                return false;
            }
            catch (Exception caught) {
                global::java.lang.Exception exception;
                if ((exception = caught as global::java.lang.Exception) != null) {
                    return false;
                }
                throw;
            }
        }
    
        // Gathers the requestors of every processor into a hash set, so a requestor shared by
        // several processors appears once; the result follows the set's iteration order, not
        // fill-in order, and plain variables contribute nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableReque" +
            "stor;>;")]
        public global::java.util.List getVariableRequestors() {
            global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
            global::java.util.HashSet hashSet = new global::java.util.HashSet();
            int i = 0;
            int size = variablesFillInOrder.size();
            while (i < size) {
                object component = variablesFillInOrder.get(i);
                if (component is IVariableProcessor) {
                    hashSet.addAll(((IVariableProcessor)component).getVariableRequestors());
                }
                i++;
            }
            arrayList.addAll(hashSet);
            return arrayList;
        }
    
        // Returns null and leaves any existing service alone when no description can be built.
        // Otherwise it creates the service once, or releases and replaces it when the new
        // description no longer equals the one the service was made from.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IVariantCatalogService createVariantCatalog() {
            IVariantCatalogServiceDescription serviceDescription = createServiceDescriptionForVariantCatalog();
            if (serviceDescription == null) {
                return null;
            }
            if (variantCatalogService == null) {
                variantCatalogService = (IVariantCatalogService)serviceDescription.createService(getApplication(), this);
            }
            else if (!serviceDescription.Equals(variantCatalogService.getServiceDescription())) {
                getApplication().releaseService(variantCatalogService, this);
                variantCatalogService = (IVariantCatalogService)serviceDescription.createService(getApplication(), this);
            }
            return variantCatalogService;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IVariantCatalogServiceDescription createServiceDescriptionForVariantCatalog() {
            // The context comes from the cached requestor when there is one, and from this
            // container's own service description otherwise; without both a name and a type no
            // catalog description is built.
            IVariantCatalogServiceDescription serviceDescription = (IVariantCatalogServiceDescription)IVariantCatalogService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
            IVariableContainerServiceDescription serviceDescription1 = (IVariableContainerServiceDescription)getServiceDescription();
            string defaultVariableVariantContextName;
            VariantContextType defaultVariableVariantContextType;
            if (specificVariantCatalogForRequestor != null) {
                defaultVariableVariantContextName = specificVariantCatalogForRequestor.getDefaultVariableVariantContextName();
                defaultVariableVariantContextType = specificVariantCatalogForRequestor.getDefaultVariableVariantContextType();
            }
            else {
                defaultVariableVariantContextName = serviceDescription1.getVariantContextName();
                defaultVariableVariantContextType = serviceDescription1.getVariantContextType();
            }
            if (defaultVariableVariantContextName != null && defaultVariableVariantContextType != null) {
                serviceDescription.setVariableProcessor(this);
                serviceDescription.setContextName(defaultVariableVariantContextName);
                serviceDescription.setContextType(defaultVariableVariantContextType);
            }
            else {
                return null;
            }
            return serviceDescription;
        }
    
        // Each XML and DOM state method creates the shared serializer helper on first use and then
        // delegates to it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setStateByXml(string xml) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            serializerHelper.setStateByXml(xml);
        }
    
        // True unless some processor refuses cancel; an empty list or a list of plain variables
        // gives true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool supportsVariableCancel() {
            int i = 0;
            int size = variablesFillInOrder.size();
            while (i < size) {
                object component = variablesFillInOrder.get(i);
                if (component is IVariableProcessor && !((IVariableProcessor)component).supportsVariableCancel()) {
                    return false;
                }
                i++;
            }
            return true;
        }
    
        // Resolves the getVariable(String) method through Java reflection; a Java exception is
        // printed and swallowed, leaving the field null, while other exceptions are rethrown.
        static VariableContainer() {
            logger = BILogger.getLogger(typeof(VariableContainer));
            try {
                GET_VARIABLE_METHOD = ikvm.runtime.Util.getClassFromTypeHandle(typeof(IVariableProcessor).TypeHandle).getMethod("getVariable", new global::java.lang.Class[] {
                            typeof(global::java.lang.String)});
            }
            catch (Exception caught) {
                global::java.lang.Exception exception;
                if ((exception = caught as global::java.lang.Exception) != null) {
                    exception.printStackTrace();
                }
                else {
                    throw;
                }
            }
        }
    
        // All state is created in setupService, not here.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VariableContainer() {
        }
    
        // Runs the base setup, then creates the event helpers and all lists through the object
        // factory for this session, setting each variable list up with the session anchor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/b" +
            "ase/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicati" +
            "onBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription) {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            eventListenerHelper = new EventListenerHelper(this, "doOnEvent");
            eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
            dramevel.ip.bi.@base.service.objectfactory.IObjectFactory iObjectFactory = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
            ISessionAnchor sessionAnchor = getSessionAnchor();
            variablesFillInOrder = (global::java.util.List)iObjectFactory.instantiateObject(sessionAnchor, typeof(global::java.util.ArrayList));
            externalContainers = (global::java.util.List)iObjectFactory.instantiateObject(sessionAnchor, typeof(global::java.util.ArrayList));
            variables = (IVariableList)iObjectFactory.instantiateObject(sessionAnchor, typeof(VariableList));
            variables.setup(sessionAnchor);
            inputVariables = (IVariableList)iObjectFactory.instantiateObject(sessionAnchor, typeof(VariableList));
            inputVariables.setup(sessionAnchor);
            stateVariables = (IVariableList)iObjectFactory.instantiateObject(sessionAnchor, typeof(VariableList));
            stateVariables.setup(sessionAnchor);
            // The view wraps the live list, so external containers added later show up in it.
            unmodifiableExternalContainers = global::java.util.Collections.unmodifiableList(externalContainers);
        }
    
        // Wraps the variable and appends the wrapper to the fill-in list without a duplicate
        // check, so adding the same variable twice gives two entries; the derived lists change
        // only at the next rebuild.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addVariable(IVariableBase variable) {
            IProcessorVariableBaseInt processorVariable = ProcessorVariable.createProcessorVariable(this, variable);
            variablesFillInOrder.add((object)processorVariable);
            specificVariantCatalogForRequestor = null;
            specificVariantCatalogForRequestorChecked = false;
            processorVariable.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
            forceRedoMerge = true;
        }
    
        // Finds the wrapper whose underlying variable is the same reference; if several match, the
        // last one found is used. One equal entry is removed, and the listener is dropped only
        // when no equal entry remains.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeVariable(IVariableBase variable) {
            IProcessorVariableBase found = null;
            int i = 0;
            int size = variablesFillInOrder.size();
            while (i < size) {
                object component = variablesFillInOrder.get(i);
                if (component is IProcessorVariableBase && ((IProcessorVariableBase)component).getVariable() == variable) {
                    found = (IProcessorVariableBase)component;
                }
                i++;
            }
            if (found != null) {
                specificVariantCatalogForRequestorChecked = false;
                specificVariantCatalogForRequestor = null;
                if (variablesFillInOrder.contains((object)found)) {
                    variablesFillInOrder.remove((object)found);
                    if (!variablesFillInOrder.contains((object)found)) {
                        found.unregisterEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
                    }
                    forceRedoMerge = true;
                }
            }
        }
    
        // Reflects the last rebuild only; it does not call setupVariables.
        public int getMaxProcessingPriority() {
            return maxProcessingPriority;
        }
    
        // Rebuilds first, then delegates the lookup by name to the derived variable list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IProcessorVariable getVariable(string name) {
            setupVariables();
            return variables.get(name);
        }
    
        // On a real change, the new value is passed to every external container first, then
        // stored, and the derived lists are marked for a rebuild.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMergeVariables(bool merge) {
            if (getMergeVariables() != merge) {
                global::java.util.Iterator iterator = externalContainers.iterator();
                while (iterator.hasNext()) {
                    IExternalVariableContainer container = (IExternalVariableContainer)iterator.next();
                    container.setMergeVariables(merge);
                }
                if (this.merge != merge) {
                    this.merge = merge;
                    forceRedoMerge = true;
                }
            }
        }
    
        // Any event from a component invalidates the cached check and the current variant. Change
        // events and their descendants mark values as changed. A setup change marks the lists for
        // a rebuild and is not forwarded; other events are passed on to this container's listeners
        // unless a submit is running.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onEvent(IEvent evt) {
            checkOk = false;
            lastVariant = null;
            if (evt.getType().isDescendant(IVariableProcessor.VARIABLE_CHANGE)) {
                changedValues = true;
            }
            if (evt.getType() == IVariableProcessor.VARIABLE_SETUP_CHANGE) {
                forceRedoMerge = true;
            }
            else if (!inSubmitOperation) {
                raiseEvent(evt.getType());
            }
        }
    
        // Rebuilds first and returns the cached read-only view of the components in fill-in order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<*>;")]
        public global::java.util.List getComponents() {
            setupVariables();
            if (unmodifiableVariablesFillInOrder == null) {
                unmodifiableVariablesFillInOrder = global::java.util.Collections.unmodifiableList(variablesFillInOrder);
            }
            return unmodifiableVariablesFillInOrder;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addEventSource(EventType eventType, IEventSource source) {
            eventListenerHelper.addEventSource(eventType, source);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeEventSource(EventType eventType, IEventSource source) {
            eventListenerHelper.removeEventSource(eventType, source);
        }
    
        // Releases the catalog service, empties and drops the component list and the derived
        // variable list, and destroys the listener helper; most members dereference
        // variablesFillInOrder, so the container is not usable afterwards. Clearing forceRedoMerge
        // keeps setupVariables from rebuilding.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy() {
            if (variantCatalogService != null) {
                getApplication().releaseService(variantCatalogService, this);
                variantCatalogService = null;
            }
            specificVariantCatalogForRequestorChecked = false;
            specificVariantCatalogForRequestor = null;
            if (variablesFillInOrder != null) {
                variablesFillInOrder.clear();
            }
            variablesFillInOrder = null;
            eventListenerHelper.destroy();
            variables = null;
            forceRedoMerge = false;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void raiseEvent(IEvent evt) {
            ((IEventSourceHelper)eventSourceHelper).raiseEvent(evt);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void raiseEvent(EventType eventType, object data) {
            ((IEventSourceHelper)eventSourceHelper).raiseEvent(eventType, data);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventRegistrationEnumeration getEventRegistrations() {
            return eventSourceHelper.getEventRegistrations();
        }
    
        public override bool isApplicable() {
            return true;
        }
    
        public override void initialization() {
        }
    
        public override bool isShareable() {
            return false;
        }
    
        // Always clears the submitted flag. A processor found anywhere in the tree is not added
        // again: only a rebuild is requested, an external container also invalidates the check,
        // and false is returned. A new processor is appended; an external container is also
        // tracked and given the current merge flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool addProcessor(IVariableProcessor processor) {
            submitted = false;
            if (containsDeep(processor)) {
                if (processor is IExternalVariableContainer) {
                    checkOk = false;
                }
                forceRedoMerge = true;
                return false;
            }
            else {
                variablesFillInOrder.add((object)processor);
                if (processor is IExternalVariableContainer) {
                    externalContainers.add((object)(IExternalVariableContainer)processor);
                    ((IExternalVariableContainer)processor).setMergeVariables(getMergeVariables());
                }
                // Registration goes both ways: the container hears the processor's changes, and
                // the processor hears the container's refresh-mode event.
                processor.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
                registerEventListener(IVariableProcessor.VARIABLE_REFRESH_MODE, (IEventListener)processor);
                forceRedoMerge = true;
                specificVariantCatalogForRequestor = null;
                specificVariantCatalogForRequestorChecked = false;
                return true;
            }
        }
    
        // Removal without force, so external containers stay in place and only a rebuild is
        // requested.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool removeProcessor(IVariableProcessor processor) {
            return removeProcessor(processor, false);
        }
    
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVari" +
            "ableContainer;>;")]
        public global::java.util.List getExternalVariableContainers() {
            return unmodifiableExternalContainers;
        }
    
        // Returns the first external container whose alias equals the given one, or null when none
        // matches.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IExternalVariableContainer getExternalVariableContainer(string systemAlias) {
            global::java.util.Iterator iterator = unmodifiableExternalContainers.iterator();
            while (iterator.hasNext()) {
                IExternalVariableContainer container = (IExternalVariableContainer)iterator.next();
                if (container.getSystemAlias().Equals((object)systemAlias)) {
                    return container;
                }
            }
            return null;
        }
    
        // The container is its own root, which is what contains compares against.
        public IVariableProcessor getRootVariableProcessor() {
            return this;
        }
    
        // The refresh-mode event reaches the processors registered in addProcessor before the
        // submit starts.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool submitVariables(bool isVariableRefreshMode) {
            if (isVariableRefreshMode) {
                raiseEvent(IVariableProcessor.VARIABLE_REFRESH_MODE);
            }
            return submitVariables();
        }
    
        // Handles only VARIABLE child nodes and groups them by the default priority of their type.
        // When the priority changes from one node to the next, a silent checkValues runs first, so
        // earlier groups are checked before later values are read. A name matches an input
        // variable's technical name or its variable name: the first match reads its state from the
        // node, and further matches copy the value from it. Returns true if any read returned
        // true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool readStateFromDom(IDomReader domReader, bool defaultState) {
            bool result = false;
            if (domReader.hasChildren()) {
                setupVariables();
                domReader.firstChild();
                global::java.util.List list = null;
                int count = 0;
                int lastPriority = -1;
                do {
                    string nodeName = domReader.getName();
                    if ("VARIABLE".Equals(nodeName)) {
                        bool valuesChecked = false;
                        string attributeString = domReader.getAttributeString("name");
                        VariableType variableType = VariableType.get(domReader.getAttributeString("type"));
                        // An unknown type counts as priority 0.
                        int priority = 0;
                        if (variableType != null) {
                            priority = variableType.getDefaultProcessingPriority();
                        }
                        if (priority != lastPriority) {
                            // lastPriority starts at -1, so the first node never triggers a check.
                            if (lastPriority >= 0) {
                                checkValues(true);
                                valuesChecked = true;
                            }
                            lastPriority = priority;
                        }
                        if (attributeString != null && attributeString.Length > 0) {
                            IProcessorVariableBase matched = null;
                            // The input variable list is fetched once, on the first named node,
                            // and reused for all later nodes.
                            if (list == null) {
                                list = getInputVariables();
                                count = list.size();
                            }
                            for (int index = 0; index < count; ++index) {
                                IProcessorVariableBase candidate = (IProcessorVariableBase)list.get(index);
                                if (attributeString.Equals(candidate.getTechnicalName()) || attributeString.Equals(candidate.getVariable().getName())) {
                                    if (matched == null) {
                                        matched = candidate;
                                        // An explicit priority on the matched variable overrides
                                        // the type default for grouping; the check runs only if it
                                        // has not already run for this node.
                                        if (matched.getProcessingPriority() != 0 && lastPriority != matched.getProcessingPriority()) {
                                            if (!valuesChecked) {
                                                checkValues(true);
                                            }
                                            valuesChecked = true;
                                            lastPriority = matched.getProcessingPriority();
                                        }
                                        result |= matched.readStateFromDom(domReader, defaultState);
                                    }
                                    else {
                                        // Further variables with the same name take the first
                                        // match's value rather than reading the node again.
                                        candidate.setValue(matched);
                                    }
                                }
                            }
                        }
                    }
                } while (domReader.next());
                // Closes the child traversal opened by firstChild.
                domReader.childrenCompleted();
            }
            return result;
        }
    
        // Writes every variable, with none ignored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writeStateIntoDom(IDomWriter domWriter, long mode) {
            writeStateIntoDom(domWriter, mode, (global::java.util.Collection)global::java.util.Collections.EMPTY_LIST);
        }
    
        public bool hasChangedValues() {
            return changedValues;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getStateXml(long mode) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            return serializerHelper.getStateXml(mode);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getStateXml(global::java.io.OutputStream outputStream, long mode) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            serializerHelper.getStateXml(outputStream, mode);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDomReader getStateDomReader(long mode) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            return serializerHelper.getStateDomReader(mode);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setStateByXml(global::java.io.InputStream inputStream) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            serializerHelper.setStateByXml(inputStream);
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setStateByXml(IDomReader reader) {
            if (serializerHelper == null) {
                serializerHelper = new StateSerializerHelper(this, "VARIABLES");
            }
            serializerHelper.setStateByXml(reader);
        }
    
        public bool supportsSetState() {
            return true;
        }
    
        // Synchronizes state variables first. VARIABLE_VARIANT is looked up among public variants,
        // then among user variants, and is either applied or reported as missing. Each
        // VARIABLE_VALUE child names a technical name, and every variable with that name processes
        // the set-value command. The result is PROCESSED only if some set-value command was
        // processed; applying a variant alone gives NOT_PROCESSED.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICommandResult processCommand(ICommandParameterList command) {
            bool processed = false;
            synchronizeStateVariables();
            // Without variant support, the variant parameter is ignored without a message.
            if (command.exists("VARIABLE_VARIANT") && supportsVariants()) {
                string value = command.getValue("VARIABLE_VARIANT");
                IVariant variant = (IVariant)getVariantCatalog().getPublicVariants().get(value);
                if (variant == null) {
                    variant = (IVariant)getVariantCatalog().getUserVariants().get(value);
                }
                if (variant != null) {
                    applyVariant(variant);
                }
                else {
                    ((IMessageProducer)getMessageManagerBase()).addMessage(Level.ERROR, typeof(IApplication), "MissingVariant", new object[] { value });
                }
            }
            if (command.exists("VARIABLE_VALUES")) {
                IParameter parameter = command.getParameter("VARIABLE_VALUES");
                if (parameter.hasChildren()) {
                    ParameterEnumeration variableValueParameters = parameter.getChildList().getParameters("VARIABLE_VALUE");
                    while (variableValueParameters.hasMoreElements()) {
                        IParameter variableValueParameter = variableValueParameters.nextElement();
                        if (variableValueParameter.hasChildren()) {
                            IParameterList childList = variableValueParameter.getChildList();
                            string value1;
                            // A missing VARIABLE entry defaults to the empty string and is
                            // skipped.
                            if ((value1 = childList.getValueWithDefault("VARIABLE", "")).Length > 0) {
                                global::java.util.List variables = getVariables();
                                int i = 0;
                                int size = variables.size();
                                while (i < size) {
                                    IProcessorVariableBase variable = (IProcessorVariableBase)variables.get(i);
                                    // Every variable with the technical name gets the command, not
                                    // only the first.
                                    if (value1.Equals(variable.getTechnicalName())) {
                                        processed |= variable.processSetValueCommand(childList);
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
            }
            if (processed) {
                return CommandFactory.createCommandResult(ICommandResult.PROCESSED);
            }
            return CommandFactory.createCommandResult(ICommandResult.NOT_PROCESSED);
        }
    
        // Asks every external container and ANDs the answers; with no external containers the
        // result is true.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool supportsVariantContextType(VariantContextType contextType) {
            bool result = true;
            global::java.util.Iterator iterator = externalContainers.iterator();
            while (iterator.hasNext()) {
                IExternalVariableContainer container = (IExternalVariableContainer)iterator.next();
                bool previous = result;
                bool supported = container.supportsVariantContextType(contextType);
                result = previous & supported;
            }
            return result;
        }
    
        // Throws when variants are unsupported; the supportsVariants call may also create or
        // replace the catalog service.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IVariant getCurrentVariant() {
            if (!supportsVariants()) {
                throw new global::java.lang.UnsupportedOperationException();
            }
            return lastVariant;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setCurrentVariant(IVariant variant) {
            if (!supportsVariants()) {
                throw new global::java.lang.UnsupportedOperationException();
            }
            lastVariant = variant;
        }
    
        // Does nothing if a silent check already passes. Otherwise every component that fails its
        // own silent check applies sample values, and with noMessages true the loop stops after
        // the first failure. An UnsupportedOperationException from any component counts as failure
        // and ends the loop. Success is confirmed by a final silent check.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool applySampleValues(bool noMessages) {
            if (checkValues(true)) {
                return true;
            }
            bool succeeded = true;
            global::java.util.Iterator iterator = variablesFillInOrder.iterator();
            try {
                while (iterator.hasNext() && (succeeded || !noMessages)) {
                    object component = iterator.next();
                    if (component is IVariableProcessor) {
                        if (!((IVariableProcessor)component).checkValues(true)) {
                            succeeded &= ((IVariableProcessor)component).applySampleValues(noMessages);
                        }
                    }
                    else if (!((IVariable)(IProcessorVariable)component).checkValue(true)) {
                        succeeded &= ((IProcessorVariable)component).applySampleValue(noMessages);
                    }
                }
            }
            catch (global::java.lang.UnsupportedOperationException) {
                succeeded = false;
            }
            if (succeeded) {
                succeeded = checkValues(true);
            }
            return succeeded;
        }
    
        // Rebuilds first, then reports whether any state variable exists.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasStateVariables() {
            setupVariables();
            if (((global::java.util.List)stateVariables).size() > 0) {
                return true;
            }
            return false;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVar" +
            "iable;>;")]
        public global::java.util.List getStateVariables() {
            setupVariables();
            return stateVariables.getUnmodifiableList();
        }
    
        // Builds one line per variable in the form "text (technical name): display string",
        // separated by newlines with no trailing newline; for example "Region (ZREG): North". Each
        // entry is cast to IVariable.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getDisplayString() {
            if (logger.isInfoEnabled()) {
                logger.logCallStack("# DIA-VA - Display string (Text) of Variables");
                logger.logEntry("# DIA-VA - VariableContainer->getDisplayString");
            }
            // The builder comes from a pool and goes back through resolveAndRelease at the end, so
            // the debug log reads it before it is released.
            BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(typeof(VariableContainer));
            global::java.util.List variables = getVariables();
            bool first = true;
            int i = 0;
            int size = variables.size();
            while (i < size) {
                IVariable variable = (IVariable)variables.get(i);
                if (!first) {
                    builder.append("\n");
                }
                else {
                    first = false;
                }
                builder.append(variable.getText());
                builder.append(" (");
                builder.append(variable.getTechnicalName());
                builder.append("): ");
                builder.append(variable.getDisplayString());
                i++;
            }
            if (logger.isDebugEnabled()) {
                logger.logData(new global::java.lang.StringBuilder("#10 DIA-VA - Display strings (Texts) of all the Variables are: ").append((object)builder).ToString());
            }
            if (logger.isInfoEnabled()) {
                logger.logExit("# DIA-VA - VariableContainer->getDisplayString");
            }
            return builder.resolveAndRelease();
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/variablepro" +
            "cessor/IProcessorVariable;>;")]
        public global::java.util.List getVariablesByTechnicalName(string name) {
            // A null or empty name returns the shared immutable empty list without a rebuild.
            if (name == null || name.Length == 0) {
                return global::java.util.Collections.emptyList();
            }
            setupVariables();
            global::java.util.ArrayList arrayList = null;
            int count = ((global::java.util.List)variables).size();
            for (int i = 0; i < count; i++) {
                IProcessorVariable variable = (IProcessorVariable)((global::java.util.List)variables).get(i);
                if (name.Equals(variable.getTechnicalName())) {
                    // The result list is allocated only on the first match; no match gives the
                    // immutable empty list, while matches give a mutable list.
                    if (arrayList == null) {
                        arrayList = new global::java.util.ArrayList(3);
                    }
                    arrayList.add((object)variable);
                }
            }
            return arrayList == null ? global::java.util.Collections.emptyList() : (global::java.util.List)arrayList;
        }
    
        public string getName() {
            return null;
        }
    
        // A null requestor throws IllegalArgumentException. Otherwise it returns a new list of the
        // variables whose base requestors include it, in the order of the derived list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;)Ljava/uti" +
            "l/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        public global::java.util.List getVariables(IVariableRequestor requestor) {
            global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
            if (requestor == null) {
                throw new global::java.lang.IllegalArgumentException("Requestor must not be null");
            }
            global::java.util.List variables = getVariables();
            global::java.util.Iterator iterator = variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable variable = (IProcessorVariable)iterator.next();
                global::java.util.List baseRequestors = variable.getBaseRequestors();
                if (baseRequestors.contains((object)requestor)) {
                    arrayList.add((object)variable);
                }
            }
            return arrayList;
        }
    
        // Returns a new list of the variables whose merge state is MERGED.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVar" +
            "iable;>;")]
        public global::java.util.List getMergedVariables() {
            global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
            global::java.util.List variables = getVariables();
            global::java.util.Iterator iterator = variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable variable = (IProcessorVariable)iterator.next();
                if (variable.isMerged() == MergeState.MERGED) {
                    arrayList.add((object)variable);
                }
            }
            return arrayList;
        }
    
        // When every processor supports cancel, each one is cancelled in order and the cancel
        // event is raised. In every case the submitted flag is then set and recomputed by
        // isSubmitted, so it stays true only when every processor reports submitted.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void cancel() {
            if (supportsVariableCancel()) {
                int i = 0;
                int size = variablesFillInOrder.size();
                while (i < size) {
                    object component = variablesFillInOrder.get(i);
                    if (component is IVariableProcessor) {
                        IVariableProcessor iVariableProcessor = (IVariableProcessor)component;
                        iVariableProcessor.cancel();
                    }
                    i++;
                }
                raiseEvent(IVariableProcessor.VARIABLES_CANCEL);
            }
            submitted = true;
            isSubmitted();
        }
    }
}
