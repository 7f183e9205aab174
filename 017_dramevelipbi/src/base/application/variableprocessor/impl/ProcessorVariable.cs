/*
 * Keeps one master variable and an optional list of slave variables that follow its value.
 * createProcessorVariable gets an instance from the object factory and then calls
 * setupProcessorVariable, which gives it a generated name and registers it as a VARIABLE_CHANGE
 * listener on the master. When the master changes, onEvent clears the cached check result, copies
 * the master's value into every slave and raises the same event type again. add accepts a slave
 * only when it matches the master on several properties, and most queries are passed straight to
 * the master. After destroy the master reference is null, and every method that checks for this
 * throws ApplicationProgramErrorException.
 */
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{

	[Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.impl.IProcessorVariableBaseInt" })]
	public sealed class ProcessorVariable : EventSource, IProcessorVariableBaseInt {

		// Shared by all instances and set once in the static constructor; only checkValue uses it,
		// for entry, parameter and exit tracing when info logging is on.
		private static BILogger logger;

		private IVariableProcessor processor;

		// Null before setupProcessorVariable and again after destroy; the guarded methods treat
		// null as a destroyed object and throw.
		private IVariableBase masterVariable;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variables/IVariableBase;>;")]
		private List slaveVariables;

		// Cached result of the last full check: true lets checkValue return at once, and onEvent,
		// destroy and a failing check in add set it back to false.
		private bool checkOk;

		// Created in setupProcessorVariable; addEventSource and removeEventSource go through it,
		// and destroy tears it down first.
		private EventListenerHelper eventListenerHelper;

		// Built as "VAR_" plus a fresh id from the application; for example an id of 7 gives
		// "VAR_7".
		private string name;

		// One listener shared by all slaves, created on the first successful add and registered on
		// each accepted slave.
		private SlaveChangeComplainer slaveChangeListener;

		/// <exception cref="BrimeVexException"></exception>
		public static IProcessorVariableBaseInt createProcessorVariable(IVariableProcessor processor, IVariableBase variable)
		{
			// The constructor leaves every field unset, so the instance from the factory is
			// unusable until setupProcessorVariable has run on it.
			ISessionAnchor sessionAnchor = processor.getSessionAnchor();
			IProcessorVariableBaseInt processorVariableBaseInt = (IProcessorVariableBaseInt)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProcessorVariable).TypeHandle));
			processorVariableBaseInt.setupProcessorVariable(processor, variable);
			return processorVariableBaseInt;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="CommandException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		private IVariable getVariableRecursive(IVariable variable)
		{
			// Unwraps chains of processor variables: if A wraps B and B wraps a plain variable C,
			// the result is C. The identity check stops the recursion when a processor variable
			// returns itself.
			if (!(variable is IProcessorVariable))
			{
				return variable;
			}
			IVariable variable2 = ((IProcessorVariable)variable).getVariable();
			if (variable2 == variable)
			{
				return variable;
			}
			return getVariableRecursive(variable2);
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool checkValue(bool noMessages)
		{
			// The flag is turned into 0 or 1 and back, so the value passed on is the same as
			// noMessages.
			int b = (noMessages ? 1 : 0);
			if (logger.isInfoEnabled())
			{
				logger.logEntry("#DIA-VA - checkValue");
				logger.logCallStack(new StringBuilder("#DIA-VA - Parameter noMessages Is ").append(b != 0).ToString());
			}
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			// Only a passing result is used as a shortcut; after a failure the whole check runs
			// again on the next call.
			if (checkOk)
			{
				return true;
			}
			// The master is checked first and the slaves only if it passes. The loop stops at the
			// first failing slave, so with three slaves where the second fails, the third is not
			// checked and the result is false.
			checkOk = ((IVariable)masterVariable).checkValue(b != 0);
			if (checkOk && slaveVariables != null)
			{
				int i = 0;
				int count = slaveVariables.size();
				while (i < count && checkOk)
				{
					checkOk = ((IVariable)(IVariableBase)slaveVariables.get(i)).checkValue(b != 0);
					i++;
				}
			}
			if (logger.isInfoEnabled())
			{
				logger.logCallStack(new StringBuilder("#DIA-VA - checkOk Is ").append(checkOk).ToString());
				logger.logExit("#DIA-VA - checkValue");
			}
			return checkOk;
		}

		/// <exception cref="BrimeVexException"></exception>
		private void synchronizeSlaveVariables()
		{
			// Slaves are updated in the order they were added, each from the master itself as the
			// reference variable.
			if (slaveVariables != null)
			{
				int i = 0;
				int count = slaveVariables.size();
				while (i < count)
				{
					IVariableBase variable = (IVariableBase)slaveVariables.get(i);
					variable.setValue(masterVariable);
					i++;
				}
			}
		}

		/// <exception cref="BrimeVexException"></exception>
		public string getDisplayString()
		{
			return masterVariable.getDisplayString();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="CommandException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public IVariable getVariable()
		{
			// Returns the innermost wrapped variable, which is not always the master itself when
			// the master is a processor variable.
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return getVariableRecursive(masterVariable);
		}


		static ProcessorVariable()
		{
			logger = BILogger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProcessorVariable).TypeHandle));
		}
		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		public ProcessorVariable()
		{
			// All state stays empty here; the object becomes usable only through
			// setupProcessorVariable.
			processor = null;
			masterVariable = null;
			slaveVariables = null;
			checkOk = false;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public void setupProcessorVariable(IVariableProcessor processor, IVariableBase variable)
		{
			// Registration on the master comes last, so a change event reaching onEvent finds the
			// helper, name, processor and master already set.
			EventListenerHelper.eoe();
			eventListenerHelper = new EventListenerHelper(this, "doOnEvent");
			// Each setup call asks the application for a new id, so every processor variable gets
			// its own name.
			name = new StringBuilder("VAR_").append(processor.getApplication().getNewId()).ToString();
			this.processor = processor;
			masterVariable = variable;
			masterVariable.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return processor.getSessionAnchor();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="RuntimeException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool add(IVariableBase variable)
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			// Every rejection returns false before anything changes. A candidate must have the
			// master's technical name, type, input and mandatory flags and be compatible with it;
			// for example, a slave that differs only in being mandatory is rejected.
			if (!String.instancehelper_equals(masterVariable.getTechnicalName(), variable.getTechnicalName()))
			{
				return false;
			}
			if (masterVariable.getVariableType() != variable.getVariableType())
			{
				return false;
			}
			if (masterVariable.isInputEnabled() != variable.isInputEnabled() || masterVariable.isMandatory() != variable.isMandatory())
			{
				return false;
			}
			if (!masterVariable.isCompatible(variable))
			{
				return false;
			}
			// The earlier check already makes the candidate's input flag equal to the master's, so
			// this rejects the case where neither one is input-enabled.
			if (!masterVariable.isInputEnabled())
			{
				return false;
			}
			if (slaveVariables == null)
			{
				slaveVariables = new ArrayList(3);
			}
			if (slaveChangeListener == null)
			{
				slaveChangeListener = new SlaveChangeComplainer(this);
			}
			// The list is not searched for an existing entry, so a variable added twice is stored,
			// listened to and synchronized twice.
			slaveVariables.add(variable);
			variable.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, slaveChangeListener);
			// The new slave takes the master's current value straight away, without waiting for a
			// change event.
			variable.setValue(masterVariable);
			// When the cache says everything passed, only the new slave is checked, without
			// messages; if it fails, checkOk drops and the next checkValue runs the full check.
			// When the cache is already false, nothing is checked here.
			if (checkOk)
			{
				checkOk = ((IVariable)variable).checkValue(true);
			}
			return true;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public string getName()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return name;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public string getText()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.getText();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public VariableType getVariableType()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.getVariableType();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool hasVariableSubType()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.hasVariableSubType();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public VariableSubType getVariableSubType()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.getVariableSubType();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool isMandatory()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.isMandatory();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool isInputEnabled()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.isInputEnabled();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool supportsValueHelp()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.supportsValueHelp();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public bool checkValue()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			// Runs the full check with messages allowed.
			return checkValue(false);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public IVariableProcessor getProcessor()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return processor;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public bool isCompatible(IVariable variable)
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.isCompatible(variable);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public string getTechnicalName()
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			return masterVariable.getTechnicalName();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public void setValue(IVariable referenceVariable)
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			// Only the master is written here; the slaves follow only when the master raises
			// VARIABLE_CHANGE to onEvent.
			masterVariable.setValue(referenceVariable);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public void onEvent(IEvent @event)
		{
			if (masterVariable == null)
			{
				ApplicationProgramErrorException.cvh();
				throw Throwable.__unmap(new ApplicationProgramErrorException("Usage of destroyed processor variable"));
			}
			// The cache is cleared and the slaves are updated before the event is raised again, so
			// listeners on this object already see the synchronized slaves and a fresh check.
			checkOk = false;
			if (slaveVariables != null)
			{
				synchronizeSlaveVariables();
			}
			// Raises the same event type that the master sent, on this object's own listeners.
			raiseEvent(@event.getType());
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public void addEventSource(EventType eventType, IEventSource source)
		{
			eventListenerHelper.addEventSource(eventType, source);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public void removeEventSource(EventType eventType, IEventSource source)
		{
			eventListenerHelper.removeEventSource(eventType, source);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="StateMachineException"></exception>
		/// <exception cref="RuntimeException"></exception>
		public override void destroy()
		{
			// Teardown order: helper, slave listener, cache, slave list, then the master
			// reference, and only then the base class. Once the master is null, the guarded
			// methods throw.
			eventListenerHelper.destroy();
			if (slaveChangeListener != null)
			{
				slaveChangeListener.destroy();
				slaveChangeListener = null;
			}
			checkOk = false;
			if (slaveVariables != null)
			{
				slaveVariables.clear();
			}
			masterVariable = null;
			base.destroy();
		}

		// There is never an alternative name, which matches getAlternativeName returning null.
		public bool hasAlternativeName()
		{
			return false;
		}

		public string getAlternativeName()
		{
			return null;
		}

		/// <exception cref="ApplicationProgramErrorException"></exception>
		/// <exception cref="BrimeVexException"></exception>
		public bool supportsStringInput()
		{
			return masterVariable.supportsStringInput();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool setInputString(string @string)
		{
			// The master must implement IInputEnabled; otherwise the cast throws
			// InvalidCastException.
			return ((IInputEnabled)masterVariable).setInputString(@string);
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool setInputString(string @string, bool autoCorrect)
		{
			// The bool round trip passes autoCorrect on unchanged.
			int b = (autoCorrect ? 1 : 0);
			return ((IInputEnabled)masterVariable).setInputString(@string, b != 0);
		}

		/// <exception cref="ApplicationProgramErrorException"></exception>
		/// <exception cref="BrimeVexException"></exception>
		public string getInputString()
		{
			return masterVariable.getInputString();
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The text form is the master's display string.
			return getDisplayString();
		}

		/// <exception cref="ApplicationProgramErrorException"></exception>
		/// <exception cref="BrimeVexException"></exception>
		public bool hasInputString()
		{
			return masterVariable.hasInputString();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			int b = (defaultState ? 1 : 0);
			// The bool round trip passes defaultState on unchanged.
			return masterVariable.readStateFromDom(domReader, b != 0);
		}

		public void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			masterVariable.writeStateIntoDom(domWriter, mode);
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool processSetValueCommand(IParameterList variableValueParameterList)
		{
			return masterVariable.processSetValueCommand(variableValueParameterList);
		}

		/// <exception cref="BrimeVexException"></exception>
		public ValueType getValueType()
		{
			return masterVariable.getValueType();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool supportsPersonalization()
		{
			return masterVariable.supportsPersonalization();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool hasPersonalization()
		{
			return masterVariable.hasPersonalization();
		}

		public void applyPersonalization()
		{
			masterVariable.applyPersonalization();
		}

		public void savePersonalization()
		{
			masterVariable.savePersonalization();
		}

		public void removePersonalization()
		{
			masterVariable.removePersonalization();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool applySampleValue(bool noMessages)
		{
			// The bool round trip passes noMessages on unchanged.
			int b = (noMessages ? 1 : 0);
			return masterVariable.applySampleValue(b != 0);
		}

		public bool isStateVariable()
		{
			// True only when the master is itself a processor variable that reports being a state
			// variable; a plain master gives false.
			return masterVariable is IProcessorVariable && ((IProcessorVariable)masterVariable).isStateVariable();
		}

		/// <exception cref="BrimeVexException"></exception>
		public int getProcessingPriority()
		{
			return masterVariable.getProcessingPriority();
		}

		/// <exception cref="BrimeVexException"></exception>
		public bool validateInputString(string @string)
		{
			return masterVariable.validateInputString(@string);
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="CommandException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		public MergeState isMerged()
		{
			// MERGED wins if the innermost variable reports it; otherwise having at least one
			// slave also gives MERGED. For example, an unmerged innermost variable with one slave
			// gives MERGED, and with no slaves its own state is returned.
			IVariable variable = getVariable();
			MergeState mergeState = variable.isMerged();
			if (mergeState == MergeState.MERGED)
			{
				return MergeState.MERGED;
			}
			if (slaveVariables != null && !slaveVariables.isEmpty())
			{
				return MergeState.MERGED;
			}
			return mergeState;
		}

		/// <exception cref="BrimeVexException"></exception>
		/// <exception cref="CommandException"></exception>
		/// <exception cref="ApplicationProgramErrorException"></exception>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
		public List getBaseRequestors()
		{
			// The innermost variable's requestors come first, or a new empty list if it has none.
			IVariable variable = getVariable();
			List requestors = variable.getBaseRequestors();
			if (requestors == null)
			{
				requestors = new ArrayList();
			}
			if (slaveVariables != null && !slaveVariables.isEmpty())
			{
				// Slave requestors are appended in the order the slaves were added. A requestor
				// already present by contains is skipped, and a slave with no list adds nothing.
				Iterator iterator = slaveVariables.iterator();
				while (iterator.hasNext())
				{
					IVariable slaveVariable = (IVariable)iterator.next();
					List baseRequestors = slaveVariable.getBaseRequestors();
					if (baseRequestors == null)
					{
						continue;
					}
					Iterator requestorIterator = baseRequestors.iterator();
					while (requestorIterator.hasNext())
					{
						IVariableRequestor requestor = (IVariableRequestor)requestorIterator.next();
						if (!requestors.contains(requestor))
						{
							requestors.add(requestor);
						}
					}
				}
			}
			return requestors;
		}

		// Listener registered on every accepted slave. Its onEvent is empty, so a slave change
		// neither clears checkOk nor updates the master.
		[Implements(new string[] { "dramevel.ip.bi.base.event.IEventListenerDestroyable" })]
		[SourceFile("ProcessorVariable.java")]
		internal sealed class SlaveChangeComplainer : Object, IEventListenerDestroyable, IEventListener {

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal ProcessorVariable outer;

			private EventListenerHelper eventListenerHelper;

			/// <exception cref="BrimeVexException"></exception>
			/// <exception cref="StateMachineException"></exception>
			/// <exception cref="RuntimeException"></exception>
			public SlaveChangeComplainer(ProcessorVariable processorVariable)
			{
				// The enclosing processor variable is kept here, but none of the members shown
				// here read it.
				outer = processorVariable;
				EventListenerHelper.eoe();
				eventListenerHelper = new EventListenerHelper(this, "doOnEvent");
			}

			/// <exception cref="BrimeVexException"></exception>
			/// <exception cref="StateMachineException"></exception>
			/// <exception cref="RuntimeException"></exception>
			public void destroy()
			{
				// Only the helper is torn down; ProcessorVariable.destroy calls this and then
				// drops its reference.
				eventListenerHelper.destroy();
			}

			public void onEvent(IEvent @event)
			{
			}

			/// <exception cref="BrimeVexException"></exception>
			/// <exception cref="StateMachineException"></exception>
			/// <exception cref="RuntimeException"></exception>
			public void addEventSource(EventType eventType, IEventSource source)
			{
				eventListenerHelper.addEventSource(eventType, source);
			}

			/// <exception cref="BrimeVexException"></exception>
			/// <exception cref="StateMachineException"></exception>
			/// <exception cref="RuntimeException"></exception>
			public void removeEventSource(EventType eventType, IEventSource source)
			{
				eventListenerHelper.removeEventSource(eventType, source);
			}
		}
	}
}
