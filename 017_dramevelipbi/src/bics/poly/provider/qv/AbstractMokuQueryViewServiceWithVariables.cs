/*
 * Adds variable handling and event sourcing to a MOKU query view service. Variable queries and
 * checks go to a variable manager that setQueryview rebuilds for each query view, so setQueryview
 * must run before any variable method. Submission either delegates to that manager or, when it
 * resets the query, swaps in the returned query view and raises the submitted events through an
 * event source helper made in the constructor. Incoming list and variable change events are
 * re-raised as list changes, while variant, state and command features report unsupported.
 */
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.poly.provider.qv.variables;
using java.util;
using InputStream = java.io.InputStream;
using OutputStream = java.io.OutputStream;
using UnsupportedOperationException = java.lang.UnsupportedOperationException;

namespace dramevel.ip.bi.bics.poly.provider.qv {

	/// <summary>
	/// Abstract MOKU service implementation with variables.
	/// </summary>
	public abstract class AbstractMokuQueryViewServiceWithVariables : AbstractMokuQueryViewService, IServiceWithVariablesBase, IVariableProcessor, IVariableRequestor, IEventListener {

		/// <summary>
		/// Set only while a query-resetting submission runs, so a nested submitVariables call
		/// returns false instead of starting a second reset.
		/// </summary>
		private bool submissionInProcess;
		private readonly IEventSourceHelperBase eventSourceHelper;

		/// <summary>
		/// <seealso cref="IMokuVariableManagerService"/>
		/// </summary>
		private IMokuVariableManagerService variableManagerService;

		/// <summary>
		/// A new manager is built over the new query view, so variable state held by the previous
		/// manager does not carry over.
		/// </summary>
		public override void setQueryview(IMokuQueryView queryview) {
			base.setQueryview(queryview);
			variableManagerService = new MokuVariableManagerService(queryview);
		}

		public virtual void raiseEvent(EventType eventType) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(eventType);
		}

		public virtual List getVariables() {
			return variableManagerService.getVariables();
		}

		/// <summary>
		/// Builds a fresh list on each call, keeping the manager's order and only the input-enabled
		/// variables; an empty variable list gives an empty result.
		/// </summary>
		public virtual List getInputVariables() {
			List allVariables = getVariables();
			List inputVariables = new ArrayList(allVariables.size());
			Iterator i = allVariables.iterator();
			while (i.hasNext()) {
				IProcessorVariable var = (IProcessorVariable) i.next();
				if (var.isInputEnabled()) {
					inputVariables.add(var);
				}
			}
			return inputVariables;
		}

		public virtual void raiseEvent(EventType eventType, object data) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(eventType, data);
		}

		public virtual bool checkValues(bool noMessages) {
			return variableManagerService.checkValues(noMessages);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AbstractMokuQueryViewServiceWithVariables() {
			submissionInProcess = false;
			this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
		}

		public virtual bool submitVariables() {
			if (submissionInProcess) {
				return false;
			}
			// Reset path: the manager returns a replacement query view, or null, in which case the
			// flag is cleared and false reports failure.
			if (variableManagerService.isSubmissionResettingQuery()) {
				submissionInProcess = true;
				IMokuQueryView newQueryview = variableManagerService.submitVariablesWithQueryReset();
				if (newQueryview == null) {
					submissionInProcess = false;
					return false;
				}
				// Installing the new query view also replaces the variable manager before
				// listeners hear of the submission, so handlers that read variables see the new
				// ones; the processor event goes out before the requestor notification.
				setQueryview(newQueryview);
				raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
				raiseEvent(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
				submissionInProcess = false;
				return true;
			}
			// Without a reset the manager does the whole submission and the guard flag is not set.
			return variableManagerService.submitVariables();
		}

		public virtual EventRegistrationEnumeration getEventRegistrations() {
			return eventSourceHelper.getEventRegistrations();
		}

		/// <summary>
		/// Linear scan by name that returns the first match, or null when none matches.
		/// </summary>
		public virtual IProcessorVariable getVariable(string name) {
			Iterator i = getVariables().iterator();
			while (i.hasNext()) {
				IProcessorVariable var = (IProcessorVariable) i.next();
				if (var.getName().Equals(name)) {
					return var;
				}
			}
			return null;
		}

		/// <summary>
		/// Unlike getVariable, collects every variable with that technical name; no match gives an
		/// empty list, never null.
		/// </summary>
		public virtual List getVariablesByTechnicalName(string name) {
			List result = new ArrayList();
			Iterator i = getVariables().iterator();
			while (i.hasNext()) {
				IProcessorVariable var = (IProcessorVariable) i.next();
				if (var.getTechnicalName().Equals(name)) {
					result.add(var);
				}
			}
			return result;
		}

		public virtual bool hasVariables() {
			if (getVariables().size() > 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Filters the whole list again through getInputVariables just to test for at least one
		/// input variable.
		/// </summary>
		public virtual bool hasInputVariables() {
			if (getInputVariables().size() > 0) {
				return true;
			}
			return false;
		}

		public virtual bool contains(object @object) {
			return getVariables().contains(@object);
		}

		public virtual void registerEventListener(EventType eventType, IEventListener listener) {
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		public virtual void unregisterEventListener(EventType eventType, IEventListener listener) {
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		public virtual void raiseEvent(IEvent @event) {
			((IEventSourceHelper) eventSourceHelper).raiseEvent(@event);
		}

		/// <summary>
		/// isDescendant also matches subtypes of the two event types; the original event travels as
		/// the data of the re-raised LIST_CHANGED, and all other events are dropped.
		/// </summary>
		public virtual void onEvent(IEvent @event) {
			if (@event.getType().isDescendant(IUnmodifiableList.LIST_CHANGED) || @event.getType().isDescendant(IVariableProcessor.VARIABLE_CHANGE)) {
				raiseEvent(EventTypes.LIST_CHANGED, @event);
			}
		}

		public virtual void cancel() {
			variableManagerService.cancel();
		}

		public virtual bool isSubmitted() {
			return variableManagerService.isSubmitted();
		}

		public virtual bool hasChangedValues() {
			return variableManagerService.hasChangedValues();
		}

		/// <summary>
		/// This service is its own root processor, with no parent to delegate to.
		/// </summary>
		public virtual IVariableProcessor getRootVariableProcessor() {
			return this;
		}

		public virtual IVariableProcessor getVariableProcessorInternal() {
			return this;
		}

		/// <summary>
		/// Passes false, so checking without an argument allows messages.
		/// </summary>
		public virtual bool checkValues() {
			return checkValues(false);
		}

		public virtual bool supportsVariableCancel() {
			return true;
		}

		/// <summary>
		/// Sample values, variants, display strings and state XML are not supported here and throw;
		/// the matching supports and has queries below report false or empty instead.
		/// </summary>
		public virtual bool applySampleValues(bool noMessages) {
			throw new UnsupportedOperationException();
		}

		public virtual bool supportsVariants() {
			return false;
		}

		public virtual bool supportsVariantContextType(VariantContextType contextType) {
			return false;
		}

		public virtual bool hasStateVariables() {
			return false;
		}

		public virtual List getStateVariables() {
			return Collections.emptyList();
		}

		/// <summary>
		/// No state variables exist, so there is nothing to synchronize.
		/// </summary>
		public virtual void synchronizeStateVariables() {
		}

		public virtual string getDisplayString() {
			throw new UnsupportedOperationException();
		}

		public virtual IVariantCatalog getVariantCatalog() {
			throw new UnsupportedOperationException();
		}

		public virtual bool applyVariant(IVariant variant) {
			throw new UnsupportedOperationException();
		}

		public virtual IVariant getCurrentVariant() {
			throw new UnsupportedOperationException();
		}

		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode, Collection ignoreVariables) {
			throw new UnsupportedOperationException();
		}

		public virtual VariantContextType getDefaultVariableVariantContextType() {
			throw new UnsupportedOperationException();
		}

		public virtual string getDefaultVariableVariantContextName() {
			throw new UnsupportedOperationException();
		}

		public virtual List getVariableRequestors() {
			return Collections.emptyList();
		}

		public virtual bool supportsSetState() {
			return false;
		}

		public virtual string getStateXml(long mode) {
			throw new UnsupportedOperationException();
		}

		public virtual void getStateXml(OutputStream outputStream, long mode) {
			throw new UnsupportedOperationException();
		}

		public virtual IDomReader getStateDomReader(long mode) {
			throw new UnsupportedOperationException();
		}
		public virtual void setStateByXml(string xml) {
			throw new UnsupportedOperationException();
		}

		public virtual void setStateByXml(InputStream inputStream) {
			throw new UnsupportedOperationException();
		}

		public virtual void setStateByXml(IDomReader reader) {
			throw new UnsupportedOperationException();
		}

		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState) {
			throw new UnsupportedOperationException();
		}

		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode) {
			throw new UnsupportedOperationException();
		}

		public virtual bool hasVariableInitialState() {
			return false;
		}

		public virtual IDomReader getVariableInitialState() {
			throw new UnsupportedOperationException();
		}
		/// <summary>
		/// Commands are not processed by this service and throw.
		/// </summary>
		public virtual ICommandResult processCommand(ICommandParameterList command) {
			throw new UnsupportedOperationException();
		}
	}

}
