/*
 * Serves as the abstract base for a provider variable whose read-only properties come from the
 * metaData RFC structure by field name, such as NAME, ID, TEXT, MANDATORY and INPUT_ENABLED. The
 * container acts as the variable processor, and subclasses implement value checking, state
 * handling and value setting through the abstract members. Personalization depends on input being
 * enabled. Apply, save and remove each send a command string, together with the variable ID and
 * container handle, through the remote function BICS_PROV_VAR_PERS_COMMAND, then update the local
 * IS_PERSONALIZED flag or notify listeners. String input, DOM state, set-value commands and sample
 * values throw UnsupportedOperationException at this level. Requestor handles recorded by
 * addBaseRequestorHandle are later matched against the processor's requestors.
 */
#pragma warning disable 108, 109

#region Imports

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;

#endregion

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor
{
    public abstract class ProviderVariableBase : dramevel.ip.bi.@base.@event.EventSource, IProcessorVariableBase, IBIProviderObject
    {
        /// <summary>
        /// Holds the handles of selection objects that use this variable. Only
        /// addBaseRequestorHandle adds to it, and only getBaseRequestors reads it. The field is
        /// final, so the list object is never replaced.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::java.util.List requestorHandles = new global::java.util.ArrayList();
	
        /// <summary>
        /// These three references are set once by the constructor. destroy clears container and
        /// metaData but keeps service, so getSessionAnchor still works after destroy, while any
        /// method that reads metaData or container throws on the null reference.
        /// </summary>
        protected internal IServiceBase service;
        protected internal ProviderVariableContainer container;
        protected internal IRfcStructure metaData;
	
        [HideFromReflection]
        public abstract bool checkValue(bool p0);
	
        protected internal abstract void addState(IRfcTable p0, IRfcTable p1, IRfcTable p2);
	
        protected internal abstract void notifyNewState(IRfcStructure p0, IRfcStructure p1, SelectionAccessor p2, bool p3);
	
        [HideFromReflection]
        public abstract VariableType getVariableType();
	
        [HideFromReflection]
        public abstract dramevel.ip.bi.@base.application.@base.ValueType getValueType();
	
        [HideFromReflection]
        public abstract string getDisplayString();
	
        [HideFromReflection]
        public abstract bool isCompatible(IVariable p0);
	
        [HideFromReflection]
        public abstract void setValue(IVariable p0);
	
        [LineNumberTable(151), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isInputEnabled()
        {
            // Every personalization method depends on this flag through supportsPersonalization.
            return this.metaData.getBoolean("INPUT_ENABLED");
        }
	
        [LineNumberTable(275), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsPersonalization()
        {
            // If a variable is not input-enabled, hasPersonalization and savePersonalization throw
            // instead of returning false.
            return this.isInputEnabled();
        }

        [LineNumberTable(new byte[] { 160, 169, 107, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasPersonalization()
        {
            // Asking about personalization on a variable that cannot be personalized counts as a
            // misuse rather than a "no".
            if (!this.supportsPersonalization())
            {
                throw new UnsupportedOperationException();
            }
            return this.metaData.getBoolean("IS_PERSONALIZED");
        }

        [LineNumberTable(new byte[]
		{
			160, 214, 118, 102, 103, 123, 118, 108,
			135
		}), MethodImpl(MethodImplOptions.NoInlining)]
        private void sendPersonalizationCommand(string command)
        {
            // The proxy can return null instead of a function. In that case no command is sent and
            // nothing is reported, so the callers go on to update the local flag either way.
            IRfcFunction function = this.metaData.getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_VAR_PERS_COMMAND");
            if (function != null)
            {
                IRfcStructure importingParameters = function.getImportingParameters();
                // The remote side identifies the variable by its numeric ID together with the
                // handle of the container that owns it. Both must be set before execute.
                importingParameters.set("I_VARIABLE_ID", this.metaData.getInt("ID"));
                importingParameters.set("I_VARIABLE_CONTAINER_HANDLE", this.container.getContainerHandle());
                importingParameters.set("I_COMMAND", command);
                function.execute();
            }
        }
	
        /// <summary>
        /// The processor is the container itself, so this returns null after destroy.
        /// </summary>
        public virtual IVariableProcessor getProcessor()
        {
            return this.container;
        }
	
        [LineNumberTable(new byte[]
		{
			2, 232, 55, 235, 74, 103, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
        internal ProviderVariableBase(IServiceBase service, ProviderVariableContainer container, IRfcStructure metaData)
        {
            // The constructor is internal, so only code in this assembly can create subclasses
            // that use it.
            this.service = service;
            this.container = container;
            this.metaData = metaData;
        }

        [LineNumberTable(60), MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override ISessionAnchor getSessionAnchor()
        {
            return this.service.getSessionAnchor();
        }
	
        [LineNumberTable(87), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            return this.metaData.getString("NAME");
        }
	
        [LineNumberTable(95), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getId()
        {
            return this.metaData.getInt("ID");
        }
	
        public virtual IVariable getVariable()
        {
            return this;
        }
	
        [LineNumberTable(119), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getTechnicalName()
        {
            return this.metaData.getString("TECHNICAL_NAME");
        }
	
        [LineNumberTable(127), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isMandatory()
        {
            return this.metaData.getBoolean("MANDATORY");
        }
	
        [LineNumberTable(135), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsValueHelp()
        {
            return this.metaData.getBoolean("SUPPORTS_VALUE_HELP");
        }
	
        /// <summary>
        /// Passes false to the abstract overload, which each subclass must implement.
        /// </summary>
        [LineNumberTable(143), MethodImpl(MethodImplOptions.NoInlining)]
        public bool checkValue()
        {
            return this.checkValue(false);
        }
	
        public virtual bool hasAlternativeName()
        {
            return false;
        }
	
        public virtual string getAlternativeName()
        {
            return null;
        }
	
        [LineNumberTable(175), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getText()
        {
            return this.metaData.getString("TEXT");
        }
	
        [LineNumberTable(new byte[] { 160, 69, 103, 103, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            // Clears the metadata and container references before the base cleanup runs.
            // Afterwards, calls such as getName or ToString fail.
            this.metaData = null;
            this.container = null;
            base.destroy();
        }
	
        /// <summary>
        /// Returns false and matches the string-input methods below, which all throw. A subclass
        /// that supports string input must override both this method and those methods.
        /// </summary>
        public virtual bool supportsStringInput()
        {
            return false;
        }
	
        [LineNumberTable(201), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getInputString()
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(206), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string @string, bool autoCorrect)
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(214), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool setInputString(string @string)
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(222), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasInputString()
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(230), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool validateInputString(string @string)
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(240), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
        {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw ex;
        }
	
        [LineNumberTable(250), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
        {
            UnsupportedOperationException ex = new UnsupportedOperationException();
            throw ex;
        }
	
        [LineNumberTable(258), MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Delegates to the metadata structure, so the text shows its fields rather than a
            // formatted value.
            return this.metaData.ToString();
        }
	
        [LineNumberTable(267), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool processSetValueCommand(IParameterList variableValueParameterList)
        {
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(new byte[]
		{
			160, 180, 107, 139, 107, 107, 108
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void applyPersonalization()
        {
            // Requires an existing personalization. Through hasPersonalization, this also requires
            // that personalization is supported.
            if (!this.hasPersonalization())
            {
                throw new UnsupportedOperationException();
            }
            // The steps run in order: send APPLY, raise VARIABLE_VALUE_CHANGE to this variable's
            // listeners, and then tell the container that the variable setup changed, passing
            // true.
            this.sendPersonalizationCommand("APPLY");
            this.raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
            this.container.notifyVariableSetupChange(true);
        }

        [LineNumberTable(new byte[]
		{
			160, 193, 107, 139, 109, 107, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void savePersonalization()
        {
            // Saving needs only support, not an existing personalization, so it can create the
            // first one.
            if (!this.supportsPersonalization())
            {
                throw new UnsupportedOperationException();
            }
            // Checks the values of all variables in the processor, passing true, before the SAVE
            // command goes out.
            this.getProcessor().checkValues(true);
            this.sendPersonalizationCommand("SAVE");
            this.metaData.set("IS_PERSONALIZED", true);
        }

        [LineNumberTable(new byte[]
		{
			160, 206, 107, 139, 107, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removePersonalization()
        {
            // Removing requires an existing personalization. A variable that was never saved gets
            // an exception rather than a REMOVE call.
            if (!this.hasPersonalization())
            {
                throw new UnsupportedOperationException();
            }
            this.sendPersonalizationCommand("REMOVE");
            this.metaData.set("IS_PERSONALIZED", false);
        }
	
        [LineNumberTable(344), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool applySampleValue(bool noMessages)
        {
            throw new UnsupportedOperationException();
        }
	
        [LineNumberTable(352), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isStateVariable()
        {
            return this.metaData.getBoolean("STATE_VARIABLE");
        }
	
        public virtual int getProcessingPriority()
        {
            return 0;
        }
	
        public virtual bool hasVariableSubType()
        {
            return false;
        }
	
        public virtual VariableSubType getVariableSubType()
        {
            return null;
        }

        [LineNumberTable(new byte[]
		{
			161, 11, 112, 136, 102, 108, 120, 107,
			136, 119, 232, 59, 232, 73
		}), MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
        public virtual global::java.util.List getBaseRequestors()
        {
            // Returns without querying the processor when no handles were recorded.
            if (this.requestorHandles.isEmpty())
            {
                return Collections.emptyList();
            }
            ArrayList result = new ArrayList();
            global::java.util.List requestors = this.getProcessor().getVariableRequestors();
            global::java.util.Iterator localIterator = requestors.iterator();
            while (localIterator.hasNext())
            {
                IVariableRequestor requestor = (IVariableRequestor)localIterator.next();
                // Only ProviderSelectionObject requestors can match, and any other requestor type
                // is skipped. For example, with handles ["A"] and requestors [selection A,
                // selection B, another kind], the result is [selection A], in the processor's
                // order.
                if ((requestor is ProviderSelectionObject))
                {
                    ProviderSelectionObject selection = (ProviderSelectionObject)requestor;
                    if (this.requestorHandles.contains(selection.getHandle()))
                    {
                        result.add(requestor);
                    }
                }
            }
            return result;
        }

        [LineNumberTable(new byte[]
		{
			161, 30, 117, 123, 137
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MergeState isMerged()
        {
            // Distinguishes three cases. If the field is missing, the result is UNKNOWN. If the
            // field holds "X", it is valueOf(true). Any other string gives valueOf(false).
            if (this.metaData.hasField("IS_MERGED"))
            {
                int is_MERGED = "X".Equals(this.metaData.getString("IS_MERGED")) ? 1 : 0;
                return MergeState.valueOf(is_MERGED != 0);
            }
            return MergeState.UNKNOWN;
        }

        [LineNumberTable(new byte[]
		{
			161, 39, 109
		}), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void addBaseRequestorHandle(string requestorHandle)
        {
            // The same handle can be added more than once. This does not change the result of
            // getBaseRequestors, because it only checks membership with contains.
            this.requestorHandles.add(requestorHandle);
        }
    }
}
