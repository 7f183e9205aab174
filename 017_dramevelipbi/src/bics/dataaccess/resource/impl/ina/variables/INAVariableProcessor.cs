/*
 * Manages the variables of a query view: it builds them from a JSON array, tracks whether their
 * values changed since the last submit, validates and submits them, and passes events on to
 * listeners through an event helper. setupService must run first, because it creates
 * eventSourceHelper and excludeConsumerCapabilities; the five-argument overload also stores the
 * query view that submitVariables uses. initializeVariables then fills the variables list and
 * registers this object as a VARIABLE_CHANGE listener on each variable. That listener lets onEvent
 * set valuesMightHaveChanged and clear submitted. submitVariables and cancel read and reset the
 * flags valuesMightHaveChanged, submitted and neverSubmitted, and either store or restore each
 * variable's submitted value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.json.api;
using java.util;
using java.lang;
using java.io;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using java;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables {
    
    
    [Signature("Lcom/sap/ip/bi/bics/service/connection/ina/impl/INASystemService<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/variables/INAVariableProcessor;>;Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessor;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/IProviderQvConsumerCapabilityExclusion;Lcom/sap/ip/bi/base/event/IEventListener;Lcom/sap/ip/bi/base/event/IEventSourceBase;")]
    [Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IVariableProcessor", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConsumerCapabilityExclusion", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.event.IEventSourceBase" })]
    public class INAVariableProcessor : INASystemService, IVariableProcessor, IService, ISessionBoundObject, IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, IProviderQvConsumerCapabilityExclusion, IEventListener, IEventSourceBase {
        
        // Allowed second parts of a two-part dotted name in isBOCCurrencyVariable. The static
        // constructor fills it once with Arrays.asList, which gives a fixed-size list; contains
        // compares exactly and is case-sensitive.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private static List BOC_CURRENCY_VARIABLE_SUFFIXES;
        
        // Exact variable names whose JSON entries initializeVariables skips; it is a singleton
        // list, so it holds one name and cannot be changed.
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static List BOC_IGNORED_VARIABLES;
        
        // Set by onEvent on a list or variable change, and cleared by submitVariables and cancel.
        // While it is false, hasChangedValues returns false at once without asking any variable.
        private bool valuesMightHaveChanged;
        
        // True after a submit succeeds, including the shortcut path; any change event handled by
        // onEvent sets it back to false.
        private bool submitted;
        
        // Starts true and becomes false only at the end of a full submit. While it is true,
        // submitVariables cannot take its shortcut and never clears the hierarchy-level cache, and
        // cancel leaves submitted false.
        private bool neverSubmitted;
        
        // Query view given to the five-argument setupService; submitVariables resets it and clears
        // its hierarchy-level cache. initializeVariables uses its own selector parameter instead
        // of this field.
        private INAQueryView selector;
        
        // Created in setupService; register, unregister, getEventRegistrations and every
        // raiseEvent overload delegate to it.
        private IEventSourceHelperBase eventSourceHelper;
        
        // Either a list holding only MEMBER_CACHING or an empty list, chosen in setupService from
        // an application property; isConsumerCapabilityExcluded reads it.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/ProviderQvConsumerCapabilities;>;")]
        private List excludeConsumerCapabilities;
        
        // True only while initializeVariables runs, so code that calls isInInitialization during
        // variable creation, sorting or read-ahead preparation sees true.
        private bool inInitialization;
        
        // Holds IProcessorVariable entries that the other methods cast to INAVariable. After
        // initializeVariables it is sorted by INAVariableComparator. setVariables replaces it as
        // given, and destroy sets it to null.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        private List variables;
        
        // Highest "ProcessingPriority" among the variables kept by initializeVariables. It starts
        // at 0, so only positive priorities raise it; for example, priorities 2, 5 and 3 give 5,
        // while priorities of -1 leave it at 0.
        private int maxProcessingPriority;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hxt() {
        }
        
        public virtual bool isSubmitted() {
            return this.submitted;
        }
        
        [LineNumberTable(new byte[] {
                    159, 82, 99, 98, 125, 106, 107, 117, 114, 105, 
                    231, 58, 232, 74})]
        public virtual bool checkValues(bool noMessages) {
            // Runs checkValue on every variable and combines the results with &=. Because a
            // compound assignment always evaluates its right side, each variable is still checked,
            // and can report messages, after an earlier one has failed.
            bool quiet = noMessages;
            bool value = true;
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                value &= ((dramevel.ip.bi.@base.application.variables.IVariable)iProcessorVariable).checkValue(quiet);
                // For member variables whose characteristic has a hierarchy, the hierarchy cache
                // is reset on every check, whether or not the check passed.
                if (iProcessorVariable is INACharacteristicMemberVariable && dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy.hasHierarchy(((INACharacteristicMemberVariable)iProcessorVariable).getCharacteristic())) {
                    INAVariableCharacteristic iNAVariableCharacteristic = (INAVariableCharacteristic)((INACharacteristicMemberVariable)iProcessorVariable).getCharacteristic();
                    dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)iNAVariableCharacteristic.getHierarchy();
                    hierarchy.resetCache();
                }
            }
            return value;
        }
        
        [LineNumberTable(new byte[] {
                    160, 149, 125, 113, 7, 232, 69})]
        public virtual INAVariable getVariable(string name) {
            // Linear search by getName, using exact, case-sensitive equality; the first match
            // wins, and null is returned when no name matches.
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (((string)iProcessorVariable.getName()).Equals(name)) {
                    return (INAVariable)iProcessorVariable;
                }
            }
            return null;
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        public virtual List getVariables() {
            // Returns the stored list itself, so changes made by a caller change this processor's
            // variables. After initializeVariables gets a null array, this is an immutable empty
            // list.
            return this.variables;
        }
        
        [LineNumberTable(new byte[] {
                    4, 232, 70, 135, 231, 70, 231, 50})]
        public INAVariableProcessor() {
            // neverSubmitted starts true, so the first submitVariables always takes the full
            // check-and-store path.
            this.valuesMightHaveChanged = false;
            this.submitted = false;
            this.neverSubmitted = true;
        }
        
        [LineNumberTable(new byte[] {
                    36, 103, 108})]
        public virtual void setupService(INAQueryView selector, IServiceDescription serviceDescription, IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, IServiceResourceDescription systemDescription) {
            // The query view is stored before the four-argument setup runs, so submitVariables can
            // use it once setup has finished.
            this.selector = selector;
            this.setupService(serviceDescription, serviceManagement, application, systemDescription);
        }
        
        [LineNumberTable(new byte[] {
                    161, 38, 109})]
        public virtual void registerEventListener(EventType eventType, IEventListener listener) {
            this.eventSourceHelper.registerEventListener(eventType, listener);
        }
        
        [LineNumberTable(new byte[] {
                    58, 103, 102, 107, 103, 129, 113, 103, 103, 109, 
                    105, 108, 108, 135, 109, 236, 56, 237, 74, 144, 
                    135, 127, 1, 105, 127, 3, 165, 105, 108, 165, 
                    113, 110, 105, 239, 50, 236, 82, 108, 173, 127, 
                    1, 108, 133, 236, 60, 233, 71, 103})]
        public virtual void initializeVariables(INAQueryView selector, IJsonArray variables) {
            // Each call replaces the variables list and, when the array is not null, resets
            // maxProcessingPriority. The variables from an earlier call are not unregistered or
            // destroyed here.
            this.inInitialization = true;
            // A null array gives an immutable empty list and returns early; in that case
            // maxProcessingPriority keeps its previous value.
            if (variables == null) {
                this.variables = Collections.emptyList();
                this.inInitialization = false;
                return;
            }
            // The capacity is the JSON length, which is an upper bound because ignored entries are
            // skipped.
            this.variables = new ArrayList(variables.length());
            this.maxProcessingPriority = 0;
            int index = 0;
            while (index < variables.length()) {
                IJsonObject variableJson = (IJsonObject)variables.get(index);
                // Ignored entries never reach createVariable, so they are not in the list, do not
                // count toward the priority and get no listener.
                if (INAVariableProcessor.shouldIgnoreBOCVariable(variableJson)) {
                    index++;
                    continue;
                }
                // createVariable throws for an unknown VariableType, which ends initialization
                // partway through the array.
                INAVariable iNAVariable = this.createVariable(selector, variableJson);
                int priority = variableJson.getInt("ProcessingPriority");
                if (priority > this.maxProcessingPriority) {
                    this.maxProcessingPriority = priority;
                }
                this.variables.add(iNAVariable);
                // Registering this processor is what routes each variable's change events to
                // onEvent.
                iNAVariable.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
                index++;
            }
            // Sorting runs after every variable is built, so the list follows the comparator order
            // rather than the JSON order. The loops below, getJSONObject and submitVariables all
            // use this order.
            Collections.sort(this.variables, new INAVariableComparator());
            // Gathers the hierarchy names of hierarchy-node variables that already have values and
            // a variable characteristic. The HashSet drops duplicates, so three node variables on
            // one hierarchy produce a single name.
            HashSet hierarchyNames = new HashSet();
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                INAVariable iNAVariable2 = (INAVariable)iProcessorVariable;
                if (iNAVariable2.hasVariableSubType() && iNAVariable2.getVariableSubType().Equals(dramevel.ip.bi.@base.application.variables.VariableSubType.HIERARCHY_NODE)) {
                    INACharacteristicMemberVariable iNACharacteristicMemberVariable = (INACharacteristicMemberVariable)iProcessorVariable;
                    if (iNACharacteristicMemberVariable.hasValues() && iNACharacteristicMemberVariable.getCharacteristic() is INAVariableCharacteristic) {
                        INAVariableCharacteristic iNAVariableCharacteristic = (INAVariableCharacteristic)iNACharacteristicMemberVariable.getCharacteristic();
                        dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy)iNAVariableCharacteristic.getHierarchy();
                        hierarchyNames.add(hierarchy.getHierarchyUniqueName());
                    }
                }
            }
            // Hierarchy levels are requested in one batch, and only when at least one name was
            // found.
            if (!hierarchyNames.isEmpty()) {
                selector.getHierarchyLevels().requestAndCacheHierarchyLevels(hierarchyNames);
            }
            // Read-ahead preparation runs last, after sorting and after the hierarchy levels have
            // been requested.
            iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (iProcessorVariable is INACharacteristicMemberVariable) {
                    ((INACharacteristicMemberVariable)iProcessorVariable).prepareForReadAhead();
                }
            }
            this.inInitialization = false;
        }
        
        [LineNumberTable(586)]
        public virtual IJsonArray getJSONObject() {
            // Passes no value-help variable, so every variable in the list is written through its
            // own getJSONObject.
            return this.getJSONObject(null);
        }
        
        [LineNumberTable(new byte[] {
                    161, 195, 102, 125, 103, 102, 114, 104, 101, 104, 
                    238, 57, 232, 74})]
        public virtual IJsonArray getJSONObject(INAVariable valueHelpVariable) {
            // Builds the array in list order. The value-help variable, matched by reference, is
            // written only as an object holding its technical name under "Name"; every other
            // variable writes its full JSON.
            IJsonArray iNAJSONObject = JsonService.newJsonArray();
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (iProcessorVariable == valueHelpVariable) {
                    IJsonObject iNAJSONObject2 = JsonService.newJsonObject();
                    iNAJSONObject2.put("Name", iProcessorVariable.getTechnicalName());
                    iNAJSONObject.put(iNAJSONObject2);
                }
                else {
                    INAVariable iNAVariable = (INAVariable)iProcessorVariable;
                    iNAJSONObject.put(iNAVariable.getJSONObject());
                }
            }
            return iNAJSONObject;
        }
        
        internal virtual int getMaximumProcessingPriority() {
            return this.maxProcessingPriority;
        }
        
        public virtual bool isInInitialization() {
            return this.inInitialization;
        }
        
        [Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        [LineNumberTable(new byte[] {
                    160, 159, 102, 125, 113, 8, 232, 69})]
        public virtual List getVariablesByTechnicalName(string name) {
            // Unlike getVariable, this matches on the technical name and collects every match, in
            // list order, into a new list; the list is empty when nothing matches.
            ArrayList arrayList = new ArrayList();
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (iProcessorVariable.getTechnicalName().Equals(name)) {
                    ((List)arrayList).add(iProcessorVariable);
                }
            }
            return arrayList;
        }
        
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;)V")]
        public virtual void setVariables(List allVariables) {
            // Replaces the list reference as given. Unlike initializeVariables, it does not sort,
            // register listeners or update maxProcessingPriority.
            this.variables = allVariables;
        }
        
        [LineNumberTable(new byte[] {
                    161, 181, 103, 120, 55, 168})]
        public virtual void copyContent(INAVariableProcessor copySource) {
            // For each source variable, finds the variable with the same name in this processor
            // and copies the source content into it. This expects both processors to hold
            // variables with matching names.
            List variables = copySource.getVariables();
            Iterator iterator = variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                this.getVariable((string)iProcessorVariable.getName()).copyContent((INAVariable)iProcessorVariable);
            }
        }
        
        [LineNumberTable(new byte[] {
                    42, 107, 114, 123, 112, 101, 139})]
        public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, IServiceResourceDescription systemDescription) {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            this.eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
            // The property defaults to false. When it is true, MEMBER_CACHING is reported as
            // excluded by isConsumerCapabilityExcluded; otherwise no capability is excluded.
            bool booleanValue = this.getApplication().getProperties().getBooleanValue("PROPERTY_IGNORE_CACHE_FOR_VARIABLE_MEMBERS_HANA", false);
            if (booleanValue) {
                this.excludeConsumerCapabilities = Collections.singletonList(ProviderQvConsumerCapabilities.MEMBER_CACHING);
            }
            else {
                this.excludeConsumerCapabilities = Collections.emptyList();
            }
        }
        
        [LineNumberTable(new byte[] {
                    160, 103, 108, 112, 138, 112, 138, 112, 138})]
        private INAVariable createVariable(INAQueryView selector, IJsonObject jo) {
            // Maps "VariableType" by exact, case-sensitive comparison: DimensionMemberVariable
            // creates an INACharacteristicMemberVariable, OptionListVariable an
            // INAStaticListCharacteristicMemberVariable, and SimpleTypeVariable an
            // INADirectVariable. Any other type throws UnsupportedOperationException with the type
            // in the message.
            string @string = jo.getString("VariableType");
            if (@string.Equals("DimensionMemberVariable")) {
                return new INACharacteristicMemberVariable(selector, jo);
            }
            if (@string.Equals("OptionListVariable")) {
                return new INAStaticListCharacteristicMemberVariable(selector, jo);
            }
            if (@string.Equals("SimpleTypeVariable")) {
                return new INADirectVariable(selector, jo);
            }
            UnsupportedOperationException ex = new UnsupportedOperationException(new StringBuilder().append("Unsupported variable type ").append(@string).ToString());
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(new byte[] {
                    127, 140, 104, 162, 109, 162, 114, 162, 114, 162})]
        private static bool isBOCCurrencyVariable(string t) {
            // Splits on a literal dot, because the regex "\\." escapes it. Java's split drops
            // trailing empty parts, so "SignedData." yields one part and fails the two-part check,
            // while "a.b.c" yields three parts and also fails.
            string[] array = java.lang.String.instancehelper_split(t, "\\.");
            if (array.Length != 2) {
                return false;
            }
            // A leading dot, as in ".Currency", leaves an empty first part, which is rejected here
            // before the pattern test.
            if (java.lang.String.instancehelper_isEmpty(array[0])) {
                return false;
            }
            // matches requires the whole first part to fit the pattern: "SignedData", optionally
            // followed by "MissingRate" or by "Other" and any number of digits, including none.
            // "SignedDataOther12.RateType" and "SignedDataOther.Date" pass, but
            // "XSignedData.Currency" fails.
            if (!java.lang.String.instancehelper_matches(array[0], "SignedData(Other(\\d*)|MissingRate)?")) {
                return false;
            }
            // The second part must equal one of the listed suffixes exactly, so
            // "SignedData.Currency" passes and "SignedData.currency" fails.
            if (!INAVariableProcessor.BOC_CURRENCY_VARIABLE_SUFFIXES.contains(array[1])) {
                return false;
            }
            return true;
        }
        
        [LineNumberTable(new byte[] {
                    160, 228, 107, 130, 125, 112, 2, 232, 70})]
        public virtual bool hasChangedValues() {
            // A change event alone is not enough: after the fast check, at least one variable must
            // report values changed since its last submit, and the loop stops at the first that
            // does.
            if (!this.valuesMightHaveChanged) {
                return false;
            }
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (((INAVariable)iProcessorVariable).haveValuesChangedSinceLastSubmit()) {
                    return true;
                }
            }
            return false;
        }
        
        [LineNumberTable(236)]
        public virtual bool checkValues() {
            // Checks with messages enabled.
            return this.checkValues(false);
        }
        
        [LineNumberTable(new byte[] {
                    161, 167, 108})]
        public virtual void raiseEvent(EventType eventType) {
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType);
        }
        
        [LineNumberTable(new byte[] {
                    161, 172, 109})]
        public virtual void raiseEvent(EventType eventType, object data) {
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType, data);
        }
        
        [LineNumberTable(new byte[] {
                    24, 159, 41})]
        static INAVariableProcessor() {
            // Both lists are built once, when the class is initialized, and are only read
            // afterward by isBOCCurrencyVariable and shouldIgnoreBOCVariable.
            INAVariableProcessor.BOC_CURRENCY_VARIABLE_SUFFIXES = Arrays.asList(new string[] {
                        "Currency",
                        "Date",
                        "RateType",
                        "Category",
                        "UsePreConverted",
                        "RateVersion",
                        "MonthDelta"});
            INAVariableProcessor.BOC_IGNORED_VARIABLES = Collections.singletonList("InputSchedule.Filter");
        }
        
        [LineNumberTable(new byte[] {
                    113, 140, 112, 162, 107, 162})]
        private static bool shouldIgnoreBOCVariable(IJsonObject jo) {
            // Checks the exact ignored names first and then the currency pattern; a match on
            // either drops the entry in initializeVariables.
            string @string = jo.getString("Name");
            if (INAVariableProcessor.BOC_IGNORED_VARIABLES.contains(@string)) {
                return true;
            }
            if (INAVariableProcessor.isBOCCurrencyVariable(@string)) {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(258)]
        public virtual bool applySampleValues(bool noMessages) {
            // Applying sample values is not supported; the method always throws
            // UnsupportedOperationException.
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(new byte[] {
                    160, 175, 125, 107, 2, 232, 69})]
        public virtual bool hasInputVariables() {
            // Returns true at the first input-enabled variable, and false for an empty list.
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (iProcessorVariable.isInputEnabled()) {
                    return true;
                }
            }
            return false;
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        [LineNumberTable(new byte[] {
                    160, 185, 113, 125, 107, 8, 232, 69})]
        public virtual List getInputVariables() {
            // Returns a new list, sized to hold every variable, that keeps the input-enabled
            // variables in list order.
            ArrayList arrayList = new ArrayList(this.variables.size());
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                if (iProcessorVariable.isInputEnabled()) {
                    ((List)arrayList).add(iProcessorVariable);
                }
            }
            return arrayList;
        }
        
        // State variables are not kept: this returns false, getStateVariables returns an immutable
        // empty list and synchronizeStateVariables does nothing.
        public virtual bool hasStateVariables() {
            return false;
        }
        
        [LineNumberTable(316)]
        public virtual string getDisplayString() {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        [LineNumberTable(322)]
        public virtual List getStateVariables() {
            return Collections.emptyList();
        }
        
        public virtual void synchronizeStateVariables() {
        }
        
        [LineNumberTable(332)]
        public virtual bool contains(object @object) {
            // Delegates to the list's contains, which tests membership with equals.
            return this.variables.contains(@object);
        }
        
        public virtual IVariableProcessor getRootVariableProcessor() {
            // This processor has no parent, so it is its own root.
            return this;
        }
        
        [LineNumberTable(new byte[] {
                    160, 248, 118, 103, 103, 162, 107, 130, 135, 107, 
                    203, 124, 125, 103, 127, 8, 112, 130, 230, 58, 
                    232, 72, 103, 103, 107, 107})]
        public virtual bool submitVariables() {
            // Shortcut path: when nothing changed and a full submit has already happened, only the
            // flags are updated. In that case no check runs, no values are stored and no events
            // are raised.
            if (!this.hasChangedValues() && !this.neverSubmitted) {
                this.submitted = true;
                this.valuesMightHaveChanged = false;
                return true;
            }
            // A failed check returns false before any flag, value or event changes, so submitted
            // stays as it was.
            if (!this.checkValues()) {
                return false;
            }
            // The full path runs in this order: set submitted, reset the query view, raise
            // BEFORE_VARIABLES_SUBMITTED, store each value, clear the flags, then raise the
            // requestor notification followed by VARIABLES_SUBMITTED.
            this.submitted = true;
            this.selector.resetForInitializationAfterVariableSubmit();
            this.raiseEvent(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
            // clearLevels is a one-shot flag. The property defaults to true, giving 1; on a later
            // submit, the first changed parameter variable clears the hierarchy-level cache and
            // sets the flag to 0. For example, two changed parameters cause only one clearCache.
            int clearLevels = this.selector.getApplication().getProperties().getBooleanValue("CLEAR_HIERARCHY_LEVELS_ON_PARAMETER_SUBMIT_HANA", true) ? 1 : 0;
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                INAVariable iNAVariable = (INAVariable)iProcessorVariable;
                // Each variable is tested for changes before its own storeSubmittedValue call in
                // the same iteration.
                if (!this.neverSubmitted && clearLevels != 0 && iNAVariable.isParameter() && iNAVariable.haveValuesChangedSinceLastSubmit()) {
                    this.selector.getHierarchyLevels().clearCache();
                    clearLevels = 0;
                }
                iNAVariable.storeSubmittedValue();
            }
            // The flags are cleared only after every value is stored. Setting neverSubmitted to
            // false enables the shortcut and the level clearing on later submits.
            this.valuesMightHaveChanged = false;
            this.neverSubmitted = false;
            this.raiseEvent(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
            this.raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
            return true;
        }
        
        [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Collection<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)V")]
        [LineNumberTable(397)]
        public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, Collection ignoreVariables) {
            // DOM and XML state handling is not supported: supportsSetState returns false, and
            // this method, like the getStateXml, getStateDomReader, setStateByXml,
            // readStateFromDom and writeStateIntoDom overloads, always throws
            // UnsupportedOperationException.
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
        [LineNumberTable(403)]
        public virtual List getVariableRequestors() {
            return Collections.emptyList();
        }
        
        [LineNumberTable(new byte[] {
                    161, 43, 109})]
        public virtual void unregisterEventListener(EventType eventType, IEventListener listener) {
            this.eventSourceHelper.unregisterEventListener(eventType, listener);
        }
        
        [LineNumberTable(418)]
        public virtual EventRegistrationEnumeration getEventRegistrations() {
            return this.eventSourceHelper.getEventRegistrations();
        }
        
        [LineNumberTable(424)]
        public virtual string getStateXml(long mode) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(430)]
        public virtual void getStateXml(OutputStream outputStream, long mode) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(436)]
        public virtual dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        public virtual bool supportsSetState() {
            return false;
        }
        
        [LineNumberTable(446)]
        public virtual void setStateByXml(string xml) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(451)]
        public virtual void setStateByXml(InputStream inputStream) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(456)]
        public virtual void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(462)]
        public virtual bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(468)]
        public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(474)]
        public virtual dramevel.ip.bi.@base.command.ICommandResult processCommand(dramevel.ip.bi.@base.command.ICommandParameterList command) {
            // Command processing is not supported and always throws UnsupportedOperationException.
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        public virtual string getName() {
            // This processor reports no name and returns null.
            return null;
        }
        
        public virtual bool supportsVariants() {
            // Variants are not supported: both support checks return false, and getVariantCatalog,
            // applyVariant and getCurrentVariant always throw UnsupportedOperationException.
            return false;
        }
        
        public virtual bool supportsVariantContextType(dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType contextType) {
            return false;
        }
        
        [LineNumberTable(494)]
        public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariantCatalog getVariantCatalog() {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(499)]
        public virtual bool applyVariant(dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant variant) {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(504)]
        public virtual dramevel.ip.bi.@base.application.variableprocessor.variants.IVariant getCurrentVariant() {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw Throwable.__unmap(ex);
        }
        
        [LineNumberTable(new byte[] {
                    161, 139, 127, 11, 103, 103, 140})]
        public virtual void onEvent(IEvent @event) {
            // Events that descend from LIST_CHANGED or VARIABLE_CHANGE mark values as possibly
            // changed and clear submitted. The incoming event is forwarded as the data of a new
            // LIST_CHANGED event from this processor, and all other event types are ignored.
            if (@event.getType().isDescendant(dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED) || @event.getType().isDescendant(IVariableProcessor.VARIABLE_CHANGE)) {
                this.valuesMightHaveChanged = true;
                this.submitted = false;
                this.raiseEvent(dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED, @event);
            }
        }
        
        [LineNumberTable(new byte[] {
                    161, 148, 125, 43, 168, 103, 120})]
        public virtual void cancel() {
            // Returns each variable to its submitted value. submitted becomes true only if a full
            // submit has happened before, and neverSubmitted stays unchanged.
            Iterator iterator = this.variables.iterator();
            while (iterator.hasNext()) {
                IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                ((INAVariable)iProcessorVariable).restoreSubmittedValue();
            }
            this.valuesMightHaveChanged = false;
            this.submitted = !this.neverSubmitted;
        }
        
        public virtual bool supportsVariableCancel() {
            return true;
        }
        
        [LineNumberTable(new byte[] {
                    161, 162, 108})]
        public virtual void raiseEvent(IEvent @event) {
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(@event);
        }
        
        [LineNumberTable(new byte[] {
                    161, 221, 107, 125, 43, 200, 103, 102})]
        public override void destroy() {
            // Destroys each variable and then drops the list before the base service is destroyed.
            // The null check lets a second call, or a call before initialization, skip the loop.
            if (this.variables != null) {
                Iterator iterator = this.variables.iterator();
                while (iterator.hasNext()) {
                    IProcessorVariable iProcessorVariable = (IProcessorVariable)iterator.next();
                    ((INAVariable)iProcessorVariable).destroy();
                }
            }
            this.variables = null;
            base.destroy();
        }
        
        [LineNumberTable(602)]
        public virtual bool isConsumerCapabilityExcluded(ProviderQvConsumerCapabilities consumerCapability) {
            // Looks the capability up in the list chosen in setupService.
            return this.excludeConsumerCapabilities.contains(consumerCapability);
        }

        [global::IKVM.Attributes.HideFromJava]
        IProcessorVariable IVariableProcessor.getVariable(string name)
        {
            // Explicit interface member that returns the INAVariable found by the public
            // getVariable, typed as IProcessorVariable.
            return this.getVariable(name);
        }

        [global::IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.@base.application.IApplication IService.getApplication()
        {
            return __n1756ead56718482edca34106();
        }
    }
}
