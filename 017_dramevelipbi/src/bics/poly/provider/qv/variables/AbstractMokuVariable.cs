/*
 * Base class for query variables owned by a query-view service. It keeps each variable's fixed
 * metadata: technical name, text, mandatory and input-enabled flags, processing priority, display
 * position and the name of a prerequisite variable. It also keeps mutable lists of dependent and
 * prerequisite variables. The full name, the message manager, the session anchor, the requestor
 * list and the processor all come from the owning service. Equality and hash code use only the
 * technical name, while ordering uses the display position. Value checking, value type, emptiness,
 * deep copy and update are left to subclasses. Many input, personalization and DOM state
 * operations throw UnsupportedOperationException at this level.
 */
using java;
using java.lang;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.variable;
using dramevel.ip.bi.bics.poly.provider.feat.logging;

namespace dramevel.ip.bi.bics.poly.provider.qv.variables
{
    /// <summary>
    /// compareTo returns 0 for two variables at the same display position even when their technical
    /// names differ and equals returns false.
    /// </summary>
    [Implements(new string[]{"dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable"})]
    public abstract class AbstractMokuVariable : EventSource, IMokuVariable, IProcessorVariable, IVariable, IObject, IInputEnabled, IProcessorVariableBase, IVariableBase, IEventSourceBase, IEventSource, IStateDomReader, IStateDomWriter, IPolyVariable, IPolyIdentifiable, Comparable, System.IComparable
    {
	
        // Owning service. It supplies the full name, requestors, processor, message manager and
        // session anchor. The copy constructor shares it rather than copying it.
        internal AbstractMokuQueryViewServiceWithVariables m_service;
	
        // Technical name. getId returns it, and equals and hashCode use nothing else.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;
	
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string text;
	
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool mandatory;
	
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool inputEnabled;
	
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int processingPriority;
	
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int displayPosition;
	
        // Name of a prerequisite variable, kept apart from the m_prerequisiteVariables list. Any
        // non-null value makes isDependentVariable return true.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string prerequisiteVariable;
	
        // Filled only through addDependentVariable; nothing here removes entries or skips
        // duplicates.
        internal List m_dependentVariables;
	
        // Filled only through addPrerequisiteVariable and returned as-is by
        // getPrerequisiteVariables.
        internal List m_prerequisiteVariables;
	
        // The parameterless checkValue overload calls this with true.
        [HideFromReflection]
        public abstract bool checkValue(bool ensureParameterValue);
	
        // Used by checkMandatoryValue to decide whether a mandatory variable is missing its value.
        protected internal abstract bool hasNoAssignedValue();
	
        [HideFromReflection]
        public abstract VariableType getVariableType();
	
        [HideFromReflection]
        public abstract ValueType getValueType();
	
        [HideFromReflection]
        public abstract bool supportsValueHelp();
	
        [HideFromReflection]
        public abstract bool isEmpty();
	
        // Bridge for newDeepCopy: subclasses narrow the return type of newDeepCopy, so the
        // IMokuVariable view of the copy goes through this method.
        [HideFromReflection]
        [NameSig("newDeepCopy", "()Ldramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable;")]
        public abstract IMokuVariable __nda336626742e23692452c326();

        IMokuVariable IMokuVariable.newDeepCopy()
        {
            return this.__nda336626742e23692452c326();
        }
	
        [HideFromReflection]
        public abstract void update(IMokuVariable other);
	
        [HideFromReflection]
        public abstract void updateState(string state);
	
        // The internal setter can point the variable at another service, and every member that
        // goes through the service uses the new one afterwards.
        protected internal AbstractMokuQueryViewServiceWithVariables service
        {
            [HideFromJava]
            [Signature("Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;")]
            get 
            {
                return m_service;
            }
            
            internal set 
            {
                m_service = value;
            }
        }
	
        // Returns the live list, not a copy, so changes made through it affect this variable.
        protected internal List dependentVariables
        {
            [HideFromJava]
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
            get 
            {
                return m_dependentVariables;
            }
            
            internal set 
            {
                m_dependentVariables = value;
            }
        }
	
        protected internal List prerequisiteVariables
        {
            [HideFromJava]
            [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
            get 
            {
                return m_prerequisiteVariables;
            }
            
            internal set 
            {
                m_prerequisiteVariables = value;
            }
        }
        
        public virtual string getTechnicalName()
        {
            return name;
        }
        
        public virtual bool isMandatory()
        {
            return mandatory;
        }
        
        [LineNumberTable(88)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // Builds "<info provider id>/<technical name>". For an id IP1 and technical name VAR
            // the result is "IP1/VAR", while getId returns only "VAR". String.valueOf turns a null
            // id into the text "null".
            return new StringBuilder(String.valueOf((object) abstractMokuVariable.service.getQueryview().getInfoProvider().getId())).append("/").append(getTechnicalName()).ToString();
        }
        
        [LineNumberTable(118)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int compareTo(IMokuVariable o)
        {
            // Ordering by subtraction: positions 3 and 5 give -2, so position 3 sorts first. The
            // difference wraps if it falls outside the int range.
            return displayPosition - o.getDisplayPosition();
        }
        
        [LineNumberTable(new byte[]{159, 131, 102, 104, 103, 103, 103, 103, 103, 104, 104, 104, 107, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;Ljava/lang/String;Ljava/lang/String;ZZIILjava/lang/String;)V")]
        public AbstractMokuVariable(AbstractMokuQueryViewServiceWithVariables service, string name, string text, bool isMandatory, bool isInputEnabled, int processingPriority, int displayPosition, string prerequisiteVariable) : base()
        {
            // No argument is checked, and both variable lists start empty.
            this.m_service = service;
            this.name = name;
            this.text = text;
            this.mandatory = isMandatory;
            this.inputEnabled = isInputEnabled;
            this.processingPriority = processingPriority;
            this.displayPosition = displayPosition;
            this.prerequisiteVariable = prerequisiteVariable;
            this.m_dependentVariables = new ArrayList();
            this.m_prerequisiteVariables = new ArrayList();
        }
        
        [LineNumberTable(new byte[]{8, 104, 108, 108, 108, 108, 108, 108, 108, 108, 113, 113})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal AbstractMokuVariable(AbstractMokuVariable variable) : base()
        {
            // Copies the metadata field by field. The service and the list elements stay shared
            // with the source.
            this.m_service = variable.service;
            this.name = variable.name;
            this.text = variable.text;
            this.mandatory = variable.mandatory;
            this.inputEnabled = variable.inputEnabled;
            this.processingPriority = variable.processingPriority;
            this.displayPosition = variable.displayPosition;
            this.prerequisiteVariable = variable.prerequisiteVariable;
            // New list objects are made, so adding to the copy's lists does not change the
            // source's lists.
            this.m_dependentVariables = new ArrayList((Collection) variable.dependentVariables);
            this.m_prerequisiteVariables = new ArrayList((Collection) variable.prerequisiteVariables);
        }
        
        [LineNumberTable(new byte[]{23, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addDependentVariable(IMokuVariable dependentVariable)
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // Appends without a duplicate check, so adding the same variable twice lists it twice.
            abstractMokuVariable.dependentVariables.add((object) dependentVariable);
        }
        
        [LineNumberTable(new byte[]{28, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addPrerequisiteVariable(IMokuVariable prerequisiteVariable)
        {
            AbstractMokuVariable abstractMokuVariable = this;
            abstractMokuVariable.prerequisiteVariables.add((object) prerequisiteVariable);
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>;")]
        public virtual List getPrerequisiteVariables()
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // Hands out the internal list itself, so a caller that changes it changes this
            // variable's prerequisites.
            return abstractMokuVariable.prerequisiteVariables;
        }
        
        public virtual string getId()
        {
            return name;
        }
        
        [LineNumberTable(98)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
        public virtual List getBaseRequestors()
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // The owning service is the only requestor, and the returned list cannot be changed.
            return Collections.singletonList((object) abstractMokuVariable.service);
        }
        
        public virtual string getText()
        {
            return text;
        }
        
        public virtual IVariableProcessor getProcessor()
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // The owning service also acts as the variable processor.
            return abstractMokuVariable.service;
        }
        
        public virtual int getDisplayPosition()
        {
            return displayPosition;
        }
        
        [LineNumberTable(133)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool checkValue()
        {
            // Checks with ensureParameterValue set to true.
            return checkValue(true);
        }
        
        public virtual bool isInputEnabled()
        {
            return inputEnabled;
        }
        
        public virtual int getProcessingPriority()
        {
            return processingPriority;
        }
        
        [LineNumberTable(148)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MergeState isMerged()
        {
            // This level never reports a merged state.
            return MergeState.NOT_MERGED;
        }
        
        public virtual bool hasAlternativeName()
        {
            return false;
        }
        
        [LineNumberTable(158)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getAlternativeName()
        {
            // Throws because hasAlternativeName reports false; callers are expected to check that
            // first.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        public virtual bool isStateVariable()
        {
            return false;
        }
        
        public virtual IVariable getVariable()
        {
            return this;
        }
        
        [LineNumberTable(new byte[]{159, 99, 131, 118, 102, 159, 30, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool checkMandatoryValue(bool noMessages)
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // Fails only when the variable is mandatory and has no assigned value; an optional
            // variable always passes. With noMessages false, an error message naming the technical
            // name is added through the service's message manager before false is returned.
            if (isMandatory() && abstractMokuVariable.hasNoAssignedValue())
            {
                if (!noMessages)
                {
                    ((IMessageProducer) (IMessageManagerBase) (object) abstractMokuVariable.service.getMessageManager()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuMessage).TypeHandle), MokuMessage.VARIABLE_MANDATORY_MISSING_VALUE.getName(), new string[]{name});
                }
                return false;
            }
            return true;
        }
        
        [LineNumberTable(185)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISessionAnchor getSessionAnchor()
        {
            AbstractMokuVariable abstractMokuVariable = this;
            // The session anchor comes from the owning service, not from the event source base.
            return abstractMokuVariable.service.getSessionAnchor();
        }
        
        public virtual bool hasVariableSubType()
        {
            return false;
        }
        
        public virtual VariableSubType getVariableSubType()
        {
            return null;
        }
        
        public virtual bool supportsPersonalization()
        {
            return false;
        }
        
        public virtual bool hasPersonalization()
        {
            return false;
        }
        
        [LineNumberTable(new byte[]{160, 96, 107, 148})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isCompatible(IVariable variable)
        {
            // Needs an IMokuVariable with the same full name. "IP1/VAR" and "IP2/VAR" are not
            // compatible, yet equals treats them as equal because both technical names are "VAR".
            return (object) variable is IMokuVariable && String.instancehelper_equals(variable.getName(), (object) getName());
        }
        
        public virtual string getPrerequisiteVariable()
        {
            return prerequisiteVariable;
        }
        
        public virtual bool isDependentVariable()
        {
            // True exactly when a prerequisite variable name was given to the constructor,
            // whatever the dependent and prerequisite lists hold.
            if (prerequisiteVariable != null)
            {
                return true;
            }
            return false;
        }
        
        [LineNumberTable(228)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setValue(IVariable referenceVariable)
        {
            // At this level, setting values, personalization, string input, sample values, display
            // strings and DOM state all throw UnsupportedOperationException; a subclass that
            // supports any of them overrides it.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(233)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool processSetValueCommand(IParameterList variableValueParameterList)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(238)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void applyPersonalization()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(243)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void savePersonalization()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(248)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removePersonalization()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        // Returns false, matching the input-string methods below that throw.
        public virtual bool supportsStringInput()
        {
            return false;
        }
        
        [LineNumberTable(258)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string @string, bool isStrictEarlyCorrection)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(263)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool validateInputString(string @string)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(268)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasInputString()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(273)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getInputString()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(278)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string @string)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(283)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool applySampleValue(bool noMessages)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(288)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDisplayString()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        // Reading state from a DOM is not supported here and throws.
        [LineNumberTable(293)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(298)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            // Writing state into a DOM is not supported here and throws.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [LineNumberTable(new byte[]{160, 190, 98, 127, 3})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int hash = 1;
            // Hash built only from the technical name, which keeps it consistent with equals. A
            // null name gives 31 * 1 + 0 = 31.
            hash = 31 * hash + ((this.name != null) ? this.name.GetHashCode() : 0);
            return hash;
        }
        
        [LineNumberTable(new byte[]{160, 197, 103, 130, 102, 130, 107, 130, 103, 107, 107, 130, 118, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            // Identity first, then null, then the type check, which accepts any subclass.
            // Variables of different subclasses with the same technical name are therefore equal.
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (!(obj is AbstractMokuVariable))
            {
                return false;
            }
            AbstractMokuVariable abstractMokuVariable = (AbstractMokuVariable) obj;
            // Two null names count as equal; a null name never equals a non-null one.
            if (this.name == null)
            {
                if (abstractMokuVariable.name != null)
                {
                    return false;
                }
            }
            else if (!String.instancehelper_equals(this.name, (object)abstractMokuVariable.name))
            {
                return false;
            }
            return true;
        }
        
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual int compareTo(object o)
        {
            // Bridge for the untyped Comparable call. An argument that is not an IMokuVariable
            // fails the cast, and a null argument fails when its display position is read.
            return this.compareTo((IMokuVariable) o);
        }
        
        [HideFromJava]
        int System.IComparable.CompareTo(object value)
        {
            // Lets .NET sorting use the same display-position order as the Java compareTo.
            return compareTo(value);
        }
    }
}
