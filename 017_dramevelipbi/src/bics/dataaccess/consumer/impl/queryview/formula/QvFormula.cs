/*
 * Wraps a provider-side formula object as a member of a characteristic, forwarding name, text,
 * value type, validity and the root element to that provider object. Formula text is parsed with
 * the characteristic's parser and visitor into a tree of formula elements. buildFormulaExpression
 * turns that tree back into text. Listeners are attached through an event helper that is created
 * on first registration. Most setters raise STATE_CHANGED, and so does any state change reported
 * by the root element. Previous and parent member, supported members and currency, unit and
 * percent formatting depend on which optional interfaces the provider object implements, checked
 * by type at each call.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;
using DetailCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation;
using ResultCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation;
using UnsupportedOperationException = java.lang.UnsupportedOperationException;
using NumberFormatException = java.lang.NumberFormatException;
using ParseException = dramevel.ip.bi.@base.service.formatter.ParseException;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{
	/// <summary>
	/// $label$<ph xml:lang="en">Formula Member</ph>$label$
	/// 
	/// $description$<ph xml:lang="en">Represents a formula.</ph>$description$
	/// </summary>
	public class QvFormula : QvCharacteristicMember, IQvFormulaInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula, ISessionBoundObject
	{
		// Calling it runs the static initialization of the class first.
		public static void arb()
		{
		}

		/// <summary>
		/// Shared empty, unmodifiable list returned by getUsedCharacteristicMembers when there is
		/// no root element. It is assigned in the static constructor.
		/// </summary>
		private static readonly IModifiableListBase EMPTY_UNMODIFIABLE_LIST;

		/// <summary>
		/// Provider-side counterpart of this formula. Optional features are enabled by the extra
		/// provider interfaces it implements, tested with "is" on each call.
		/// </summary>
		private readonly IProviderQvFormula providerFormula;

		private readonly dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation memberInputPresentation;

		/// <summary>
		/// Top of the element tree. Null means there is no input string. While it is set, this
		/// formula is registered as its STATE_CHANGED listener, so onEvent re-raises the root
		/// element's changes.
		/// </summary>
		private QvFormulaElement rootElement;

		/// <summary>
		/// Stays null until the first registerEventListener call. Until then every raiseEvent
		/// overload returns without doing anything, and getEventRegistrations returns the empty
		/// enumeration.
		/// </summary>
		private IEventSourceHelper eventSourceHelper;

		private string alternativeName;

		/// <summary>
		/// Changed only by setParentMember. setPreviousMember uses it to require the previous
		/// member to be one of its children.
		/// </summary>
		private INode parent;

		private IInfoObjectMember previousMember;

		/// <summary>
		/// Always set together with hierarchyID by setHierarchy. It is true only when a non-empty
		/// hierarchy name was given.
		/// </summary>
		internal bool boundToHierarchy;

		private string hierarchyID;

		/// <summary>
		/// Prefix for generated names. setName also tests it to keep the characteristic's name
		/// counter ahead of any "FormulaN" name that is set.
		/// </summary>
		private const string FORMULA_NAME_PREFIX = "Formula";

		/// <summary>
		/// Constructs an instance of this class.
		/// 
		/// @param characteristic
		/// @param providerFormula
		/// @param memberInputPresentation </summary>
		public QvFormula(IQvCharacteristicInternal characteristic, IProviderQvFormula providerFormula, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation memberInputPresentation) : base(characteristic, (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)providerFormula)
		{
			this.characteristic = characteristic;
			this.providerFormula = providerFormula;
			this.memberInputPresentation = memberInputPresentation;
			// Plain characteristics give names such as "Formula3". For a structure or a clone, the
			// characteristic name is prepended with square brackets removed, so a characteristic
			// named "[Key]" with count 3 gives "Key_Formula3".
			string formulaNamePrefix = "";
			if (getCharacteristic().isStructure() || ((IQvCharacteristicInternal) getCharacteristic()).isClone())
			{
				formulaNamePrefix = getCharacteristic().getName() + "_";
				formulaNamePrefix = formulaNamePrefix.Replace("[", "").Replace("]", "");
			}
			// The counter is only read here. The generated name goes straight to the provider on
			// the next lines and bypasses setName, so creating a formula does not advance the
			// counter.
			int nameCount = characteristic.getNameCount();
			string name = formulaNamePrefix + FORMULA_NAME_PREFIX + nameCount;
			this.providerFormula.setName(name);

			// bind formulamember to an active hierarchy
			if (characteristic.isHierarchyAssigned() && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)characteristic).getHierarchy().isActive())
			{
				// A new formula on a characteristic whose assigned hierarchy is active starts
				// bound to that hierarchy's name, which sets boundToHierarchy.
				setHierarchy(((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)characteristic).getHierarchy().getName());
			}
		}

		static QvFormula()
		{
			EMPTY_UNMODIFIABLE_LIST = ModifiableList.createEmptyUnmodifiableList();
		}

		/// <summary>
		/// $description$${@inheritDoc}$description$
		/// </summary>
		public virtual void setName(string name)
		{
			// With no characteristic or a null name, the counter is left alone, but the name is
			// still forwarded to the provider at the end.
			if (getCharacteristic() != null && name != null)
			{
				if (name.StartsWith(FORMULA_NAME_PREFIX))
				{
					// "Formula7" yields "7". If 7 exceeds the current count, the count becomes 7;
					// otherwise it is incremented by one. A bare "Formula" or "FormulaX" makes
					// parseInt throw NumberFormatException, which is swallowed. Prefixed names
					// such as "Key_Formula3" do not start with the prefix and never touch the
					// counter.
					string counterStr = name.Substring(FORMULA_NAME_PREFIX.Length);
					try
					{
						int counter = java.lang.Integer.parseInt(counterStr);
						if (counter > ((IQvCharacteristicInternal) getCharacteristic()).getNameCount())
						{
							((IQvCharacteristicInternal) getCharacteristic()).setNameCount(counter);
						}
						else
						{
							((IQvCharacteristicInternal) getCharacteristic()).addNameCount();
						}
					}
					catch (NumberFormatException)
					{
						/* silent catch. name starts with FormulaX but it is not a valid number, y cares
						 */
					}
				}
			}
			providerFormula.setName(name);
		}

		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// Serialization is delegated to a serializer instantiated from the factory for this
			// object's session anchor.
			IStateDomSerializer serializer = (IStateDomSerializer)IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			serializer.serializeQvFormula(this, domWriter, mode);
		}

		public virtual void setText(string description)
		{
			providerFormula.setText(description);
		}

		public override string getText()
		{
			return providerFormula.getText();
		}

		public override MemberType getType()
		{
			return MemberType.FORMULA;
		}

		/// <summary>
		/// getIsValid and isValid both return the provider's validity.
		/// </summary>
		public virtual bool getIsValid()
		{
			return providerFormula.isValid();
		}

		/// <summary>
		/// The setter ignores its argument, and the matching getter always returns false.
		/// </summary>
		[Obsolete]
		public virtual void setEvaluationAfterCalculations(bool afterCalculations)
		{
		}

		[Obsolete]
		public virtual bool isEvaluatedAfterCalculations()
		{
			return false;
		}

		public virtual ValueType getValueType()
		{
			return providerFormula.getValueType();
		}

		public virtual bool isValid()
		{
			return providerFormula.isValid();
		}

		/// <summary>
		/// The event is raised only when the type actually changes, so setting the same type again
		/// notifies nobody.
		/// </summary>
		public virtual void setValueType(ValueType valueType)
		{
			if (valueType != getValueType())
			{
				providerFormula.setValueType(valueType);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		/// <summary>
		/// Called for the root element's STATE_CHANGED events. Whatever event arrives, listeners of
		/// this formula receive STATE_CHANGED.
		/// </summary>
		public virtual void onEvent(IEvent @event)
		{
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		public virtual void raiseEvent(IEvent @event)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(@event);
		}

		public virtual void raiseEvent(EventType eventType)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(eventType);
		}

		public virtual void raiseEvent(EventType eventType, object data)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(eventType, data);
		}

		/// <summary>
		/// The helper is created here on first use and is bound to this formula and its session
		/// anchor.
		/// </summary>
		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			if (eventSourceHelper == null)
			{
				eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
			}
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			if (eventSourceHelper == null)
			{
				return EventSourceHelper.EMPTY;
			}
			return eventSourceHelper.getEventRegistrations();
		}

		/// <summary>
		/// STATE_CHANGED is raised even when the same name is set again.
		/// </summary>
		public virtual void setAlternativeName(string alternativeName)
		{
			this.alternativeName = alternativeName;
			// trigger event for pc listeners
			raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}

		public override bool hasAlternativeName()
		{
			// A null or empty alternative name both count as none.
			return alternativeName != null && alternativeName.Length > 0;
		}

		public override string getAlternativeName()
		{
			return alternativeName;
		}

		public virtual IInfoObjectMember getParentMember()
		{
			return parent;
		}

		public virtual IInfoObjectMember getPreviousMember()
		{
			return previousMember;
		}

		public virtual IQvFormulaElementInternal getRootElement()
		{
			return rootElement;
		}

		/// <summary>
		/// Passing the current root element is a no-op with no event. Otherwise the listener moves
		/// from the old root to the new one, and the provider gets the new element's provider
		/// object or null. STATE_CHANGED is raised once at the end.
		/// </summary>
		public virtual void setRootElement(IQvFormulaElement element)
		{
			if (element == rootElement)
			{
				return;
			}
			if (rootElement != null)
			{
				rootElement.unregisterEventListener(EventTypes.STATE_CHANGED, this);
			}
			// The element must be a QvFormulaElement, or this cast throws.
			rootElement = (QvFormulaElement)element;
			if (element == null)
			{
				providerFormula.setRootElement(null);
			}
			else
			{
				providerFormula.setRootElement((IProviderQvFormulaElement)((IObjectProviderAccess)element).getProviderObject());
				rootElement.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// The provider creates its element first, then a consumer wrapper of the matching class is
		/// built around it. Any type not listed below returns null.
		/// </summary>
		public virtual IQvFormulaElementInternal createFormulaElement(FormulaElementType type)
		{
			IProviderQvFormulaElement providerElement = providerFormula.createFormulaElement(type);
			if (type == FormulaElementType.NUMBER)
			{
				return new QvFormulaConstant(this, (IProviderQvFormulaConstant)providerElement);
			}
			if (type == FormulaElementType.CHARACTERISTIC_MEMBER)
			{
				return new QvFormulaCharacteristicMember(this, (IProviderQvFormulaCharacteristicMember)providerElement);
			}
			if (type == FormulaElementType.OPERATOR)
			{
				return new QvFormulaOperator(this, (IProviderQvFormulaOperator)providerElement);
			}
			if (type == FormulaElementType.OBJECT)
			{
				return new QvFormulaObject(getSessionAnchor(), this, (IProviderQvFormulaObject)providerElement);
			}
			if (type == FormulaElementType.CHARACTERISTIC)
			{
				return new QvFormulaCharacteristic(this, (IProviderQvFormulaCharacteristic)providerElement);
			}
			if (type == FormulaElementType.TRANSIENT_HIERARCHY)
			{
				return new QvFormulaTransientHierarchy(this, (IProviderQvFormulaTransientHierarchy)providerElement);
			}
			return null;
		}

		/// <summary>
		/// Renders as the text followed by the expression in square brackets. The brackets are
		/// empty when there is no root element.
		/// </summary>
		public override string ToString()
		{
			INumberFormatter formatter = ((IQvCharacteristicInternal) getCharacteristic()).getQueryView().getApplication().getNumberFormatter();
			return getText() + " [" + (getRootElement() == null ? "" : buildFormulaExpression(getRootElement(), formatter)) + "]";
		}

		public virtual bool refresh()
		{
			return providerFormula.refresh();
		}

		/// <summary>
		/// Reports string input as supported, although the two-argument setInputString overload
		/// below always throws.
		/// </summary>
		public virtual bool supportsStringInput()
		{
			return true;
		}

		/// <summary>
		/// $description$${@inheritDoc}$description$
		/// </summary>
		public virtual bool setInputString(string @string, bool autoCorrect)
		{
			throw new UnsupportedOperationException();
		}

		/// <summary>
		/// Parses the text and builds an element tree through the characteristic's visitor. It
		/// returns false on a parse or token error, or when the visitor rejects the formula. On
		/// success, this formula and the formulas that depend on it are refreshed.
		/// </summary>
		public virtual bool setInputString(string inputString)
		{
			// Each backslash-escaped single quote is replaced by a placeholder token before the
			// text reaches the parser.
			inputString = inputString.Replace("\\'", "_BKSLSH_SGL_QTE_");
			ICalculator parser = ((IQvCharacteristicInternal) getCharacteristic()).getParser(inputString);
			// This root is kept so a rejected formula can be put back to its prior tree.
			IQvFormulaElementInternal previousRootElement = getRootElement();
			try
			{
				IFormulaParserNode rootNode = parser.start();
				if (rootNode != null)
				{
					ICalculatorVisitor visitor = ((IQvCharacteristicInternal) getCharacteristic()).getVisitor();
					visitor.setFormula(this);
					// Passing null as the parent makes the DOM element built for the root node
					// stay unattached.
					buildFormulaTree(visitor, rootNode, null);
					if (!visitor.isFormulaCorrect())
					{
						// The visitor rejected the tree, so the root element captured before
						// parsing is set again and false is returned.
						setRootElement(previousRootElement);
						return false;
					}
				}
			}
			catch (ParseException e)
			{
				// Parse failures are reported through the query view's message manager under
				// "invalid_formula", and token errors under "invalid_expression". Neither path
				// restores the previous root element.
				IMessageProducer messageProducer = (IMessageProducer)getQueryView().getMessageManager();
				messageProducer.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromType(typeof(QvFormula)), "invalid_formula", new object[] { e.getLocalizedMessage() });
				return false;
			}
			catch (TokenMgrError e)
			{
				IMessageProducer messageProducer = (IMessageProducer)getQueryView().getMessageManager();
				messageProducer.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromType(typeof(QvFormula)), "invalid_expression", new object[] { e.getLocalizedMessage() });
				return false;
			}

			// Refreshing happens only if this formula is listed among the characteristic's formula
			// members. Every formula returned by checkFormulaDependencies is then refreshed as
			// well. If the parser returns no root node, the method still reaches this point and
			// returns true.
			if (((java.util.List)((IQvCharacteristicInternal) getCharacteristic()).getFormulaCapabilities().getFormulaMembers()).contains(this))
			{
				refresh();
				java.util.List dependentFormulas = ((IQvCharacteristicInternal) getCharacteristic()).getFormulaCapabilities().checkFormulaDependencies(this, true);
				if (dependentFormulas != null && dependentFormulas.size() > 0)
				{
					java.util.Iterator iterator = dependentFormulas.iterator();
					while (iterator.hasNext())
					{
						((IQvFormula)iterator.next()).refresh();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Checks the text without changing this formula. The visitor builds into a separate test
		/// formula created by the characteristic, which carries this formula's name as its
		/// alternative name. The result is the test formula's validity once parsing and the visitor
		/// have both succeeded.
		/// </summary>
		public virtual bool validateInputString(string inputString)
		{
			inputString = inputString.Replace("\\'", "_BKSLSH_SGL_QTE_");
			ICalculator parser = ((IQvCharacteristicInternal) getCharacteristic()).getParser(inputString);
			IQvFormula testFormula = ((IQvFormulaCapabilities)getCharacteristic()).createFormulaMember();
			testFormula.setAlternativeName(getName());
			try
			{
				IFormulaParserNode rootNode = parser.start();
				if (rootNode != null)
				{
					ICalculatorVisitor visitor = ((IQvCharacteristicInternal) getCharacteristic()).getVisitor();
					visitor.setFormula(testFormula);
					buildFormulaTree(visitor, rootNode, null);
					if (!visitor.isFormulaCorrect())
					{
						return false;
					}
				}
			}
			catch (ParseException e)
			{
				IMessageProducer messageProducer = (IMessageProducer)getQueryView().getMessageManager();
				// Unlike the other error paths, the message is created first, so the
				// ParseException can be attached as a context object before it is added.
				IMessage message = messageProducer.createMessage(Level.ERROR, ikvm.runtime.Util.getClassFromType(typeof(QvFormula)), "invalid_formula", new object[] { e.getLocalizedMessage() });
				java.util.Collection contextObjects = message.getContextObjects();
				contextObjects.add(e);
				messageProducer.addMessage(message);
				return false;
			}
			catch (TokenMgrError e)
			{
				IMessageProducer messageProducer = (IMessageProducer)getQueryView().getMessageManager();
				messageProducer.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromType(typeof(QvFormula)), "invalid_expression", new object[] { e.getLocalizedMessage() });
				return false;
			}
			return testFormula.isValid();
		}

		public virtual bool hasInputString()
		{
			return getRootElement() != null;
		}

		/// <summary>
		/// $description$${@inheritDoc}$description$
		/// </summary>
		public virtual string getInputString()
		{
			// There is no expression to return without a root element, so the method throws
			// instead of returning an empty string.
			if (!hasInputString())
			{
				throw new UnsupportedOperationException();
			}
			INumberFormatter formatter = ((IQvCharacteristicInternal) getCharacteristic()).getQueryView().getApplication().getNumberFormatter();
			string @string = buildFormulaExpression(getRootElement(), formatter);
			return @string;
		}

		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberInputPresentation()
		{
			return memberInputPresentation;
		}

		/// <summary>
		/// Each call builds a new list filled by the root element's own traversal. The list is
		/// locked before it is returned, so callers cannot modify it.
		/// </summary>
		public virtual IUnmodifiableList getUsedCharacteristicMembers()
		{
			if (rootElement == null)
			{
				return EMPTY_UNMODIFIABLE_LIST;
			}
			IModifiableListBase usedMembers = ModifiableList.createModifiableList(getSessionAnchor());
			rootElement.addUsedCharacteristicMembers(usedMembers);
			usedMembers.setLocked(true);
			return usedMembers;
		}

		/// <summary>
		/// Returns true as soon as one used structure member has a data cell whose detail or result
		/// calculation is not NONE. Other member types and members without a data cell are skipped.
		/// No used members gives false.
		/// </summary>
		public virtual bool isListCalculationActiveOnMembersUsed()
		{
			IUnmodifiableList usedMembers = getUsedCharacteristicMembers();
			java.util.Iterator iterator = usedMembers.iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember member = (IQvCharacteristicMember)iterator.next();
				if (member is IQvStructureMember)
				{
					IQvDataCell dataCell = ((IQueryView)getQueryView()).getDataCell((IQvStructureMember)member);
					if (dataCell != null && (dataCell.getDetailCalculation() != DetailCalculation.NONE || dataCell.getResultCalculation() != ResultCalculation.NONE))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Support depends only on whether the provider object implements the previous-member
		/// interface.
		/// </summary>
		public virtual bool supportsPreviousMember()
		{
			if (providerFormula != null && providerFormula is IProviderQvFormulaPreviousMemberSupport)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null clears the previous member on both sides. Otherwise, if a parent is set, the new
		/// previous member must be one of the parent's children, or the method throws. The field is
		/// assigned before that check.
		/// </summary>
		public virtual void setPreviousMember(IInfoObjectMember previousMember)
		{
			if (!supportsPreviousMember())
			{
				throw new UnsupportedOperationException("Previous member for formula " + getName() + " not supported!");
			}
			this.previousMember = previousMember;
			if (previousMember == null)
			{
				((IProviderQvFormulaPreviousMemberSupport)providerFormula).setPreviousMember(null);
			}
			else
			{
				if (parent != null && !parent.getChildren().contains(previousMember))
				{
					throw new UnsupportedOperationException("Previous member for formula " + getName() + " does not fit to the parent member!");
				}
				((IProviderQvFormulaPreviousMemberSupport)providerFormula).setPreviousMember((IProviderInfoObjectMember)((IObjectProviderAccess)previousMember).getProviderObject());
			}
		}

		public virtual bool supportsParentMember()
		{
			if (providerFormula != null && providerFormula is IProviderQvFormulaParentMemberSupport)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A non-null parent must be an INode. When a previous member is already set, it must be
		/// among the new parent's children. Null clears the parent here and in the provider.
		/// </summary>
		public virtual void setParentMember(IInfoObjectMember parentMember)
		{
			if (!supportsParentMember())
			{
				throw new UnsupportedOperationException("Parent member for formula " + getName() + " not supported!");
			}
			if (parentMember != null)
			{
				if (!(parentMember is INode))
				{
					throw new UnsupportedOperationException("Parent member for formula " + getName() + " needs to be a node!");
				}
				if (previousMember != null && !((INode)parentMember).getChildren().contains(previousMember))
				{
					throw new UnsupportedOperationException("Parent member for formula " + getName() + " does not fit to the previous member!");
				}
				parent = (INode)parentMember;
				((IProviderQvFormulaParentMemberSupport)providerFormula).setParentMember((IProviderInfoObjectMember)((IObjectProviderAccess)parentMember).getProviderObject());
			}
			else
			{
				parent = null;
				((IProviderQvFormulaParentMemberSupport)providerFormula).setParentMember(null);
			}
		}

		/// <summary>
		/// A null or empty name unbinds the formula; any other name binds it and is stored as
		/// given.
		/// </summary>
		public virtual void setHierarchy(string hierarchyName)
		{
			if (hierarchyName == null || hierarchyName.Length == 0)
			{
				hierarchyID = null;
				boundToHierarchy = false;
			}
			else
			{
				boundToHierarchy = true;
				hierarchyID = hierarchyName;
			}
		}

		/// <summary>
		/// Returns null whenever the formula is unbound, even if a name was set earlier.
		/// </summary>
		public virtual string getHierarchy()
		{
			if (isBoundToHierarchy())
			{
				return hierarchyID;
			}
			return null;
		}

		public virtual bool isBoundToHierarchy()
		{
			return boundToHierarchy;
		}

		/// <summary>
		/// If the provider supplies its own list, each provider member is mapped to the
		/// characteristic's consumer member, and members that do not map are dropped. Otherwise the
		/// list holds all of the characteristic's members except null entries and this formula.
		/// Either list is locked before it is returned.
		/// </summary>
		public virtual IUnmodifiableList getSupportedMembers()
		{
			IModifiableListBase supportedMembers;
			java.util.Iterator iterator;
			if (providerFormula is IProviderQvFormulaSupportedMembersSupport)
			{
				IUnmodifiableList providerMembers = ((IProviderQvFormulaSupportedMembersSupport)providerFormula).getSupportedMembers();
				supportedMembers = ModifiableList.createModifiableList(getSessionAnchor(), providerMembers.size());
				iterator = providerMembers.iterator();
				while (iterator.hasNext())
				{
					IProviderQvCharacteristicMember providerMember = (IProviderQvCharacteristicMember)iterator.next();
					IInfoObjectMember member = ((IInfoObjectBase)characteristic).getMember(providerMember);
					if (member != null)
					{
						((IModifiableList)supportedMembers).add((IQvStructureMember)member);
					}
				}
				supportedMembers.setLocked(true);
				return supportedMembers;
			}

			java.util.List members = ((IInfoObjectMemberAccessor)characteristic).getMembers();
			supportedMembers = ModifiableList.createModifiableList(getSessionAnchor(), members.size());
			iterator = members.iterator();
			while (iterator.hasNext())
			{
				IInfoObjectMember member = (IInfoObjectMember)iterator.next();
				if (member != null && !member.Equals(this))
				{
					((IModifiableList)supportedMembers).add((IQvStructureMember)member);
				}
			}
			supportedMembers.setLocked(true);
			return supportedMembers;
		}

		/// <summary>
		/// The provider must implement the interface and also report the feature as enabled.
		/// </summary>
		public virtual bool supportsCustomCurrencyUnitAndPercentFormatting()
		{
			return providerFormula is IProviderQvFormulaCustomUnitCurrencyPercentSupport && ((IProviderQvFormulaCustomUnitCurrencyPercentSupport)providerFormula).supportsCustomCurrencyUnitAndPercentFormatting();
		}

		/// <summary>
		/// Silently does nothing when the feature is unsupported. The prefix and suffix units are
		/// kept separately, selected by isPrefix.
		/// </summary>
		public virtual void setCurrencyUnit(string currencyUnit, bool isPrefix)
		{
			if (!supportsCustomCurrencyUnitAndPercentFormatting())
			{
				return;
			}
			IProviderQvFormulaCustomUnitCurrencyPercentSupport support = (IProviderQvFormulaCustomUnitCurrencyPercentSupport)providerFormula;
			string currentUnit = support.getCurrencyUnit(isPrefix);
			// Detects a change in either direction. A current unit with a null new unit counts as
			// a change, and so does a non-null new unit that differs. Only a change reaches the
			// provider and raises STATE_CHANGED.
			if (currencyUnit == null && currentUnit != null || currencyUnit != null && !currencyUnit.Equals(currentUnit))
			{
				support.setCurrencyUnit(currencyUnit, isPrefix);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual string getCurrencyUnit(bool isPrefix)
		{
			if (!supportsCustomCurrencyUnitAndPercentFormatting())
			{
				return null;
			}
			return ((IProviderQvFormulaCustomUnitCurrencyPercentSupport)providerFormula).getCurrencyUnit(isPrefix);
		}

		/// <summary>
		/// Same pattern as setCurrencyUnit: no effect without support, and an event only when the
		/// flag actually flips.
		/// </summary>
		public virtual void setPercentFormatting(bool enablePercentFormatting)
		{
			if (!supportsCustomCurrencyUnitAndPercentFormatting())
			{
				return;
			}
			IProviderQvFormulaCustomUnitCurrencyPercentSupport support = (IProviderQvFormulaCustomUnitCurrencyPercentSupport)providerFormula;
			if (support.isPercentFormatting() != enablePercentFormatting)
			{
				support.setPercentFormatting(enablePercentFormatting);
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		public virtual bool isPercentFormatting()
		{
			if (!supportsCustomCurrencyUnitAndPercentFormatting())
			{
				return false;
			}
			return ((IProviderQvFormulaCustomUnitCurrencyPercentSupport)providerFormula).isPercentFormatting();
		}

		/// <summary>
		/// Recursively renders an element tree. A non-operator element uses its ToString. For an
		/// operator, cardinality -1 takes any number of operands, 1 is a prefix form and 2 is
		/// binary. An IF_THEN_ELSE operator is matched by name and needs three operands. An
		/// operator matching none of these renders as an empty string.
		/// </summary>
		private string buildFormulaExpression(IQvFormulaElement element, INumberFormatter formatter)
		{
			string expression = "";
			if (element is IQvFormulaOperator)
			{
				IQvFormulaOperator formulaOperator = (IQvFormulaOperator)element;
				java.util.List operands = (java.util.List)formulaOperator.getOperands();
				if (formulaOperator.getOperator().getCardinality() == -1)
				{
					java.util.Iterator iterator = operands.iterator();
					// With bracket presentation, the operands are rendered as "NAME(a ; b ; c)".
					// Without it, they are joined by the operator's alternative name, and nested
					// operators are wrapped in parentheses.
					if (formulaOperator.getOperator().hasBracketPresentation())
					{
						expression += formulaOperator.getOperator().getAlternativeName() + "(";
						while (iterator.hasNext())
						{
							IQvFormulaElement operand = (IQvFormulaElement)iterator.next();
							expression += buildFormulaExpression(operand, formatter);
							if (iterator.hasNext())
							{
								expression += " ; ";
							}
						}
						expression += ")";
					}
					else
					{
						while (iterator.hasNext())
						{
							IQvFormulaElement operand = (IQvFormulaElement)iterator.next();
							if (operand is IQvFormulaOperator)
							{
								expression += "(" + buildFormulaExpression(operand, formatter) + ")";
							}
							else if (operand.getType() == FormulaElementType.NUMBER)
							{
								string number = operand.ToString();
								// A negative number is bracketed unless it is the first operand.
								// With "+" as the alternative name, operands 5 and -3 give
								// "5+(-3)", while -3 and 5 give "-3+5".
								bool bracketed = number.StartsWith("-", StringComparison.Ordinal) && expression.Length > 0;
								expression += bracketed ? "(" + number + ")" : number;
							}
							else
							{
								expression += operand.ToString();
							}
							if (iterator.hasNext())
							{
								expression += formulaOperator.getOperator().getAlternativeName();
							}
						}
					}
				}
				else if (formulaOperator.getOperator().getCardinality() == 1)
				{
					IQvFormulaElement operand = (IQvFormulaElement)operands.get(0);
					// Renders as "NAME(x)" with bracket presentation, otherwise as the name
					// directly followed by the operand, such as "-x".
					if (formulaOperator.getOperator().hasBracketPresentation())
					{
						expression += formulaOperator.getOperator().getAlternativeName() + "(" + buildFormulaExpression(operand, formatter) + ")";
					}
					else
					{
						expression += formulaOperator.getOperator().getAlternativeName() + buildFormulaExpression(operand, formatter);
					}
				}
				else if (formulaOperator.getOperator().getCardinality() == 2)
				{
					// Bracketed binary operators render as "NAME(a ; b)". Infix ones rely on
					// buildOperandExpression to parenthesise operator operands, so (a+b)*c keeps
					// its grouping.
					if (formulaOperator.getOperator().hasBracketPresentation())
					{
						expression += formulaOperator.getOperator().getAlternativeName() + "(" + buildFormulaExpression((IQvFormulaElement)operands.get(0), formatter) + " ; " + buildFormulaExpression((IQvFormulaElement)operands.get(1), formatter) + ")";
					}
					else
					{
						expression += buildOperandExpression((IQvFormulaElement)operands.get(0), formatter);
						expression += formulaOperator.getOperator().getAlternativeName();
						expression += buildOperandExpression((IQvFormulaElement)operands.get(1), formatter);
					}
				}
				else if (formulaOperator.getOperator().getName().Equals(FormulaOperator.IF_THEN_ELSE.getName()))
				{
					expression += "IF " + buildOperandExpression((IQvFormulaElement)operands.get(0), formatter);
					expression += " THEN " + buildOperandExpression((IQvFormulaElement)operands.get(1), formatter);
					expression += " ELSE " + buildOperandExpression((IQvFormulaElement)operands.get(2), formatter);
				}
			}
			else
			{
				expression += element.ToString();
			}
			return expression;
		}

		/// <summary>
		/// Wraps operator operands in parentheses and returns any other operand unchanged.
		/// </summary>
		private string buildOperandExpression(IQvFormulaElement operand, INumberFormatter formatter)
		{
			if (operand.getType().Equals(FormulaElementType.OPERATOR))
			{
				return "(" + buildFormulaExpression(operand, formatter) + ")";
			}
			return buildFormulaExpression(operand, formatter);
		}

		/// <summary>
		/// Walks the parse tree depth-first in pre-order. For each node, the visitor returns a DOM
		/// element, which is appended to the element produced for its parent. Null children are
		/// skipped.
		/// </summary>
		private void buildFormulaTree(ICalculatorVisitor visitor, IFormulaParserNode node, org.w3c.dom.Element parentElement)
		{
			org.w3c.dom.Element element = (org.w3c.dom.Element)node.jjtAccept(visitor, null);
			if (parentElement != null)
			{
				parentElement.appendChild(element);
			}
			for (int i = 0; i < node.jjtGetNumChildren(); i++)
			{
				IFormulaParserNode child = node.jjtGetChild(i);
				if (child != null)
				{
					buildFormulaTree(visitor, child, element);
				}
			}
		}

		/// <summary>
		/// The interface version returns the same root element typed as IQvFormulaElement.
		/// </summary>
		IQvFormulaElement IQvFormula.getRootElement()
		{
			return getRootElement();
		}

		/// <summary>
		/// The interface version delegates to the internal factory method, so an unknown type also
		/// yields null here.
		/// </summary>
		IQvFormulaElement IQvFormula.createFormulaElement(FormulaElementType type)
		{
			return createFormulaElement(type);
		}

	}

}
