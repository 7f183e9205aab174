/*
 * An abstract base for one element of a result-set axis tuple: a tuple is a row or column of
 * characteristic members, and each element sits at a byte position inside it. setup (called by the
 * full constructor) binds the element to its owning tuple, a provider-side element and that
 * position. It then resolves the consumer-side characteristic member through the tuple's
 * characteristic at that position. Most context lookups (query view, selector, result set, session
 * anchor) pass through the owning tuple. Report-to-report calls are delegated to a Sender created
 * from the provider element on first use, and destroy drops every reference so a destroyed element
 * must not be reused.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	using global::System.ComponentModel;
	using global::System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::java;
	using global::java.lang;
	using global::java.util;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.km;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
	using global::dramevel.ip.bi.bics.exceptions;
	using global::ikvm.runtime;

	/// <summary>
	/// Tree navigation, drill state, data entry, sorting and focus drilling are left abstract for
	/// subclasses. This base implements positional lookups, documents, report-to-report delegation
	/// and the interface bridges.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleE" + 
	"lementBase", "dramevel.ip.bi.base.application.base.impl.IDestructible", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess", "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
	public abstract class RsAxisTupleElementBase : Object, IRsAxisTupleElementBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.@base.application.@base.impl.IDestructible, IObjectProviderAccess, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Index of this element inside its tuple. Every read casts it to sbyte, so 0 to 127 read
		// as written while 255 (set by destroy) reads as -1.
		public byte m_position = 0;

		// Both constructors, like this initializer, start the drill state at byte.MaxValue; this
		// base class only writes it.
		protected internal byte m_drillState = 255;

		// Starts at byte.MaxValue, set again in both constructors; getDisplayLevel and
		// resetDisplayLevel are left to subclasses.
		protected internal byte displayLevel = 255;

		// Owning tuple, and the source of the characteristic, query view, result set, session
		// anchor and tuple size. Methods that dereference it fail once destroy has nulled it.
		protected internal RsAxisTupleBase m_tuple;

		// Provider-side counterpart; setup reads its characteristic member and the
		// report-to-report Sender is built from it.
		protected internal IProviderRsAxisTupleElement m_providerElement;

		// Resolved in setup from the provider member; null until then and after destroy.
		protected internal IQvCharacteristicMember characteristicMember = null;

		// Created on demand by the first report-to-report method that finds it null, then reused
		// by all five of them.
		private dramevel.ip.bi.@base.application.rri.ISender m_rriSender;

		protected internal byte focusDrillNodeCondensationOffset = 0;

		public abstract RsAxisTupleBase getFirstTuple();

		public abstract void setParentElement(RsAxisTupleElementBase rateb);

		public abstract RsAxisTupleElementBase getParent();

		[HideFromReflection]
		public abstract Hierarchy.DrillState getDrillState();

		[HideFromReflection]
		public abstract Iterator getNextObjectRoots();

		[HideFromReflection]
		public abstract bool hasChildren();

		[HideFromReflection]
		public abstract Iterator getChildren();

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getLastTuple();

		public abstract RsAxisTupleElementBase getFirstChild();

		public abstract RsAxisTupleElementBase getLastChild();

		[HideFromReflection]
		public abstract Iterator getChildrenExt();

		[HideFromReflection]
		public abstract int getDisplayLevel();

		[HideFromReflection]
		public abstract Collection getSupportedDrillStates();

		[HideFromReflection]
		public abstract bool hasNewValue();

		[HideFromReflection]
		public abstract bool hasInvalidValue();

		[HideFromReflection]
		public abstract List getInvalidValueMessages();

		[HideFromReflection]
		public abstract bool isDataEntryEnabled();

		[HideFromReflection]
		public abstract bool supportsStringInput();

		[HideFromReflection]
		public abstract bool hasInputString();

		[HideFromReflection]
		public abstract string getInputString();

		[HideFromReflection]
		public abstract bool setInputString(string p0);

		[HideFromReflection]
		public abstract bool setInputString(string p0, bool p1);

		[HideFromReflection]
		public abstract bool validateInputString(string p0);

		[HideFromReflection]
		public abstract void setDrillState(Hierarchy.DrillState p0);

		[HideFromReflection]
		public abstract void drillToLevel(int p0);

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDetailCandidateTuple();

		[HideFromReflection]
		public abstract List getChildrenList();

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getPreviousObjectElement();

		[HideFromReflection]
		public abstract Iterator getNextObjectRootsExt();

		[HideFromReflection]
		public abstract List getNextObjectRootsList();

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getFirstDescendant();

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getLastDescendant();

		[HideFromReflection]
		public abstract void setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember p0);

		[HideFromReflection]
		public abstract void updateCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember p0);

		[HideFromReflection]
		public abstract bool supportsSortByValue();

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell();

		[HideFromReflection]
		public abstract bool supportsDefaultDrillDown();

		[HideFromReflection]
		public abstract void applyDefaultDrillDown();

		[HideFromReflection]
		public abstract bool supportsFocusDrillUp();

		[HideFromReflection]
		public abstract bool supportsFocusDrillDown();

		[HideFromReflection]
		public abstract void focusDrillUp();

		[HideFromReflection]
		public abstract void focusDrillDown();

		[HideFromReflection]
		public abstract bool supportsDrillToNextDrillPathLevel();

		[HideFromReflection]
		public abstract void drillToNextDrillPathLevel(bool p0);

		[HideFromReflection]
		public abstract void setDrillState(Hierarchy.DrillState p0, bool p1);

		// Returns the member cached by setup or setCharacteristicMember rather than resolving it
		// again.
		public virtual IQvCharacteristicMember getCharacteristicMember()
		{
			return characteristicMember;
		}

		// Declared abstract for the runtime, so calling this body directly raises
		// AbstractMethodError; subclasses supply the list of parent elements.
		[Modifiers(Modifiers.Abstract)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/re" + 
	"sultset/tuples/elements/RsAxisTupleElementBase;>;")]
		internal virtual List getParents()
		{
			throw new AbstractMethodError("dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.Rs" + 
	"AxisTupleElementBase.getParents()Ljava.util.List;");
		}

		// This base throws UnsupportedOperationException, so callers need a subclass that
		// overrides it.
		[LineNumberTable(310)]
		public virtual void setNodeChildTupleRange(RsAxisTupleElementBase firstChild, RsAxisTupleElementBase lastChild)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// True when a later position exists in the owning tuple. Example: position 2 in a tuple of
		// size 4 gives 4 > 3, true; position 3 gives 4 > 4, false.
		[LineNumberTable(184)]
		public virtual bool hasNextObject()
		{
			return m_tuple.size() > (sbyte)m_position + 1;
		}

		[LineNumberTable(318)]
		public virtual void removeDescendantsFromAxis()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(327)]
		public virtual void setNewDrillState(Hierarchy.DrillState newDrillState)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// Signed view of m_position, so a destroyed element reports -1 instead of 255.
		public virtual int getIndex()
		{
			return (sbyte)m_position;
		}

		// Looks up by this element's position in the owning tuple, so m_tuple and m_position must
		// both be set first.
		[LineNumberTable(126)]
		public virtual IQvCharacteristicInternal getCharacteristic()
		{
			return this.m_tuple.getCharacteristic((sbyte)this.m_position);
		}

		// Throws UnsupportedOperationException in this base, as setLastTuple does too.
		[LineNumberTable(291)]
		public virtual void setFirstTuple(RsAxisTupleBase tuple)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(300)]
		public virtual void setLastTuple(RsAxisTupleBase tuple)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		// Throws UnsupportedOperationException here; resetting the display level needs a subclass
		// override.
		[LineNumberTable(252)]
		public virtual void resetDisplayLevel()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(282)]
		public virtual void setNodeChildTupleRangeForced(RsAxisTupleElementBase firstChild, RsAxisTupleElementBase lastChild)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public virtual IProviderRsAxisTupleElement getProviderObject()
		{
			return m_providerElement;
		}

		// Order matters: the tuple and position must be stored before getCharacteristic is called,
		// because that call indexes m_tuple by m_position. The fingerprint parameter is accepted
		// but not stored here.
		[LineNumberTable(new byte[]
		{
			159, 118, 164, 103, 103, 231,
			69, 108, 114
		})]
		public virtual void setup(RsAxisTupleBase axisTuple, IProviderRsAxisTupleElement providerElement, byte position, long fingerprint)
		{
			sbyte position2 = (sbyte)position;
			this.m_tuple = axisTuple;
			this.m_providerElement = providerElement;
			this.m_position = (byte)position2;
			// The provider member is translated into the consumer member object that the tuple's
			// characteristic keeps for it; the cast assumes that object is an
			// IQvCharacteristicMember.
			IProviderQvCharacteristicMemberBase providerQvCharacteristicMemberBase = this.m_providerElement.getCharacteristicMember();
			this.characteristicMember = (IQvCharacteristicMember)this.getCharacteristic().getBaseMember(providerQvCharacteristicMemberBase);
		}

		// Formats as member text followed by the axis name in parentheses, e.g. member "A" on an
		// axis named "X" gives "A (X)". A missing member gives an empty prefix, as in " (X)".
		[LineNumberTable(new byte[]
		{
			114, 103
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			IQvCharacteristicMember characteristicMember = getCharacteristicMember();
			return new StringBuilder(String.valueOf(characteristicMember != null ? characteristicMember.ToString() : "")).append(" (").append(m_tuple.getAxis().getAxis().getAxisName().getName()).append(")").ToString();
		}

		// Returns null either when the query view has no documents selection service or when
		// fetching fails.
		[LineNumberTable(new byte[]
		{
			99, 140, 102, 191, 36, 98, 97,
			127, 6
		})]
		public virtual IBIResourceList getDocuments()
		{
			dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionService documentsSelectionService;
			try
			{
				documentsSelectionService = this.getQueryView().getDocumentsSelectionService();
				if (documentsSelectionService != null)
				{
					return documentsSelectionService.getDocuments(this, null);
				}
			}
			catch (dramevel.ip.bi.km.@base.BIKmBaseException ex)
			{
				// A KM failure is not rethrown: it becomes an ERROR message with key
				// "DocumentServiceError" in the query view's message manager, and the method falls
				// through to return null.
				Throwable.__map(ex, true);
				((dramevel.ip.bi.@base.application.message.IMessageProducer)this.getQueryView().getMessageManagerBase()).addExceptionMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", ex);
			}
			return null;
		}

		// getQueryView and getSelector both return the owning tuple's query view; only the
		// declared return type differs.
		[LineNumberTable(239)]
		public virtual IQueryViewInternal getQueryView()
		{
            return this.m_tuple.getQueryView();
		}

		[LineNumberTable(234)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
		{
			return this.m_tuple.getQueryView();
		}

		// Uses the first tuple's axis rather than m_tuple's, so it depends on the subclass's
		// getFirstTuple being non-null.
		[LineNumberTable(352)]
		public virtual IRsAxisCommon getAxis()
		{
			return getFirstTuple().getAxis();
		}

		// Parameterless form for subclasses that call setup later; until then m_tuple and
		// m_providerElement stay null.
		[LineNumberTable(new byte[]
		{
			24, 232, 46, 167, 231, 81
		})]
		public RsAxisTupleElementBase()
		{
			this.m_drillState = byte.MaxValue;
			this.displayLevel = byte.MaxValue;
		}

		// Sets the sentinel defaults first and then binds everything through setup, so both
		// construction paths end in the same state.
		[LineNumberTable(new byte[]
		{
			159, 121, 132, 232, 34, 167, 231,
			92, 107
		})]
		public RsAxisTupleElementBase(RsAxisTupleBase axisTuple, IProviderRsAxisTupleElement providerElement, byte position, long fingerprint)
		{
			sbyte position2 = (sbyte)position;
			this.m_drillState = byte.MaxValue;
			this.displayLevel = byte.MaxValue;
			this.setup(axisTuple, providerElement, (byte)position2, fingerprint);
		}

		// Releases references for disposal; afterwards getIndex returns -1 and methods that
		// dereference m_tuple or m_providerElement cannot be used.
		public virtual void destroy()
		{
			m_tuple = null;
			m_providerElement = null;
			m_position = 255;
			m_rriSender = null;
			characteristicMember = null;
		}

		// Delegates to the owning tuple; like the other tuple lookups it needs the element to be
		// set up and not destroyed.
		[LineNumberTable(136)]
		public virtual IResultSet getResultSet()
		{
			return m_tuple.getResultSet();
		}

		// True only if getDocuments returned a non-null list with at least one entry, so a logged
		// lookup failure counts as no documents.
		[LineNumberTable(new byte[]
		{
			91, 103
		})]
		public virtual bool hasDocuments()
		{
			IBIResourceList documents = getDocuments();
			return documents != null && ((Collection)documents).size() > 0;
		}

		// Returns the characteristic of the next position in the same tuple; calling it on the
		// last element is treated as a programming error and throws.
		[LineNumberTable(new byte[]
		{
			125, 107, 181
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic nextObject()
		{
			if (!hasNextObject())
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException("No further object avaiable!");
			}
			// The sbyte cast keeps the arithmetic signed, e.g. position 1 reads characteristic 2.
			return this.m_tuple.getCharacteristic((sbyte)this.m_position + 1);
		}

		// Each of the five report-to-report methods below creates the Sender lazily from the
		// current provider element and then delegates the call to it unchanged.
		[LineNumberTable(new byte[]
		{
			160, 75, 107, 177
		})]
		public virtual bool isRRISender()
		{
			if (this.m_rriSender == null)
			{
				this.m_rriSender = (dramevel.ip.bi.@base.application.rri.ISender)new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(this.m_providerElement);
			}
			return this.m_rriSender.isRRISender();
		}

		// Returns the receivers listed by the shared Sender, which is created on first use.
		[LineNumberTable(new byte[]
		{
			160, 84, 107, 177
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		public virtual List getRRIReceivers()
		{
			if (this.m_rriSender == null)
			{
				this.m_rriSender = (dramevel.ip.bi.@base.application.rri.ISender)new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(this.m_providerElement);
			}
			return this.m_rriSender.getRRIReceivers();
		}

		// Delegates to the shared Sender, creating it first when none exists yet.
		[LineNumberTable(new byte[]
		{
			160, 93, 107, 177
		})]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			if (this.m_rriSender == null)
			{
				this.m_rriSender = (dramevel.ip.bi.@base.application.rri.ISender)new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(this.m_providerElement);
			}
			return this.m_rriSender.subComponentsHaveDifferentRRIReceivers();
		}

		// Same lazy Sender creation, then the generic-sender check is delegated.
		[LineNumberTable(new byte[]
		{
			160, 102, 107, 177
		})]
		public virtual bool isGenericRRISender()
		{
			if (this.m_rriSender == null)
			{
				this.m_rriSender = (dramevel.ip.bi.@base.application.rri.ISender)new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(this.m_providerElement);
			}
			return this.m_rriSender.isGenericRRISender();
		}

		// Runs the generic report-to-report call through the shared Sender and returns its result.
		[LineNumberTable(new byte[]
		{
			160, 111, 107, 177
		})]
		public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			if (this.m_rriSender == null)
			{
				this.m_rriSender = (dramevel.ip.bi.@base.application.rri.ISender)new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(this.m_providerElement);
			}
			return this.m_rriSender.processGenericRRI();
		}

		// Always returns null in this base, whatever selection is passed.
		public virtual Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection)
		{
			return null;
		}

		// Declared abstract for the runtime; this body only raises AbstractMethodError if reached.
		[Modifiers(Modifiers.Abstract)]
		internal virtual void addParentElement(RsAxisTupleElement a)
		{
			throw new AbstractMethodError("dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.Rs" + 
	"AxisTupleElementBase.addParentElement(Ldramevel.ip.bi.bics.dataaccess.consumer.imp" + 
	"l.queryview.resultset.tuples.elements.RsAxisTupleElement;)V");
		}

		// Session binding comes from the owning tuple, so the element carries no anchor of its
		// own.
		[LineNumberTable(332)]
		public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return m_tuple.getSessionAnchor();
		}

		// No value check state is kept here, so there is nothing to reset.
		public virtual void resetValueCheck()
		{
		}

		// Every element of this type treats itself as its own permanent object.
		public bool isPermaObject()
		{
			return true;
		}

		public IRsAxisTupleElement getPermaObject()
		{
			return this;
		}

		// Collects the members at positions 0 through this element's index in the first tuple,
		// inclusive. Example: index 2 yields the members of elements 0, 1 and 2, in that order.
		[LineNumberTable(new byte[]
		{
			160, 246, 102, 135, 103, 109, 8,
			237, 69
		})]
		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharac" + 
	"teristicMember;>;")]
		public virtual Iterator getOuterCharacteristicMembers()
		{
			ArrayList arrayList = new ArrayList();
			RsAxisTupleBase firstTuple = getFirstTuple();
			for (int i = 0; i <= getIndex(); i++)
			{
				IQvCharacteristicMember characteristicMember = ((IRsAxisTuple)firstTuple).getElement(i).getCharacteristicMember();
				((Collection)arrayList).add(characteristicMember);
			}
			return ((Collection)arrayList).iterator();
		}

		// After the Equals shortcut, each comparison uses reference identity on interface types,
		// so equal but distinct member or tuple objects count as different.
		[LineNumberTable(new byte[]
		{
			161, 11, 108, 194, 113, 194, 113,
			194, 113, 130, 113, 194
		})]
		public virtual bool equalsProviderObjects(IRsAxisTupleElementBase element)
		{
			if (Equals(element))
			{
				return true;
			}
			// The checks run in order: member, provider object, first tuple, last tuple; the first
			// mismatch returns false.
			if (getCharacteristicMember() != element.getCharacteristicMember())
			{
				return false;
			}
			if (getProviderObject() != element.getProviderObject())
			{
				return false;
			}
			if (getFirstTuple() != element.getFirstTuple())
			{
				return false;
			}
			if (getLastTuple() != element.getLastTuple())
			{
				return false;
			}
			return true;
		}

		// Delete-data marking is ignored here and isDeleteData always reports false.
		public virtual void setDeleteData(bool deleteData)
		{
		}

		public virtual bool isDeleteData()
		{
			return false;
		}

		// These forwarders expose the typed methods under their wider interface return types; each
		// one calls the virtual method so subclass overrides still apply.
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView __n40fb72fefdee8020586f395e() => 
			this.getQueryView();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getProviderObject", "()Ljava.lang.Object;")]
		public virtual object __nc20b234f0110dca289c14e27() => 
			this.getProviderObject();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getFirstChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElemen" + 
	"t;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n9524a422d547f835bd04b079() => 
			this.getFirstChild();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getLastChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElemen" + 
	"t;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __n51fbc5ad643fc45c074f1954() => 
			this.getLastChild();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getFirstTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple __n80c1bb92f4aae7657211d21d() => 
			this.getFirstTuple();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElemen" + 
	"t;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement __nc97262c1fea81f9005de3606() => 
			this.getParent();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getCharacteristic", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic __n1d275685effbbb7fb822d93e() => 
			this.getCharacteristic();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector __ndb273c5063fb5e91609ed8f4() => 
			this.getSelector();

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getAxis", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis __n9452012cd54fc96680d67a52() => 
			this.getAxis();

		// Explicit interface implementations route every interface call through the forwarders
		// above, so callers holding only an interface reach the same virtual implementations.
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getCharacteristic() => 
			this.__n1d275685effbbb7fb822d93e();

		[HideFromJava]
		IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstTuple() => 
			this.__n80c1bb92f4aae7657211d21d();

		[HideFromJava]
		IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getParent() => 
			this.__nc97262c1fea81f9005de3606();

		[HideFromJava]
		IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getFirstChild() => 
			this.__n9524a422d547f835bd04b079();

		[HideFromJava]
		IRsAxisTupleElement dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getLastChild() => 
			this.__n51fbc5ad643fc45c074f1954();

		[HideFromJava]
		IRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement.getAxis() => 
			this.__n9452012cd54fc96680d67a52();

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView() => 
			this.__n40fb72fefdee8020586f395e();

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() => 
			this.__n40fb72fefdee8020586f395e();

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() => 
			this.__ndb273c5063fb5e91609ed8f4();

		// Returns the provider element as a plain object for callers that only know
		// IObjectProviderAccess.
		[HideFromJava]
		object IObjectProviderAccess.getProviderObject() => 
			this.__nc20b234f0110dca289c14e27();
	}
}
