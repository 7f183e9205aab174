/*
 * Abstract base for application variables. It holds the variable's fixed description (type,
 * technical name, text, mandatory, value-help and input flags) and hands all event work to a
 * helper built from the application's session anchor. Subclasses supply value handling,
 * compatibility checks and the DOM content, while the base writes the surrounding VARIABLE node
 * and raises the value-change event for them. String input, personalization and sample values
 * throw UnsupportedOperationException unless a subclass overrides them. Because
 * supportsStringInput is false here, processSetValueCommand does nothing until a subclass enables
 * string input.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.variables.samples
{
	/// <summary>
	/// Every event method forwards to eventSourceHelper, which is created once in the constructor
	/// and released by destroy.
	/// </summary>
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.variables.IVariableBase"
	})]
	public abstract class Variable : Object, IVariableBase, IVariable, IObject, IInputEnabled, IEventSourceBase, IEventSource, IStateDomReader, IStateDomWriter
	{
		// With noMessages true, implementations check without reporting, which is the mode the
		// parameterless checkValue uses.
		[HideFromReflection]
		public abstract bool checkValue(bool noMessages);

		// Called by writeStateIntoDom after the node name and header attributes are written and
		// before the node is completed, so implementations add attributes to the open node rather
		// than opening or closing one.
		protected internal abstract void writeStateIntoDomContent(IDomWriter domWriter, long mode);

		[HideFromReflection]
		public abstract bool hasInputString();

		[HideFromReflection]
		public abstract ValueType getValueType();

		[HideFromReflection]
		public abstract string getDisplayString();

		[HideFromReflection]
		public abstract bool readStateFromDom(IDomReader domReader, bool prohibitApplySampleValue);

		[HideFromReflection]
		public abstract bool isCompatible(IVariable referenceVariable);

		// Copies the value of a variable that passes isCompatible; DoubleVariable throws
		// ApplicationProgramErrorException for any other.
		[HideFromReflection]
		public abstract void setValue(IVariable referenceVariable);

		[LineNumberTable(new byte[]
		{
			160,
			86,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(EventType eventType)
		{
			this.eventSourceHelper.raiseEvent(eventType);
		}

		public string getTechnicalName()
		{
			return this.technicalName;
		}

		public VariableType getVariableType()
		{
			return this.variableType;
		}

		public string getText()
		{
			return this.description;
		}

		// False here, which makes processSetValueCommand ignore every command. Subclasses that
		// accept text override this together with setInputString.
		public virtual bool supportsStringInput()
		{
			return false;
		}

		[LineNumberTable(new byte[]
		{
			159,
			129,
			137,
			104,
			103,
			103,
			104,
			103,
			103,
			135,
			114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Variable(IApplication application, VariableType variableType, string technicalName, string text, bool mandatory, bool supportsValueHelp, bool inputEnabled)
		{
			int isMandatory = mandatory ? 1 : 0;
			int supportsHelp = supportsValueHelp ? 1 : 0;
			int isInputEnabled = inputEnabled ? 1 : 0;
			this.variableType = variableType;
			this.technicalName = technicalName;
			this.description = text;
			this.mandatory = (isMandatory != 0);
			// cvg holds the value-help flag that supportsValueHelp returns.
			this.cvg = (supportsHelp != 0);
			this.inputEnabled = (isInputEnabled != 0);
			// Binds the event helper to the application's session anchor, so application must be
			// non-null and provide its anchor at construction.
			this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(application.getSessionAnchor(), this);
		}

		// Throws unless overridden along with supportsStringInput.
		[LineNumberTable(240)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setInputString(string stringValue)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public bool isMandatory()
		{
			return this.mandatory;
		}

		public bool supportsValueHelp()
		{
			return this.cvg;
		}

		[LineNumberTable(86)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool checkValue()
		{
			// Validates silently, with no messages added.
			return this.checkValue(true);
		}

		public bool isInputEnabled()
		{
			return this.inputEnabled;
		}

		// Same as getTechnicalName unless overridden.
		public virtual string getName()
		{
			return this.technicalName;
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		public virtual bool hasVariableSubType()
		{
			return false;
		}

		public virtual VariableSubType getVariableSubType()
		{
			return null;
		}

		[LineNumberTable(166)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventRegistrationEnumeration getEventRegistrations()
		{
			return this.eventSourceHelper.getEventRegistrations();
		}

		[LineNumberTable(new byte[]
		{
			125,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void registerEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.registerEventListener(eventType, listener);
		}

		[LineNumberTable(new byte[]
		{
			160,
			70,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		[LineNumberTable(new byte[]
		{
			160,
			78,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType, object data)
		{
			this.eventSourceHelper.raiseEvent(eventType, data);
		}

		[LineNumberTable(new byte[]
		{
			160,
			94,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void raiseEvent(IEvent event_)
		{
			this.eventSourceHelper.raiseEvent(event_);
		}

		[LineNumberTable(new byte[]
		{
			160,
			102,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void destroy()
		{
			// Ends the helper created in the constructor; nothing here creates a new one for later
			// event calls.
			this.eventSourceHelper.destroy();
		}

		[LineNumberTable(new byte[]
		{
			160,
			109,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void raiseChanged()
		{
			// Subclass setters signal value changes through this, so listeners follow updates by
			// registering for VARIABLE_VALUE_CHANGE.
			this.raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
		}

		[LineNumberTable(245)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setInputString(string stringValue, bool autoCorrect)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(253)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool validateInputString(string stringValue)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(261)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getInputString()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(new byte[]
		{
			160,
			156,
			113,
			118,
			139,
			145,
			104,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// Writes a VARIABLE node named by the technical name and typed by the variable type's
			// name. Bit value 4 in mode adds the text attribute: mode 5 writes it, mode 3 does
			// not. Subclass content must be added before nodeCompleted closes the node.
			domWriter.addNode("VARIABLE", this.getTechnicalName());
			domWriter.addNodeAttribute("type", this.getVariableType().getName());
			if ((mode & 4L) > 0L)
			{
				domWriter.addNodeAttribute("text", this.getText());
			}
			this.writeStateIntoDomContent(domWriter, mode);
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[]
		{
			160,
			172,
			107,
			112,
			122,
			108,
			107,
			103,
			112,
			114,
			226,
			69,
			108,
			123,
			114,
			226,
			69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool processSetValueCommand(IParameterList variableValueParameterList)
		{
			// Two command forms keyed by VARIABLE_TYPE are accepted. If its value equals
			// "VARIABLE_INPUT_STRING" ignoring case, the text comes from a child parameter of that
			// name; otherwise it is the parameter's processing context when that is a string. True
			// means setInputString was called, and its own result is ignored.
			if (this.supportsStringInput())
			{
				if (variableValueParameterList.exists("VARIABLE_TYPE"))
				{
					IParameter parameter;
					if (String.instancehelper_equalsIgnoreCase("VARIABLE_INPUT_STRING", variableValueParameterList.getValue("VARIABLE_TYPE")))
					{
						parameter = variableValueParameterList.getParameter("VARIABLE_TYPE");
						if (parameter.hasChildren())
						{
							IParameterList childList = parameter.getChildList();
							if (childList.exists("VARIABLE_INPUT_STRING"))
							{
								this.setInputString(childList.getValue("VARIABLE_INPUT_STRING"));
								return true;
							}
						}
					}
					else
					{
						parameter = variableValueParameterList.getParameter("VARIABLE_TYPE");
						if (parameter.getProcessingContext() != null && parameter.getProcessingContext() is string)
						{
							this.setInputString((string)parameter.getProcessingContext());
							return true;
						}
					}
				}
			}
			// Reached when string input is unsupported, VARIABLE_TYPE is missing, or neither form
			// yields a string.
			return false;
		}

		public virtual bool supportsPersonalization()
		{
			// The personalization methods below throw unless a subclass overrides them as well as
			// this.
			return false;
		}

		[LineNumberTable(331)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasPersonalization()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(339)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void savePersonalization()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(347)]
		public virtual void applyPersonalization()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(355)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removePersonalization()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(363)]
		public virtual bool applySampleValue(bool noMessages)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual int getProcessingPriority()
		{
			// Default priority 0 for any variable that does not override it.
			return 0;
		}

		[LineNumberTable(376)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MergeState isMerged()
		{
			// Default when a subclass does not track merging.
			return MergeState.UNKNOWN;
		}

		[LineNumberTable(381)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
		public virtual List getBaseRequestors()
		{
			// Shared immutable empty list, so callers cannot add to the result.
			return Collections.EMPTY_LIST;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private VariableType variableType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string technicalName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string description;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool mandatory;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool cvg;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool inputEnabled;

		// Holds this variable's listener registrations and performs all event raising.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IEventSourceHelper eventSourceHelper;
	}
}
