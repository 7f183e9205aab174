/*
 * Wraps a relational provider's variables as processor variables for one query view, tracks
 * whether their values changed and were submitted, and passes their change events on to its own
 * listeners. The same file also defines a hierarchy node that holds its level and a growing child
 * list, and a class-file method entry that builds its flags, name index, descriptor index and
 * attributes into bytes once and then caches them. In the processor, setupService must run before
 * any listener registration or event raising, because it creates the event helper those calls use.
 * initialization fills the three variable lists that the getters and lookups read. submitVariables
 * does nothing while the submitted flag is set, and every list or variable change clears that flag
 * so the next submit reaches the provider again.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.io;
using java.lang;
using java.util;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess;
using dramevel.ip.bi.scriptengine.assembler.jvm.attribute;
using dramevel.ip.bi.scriptengine.assembler.jvm.constantpool;
using dramevel.ip.bi.scriptengine.assembler.jvm.fragments;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables {
	
	
	[Implements(new string[] {
        "dramevel.ip.bi.base.application.variableprocessor.IVariableProcessor",
        "dramevel.ip.bi.base.event.IEventListener"})]
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/base/application/service/ISystemService;>;Lcom/sap/ip/bi/base/application/variableprocessor/IVariableProcessor;Lcom/sap/ip/bi/base/event/IEventListener;")]
	public class RelVariableProcessor : BaseSystemService, IVariableProcessor, IEventListener {
		
		// Query view handed to each variable wrapper; getName and getQueryView read from it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]  private Rel2QueryView rel2QueryView = null;
		
		// Provider-side processor that supplies the raw variables and does the real submit; a null
		// value makes isApplicable return false.
		[Modifiers(Modifiers.Private | Modifiers.Final)]  private IRelationalVariableProcessor processor = null;
		
		// Set by a successful submitVariables; cleared by onEvent on a list or variable change, so
		// the following submit goes back to the provider.
		private bool submitted;

        // boolean value indicating that any variable value has changed
		private bool changedValues;

		// Stays null until setupService runs; registering, unregistering, listing and raising
		// events all go through it.
		private IEventSourceHelperBase eventSourceHelper;

		// Every wrapped variable in provider order, filled by initialization; the getters and
		// lookups depend on initialization having run.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		private List variables;

		// Subset of variables whose isInputEnabled was true when initialization built the list.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		private List inputVariables;

		// Subset of variables that reported isStateVariable during initialization;
		// hasStateVariables reads only this list.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		private List stateVariables;
		
		// Checks all variables and returns true only if each passes; an empty list gives true.
		// noMessages is passed to each check as its flag for ignoring erroneous values.
		[LineNumberTable(new byte[] {
            159, 107, 99, 98, 125, 42, 168})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkValues(bool noMessages)
		{
		    var ignoreErroneousValues = noMessages ? 1 : 0;
			var valid = 1;
			var iterator = this.variables.iterator();
			while (iterator.hasNext())
			{
				var variableProcessor = (IProcessorVariable)iterator.next();
                // The non-short-circuit &= calls checkValue on every variable even after a
                // failure, so each one still runs its check; e.g. results true, false, true give
                // 1&1=1, 1&0=0, 0&1=0, and the method returns false.
                valid &= variableProcessor.checkValue(ignoreErroneousValues != 0)? 1 : 0;
			}

            return valid != 0;
		}
		
		
		// Only stores the collaborators and resets both flags; the variable lists and the event
		// helper are created later by initialization and setupService.
		[LineNumberTable(new byte[] {
            24, 104, 103, 103, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelVariableProcessor(Rel2QueryView rel2QueryView, IRelationalVariableProcessor processor)
		{
		    this.rel2QueryView = rel2QueryView;
			this.processor = processor;
            this.submitted = false;
			this.changedValues = false;
		}

        
		[LineNumberTable(new byte[] {
			33, 107, 114
		})]
		[Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setupService(IServiceDescription serviceDescription, IServiceManagement serviceManagement, IApplicationBase application, IServiceResourceDescription systemDescription)
		{
			// Base setup runs first so the session anchor is available to the helper created next.
			base.setupService(serviceDescription, serviceManagement, application, systemDescription);
			// The helper uses this processor as event source, so raiseEvent reaches listeners
			// registered through registerEventListener.
			this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(base.getSessionAnchor(), this);
		}
		
		
		// Builds a wrapper for each provider variable according to its type, sorts the wrappers
		// into the three lists, and subscribes to each wrapper's change events.
		[LineNumberTable(new byte[]
			{
				44, 108, 113, 113, 113, 120, 
				103, 98, 107, 116, 112, 116, 
				101, 159, 21, 110, 108, 142, 
				108, 174, 237, 46, 235, 84
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initialization()
		{
			var variableList = this.processor.getVariables();
			// The provider's list size is used as the starting capacity for all three lists, since
			// none of them can grow past it.
			this.variables = new ArrayList(variableList.size());
			this.inputVariables = new ArrayList(variableList.size());
			this.stateVariables = new ArrayList(variableList.size());
			var iterator = variableList.iterator();
			while (iterator.hasNext())
			{
				var variable = (IRelationalVariable)iterator.next();

                var type = variable.getType();

				RelVariable rv;
                // Member-type variables get a characteristic-member wrapper and object-type
                // variables an object wrapper; any other type throws, and wrappers already added
                // stay in the lists.
                if (type == Variable.Type.INFO_OBJECT_MEMBER) {
					rv = new RelCharacteristicMemberVariable(this, (IRelationalCharacteristicMemberVariable)variable, rel2QueryView);
                }
                else if (type == VariableType.OBJECT) {
					rv = new RelObjectVariable(this, (IRelationalObjectVariable)variable, rel2QueryView);
                }
                else {
					throw new ApplicationProgramErrorException("Variable type " + type.getName() + " needs consumer wrapping.");
                }

				// Every wrapper goes into variables; the same wrapper may also be added to both
				// the input and the state list.
				this.variables.add(rv);
				if (rv.isInputEnabled()) {
					this.inputVariables.add(rv);
                }
				if (rv.isStateVariable()) {
					this.stateVariables.add(rv);
                }
				// Registering this processor on each wrapper is what routes its value changes into
				// onEvent, which clears the submitted flag.
				rv.registerEventListener(IVariableProcessor.VARIABLE_CHANGE, this);
			}
		}
		
		
		// Forwards to the event helper, so setupService must have run first.
		[LineNumberTable(new byte[] {
			160, 237, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.registerEventListener(eventType, listener);
		}
		
		
		// Scans all variables and asks each one now, instead of reading inputVariables, so the
		// answer follows the current input-enabled state; it stops at the first input-enabled
		// variable.
		[LineNumberTable(new byte[] {
			160, 67, 125, 107, 2, 232, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasInputVariables()
		{
			var iterator = this.variables.iterator();
			while (iterator.hasNext())
			{
				var processorVariable = (IProcessorVariable)iterator.next();
				if (processorVariable.isInputEnabled())
				{
					return true;
				}
			}
			return false;
		}
		
		
		// Returns the live internal list, not a copy.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		public virtual List getVariables()
		{
			return this.variables;
		}
		
		
		// The processor's name is the query view's name.
		[LineNumberTable((ushort)127)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return this.rel2QueryView.getName();
		}
		
		
		internal virtual Rel2QueryView getQueryView()
		{
			return this.rel2QueryView;
		}
		
		
		public virtual bool isSubmitted()
		{
			return this.submitted;
		}
		
		[LineNumberTable(new byte[] {
			160, 135, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void raiseEvent(EventType eventType)
		{
			((IEventSourceHelper)this.eventSourceHelper).raiseEvent(eventType);
		}
		
		
		// Applicable only when a provider processor was supplied.
		public override bool isApplicable()
		{
			return this.processor != null;
		}
		
		
		public override bool isShareable()
		{
			return false;
		}
		
		// Same check with messages not suppressed.
		[LineNumberTable((ushort)136)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool checkValues()
		{
			return this.checkValues(false);
		}
		
		[LineNumberTable((ushort)151)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool applySampleValues(bool noMessages)
		{
			throw new UnsupportedOperationException();
		}
		
		
		// Returns the first variable whose name equals the argument, or null when none does.
		[LineNumberTable(new byte[] {
			106, 125, 113, 2, 232, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProcessorVariable getVariable(string name)
		{
			var iterator = this.variables.iterator();
			while (iterator.hasNext())
			{
				var processorVariable = (IProcessorVariable)iterator.next();
				if (processorVariable.getName().Equals(name))
				{
					return processorVariable;
				}
			}
			return null;
		}
		
		
		// Returns an immutable one-element list holding the first variable with that technical
		// name, or null rather than an empty list when none matches.
		[LineNumberTable(new byte[] {
			116, 125, 113, 9, 232, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		public virtual List getVariablesByTechnicalName(string name)
		{
			var iterator = this.variables.iterator();
			while (iterator.hasNext())
			{
				var iprocessorVariable = (IProcessorVariable)iterator.next();
				if (iprocessorVariable.getTechnicalName().Equals(name))
				{
					return Collections.singletonList(iprocessorVariable);
				}
			}
			return null;
		}
		
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		public virtual List getInputVariables()
		{
			return this.inputVariables;
		}
		
		// Reads the state list fixed at initialization: true when it has at least one entry.
		[LineNumberTable((ushort)196)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasStateVariables()
		{
            int result;
			if (this.stateVariables.isEmpty()) {
				result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
		}


        [LineNumberTable((ushort)201)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDisplayString()
		{
			throw new UnsupportedOperationException();
		}


        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
		public virtual List getStateVariables()
		{
			return this.stateVariables;
		}
		
		
		// Nothing to synchronize; state handling is not supported by this processor.
		public virtual void synchronizeStateVariables() {
		    // NOP
		}
		
		
		// Membership follows the list's equals-based contains.
		[LineNumberTable((ushort)216)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool contains(object @object)
		{
			return this.variables.contains(@object);
		}
		
		
		// This processor has no parent, so it is its own root.
		public virtual IVariableProcessor getRootVariableProcessor()
		{
			return this;
		}
		
		
		public virtual bool hasChangedValues()
		{
			return this.changedValues;
		}
		
		
		// While already submitted it returns true without calling the provider. Otherwise the
		// provider decides; on success three events are raised in a fixed order: before-submit,
		// requestor notification, then submitted. A failed submit leaves the flag false and raises
		// nothing.
		[LineNumberTable(new byte[] {
			160, 122, 107, 130, 113, 107, 107, 107, 
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool submitVariables()
		{
			if (this.isSubmitted())
			{
				return true;
			}
			this.submitted = this.processor.submitVariables();
			if (this.submitted)
			{
				this.raiseEvent(IVariableProcessor.BEFORE_VARIABLES_SUBMITTED);
				this.raiseEvent(IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION);
				this.raiseEvent(IVariableProcessor.VARIABLES_SUBMITTED);
			}
			return this.submitted;
		}
		
		
		// Variants are not supported; the variant methods below throw.
		public virtual bool supportsVariants()
		{
			return false;
		}
		
		[LineNumberTable((ushort)259)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IVariantCatalog getVariantCatalog()
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTable((ushort)264)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool applyVariant(IVariant variant)
		{
			throw new UnsupportedOperationException();
		}


		[LineNumberTable((ushort)269)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IVariant getCurrentVariant()
		{
			throw new UnsupportedOperationException();
		}
		
		
		// No requestors are tracked; an empty immutable list is returned.
		[LineNumberTable((ushort)275)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IVariableRequestor;>;")]
		public virtual List getVariableRequestors()
		{
			return Collections.emptyList();
		}
		
		
		[LineNumberTable((ushort)280)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsVariantContextType(VariantContextType contextType)
		{
			throw new UnsupportedOperationException();
		}
		
		
		// State XML, DOM reading and writing, and command processing below are not supported and
		// throw.
		public virtual bool supportsSetState()
		{
			return false;
		}
		
		
		[LineNumberTable((ushort)290)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStateXml(long mode)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)295)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getStateXml(OutputStream outputStream, long mode)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)300)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDomReader getStateDomReader(long mode)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)305)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(string xml)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)310)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(InputStream inputStream)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)315)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStateByXml(IDomReader reader)
		{
			throw new UnsupportedOperationException();
		}


		[LineNumberTable((ushort)320)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool readStateFromDom(IDomReader domReader, bool defaultState)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)325)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)330)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Collection<+Lcom/sap/ip/bi/base/application/variables/IVariable;>;)V")]
		public virtual void writeStateIntoDom(IDomWriter domWriter, long mode, Collection ignoreVariables)
		{
			throw new UnsupportedOperationException();
		}
		
		
		[LineNumberTable((ushort)335)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ICommandResult processCommand(ICommandParameterList command)
		{
			throw new UnsupportedOperationException();
		}
		
		
		// Cancel is not supported; cancel below throws.
		public virtual bool supportsVariableCancel()
		{
			return false;
		}
		
		
		[LineNumberTable((ushort)346)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void cancel()
		{
			throw new UnsupportedOperationException();
		}
		
		
		// Forwards to the event helper; needs setupService first.
		[LineNumberTable(new byte[] {
			160, 242, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			this.eventSourceHelper.unregisterEventListener(eventType, listener);
		}
		
		
		[LineNumberTable((ushort)361)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			return this.eventSourceHelper.getEventRegistrations();
		}
		
		
		// Any event whose type descends from list change or variable change clears the submitted
		// flag and marks values as changed. Every event, whether or not it matches, is then raised
		// again with its own type to this processor's listeners.
		[LineNumberTable(new byte[] {
			160, 252, 117, 103, 103, 122, 103, 167, 
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event)
		{
			if (@event.getType().isDescendant(IUnmodifiableList.LIST_CHANGED))
			{
				this.submitted = false;
				this.changedValues = true;
			}
			else if (@event.getType().isDescendant(IVariableProcessor.VARIABLE_CHANGE))
			{
				this.submitted = false;
				this.changedValues = true;
			}
			this.raiseEvent(@event.getType());
		}
		
		
		// The provider processor is destroyed before the base service is torn down.
		[LineNumberTable(new byte[] {
			161, 9, 107, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			this.processor.destroy();
			base.destroy();
		}
	}
}


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy {


    /// <summary>
    /// Hierarchy node for the file provider that keeps its level and the members added beneath it.
    /// </summary>
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode"})]
    internal sealed class FileProviderNode : FileProviderHierarchyMember, IRelationalNode, IRelationalMember {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private FileProviderLevel level;

        // Starts empty and grows only through addChild; getChildren hands out this same list.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
        private List children;

        // Parent, node type, name and position go to the base member; the level and an empty child
        // list are kept here.
        [LineNumberTable(new byte[]
            {
                159, 159, 110, 103, 107
            })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FileProviderNode(FileProviderNode parent, FileProviderNodeType nodeType,
            FileProviderLevel level, string name, int pos)
            : base(parent, nodeType, name, pos) {
            this.level = level;
            this.children = new ArrayList();
        }

        [LineNumberTable(new byte[]
            {
                159, 175, 109
            })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void addChild(IRelationalMember child) {
            // Appends in call order, with no duplicate or null check, so the child order is the
            // order of the addChild calls.
            this.children.add(child);
        }

        public FileProviderLevel getLevel() {
            return level;
        }

        [LineNumberTable((ushort)24)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MemberType getType() {
            // Every instance reports itself as a hierarchy node.
            return MemberType.HIERARCHY_NODE;
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/memberaccess/IRelationalMember;>;")]
        public List getChildren() {
            return children;
        }
        // Explicit IRelationalNode implementation that forwards to the base getParent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        IRelationalNode IRelationalNode.getParent()
        {
            return base.getParent();
        }

        // Explicit IRelationalNode implementation that returns the typed level from getLevel.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        IRelationalLevel IRelationalNode.getLevel()
        {
            return this.getLevel();
        }
    }
}


namespace dramevel.ip.bi.scriptengine.assembler.jvm.classdef {
	
	
	/// <summary>
	/// One method entry in a class file being assembled, whose name and descriptor are stored as
	/// indexes into the shared constant pool.
	/// </summary>
	public class JvmBxMethod : JvmBxConstantPoolRef {
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]  private JvmBxAttributeContainer m_attributeContainer;
		
		/// <summary>
		/// Access flags written as the first two-byte field of the entry.
		/// </summary>
		private int m_accessFlags;
		
		/// <summary>
		/// Constant-pool index of the method's name, set directly or through setName.
		/// </summary>
		private int m_nameIndex;
		
		/// <summary>
		/// Constant-pool index of the method's descriptor; it has no string-based setter here, so
		/// the caller supplies the index.
		/// </summary>
		private int m_descriptorIndex;
		
		[LineNumberTable(new byte[] {
			159, 179, 233, 57, 235, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JvmBxMethod(JvmBxConstantPool constantPool) : base(constantPool)
		{
			// Each method gets its own empty attribute container, which getAttributeContainer
			// exposes for filling.
			this.m_attributeContainer = new JvmBxAttributeContainer();
		}
		
		
		public virtual void setNameIndex(int nameIndex)
		{
			this.m_nameIndex = nameIndex;
		}
		
		
		public virtual void setAccessFlags(int accessFlags)
		{
			this.m_accessFlags = accessFlags;
		}
		
		/// <summary>
		/// Adds the name as a UTF-8 constant to the pool and stores the index that the add returns.
		/// </summary>
		[LineNumberTable(new byte[] {
			11, 114, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setName(string name)
		{
			var ret = this.getConstantContainer().add(new JvmBxConstantUtf8(name));
			this.setNameIndex(ret);
		}
		
		
		public virtual void setDescriptorIndex(int descriptorIndex)
		{
			this.m_descriptorIndex = descriptorIndex;
		}
		
		
		public virtual JvmBxAttributeContainer getAttributeContainer()
		{
			return this.m_attributeContainer;
		}
		
		/// <summary>
		/// Builds the bytes only when the base holds none: two-byte access flags, name index and
		/// descriptor index, then the attribute container's bytes, stored in the base. A call after
		/// the first returns the stored array, so later setter calls or attribute changes do not
		/// change the result.
		/// </summary>
		[LineNumberTable(new byte[] {
			33, 135, 102, 102, 108, 108, 108, 108, 
			103, 167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getBytecode()
		{
			var bytes = base.getBytecode();
			if (bytes == null)
			{
				var jvmBxContainer = new JvmBxContainer();
				jvmBxContainer.addU2(this.m_accessFlags);
				jvmBxContainer.addU2(this.m_nameIndex);
				jvmBxContainer.addU2(this.m_descriptorIndex);
				jvmBxContainer.add(this.m_attributeContainer);
				bytes = jvmBxContainer.getBytecode();
				base.setBytecode(bytes);
			}
			return bytes;
		}
	}
}
