/*
 * Implements a formula member of a query structure as a tree of formula elements (operators,
 * numeric constants and references to structure members) under one root element. Validation walks
 * this tree recursively and reports errors through the query view's message manager. For blended
 * structures, referenced formulas and restrictions are moved to the structure their members belong
 * to, during validation and again before execution. Changes to the root, text or name raise
 * STATE_CHANGED, and the formula re-raises state changes coming from its root element. Without
 * qualified names, serialization wraps a bare constant root in a summation with zero.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula
{
	public class INAQvFormula : INAQvStructureMember, IProviderQvFormula, IProviderQvStructureMember, IEventListener, IProviderQvFormulaSupportedMembersSupport
	{
		/**
		 * The top level formula element.
		 * <code>null</code> means no element yet.
		 */
		private INAQvFormulaElement rootElement;
		
		/**
		 * @param structure the structure to create this formula element in
		 */
		public INAQvFormula(INAQvStructure structure) : base(structure)
		{
			currencyUnitInfo = new INACurrencyUnitInfo(this, "AmountValue");
		}
		
		public virtual void assignFormulaToSourceStructureForExecution()
		{
			// The collected members come from a depth-first walk of the tree. Nested formulas
			// reassign their own operands recursively before this formula moves, and restrictions
			// are assigned with false, whereas validation passes true. A root element must already
			// be set, because the walk reads the root's type.
			List formulaStructureMembers = getFormulaStructureMembers(rootElement);
			Iterator iterator = formulaStructureMembers.iterator();
			while (iterator.hasNext())
			{
				IProviderQvCharacteristicMember member = (IProviderQvCharacteristicMember)iterator.next();
				if (member is INAQvFormula)
				{
					((INAQvFormula)member).assignFormulaToSourceStructureForExecution();
				}
				else if (member is INAQvRestriction)
				{
					((INAQvRestriction)member).assignToSourceStructure(false);
				}
			}
			
			IProviderStructure correctFormulaStructure = getCorrectFormulaStructure();
			assignToNewStructureAndUpdateCache(getCorrectFormulaStructure());
		}
		
		/// <summary>
		/// A formula without a root element is invalid. Otherwise all three checks always run,
		/// even after one fails, so every problem is reported as a message rather than only the first.
		/// </summary>
		public virtual bool isValid()
		{
			if (rootElement == null)
			{
				return false;
			}
			bool valid = validateFormulaMembers(rootElement);
			valid &= validateUsedStructureMembers();
			valid &= validateUsedFormulaOperators(rootElement);
			return valid;
		}
		
		/**
		 * @param formulaElement
		 *            the formula element to validate
		 * @return whether the formula element is valid
		 */
		private bool validateFormulaMembers(INAQvFormulaElement formulaElement)
		{
			// Operators are valid only if every operand is, and the check stops at the first
			// failing operand. A member reference must resolve to a non-literal member, and
			// constants always pass. Example: for a root operator with operands [member A, literal
			// L], A passes, then L produces UNSUPPORTED_FORMULA_MEMBER with the formula name and
			// L's name, and false is returned.
			FormulaElementType type = formulaElement.getType();
			if (type == FormulaElementType.OPERATOR)
			{
				INAQvFormulaOperator @operator = (INAQvFormulaOperator)formulaElement;
				Iterator iterator = ((List)@operator.getOperands()).iterator();
				while (iterator.hasNext())
				{
					INAQvFormulaElement element = (INAQvFormulaElement)iterator.next();
					if (!validateFormulaMembers(element))
					{
						return false;
					}
				}
			}
			else if (type == FormulaElementType.CHARACTERISTIC_MEMBER)
			{
				INAQvFormulaStructureMember structureMember = (INAQvFormulaStructureMember)formulaElement;
				IProviderQvCharacteristicMember member = structureMember.getMember();
				if (member == null)
				{
					// An unresolved reference has no member name to report, so an empty string
					// fills that message argument.
					createMessage("UNSUPPORTED_FORMULA_MEMBER", getName(), "");
					return false;
				}
				else if (member.getType() == MemberType.LITERAL_MEMBER)
				{
					createMessage("UNSUPPORTED_FORMULA_MEMBER", getName(), member.getName());
					return false;
				}
			}
			return true;
		}
		
		/**
		 * This method ensures that all members in the formula belong to a common
		 * {@link IProviderInfoObject} that supports value-calculation and all
		 * members are valid. At any point one of the following errors might happen:
		 * <ul>
		 * <li>the member does not support value-calculation (different branches of
		 * a blend or unknown member)</li>
		 * <li>not all members use the same infoObject</li>
		 * <li>one of the members is invalid</li>
		 * </ul>
		 *
		 * @return whether the formula is valid
		 */
		private bool validateUsedStructureMembers()
		{
			// The check applies only when the structure is blended or has a blended structure;
			// otherwise it returns true. Every failure in this method returns false without
			// creating a message.
			if(structure.isBlended() || structure.getBlendedStructure() != null)
			{
				List members = getFormulaStructureMembers(rootElement);
				IProviderInfoObject currentInfoObject = null;
				Iterator iterator = members.iterator();
				while (iterator.hasNext())
				{
					IProviderQvCharacteristicMember member = (IProviderQvCharacteristicMember)iterator.next();
					if (!(member is INAQvStructureMember))
					{
						return false;
					}
					
					// Nested formulas and restrictions are validated here and also reassigned as a
					// side effect, so isValid can change where these members live.
					if (member is INAQvFormula)
					{
						if (!((INAQvFormula)member).isValid())
						{
							return false;
						}
						((INAQvFormula)member).assignFormulaToCorrectStructureForValidation();
					}
					else if (member is INAQvRestriction)
					{
						if (!((INAQvRestriction)member).isValid())
						{
							return false;
						}
						((INAQvRestriction)member).assignToSourceStructure(true);
					}

					// The first member's info object becomes the reference, and each later member
					// must have the very same object. Example: members A and B on structure S1
					// followed by C on S2 fail at C.
					if (currentInfoObject == null)
					{
						currentInfoObject = member.getInfoObject();
						// necessary for blended structures
						if (currentInfoObject is INAQvBlendedStructure)
						{
							// An info object that is itself a blended structure cannot host the
							// formula, so the check fails at the first member.
							return false;
						}
					}
					else if (currentInfoObject != member.getInfoObject())
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/**
		 * @param element
		 *            the first root {@link INAQvFormulaElement}
		 * @return True if all formula Operators used in the Formular are supported
		 *         by the structure
		 */
		private bool validateUsedFormulaOperators(INAQvFormulaElement element)
		{
			// A missing element is invalid.
			if(element == null)
			{
				return false;
			}
			FormulaElementType type = element.getType();
			if (type == FormulaElementType.OPERATOR)
			{
				INAQvFormulaOperator @operator = (INAQvFormulaOperator)element;
				
				// The operator must be in the set the structure supports. A missing operator is
				// reported by its shortcut.
				if (!structure.getFormulaOperators().contains(@operator.getOperator()))
				{
					createMessage("UNSUPPORTED_FORMULA_OPERATOR", @operator.getOperator().getShortCut());
					return false;
				}

				IModifiableList operands = @operator.getOperands();
				// A cardinality of -1 means at least two operands, and the message then shows
				// ">2". Example: an operator with cardinality 2 and three operands gives the
				// arguments shortcut, "2", "3".
				int expectedCardinality = @operator.getOperator().getCardinality();
				if(!validateCardinality(expectedCardinality, ((List)operands).size()))
				{
					createMessage("UNSUPPORTED_OPERAND_COUNT", @operator.getOperator().getShortCut(), expectedCardinality != -1 ? java.lang.Integer.ToString(expectedCardinality) : ">2", java.lang.Integer.ToString(((List)operands).size()));
					return false;
				}
				Iterator iterator = ((List)operands).iterator();
				while (iterator.hasNext())
				{
					INAQvFormulaElement operand = (INAQvFormulaElement)iterator.next();
					// Only operator operands recurse. Member and constant operands are not checked
					// here, since validateFormulaMembers covers them.
					if (operand.getType() == FormulaElementType.OPERATOR && !validateUsedFormulaOperators(operand))
					{
						return false;
					}
				}
				
			}
			return true;
		}
		
		/**
		 * @param designMessage
		 *            the message to add
		 * @param args
		 *            the message arguments
		 */
		private void createMessage(string designMessage, params string[] args)
		{
			// The message manager is reached by casting the structure and its query view. Every
			// message is logged at ERROR level, tagged with the INARuntimeException class, and the
			// string arguments are passed as an object array.
			IMessageManagerBase messageManager = ((BaseService)((INAQvAbstractCharacteristic)structure).getQueryView()).getMessageManagerBase();
			IMessage message = messageManager.createMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(INARuntimeException).TypeHandle), designMessage, (object[])args);
			messageManager.addMessage(message);
		}
		
		/**
		 * @param expectedCardinality
		 *            operand cardinality (-1 if greater equal two)
		 * @param actualCardinality
		 *            operand size of operator
		 * @return false, if cardinalities are different or in case of -1, if
		 *         actualCardinality is smaller than two
		 */
		private bool validateCardinality(int expectedCardinality, int actualCardinality)
		{
			// Example: expected -1 with 1 operand gives false, expected -1 with 3 gives true,
			// expected 2 with 2 gives true.
			if (expectedCardinality < 0 ? actualCardinality < 2 : actualCardinality != expectedCardinality)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		/**
		 * @param element
		 *            the start element
		 * @return the all {@link INAQvStructureMember} which are child of the
		 *         formula
		 */
		private List getFormulaStructureMembers(INAQvFormulaElement element)
		{
			// Members are collected depth-first, left to right, with duplicates kept. Constants
			// add nothing, and an unresolved reference adds a null entry.
			List infoObjectMembers = new ArrayList();
			FormulaElementType type = element.getType();
			if (type == FormulaElementType.OPERATOR)
			{
				INAQvFormulaOperator @operator = (INAQvFormulaOperator)element;
				IModifiableList operands = @operator.getOperands();
				Iterator iterator = ((List)operands).iterator();
				while (iterator.hasNext())
				{
					INAQvFormulaElement operand = (INAQvFormulaElement)iterator.next();
					infoObjectMembers.addAll(getFormulaStructureMembers(operand));
				}
			}
			else if (type == FormulaElementType.CHARACTERISTIC_MEMBER)
			{
				infoObjectMembers.add(((INAQvFormulaStructureMember)element).getMember());
			}
			return infoObjectMembers;
		}
		
		/**
		 * Assign the formula to the correct structure for validation.
		 */
		private void assignFormulaToCorrectStructureForValidation()
		{
			assignToNewStructureForValidation(getCorrectFormulaStructure());
		}
		
		/**
		 * @return the correct {@link INAQvStructure} the formula should be assigned
		 *         to based on the formula contents
		 */
		private INAQvStructure getCorrectFormulaStructure()
		{
			// In a blended setting, the first referenced member's info object decides the target.
			// With no members, a blended structure falls back to the key figure structure of the
			// blend's primary source. In every other case the current structure is kept.
			if(structure.isBlended() || structure.getBlendedStructure() != null)
			{
				List members = getFormulaStructureMembers(getRootElement());
				if (members.size() > 0)
				{
					return (INAQvStructure)((IProviderQvCharacteristicMember)members.get(0)).getInfoObject();
				}
				if (structure.isBlended())
				{
					INABlendedQueryView blend = (INABlendedQueryView)((INAQvAbstractCharacteristic)structure).getQueryView();
					INAQueryView qv = blend.getBlendSpecification().getPrimarySource();
					return qv.getKeyFigureStructure();
				}
			}
			return structure;
		}

		public virtual INAQvFormulaElement getRootElement()
		{
			return rootElement;
		}

		/// <summary>
		/// Explicit interface implementation that returns the same root as the public getter.
		/// </summary>
		IProviderQvFormulaElement IProviderQvFormula.getRootElement()
		{
			return getRootElement();
		}

		public override MemberType getType()
		{
			return MemberType.FORMULA;
		}

		/// <summary>
		/// New elements share this formula's session anchor but are not attached to the tree. The
		/// caller must place them through setRootElement or an operator's operands.
		/// </summary>
		public virtual IProviderQvFormulaElement createFormulaElement(FormulaElementType type)
		{
			if (type == FormulaElementType.NUMBER)
			{
				return new INAQvFormulaConstant(getSessionAnchor());
			}
			else if (type == FormulaElementType.OPERATOR)
			{
				return new INAQvFormulaOperator(getSessionAnchor());
			}
			else if (type == FormulaElementType.CHARACTERISTIC_MEMBER)
			{
				return new INAQvFormulaStructureMember(getSessionAnchor());
			}
			else
			{
				throw new java.lang.UnsupportedOperationException("Invalid formula element type: " + type.getName());
			}
		}
		
		public override ValueType getValueType()
		{
			return ValueType.DOUBLE;
		}

		public virtual bool refresh()
		{
			raiseEvent(EventTypes.STATE_CHANGED);
			return true;
		}
		
		/// <summary>
		/// The comparison is by reference, so setting the current root again raises no event. The
		/// listener moves from the old root to the new one, so a detached tree no longer triggers
		/// this formula. An element that is not an INAQvFormulaElement fails the cast.
		/// </summary>
		public virtual void setRootElement(IProviderQvFormulaElement element)
		{
			if (element != rootElement)
			{
				if (rootElement != null)
				{
					rootElement.unregisterEventListener(EventTypes.STATE_CHANGED, this);
				}
				rootElement = (INAQvFormulaElement)element;
				if (rootElement != null)
				{
					rootElement.registerEventListener(EventTypes.STATE_CHANGED, this);
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		public virtual void setText(string description)
		{
			this.description = description;
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// The value type is fixed to DOUBLE. Passing DOUBLE does nothing, and any other type
		/// throws.
		/// </summary>
		public virtual void setValueType(ValueType valueType)
		{
			if (valueType != ValueType.DOUBLE)
			{
				throw new java.lang.UnsupportedOperationException("Invalid value type: " + valueType.getName());
			}
		}
		
		/// <summary>
		/// This listener is registered only for the root's STATE_CHANGED, and it turns any event it
		/// receives into this formula's own STATE_CHANGED.
		/// </summary>
		public virtual void onEvent(IEvent @event)
		{
			raiseEvent(EventTypes.STATE_CHANGED);
		}
		
		/// <summary>
		/// The cache update needs the old name, so it runs before the field is overwritten. The
		/// first naming, when the old name is null, skips the cache.
		/// </summary>
		public override void setName(string name)
		{
			if (this.name != null)
			{
				structure.updateMemberCache(this.name, name, this);
			}
			this.name = name;
			raiseEvent(EventTypes.STATE_CHANGED);
		}
		
		public override IJsonObject getJSONObject(bool useQualifiedNames)
		{
			// Qualified-name output comes entirely from the base class. The code below only builds
			// the unqualified form with the keys Name and Formula.
			if (useQualifiedNames)
			{
				return base.getJSONObject(useQualifiedNames);
			}

			IJsonObject jsonObject = JsonService.newJsonObject();
			jsonObject.put("Name", getName());
			
			IJsonObject formulaObject;
			// Operator and member roots serialize directly. Any other root, such as the constant
			// 5, is wrapped so that it serializes as the summation of 5 and 0, which keeps its
			// value.
			if (rootElement is INAQvFormulaOperator || rootElement is INAQvFormulaStructureMember)
			{
				formulaObject = rootElement.getJSONObject(useQualifiedNames);
			}
			else
			{
				INAQvFormulaOperator @operator = new INAQvFormulaOperator(getSessionAnchor());
				@operator.setOperator(FormulaOperator.SUMMATION);
				INAQvFormulaConstant constant = new INAQvFormulaConstant(getSessionAnchor());
				constant.setValue(new java.lang.Double(0d));
				@operator.getOperands().add(rootElement);
				@operator.getOperands().add(constant);
				
				formulaObject = @operator.getJSONObject(useQualifiedNames);
			}
			
			jsonObject.put("Formula", formulaObject);

			return jsonObject;
		}

		public virtual IUnmodifiableList getSupportedMembers()
		{
			// The result has capacity for every structure member. Only restrictions, formulas,
			// plain members and hierarchy nodes are kept, and this formula itself is excluded so
			// it cannot offer itself as an operand.
			List members = structure.getMembers();
			IModifiableListBase result = ModifiableList.createModifiableList(structure.getSessionAnchor(), members.size());

			MemberType[] supportedTypes = { MemberType.RESTRICTION, MemberType.FORMULA, MemberType.MEMBER, MemberType.HIERARCHY_NODE };
			List supportedTypeList = Arrays.asList(supportedTypes);
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IProviderInfoObjectMember member = (IProviderInfoObjectMember)iterator.next();
				if (member.Equals(this))
				{
					continue;
				}
				else if (supportedTypeList.contains(member.getType()))
				{
					((IModifiableList)result).add((IProviderQvStructureMember)member);
				}
			}

			// The list is locked before it is returned, matching the unmodifiable return type.
			result.setLocked(true);

			return result;
		}
	}
}
