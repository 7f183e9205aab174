/*
 * Wraps a provider-side variable processor for the consumer layer. getVariables builds consumer
 * wrappers, one per provider variable, on first use and sorts them into cached lists of all,
 * input, state, characteristic and input-characteristic variables. Provider events clear those
 * caches and are raised again to this object's own listeners. State is written as XML in ascending
 * processing-priority passes, and read back through a lazily created StateSerializerHelper. Most
 * selector and metadata members return null or empty values, or throw
 * UnsupportedOperationException. The variant catalog is created or replaced each time
 * supportsVariants runs. isApplicable must set providerProcessor before initialization registers
 * listeners on it.
 */
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.customerexits;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.message.impl;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.impl;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.command;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.km.@base;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.v070;
using ikvm.runtime;
using System;
using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using Level = dramevel.ip.bi.@base.application.message.Level;
using Selection = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor {
	/// <summary> <p>Title:      VariableProcessor </p>
	/// </summary>
	public class VariableProcessor:BaseService, IHierarchyLiteralPriorities, IVariableProcessorBaseSelector, IEventListener, IStateDomWriter, IStateDomReader, ISelector, IService, IStructureContainer {
		// Calling it runs the static initialization of the class first.
		public static void EnsureInitialized()
		{
		}

		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual IVariableProcessor getProviderVariableProcessor() {
			// Returns the processor set by isApplicable from the service description; it is null
			// until then.
			return providerProcessor;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual List getVariables() {
			// The lists are built together and cleared together, so a non-null variables list
			// means every derived list is filled as well.
			if (variables == null)
			{
				List origVariables = providerProcessor.getVariables();
				int size = origVariables.size();
				ISessionAnchor sessionAnchor = getSessionAnchor();
				IObjectFactory objectFactory = ObjectFactoryService.getInstance();
				// All five lists are sized to the provider count as an upper bound; the derived
				// lists hold only the matching subset.
				variables = ModifiableList.createModifiableList(sessionAnchor, size);
				characteristicVariables = ModifiableList.createModifiableList(sessionAnchor, size);
				inputVariables = ModifiableList.createModifiableList(sessionAnchor, size);
				stateVariables = ModifiableList.createModifiableList(sessionAnchor, size);
				inputCharacteristicVariables = ModifiableList.createModifiableList(sessionAnchor, size);
				// maxPriority is recomputed on each rebuild and later bounds the priority passes
				// in writeStateIntoDom.
				maxPriority = 0;
				for (int i = 0, max = origVariables.size(); i < max; i++)
				{
					IProcessorVariable var = (IProcessorVariable) (origVariables.get(i));
					VariableType type = var.getVariableType();
					IProcessorVariableBaseInt processorVariable;
					// Each provider type maps to one consumer wrapper class made through the
					// object factory; object variables are split again by subtype, so hierarchies
					// get HierarchyVariable and all other objects get ObjectVariable.
					if (type == Variable.Type.INFO_OBJECT_MEMBER)
					{
						processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor,
						                                                                                Util.getClassFromTypeHandle(typeof (CharacteristicMemberVariable).TypeHandle)));
					}
					else if (type == VariableType.INTEGER)
					{
						processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof (IntegerVariable).TypeHandle)));
					}
					else if (type == VariableType.DOUBLE)
					{
						processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof (DoubleVariable).TypeHandle)));
					}
					else if (type == VariableType.TEXT)
					{
						processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof (TextVariable).TypeHandle)));
					}
					else if (type == VariableType.OBJECT)
					{
						if (var.getVariableSubType() == VariableSubType.HIERARCHY)
						{
							processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof (HierarchyVariable).TypeHandle)));
						}
						else
						{
							processorVariable = (IProcessorVariableBaseInt) (objectFactory.instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof (ObjectVariable).TypeHandle)));
						}
					}
					else
					{
						// A type with no wrapper mapping, such as PASSWORD, stops the build here,
						// and the caches stay partly filled.
						throw new ApplicationProgramErrorException("Variable type " + type.getName() + " needs consumer wrapping.");
					}
					// setup binds the wrapper to this processor and to the provider variable it
					// stands for, so the type and flag reads below go through the wrapper.
					processorVariable.setup(this, (IProcessorVariableBase)var);
					int priority = processorVariable.getProcessingPriority();
					// A priority of 0 means none was set, so the type's default is used instead,
					// matching the same rule in writeStateIntoDom. Example: priorities 0 (type
					// default 2), 1 and 3 give maxPriority 3.
					if (priority == 0)
					{
						priority = processorVariable.getVariableType().getDefaultProcessingPriority();
					}
					if (priority >= maxPriority)
					{
						maxPriority = priority;
					}
					// Every wrapper goes into variables; the flags below add it to the subset
					// lists, and one wrapper can land in several of them.
					variables.add(processorVariable);
					if (processorVariable.isInputEnabled())
					{
						inputVariables.add(processorVariable);
					}
					if (processorVariable.isStateVariable())
					{
						stateVariables.add(processorVariable);
					}
					// Only wrappers that implement ICharacteristic, such as member variables, take
					// part in the characteristic lists used by the selector methods.
					if (processorVariable is ICharacteristic)
					{
						ICharacteristic charVariable = (ICharacteristic) processorVariable;
						characteristicVariables.add(charVariable);
						if (processorVariable.isInputEnabled())
						{
							inputCharacteristicVariables.add(charVariable);
						}
					}
				}
				// Only the full list is locked after filling; the subset lists stay unlocked.
				variables.setLocked(true);
			}
			return variables;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual IProcessorVariable getVariable(System.String name) {
			// Linear search that returns the first wrapper whose name equals the argument, or null
			// when none matches.
			List itVariables = getVariables();
			for (int i = 0, max = itVariables.size(); i < max; i++)
			{
				IProcessorVariable var = (IProcessorVariable) (itVariables.get(i));
				if (var.getName().Equals(name))
				{
					return var;
				}
			}
			return null;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  registerEventListener(EventType eventType, IEventListener listener) {
			// Listeners are held by the helper created in setupService, so registering before
			// setupService has no helper to use.
			eventSourceHelper.registerEventListener(eventType, listener);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  raiseEvent(EventType eventType) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(eventType);
		}
		/// <summary> Resets all variables
		/// 
		/// </summary>
		protected internal virtual void  resetVariables() {
			// Clearing all caches forces the next getVariables call to rebuild the wrappers from
			// the provider. Listeners are told through VARIABLE_SETUP_CHANGE.
			variables = null;
			characteristicVariables = null;
			inputCharacteristicVariables = null;
			inputVariables = null;
			stateVariables = null;
			raiseEvent(IVariableProcessor.VARIABLE_SETUP_CHANGE);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual IUnmodifiableList getCharacteristics() {
			// ensure, that characteristic variable list is initialized
			getVariables();
			// Holds the ICharacteristic wrappers found by the build above.
			return characteristicVariables;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual IUnmodifiableList getSelectableCharacteristicsExt() {
			// ensure, that characteristic variable list is initialized
			getVariables();
			// Holds only the characteristic wrappers that are also input-enabled.
			return inputCharacteristicVariables;
		}
		public virtual ISelection getSelectionState() {
			return null;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual bool supportsVariants() {
			// Variants need input variables, provider support and a catalog service; the first two
			// checks return false before any catalog work.
			if (!hasInputVariables())
			{
				return false;
			}
			if (!providerProcessor.supportsVariants())
			{
				return false;
			}
			// This call can create, or release and recreate, the catalog service, so every
			// supportsVariants call can change variantCatalogService.
			createVariantCatalog();
			if (variantCatalogService != null)
				return true;
			else
				return false;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual IVariant getCurrentVariant() {
			// Throws rather than returning null, so callers must check supportsVariants first.
			if (!supportsVariants())
			{
				throw new UnsupportedOperationException();
			}
			return lastVariant;
		}
		private void  serializeVariable(IVariable var, IDomWriter domWriter, long mode) {
			// Opens a VARIABLE node named by the technical name; every branch below writes into
			// it, and the final nodeCompleted closes it.
			domWriter.addNode("VARIABLE", var.getTechnicalName());
			domWriter.addNodeAttribute("type", var.getVariableType().getName());
			if (var is IProcessorVariable)
			{
				domWriter.addNodeAttribute("isStateVariable", ((IProcessorVariable) var).isStateVariable());
			}
			// Bit 4 of the mode adds the display text attribute.
			if ((mode & 4L) > 0)
			{
				/*
				* writes a variable "text" attribute only if a XML_MODE_WITH_TEXT is passed to
				* the method state serialzer, to keep the bwa staeta request as small as possible
				* the variable text attribut is not send to a consumer by default. The bwa uses
				* this attribut to generate keys for it's cahce.
				*/
				domWriter.addNodeAttribute("text", var.getText());
			}
			VariableType type = var.getVariableType();
			if (type == VariableType.DOUBLE)
			{
				IDoubleVariable doubleVar = (IDoubleVariable) var;
				// Numeric variables without a value write the literal NULL, so an empty value can
				// be told apart from zero.
				if (doubleVar.hasNullValue())
				{
					domWriter.addNodeAttribute("value", "NULL");
				}
				else
				{
					domWriter.addNodeAttribute("value", doubleVar.getValue());
				}
			}
			else if (type == VariableType.INTEGER)
			{
				IIntegerVariable intVar = (IIntegerVariable) var;
				if (intVar.hasNullValue())
				{
					domWriter.addNodeAttribute("value", "NULL");
				}
				else
				{
					domWriter.addNodeAttribute("value", intVar.getValue());
				}
			}
			else if (type == VariableType.TEXT || type == VariableType.PASSWORD)
			{
				domWriter.addNodeAttribute("value", ((ITextVariable) var).getValue());
			}
			else if (type == VariableType.OBJECT)
			{
				IObjectVariable objVar = (IObjectVariable) var;
				// An unset object writes an empty string instead of a name.
				domWriter.addNodeAttribute("value", objVar.getObject() != null?objVar.getObject().getName():"");
			}
			else if (type == Variable.Type.INFO_OBJECT_MEMBER)
			{
				ICharacteristicMemberVariable characteristicVariable = (ICharacteristicMemberVariable) var;
				IComponent characteristic = characteristicVariable.getSelection();
				if (characteristic != null)
				{
					// A characteristic selection writes itself directly. Other component types are
					// wrapped in SELECTIONS and SELECTION nodes, which the two nodeCompleted calls
					// close in reverse order.
					if (characteristic.getType() == Selection.ComponentType.CHARACTERISTIC_SELECTION)
					{
						characteristic.writeStateIntoDom(domWriter, mode);
					}
					else
					{
						domWriter.addNode("SELECTIONS");
						domWriter.addNode("SELECTION");
						characteristic.writeStateIntoDom(domWriter, mode);
						domWriter.nodeCompleted();
						domWriter.nodeCompleted();
					}
				}
			}
			// Closes the VARIABLE node opened at the start.
			domWriter.nodeCompleted();
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual int getMaxProcessingPriority() {
			// Reflects the last getVariables build and is 0 before any build.
			return maxPriority;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  setCurrentVariant(IVariant variant) {
			// Same guard as getCurrentVariant; setting a variant without catalog support throws.
			if (!supportsVariants())
			{
				throw new UnsupportedOperationException();
			}
			lastVariant = variant;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  writeStateIntoDom(IDomWriter domWriter, long mode, Collection ignoreVariables) {
			// The current variant is saved before writing and set again after. This keeps
			// lastVariant across any forwarded event that onEvent handles by clearing it while the
			// state is being written.
			IVariant currentVariant = null;
			if (supportsVariants())
			{
				currentVariant = getCurrentVariant();
			}
			List vars = getVariables();
			// Counts down as variables are written. Example: priorities 1, 1 and 3 give passes 0
			// (none), 1 (two, count 3 to 1), 2 (none) and 3 (one, count 0), then the loop stops.
			int valuesToSerialize = vars.size();
			int currPriority = 0;
			do
			{
				for (int i = 0, max = vars.size(); i < max; i++)
				{
					IProcessorVariable var = (IProcessorVariable) (vars.get(i));
					// Ignored variables are never counted down, so with ignored entries the loop
					// runs until currPriority passes the max priority.
					if (ignoreVariables == null || !ignoreVariables.contains(var))
					{
						// Same fallback as getVariables: priority 0 takes the type's default, so
						// each variable is written in exactly one pass.
						int priority = var.getProcessingPriority();
						if (priority == 0)
						{
							priority = var.getVariableType().getDefaultProcessingPriority();
						}
						if (priority == currPriority)
						{
							valuesToSerialize--;
							// Mode bit 32 keeps only input-enabled variables, and bit 64 drops
							// state variables. A variable filtered out here is still counted as
							// handled.
							if (var.isInputEnabled() || (mode & 32L) == 0)
							{
								if (!var.isStateVariable() || (mode & 64L) == 0)
								{
									serializeVariable(var.getVariable(), domWriter, mode);
								}
							}
						}
					}
				}
				currPriority++;
			}
			while (valuesToSerialize > 0 && currPriority <= getMaxProcessingPriority());
			// Each custom parameter namespace is written after the variables as a NAMESPACE node
			// holding that namespace's parameter list.
			if (customParamterContainer != null && customParamterContainer.getCustomParameters() != null)
			{
				Iterator entryIterator = customParamterContainer.getCustomParameters().entrySet().iterator();
				while (entryIterator.hasNext())
				{
					MapEntry entry = (MapEntry) entryIterator.next();
					domWriter.addNode("NAMESPACE");
					domWriter.addNodeAttribute("value", (System.String) entry.getKey());
					domWriter.addParameterList((IParameterList) entry.getValue(), false, false);
					domWriter.nodeCompleted();
				}
			}
			if (supportsVariants())
			{
				setCurrentVariant(currentVariant);
			}
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  setStateByXml(IDomReader reader) {
			// The helper is created on first use with VARIABLES and reused by all state reading
			// and writing overloads.
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			serializerHelper.setStateByXml(reader);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  setStateByXml(InputStream inputStream) {
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			serializerHelper.setStateByXml(inputStream);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  setStateByXml(System.String xml) {
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			serializerHelper.setStateByXml(xml);
		}
		/// <summary> {@inheritDoc}
		/// </summary>
		public virtual bool hasInputVariables() {
			// Pure delegation, so the answer follows the provider, not the consumer wrappers.
			return providerProcessor.hasInputVariables();
		}
		/// <summary> Gets the {@link IVariantCatalog} service instance for the own.
		/// 
		/// </summary>
		/// <returns> The {@link IVariantCatalog} service instance.
		/// </returns>
		private IVariantCatalogService createVariantCatalog() {
			// Without a usable description any existing service is left untouched and null is
			// returned.
			IVariantCatalogServiceDescription serviceDescription = createServiceDescriptionForVariantCatalog();
			if (serviceDescription == null)
			{
				return null;
			}
			// A service is created on first use. When the description differs from the held
			// service's description, the old one is released to the application and a new one is
			// created, so there is only one catalog at a time.
			if (variantCatalogService == null)
			{
				variantCatalogService = (IVariantCatalogService) serviceDescription.createService(getApplication(), this);
			}
			else if (!serviceDescription.Equals(variantCatalogService.getServiceDescription()))
			{
				getApplication().releaseService(variantCatalogService, this);
				variantCatalogService = (IVariantCatalogService) serviceDescription.createService(getApplication(), this);
			}
			return variantCatalogService;
		}
		/// <summary> Create the service description for the {@link IVariantCatalog} service.
		/// </summary>
		/// <returns> A new created service description for the {@link IVariantCatalog} service or
		/// <code>null</code>.
		/// </returns>
		private IVariantCatalogServiceDescription createServiceDescriptionForVariantCatalog() {
			// A fresh description is made on each call and filled only when the container
			// description gives both a context name and type and the provider supports that type.
			IVariantCatalogServiceDescription serviceDescription = (IVariantCatalogServiceDescription) IVariantCatalogService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
			IServiceDescription containerServiceDescription = getServiceDescription();
			// Assumes the service description implements
			// IVariableContainerServiceDescriptionGeneric; otherwise the cast throws.
			IVariableContainerServiceDescriptionGeneric seviceVariableContainerDescription = (IVariableContainerServiceDescriptionGeneric) containerServiceDescription;
			System.String contextName = seviceVariableContainerDescription.getVariantContextName();
			VariantContextType contextType = seviceVariableContainerDescription.getVariantContextType();
			if (contextName != null && contextType != null && supportsVariantContextType(contextType))
			{
				serviceDescription.setVariableProcessor(this);
				serviceDescription.setContextName(contextName);
				serviceDescription.setContextType(contextType);
			}
			else
			{
				return null;
			}
			return serviceDescription;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual bool supportsVariantContextType(VariantContextType contextType) {
			// Delegated, so variant context support is decided by the provider.
			return providerProcessor.supportsVariantContextType(contextType);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual bool checkValues(bool noMessages) {
			// Value checks run on the provider's variables, not on the consumer wrappers.
			return providerProcessor.checkValues(noMessages);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual List getInputVariables() {
			// getVariables normally fills inputVariables already. The branch below rebuilds it on
			// its own by matching each provider input variable, by name, to this processor's
			// wrapper.
			getVariables(); // ensure, that list is initialized

			if (inputVariables == null)
			{
				if (providerProcessor.hasInputVariables())
				{
					List providerInputVariables = providerProcessor.getInputVariables();
					inputVariables = ModifiableList.createModifiableList(getSessionAnchor(), providerInputVariables.size());
					for (int i = 0, max = providerInputVariables.size(); i < max; i++)
					{
						IProcessorVariable providerInputVariable = (IProcessorVariable) (providerInputVariables.get(i));
						inputVariables.add(this.getVariable(providerInputVariable.getName()));
					}
				}
				else
				{
					// With no provider input variables an empty locked list is cached, so the
					// rebuild is not repeated.
					inputVariables = ModifiableList.createModifiableList(getSessionAnchor(), 0);
				}
				inputVariables.setLocked(true);
			}
			return inputVariables;
		}
		/// <summary> Does the container contain state variables?
		/// 
		/// </summary>
		/// <returns> true if there are any state variables
		/// </returns>
		public virtual bool hasStateVariables() {
			// Delegated; getStateVariables uses this to decide whether to build at all.
			return providerProcessor.hasStateVariables();
		}
		/// <summary> Test for submitted.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if the variable pop-up has been submitted successfully,
		/// <code>false</code> otherwise.
		/// </returns>
		public virtual bool isSubmitted() {
			// Read by synchronizeStateVariables, which does nothing until the provider reports a
			// submit.
			return providerProcessor.isSubmitted();
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  raiseEvent(EventType eventType, System.Object data) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(eventType, data);
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual void  writeStateIntoDom(IDomWriter domWriter, long mode) {
			// An empty ignore collection means every variable is eligible for writing.
			writeStateIntoDom(domWriter, mode, Collections.emptyList());
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual bool supportsVariableCancel() {
			// cancel checks this first and throws when it is false.
			return providerProcessor.supportsVariableCancel();
		}
		public virtual IModifiableList getMdDimensions() {
			return null;
		}
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual ICharacteristicBase getCharacteristic(System.String name) {
			getVariables(); // ensure, that characteristic variable list is initialized
			// The name lookup goes through the characteristic list; non-characteristic variables
			// are never found here.
			return (ICharacteristicBase) (characteristicVariables.get(name));
		}
		public virtual IStructure getStructure(int i) {
			return null;
		}
		
		static VariableProcessor() {
			// One shared empty list that getCustomerExitServices returns on every call.
			EMPTY_UNMODIFIABLE_LIST = ModifiableList.createEmptyUnmodifiableList();
		}
		public VariableProcessor() {
			// The priorities helper is bound to this processor and answers all hierarchy literal
			// priority calls.
			m_hierarchyLiteralPriorities = new HierarchyLiteralPriorities(this);
		}
		
		public override void  setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application,
		IServiceResourceDescription systemDescription) {
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			// The event helper exists only after setupService, so event registration and raising
			// depend on this call.
			eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}
		
		public virtual bool checkValues() {
			return providerProcessor.checkValues();
		}
		
		public override bool isApplicable() {
			// Besides answering, this stores the provider processor from the description; the
			// service is applicable only when one is present.
			IVariableProcessorServiceDescriptionAbstract descr = (IVariableProcessorServiceDescriptionAbstract) getServiceDescription();
			providerProcessor = descr.getProviderVariableProcessor();
			if (providerProcessor != null)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Subscribes this object to provider submit, change and requestor events, all handled in
		/// onEvent. The provider is subscribed in turn to this object's VARIABLE_REFRESH_MODE
		/// events.
		/// </summary>
		public override void  initialization() {
			// listen for VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION
			providerProcessor.registerEventListener(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION, this);
			// listen for VARIABLE_CHANGE and submit events
			providerProcessor.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
			providerProcessor.registerEventListener(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED, this);
			providerProcessor.registerEventListener(IVariableProcessor.VARIABLES_SUBMITTED, this);
			registerEventListener(IVariableProcessor.VARIABLE_REFRESH_MODE, (IEventListener) providerProcessor);
		}
		
		public override bool isShareable() {
			// Each consumer gets its own instance, since the cached wrappers and variant are per
			// instance.
			return false;
		}
		
		public virtual void  raiseEvent(IEvent @event) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(@event);
		}
		
		public virtual void  unregisterEventListener(EventType eventType, IEventListener listener) {
			// Removes a listener from the same helper that registerEventListener adds it to.
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}
		
		public virtual EventRegistrationEnumeration getEventRegistrations() {
			return eventSourceHelper.getEventRegistrations();
		}
		
		public virtual void  onEvent(IEvent @event) {
			// Event types are compared by reference against the constants.
			EventType eventType = @event.getType();
			if (eventType == IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION)
			{
				// A requestor submit invalidates all cached wrapper lists so they are rebuilt from
				// the provider's new setup, then listeners get VARIABLES_SUBMITTED.
				variables = null;
				stateVariables = null;
				inputVariables = null;
				characteristicVariables = null;
				inputCharacteristicVariables = null;
				raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
			}
			else if (eventType == IVariableProcessor.VARIABLE_SETUP_CHANGE)
			{
				resetVariables();
			}
			else if (eventType == IVariableProcessor.VARIABLE_REFRESH_MODE)
			{
				// Refresh mode is passed on to listeners and leaves lastVariant as it is.
				raiseEvent(eventType);
			}
			else
			{
				// Every other event, including variable changes and submits from the provider,
				// clears the remembered variant before being raised again.
				lastVariant = null;
				raiseEvent(eventType);
			}
		}
		
		public virtual ICharacteristicBase getCharacteristicBase(System.String name) {
			// Same lookup as getCharacteristic, after making sure the lists exist.
			getVariables();
			return (ICharacteristicBase) (characteristicVariables.get(name));
		}
		
		public virtual IUnmodifiableList getCharacteristicsExt() {
			return getCharacteristics();
		}
		
		public virtual IUnmodifiableList getSelectableCharacteristics() {
			return getSelectableCharacteristicsExt();
		}
		
		public virtual ISelection getSelectionSpace() {
			return null;
		}
		
		public virtual ISelection getEffectiveSelection() {
			// Always null, since getSelectionState returns null.
			return getSelectionState();
		}
		
		public virtual Date getDueDate() {
			return null;
		}
		
		public virtual ICommandFactory getCommandFactory() {
			throw new UnsupportedOperationException();
		}
		
		public virtual void  synchronizeServerStateForDrillDown() {
			// Both synchronize methods only act when the provider supports server synchronization,
			// and do nothing otherwise.
			if (providerProcessor is IProviderServerSynchronizationSupport)
			{
				((IProviderServerSynchronizationSupport) providerProcessor).synchronizeServerState();
			}
		}
		
		public virtual void  synchronizeServerState() {
			if (providerProcessor is IProviderServerSynchronizationSupport)
			{
				((IProviderServerSynchronizationSupport) providerProcessor).synchronizeServerState();
			}
		}
		
		public virtual void  synchronizeServerStateAllowNotExistingValues(bool allowNotExistingValues) {
			throw new UnsupportedOperationException();
		}
		
		public virtual bool isInitialState() {
			throw new UnsupportedOperationException();
		}
		
		public override IServiceResourceDescription getSystemDescription() {
			return null;
		}
		
		public virtual dramevel.ip.bi.km.@base.MetaObjectType getType() {
			return dramevel.ip.bi.km.@base.MetaObjectType.QUERY_VIEW;
		}
		
		public virtual System.String getName() {
			return null;
		}
		
		public virtual bool hasAlternativeName() {
			return false;
		}
		
		public virtual System.String getAlternativeName() {
			return null;
		}
		
		public virtual System.String getText() {
			return null;
		}
		
		public virtual Date getCreatedOn() {
			return null;
		}
		
		public virtual Date getUpdatedOn() {
			return null;
		}
		
		public virtual System.String getUpdatedBy() {
			return null;
		}
		
		public virtual System.String getCreatedBy() {
			return null;
		}
		
		public virtual bool hasDocuments() {
			return false;
		}
		
		public virtual IBIResourceList getDocuments() {
			return null;
		}
		
		public virtual bool hasVariables() {
			return false;
		}
		
		public virtual bool submitVariables() {
			// Submitting raises events that onEvent answers by clearing lastVariant, so the
			// variant is saved here and restored after.
			IVariant currentVariant = lastVariant;
			// Listeners hear BEFORE_VARIABLES_SUBMITTED before the provider submits.
			raiseEvent(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
			bool submitted = providerProcessor.submitVariables();
			if (submitted)
			{
				// Only a successful submit notifies requestors and then announces
				// VARIABLES_SUBMITTED.
				raiseEvent(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
				raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
			}
			// Restored whether or not the submit worked.
			lastVariant = currentVariant;
			return submitted;
		}
		
		public virtual ICommandResult processCommand(ICommandParameterList command) {
			bool updated = false;
			// Expects a VARIABLE_VALUES parameter whose children named VARIABLE_VALUE each carry a
			// child list naming a VARIABLE and its new value.
			if (command.exists(SharedMetadataParameter.VARIABLE_VALUES.getName()))
			{
				IParameter values = command.getParameter(SharedMetadataParameter.VARIABLE_VALUES.getName());
				if (values.hasChildren())
				{
					ParameterEnumeration variableValues = values.getChildList().getParameters(SharedMetadataParameter.VARIABLE_VALUE.getName());
					while (variableValues.hasMoreElements())
					{
						IParameter variableValue = variableValues.nextElement();
						if (variableValue.hasChildren())
						{
							IParameterList valueDefinition = variableValue.getChildList();
							System.String variableName = valueDefinition.getValueWithDefault(SharedMetadataParameter.VARIABLE.getName(), "");
							// Entries without a variable name are skipped.
							if (variableName.Length > 0)
							{
								List vars = getVariables();
								for (int i = 0, max = vars.size(); i < max; i++)
								{
									IProcessorVariableBase var = (IProcessorVariableBase) (vars.get(i));
									// Every input-enabled variable with the matching technical
									// name gets the command, since technical names need not be
									// unique.
									if (variableName.Equals(var.getTechnicalName()) && var.isInputEnabled())
									{
										// updated becomes true if any variable reports a change
										// and then stays true.
										updated |= var.processSetValueCommand(valueDefinition);
									}
								}
							}
						}
					}
				}
			}
			// PROCESSED only when at least one variable changed; otherwise NOT_PROCESSED.
			if (updated)
			{
				return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.PROCESSED);
			}
			else
			{
				return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
			}
		}
		
		public virtual IVariableProcessor getRootVariableProcessor() {
			return providerProcessor.getRootVariableProcessor();
		}
		
		public virtual bool contains(System.Object @object) {
			// Checks this processor's wrappers first, then the provider's objects.
			if (getVariables().contains(@object))
				return true;
			else
				return providerProcessor.contains(@object);
		}
		
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState) {
			// A parser from the factory does the reading; its result is returned unchanged.
			IStateDomParser variableProcessorStateParser = (IStateDomParser) (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.
			                                                                  instantiateObject(getSessionAnchor()));
			return variableProcessorStateParser.parseVariableProcessor(this, domReader, defaultState);
		}
		
		public virtual bool hasChangedValues() {
			return providerProcessor.hasChangedValues();
		}
		
		public virtual System.String getStateXml(long mode) {
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			return serializerHelper.getStateXml(mode);
		}
		
		public virtual void  getStateXml(OutputStream outputStream, long mode) {
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			serializerHelper.getStateXml(outputStream, mode);
		}
		
		public virtual IDomReader getStateDomReader(long mode) {
			if (serializerHelper == null)
			{
				serializerHelper = new StateSerializerHelper(this, "VARIABLES");
			}
			return serializerHelper.getStateDomReader(mode);
		}
		
		public virtual void  setStateByXml(IDomReader reader, long mode) {
			// Mode bit 512 makes all three mode overloads skip state reading.
			if ((mode & 512L) == 0)
			{
				setStateByXml(reader);
			}
		}
		
		public virtual void  setStateByXml(InputStream inputStream, long mode) {
			if ((mode & 512L) == 0)
			{
				setStateByXml(inputStream);
			}
		}
		
		public virtual void  setStateByXml(System.String xml, long mode) {
			if ((mode & 512L) == 0)
			{
				setStateByXml(xml);
			}
		}
		
		public virtual bool supportsSetState() {
			return true;
		}
		
		public virtual bool isRRISender() {
			return false;
		}
		
		public virtual List getRRIReceivers() {
			return Collections.emptyList();
		}
		
		public virtual bool subComponentsHaveDifferentRRIReceivers() {
			return true;
		}
		
		public virtual bool supportsDesignTimeInfo() {
			return false;
		}
		
		public virtual IDesignTimeInfo getDesignTimeInfo() {
			throw new UnsupportedOperationException();
		}
		
		public virtual IVariantCatalog getVariantCatalog() {
			if (!supportsVariants())
			{
				throw new UnsupportedOperationException();
			}
			// Valid after supportsVariants, which has just created or refreshed the service.
			return variantCatalogService;
		}
		
		public virtual bool applyVariant(IVariant variant) {
			if (variant != null)
			{
				System.String variantXml = variant.getVariantXml();
				// A variant with XML restores state from it and becomes the current variant.
				if (variantXml != null && variantXml.Length > 0)
				{
					setStateByXml(variantXml);
					lastVariant = variant;
					return true;
				}
				else
				{
					// An empty or missing XML means the variant is gone: a warning is queued and
					// the variant is deleted, and false is returned.
					System.String variantDeletedMessage = dramevel.ip.bi.@base.service.localization.LocalizationService.
					                                      getInstance(getApplication().getLocale()).
					                                      getLocalizedString(Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.shared.SharedText).TypeHandle), "variant_deleted",
					                                                         new System.Object[]{variant.getText()});
					// A fixed English text is used when no localized text is found.
					if (variantDeletedMessage != null && variantDeletedMessage.Length > 0)
					{
						((IMessageProducer) getMessageManagerBase()).addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage",
						                              new System.Object[]{variantDeletedMessage});
					}
					else
					{
						((IMessageProducer) getMessageManagerBase()).addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage",
						                              new System.Object[]{"Variant \"" + variant.getText() + "\" is deleted"});
					}
					variant.delete();
				}
			}
			// Also reached for a null variant.
			return false;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoProvider getInfoProvider() {
			return null;
		}
		
		public virtual ISelection createSelection() {
			return new EmptySelection(this);
		}
		
		public virtual bool applySampleValues(bool noMessages) {
			// Skips sample values entirely when all current values already pass.
			if (checkValues(true))
			{
				return true;
			}
			bool valuesApplied = true;
			// Runs at most two passes, reading the input list again each time; a pass that applies
			// every value ends with a full check of all values.
			for (int loop = 0; loop < 2; loop++)
			{
				valuesApplied = true;
				List variables = getInputVariables();
				try
				{
					// With noMessages set, the loop stops at the first failure; otherwise it keeps
					// going so each variable can report its messages.
					for (int i = 0, max = variables.size(); i < max && (valuesApplied || !noMessages); i++)
					{
						System.Object variableObj = variables.get(i);
						// A nested processor in the list is checked as a whole, and sample values
						// are set only on plain variables.
						if (variableObj is IVariableProcessor)
						{
							if (!((IVariableProcessor) variableObj).checkValues(true))
							{
								valuesApplied &= ((IVariableProcessor) variableObj).checkValues(noMessages);
							}
						}
						else
						{
							IVariable variable = (IProcessorVariable) variableObj;
							if (!variable.checkValue(true))
							{
								// Sample values are set only for variables whose current value
								// fails the silent check.
								valuesApplied &= ((IProcessorVariable) variableObj).applySampleValue(noMessages);
							}
						}
					}
				}
				catch (UnsupportedOperationException)
				{
					
					// A variable without sample value support makes the whole pass count as
					// failed.
					valuesApplied = false;
				}
				if (valuesApplied)
				{
					valuesApplied = checkValues(true);
				}
			}
			return valuesApplied;
		}
		
		public virtual bool isGenericRRISender() {
			return false;
		}
		
		public virtual IResult processGenericRRI() {
			return null;
		}
		
		public virtual List getStateVariables() {
			// Returns a shared empty list when the provider has no state variables, and skips
			// building the wrappers.
			if (hasStateVariables())
			{
				getVariables();
				return stateVariables;
			}
			return Collections.emptyList();
		}
		
		public virtual void  synchronizeStateVariables() {
			// Runs only when wrappers exist and the provider reports a submit; listeners hear the
			// event before the provider synchronizes.
			if (getVariables().size() > 0 && isSubmitted())
			{
				raiseEvent(IVariableRequestorBase.VARIABLES_SYNCHRONIZE_STATE_VARIABLES);
				providerProcessor.synchronizeStateVariables();
			}
		}
		
		public virtual System.String getDisplayString() {
			// The builder comes from a pool and is given back by resolveAndRelease at the end.
			BiStringBuilder returnVal = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(VariableProcessor).TypeHandle));
			List variables = getVariables();
			bool first = true;
			for (int i = 0, max = variables.size(); i < max; i++)
			{
				IVariable var = (IVariable) (variables.get(i));
				// One line per variable, as "text (technical name): value", separated by newlines
				// with none at the end.
				if (!first)
				{
					returnVal.append("\n");
				}
				else
				{
					first = false;
				}
				returnVal.append(var.getText());
				returnVal.append(" (");
				returnVal.append(var.getTechnicalName());
				returnVal.append("): ");
				returnVal.append(var.getDisplayString());
			}
			return returnVal.resolveAndRelease();
		}
		
		public virtual bool isValidated() {
			return false;
		}
		
		public virtual bool validateState() {
			// Checks run with messages, but the result is ignored, so false is returned in every
			// case.
			checkValues(false);
			return false;
		}
		
		public virtual bool validateStateAllowNotExistingValues(bool allowNotExistingValues) {
			throw new UnsupportedOperationException();
		}
		
		public virtual IParameterList getCustomParameters(System.String @namespace) {
			if (customParamterContainer == null)
			{
				// A new empty list is returned when no custom parameters exist yet; it is not
				// stored.
				return dramevel.ip.bi.@base.parameter.ParameterFactory.createParameterList();
			}
			return customParamterContainer.getCustomParameters(@namespace);
		}
		
		public virtual System.String[] getCustomParameterNamespaces() {
			if (customParamterContainer == null)
			{
				return new System.String[0];
			}
			return customParamterContainer.getCustomParameterNamespaces();
		}
		
		public virtual void  setCustomParameters(System.String @namespace, IParameterList parameterList) {
			if (customParamterContainer == null)
			{
				customParamterContainer = new CustomParameterContainer();
			}
			// A copy is stored, so later changes to the caller's list do not affect the stored
			// parameters, and listeners are told with this processor as event data.
			customParamterContainer.setCustomParameters(@namespace, parameterList.copy());
			raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, this);
		}
		
		public virtual ICustomParameterContainerBase getCustomParameterContainer() {
			return customParamterContainer;
		}
		
		public virtual Map getCustomParameters() {
			if (customParamterContainer != null)
			{
				return customParamterContainer.getCustomParameters();
			}
			// Null, not an empty map, when nothing was set; writeStateIntoDom checks for that.
			return null;
		}
		
		public virtual IUnmodifiableList getCustomerExitServices() {
			return EMPTY_UNMODIFIABLE_LIST;
		}
		
		public virtual List getVariablesByTechnicalName(System.String name) {
			// A null or empty name returns a shared empty list without building the wrappers.
			if (name == null || name.Length == 0)
			{
				return Collections.emptyList();
			}
			// Called only to fill the variables field read directly below.
			getVariables();
			List tmpList = null;
			for (int i = 0, max = variables.size(); i < max; i++)
			{
				IProcessorVariable var = (IProcessorVariable) (variables.get(i));
				if (name.Equals(var.getTechnicalName()))
				{
					// The result list is made only on the first match, so a name without matches
					// returns the shared empty list.
					if (tmpList == null)
					{
						tmpList = (List) (dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(getSessionAnchor(),
						                                                                                                            Util.getClassFromTypeHandle(typeof(ArrayList).TypeHandle)));
					}
					tmpList.add(var);
				}
			}
			if (tmpList == null)
			{
				return Collections.emptyList();
			}
			return tmpList;
		}
		
		public virtual int countStructures() {
			return 0;
		}
		
		public virtual IModifiableList getStructures() {
			return null;
		}
		
		public virtual IModifiableList getCharacteristicsWithoutStructures() {
			return ModifiableList.createEmptyUnmodifiableList();
		}
		
		public virtual void  addSupportInformation(IDomWriter domWriter) {
			// Writes support state with mode 13, which includes bit 4 for variable texts.
			writeStateIntoDom(domWriter, 13L);
		}
		
		public virtual IObjectSorting getSelectionSpaceSorting() {
			return null;
		}
		
		public virtual IObjectSorting getSelectionStateSorting() {
			return null;
		}
		
		public virtual List getVariableRequestors() {
			if (variableRequestor == null)
			{
				// Built once as a one-element list holding the requestor from the service
				// description.
				variableRequestor = new ArrayList(1);
				VariableProcessorServiceDescriptionGeneric serviceDescr = (VariableProcessorServiceDescriptionGeneric) getServiceDescription();
				variableRequestor.add(serviceDescr.getVariableRequestor());
			}
			return variableRequestor;
		}
		
		public virtual System.String getDefaultVariableVariantContextName() {
			// Both default variant getters read the service description directly, without checking
			// provider support.
			VariableProcessorServiceDescriptionGeneric serviceDescr = (VariableProcessorServiceDescriptionGeneric) getServiceDescription();
			return serviceDescr.getVariantContextName();
		}
		
		public virtual VariantContextType getDefaultVariableVariantContextType() {
			VariableProcessorServiceDescriptionGeneric serviceDescr = (VariableProcessorServiceDescriptionGeneric) getServiceDescription();
			return serviceDescr.getVariantContextType();
		}
		
		/// <summary> {@inheritDoc}
		/// 
		/// </summary>
		public virtual bool isStateInitialized() {
			return true;
		}
		
		public virtual IDocumentsSelectionService getDocumentsSelectionService() {
			throw new UnsupportedOperationException();
		}
		
		public virtual bool validationResultProducesEmptySelectionState() {
			throw new UnsupportedOperationException();
		}
		
		public virtual void  writeStateIntoDom(IDomWriter domWriter, long xmlMode, Map restrictions) {
			throw new UnsupportedOperationException();
		}
		
		public virtual IExternalVariableContainer areVariablesAddToExternalContainer() {
			throw new UnsupportedOperationException();
		}
		
		public virtual IVariableProcessor getVariableProcessorInternal() {
			throw new UnsupportedOperationException();
		}
		
		public virtual bool hasVariableInitialState() {
			throw new UnsupportedOperationException();
		}
		
		public virtual IDomReader getVariableInitialState() {
			throw new UnsupportedOperationException();
		}
		
		public virtual System.Object getProviderObject() {
			throw new UnsupportedOperationException();
		}
		
		public virtual bool supportsPreparation() {
			throw new UnsupportedOperationException();
		}
		
		public virtual bool prepareForEvent(PreparationEvent preparationEvent, IPreparationContext context) {
			throw new UnsupportedOperationException();
		}
		
		public virtual void  addCharacteristic(ICharacteristic characteristic) {
		}
		
		public virtual void  removeCharacteristic(ICharacteristic characteristic) {
		}
		
		public virtual IMdDimension getMdDimension(System.String name) {
			return null;
		}
		
		public virtual void  cancel() {
			// Cancel goes to the provider first and is then announced as VARIABLES_CANCEL; without
			// provider support it throws.
			if (supportsVariableCancel())
			{
				providerProcessor.cancel();
				raiseEvent(IVariableProcessor.VARIABLES_CANCEL);
			}
			else
			{
				throw new UnsupportedOperationException("Variable Cancel is not supported but called.");
			}
		}
		
		public virtual void  prepareInfoObjectsForExits(IUnmodifiableList infoObjects) {
		}
		
		public virtual HierarchyLiteralPriorities.LiteralElementType getElementByPriority(int priority) {
			// All hierarchy literal priority methods delegate to the helper made in the
			// constructor.
			return m_hierarchyLiteralPriorities.getElementByPriority(priority);
		}
		
		public virtual HierarchyLiteralPriorities.LiteralElementType[] getElements() {
			return m_hierarchyLiteralPriorities.getElements();
		}
		
		public virtual bool setElementPriorities(HierarchyLiteralPriorities.LiteralElementType high, HierarchyLiteralPriorities.LiteralElementType medium,
		                                         HierarchyLiteralPriorities.LiteralElementType low, HierarchyLiteralPriorities.LiteralElementType lowest) {
			return m_hierarchyLiteralPriorities.setElementPriorities(high, medium, low, lowest);
		}
		
		public virtual void  setPrioritiesToDefault() {
			m_hierarchyLiteralPriorities.setPrioritiesToDefault();
		}
		
		public virtual ISelection getPreSelectionSpace() {
			return null;
		}
		
		IUnmodifiableList ISelector.getMdDimensions() {
			return getMdDimensions();
		}
		
		ICharacteristic ISelector.getCharacteristic(System.String name) {
			return getCharacteristic(name);
		}
		
		IApplication IService.getApplication() {
			// Narrows the base service's application to IApplication by a cast.
			return (IApplication) getApplication();
		}
		
		IStructureWithKeyFigureCheck IStructureContainer.getStructure(int i) {
			return getStructure(i);
		}
		
		/// <summary>
		/// Set once by the static constructor.
		/// </summary>
		private static readonly IModifiableListBase EMPTY_UNMODIFIABLE_LIST;
		
		/// <summary> Helper object to manage hierarchy literals priorities.</summary>
		private readonly HierarchyLiteralPriorities m_hierarchyLiteralPriorities;
		
		/// <summary>
		/// Made in setupService; every register, unregister and raise call goes through it.
		/// </summary>
		private IEventSourceHelperBase eventSourceHelper;
		
		/// <summary> The variable processor service of the provider. </summary>
		protected internal IVariableProcessor providerProcessor;
		
		/// <summary> The modifiable list with all variables</summary>
		private IModifiableListBase variables;
		
		/// <summary> The modifiable list with all characteristic variables</summary>
		private IModifiableListBase characteristicVariables;
		
		/// <summary> The modifiable list containing all input variables.</summary>
		private IModifiableListBase inputVariables;
		
		/// <summary> All variables which are flagged as state variables.</summary>
		private IModifiableListBase stateVariables;
		
		/// <summary> Input characteristics</summary>
		private IModifiableListBase inputCharacteristicVariables;
		
		/// <summary>
		/// Highest effective processing priority from the last wrapper build.
		/// </summary>
		private int maxPriority;
		/// <summary>
		/// Variant most recently applied or set; onEvent clears it on change and submit events, and
		/// submitVariables and writeStateIntoDom restore it.
		/// </summary>
		private IVariant lastVariant;
		/// <summary>
		/// Null until setCustomParameters first runs; every reader handles the null case.
		/// </summary>
		private CustomParameterContainer customParamterContainer;
		/// <summary>
		/// Created on first state read or write and reused afterwards.
		/// </summary>
		private StateSerializerHelper serializerHelper;
		
		/// <summary> The variant catalog service.</summary>
		private IVariantCatalogService variantCatalogService;
		
		/// <summary> List of variable requestors.</summary>
		protected internal List variableRequestor;
	}
}
