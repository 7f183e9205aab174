/*
 * Turns a parsed formula tree into the element tree of an IQvFormula for one characteristic:
 * operator nodes become formula operators and member nodes become operands. Each operator is
 * stored in nodeOperatorMapper under its parser node, so a child finds its parent operator there
 * and adds itself to that operator's operands, and the first element visited becomes the formula's
 * root. Callers run setup, then setFormula, then the visits with parents before children, then
 * read isFormulaCorrect and getFormula, and call reset before the next formula. Once any check
 * fails the correctness flag stays false and later visits return at once.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.message;


using FormulaDefinition = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;
using String = java.lang.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.visitor
{
	
	public class CalculatorVisitor : AbstractCalculatorVisitor
	{
		
		/// <summary>
		/// The characteristic whose members, hierarchies, selector and message managers the lookups
		/// use; set by setup and kept across reset.
		/// </summary>
		private IQvCharacteristic qvCharacteristic;
		
		
		/// <summary>
		/// Maps each visited operator parser node to the formula operator made for it; only
		/// operator visits add entries, and reset empties it.
		/// </summary>
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/parser/IFormulaParserNode;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormulaElement;>;")]
		
		private Map nodeOperatorMapper;
		
		
		/// <summary>
		/// Starts true in setup and reset; a failed lookup or check sets it false, after which both
		/// visit methods return null without building elements.
		/// </summary>
		private bool formulaIsSemanticallyCorrect;
		
		
		/// <summary>
		/// Position in the parent operator's signature for the next bracketed operand; set to 0
		/// when an operator with a signature is visited and raised by one per operand built against
		/// that signature.
		/// </summary>
		private int signatureIndex;
		
		
		private IQvFormula formula;
		
		
		/// <summary>
		/// Makes only the first element created after reset, operator or operand, the formula's
		/// root.
		/// </summary>
		private bool rootHasBeenSet;
		
		
		/// <summary>
		/// Resolves a member node's input string to a member of qvCharacteristic, then checks it
		/// for self and circular reference. The search order depends on the formula's member input
		/// presentation; when it is neither TEXT nor KEY only the bracket fallback is tried. On any
		/// failure it sets the correctness flag false, adds an error message to the query view's
		/// message manager and returns null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 48, 130, 102, 167, 213, 146, 134, 172, 103,
			110, 105, 141, 99, 229, 58, 237, 74, 250, 69,
			110, 210, 102, 210, 134, 172, 103, 110, 105, 141,
			99, 229, 58, 237, 77, 151, 172, 103, 110, 105,
			155, 99, 229, 58, 237, 75, 102, 103, 127, 20,
			194, 127, 45, 103, 127, 62, 194, 127, 8, 135,
			127, 38, 107, 127, 62, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		private IQvCharacteristicMember lookupCharacteristicMember(IFormulaParserNodeMember labelNode)
		{
			IQvCharacteristicMember result = null;
			string characteristicMemberInput = labelNode.getCharacteristicMemberInputString();
			if (formula.getMemberInputPresentation() == Presentation.TEXT)
			{
				// Text input: a direct text lookup first, then a scan comparing each member's text
				// exactly, so the first equal text in list order wins.
				result = qvCharacteristic.getMember(characteristicMemberInput, Presentation.TEXT);
				if (result == null)
				{
					List characteristicMembers = qvCharacteristic.getMembers();
					for (int i = 0; i < characteristicMembers.size(); i++)
					{
						IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)(object)characteristicMembers.get(i);
						string memberText = characteristicMember.getText();
						if (String.instancehelper_equals(memberText, characteristicMemberInput))
						{
							result = characteristicMember;
							break;
						}
					}
				}
			}
			else
			{
				if (formula.getMemberInputPresentation() == Presentation.KEY)
				{
					// When character code 47 occurs after the first position, the input is first
					// tried as a global identifier; a match there skips the key lookup and the
					// name scan.
					if (String.instancehelper_indexOf(characteristicMemberInput, 47) > 0)
					{
						result = (IQvCharacteristicMember)qvCharacteristic.getMemberByGlobalIdentifier(characteristicMemberInput);
					}
					if (result == null)
					{
						result = qvCharacteristic.getMember(characteristicMemberInput, Presentation.KEY);
					}
					if (result == null)
					{
						List characteristicMembers = qvCharacteristic.getMembers();
						for (int i = 0; i < characteristicMembers.size(); i++)
						{
							IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)(object)characteristicMembers.get(i);
							string memberName = characteristicMember.getName();
							if (String.instancehelper_equals(memberName, characteristicMemberInput))
							{
								result = characteristicMember;
								break;
							}
						}
					}
				}
			}
			// Bracketed input is matched by name on whatever lies between the first character
			// and the last one. For example "[A]" compares against the substring from index 1.
			if (result == null && String.instancehelper_startsWith(characteristicMemberInput, "[", 0) && String.instancehelper_length(characteristicMemberInput) > 1)
			{
				// The length check keeps out a lone "[", which would give substring(1, 0); "[]"
				// still passes and is compared against an empty name.
				List characteristicMembers = qvCharacteristic.getMembers();
				for (int i = 0; i < characteristicMembers.size(); i++)
				{
					IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)(object)characteristicMembers.get(i);
					string memberName = characteristicMember.getName();
					if (String.instancehelper_equals(memberName, String.instancehelper_substring(characteristicMemberInput, 1, String.instancehelper_length(characteristicMemberInput) - 1)))
					{
						result = characteristicMember;
						break;
					}
				}
			}
			if (result == null)
			{
				formulaIsSemanticallyCorrect = false;
				IMessageProducer messageManagerBase = qvCharacteristic.getQueryView().getMessageManagerBase();
				// L10N: Message as error notification while no characteristic member with the name could be found during an open input. Placeholder0 is the name, which has been entered.
				messageManagerBase.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "invalid_structure_member", new object[1]
				{
					characteristicMemberInput
				});
				return null;
			}
			// Self reference: the member's name equals the formula's name or, when one is set, its
			// alternative name, e.g. a formula named A using member [A].
			if ((result != null && String.instancehelper_equals(formula.getName(), result.getName())) || (formula.hasAlternativeName() && String.instancehelper_equals(formula.getAlternativeName(), result.getName())))
			{
				formulaIsSemanticallyCorrect = false;
				IMessageProducer messageManagerBase = qvCharacteristic.getQueryView().getMessageManagerBase();
				// L10N: Message as error notification indicating a self reference between a characteristic's formula and a characteristic member. Placeholder0 is the formula's name.
				messageManagerBase.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "self_reference", new object[1]
				{
					!formula.hasAlternativeName() ? formula.getName() : formula.getAlternativeName()
				});
				return null;
			}
			// Circular reference: if the found member is itself a formula member, that formula's
			// used members are searched for this formula's name or alternative name.
			IQvFormula memberFormula = (IQvFormula)qvCharacteristic.getFormulaCapabilities().getFormulaMembers().get(result.getName());
			if (memberFormula != null)
			{
				// The flag is true on entry, because both visits return before calling here once
				// it is false, so this leaves it true when no cycle is found.
				formulaIsSemanticallyCorrect = !(memberFormula.getUsedCharacteristicMembers().get(formula.getName()) != null || memberFormula.getUsedCharacteristicMembers().get(formula.getAlternativeName()) != null);
				if (!formulaIsSemanticallyCorrect)
				{
					IMessageProducer messageManagerBase = qvCharacteristic.getQueryView().getMessageManagerBase();
					// L10N: Message as error notification indicating a circular reference between two characteristic member formulae (e.g. A = [B]; while [B] also contains [A]).. Placeholder0 is the formula's name.
					messageManagerBase.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "circular_reference", new object[1]
					{
						!formula.hasAlternativeName() ? formula.getName() : formula.getAlternativeName()
					});
					return null;
				}
			}
			return result;
		}
		
		[LineNumberTable(new byte[]
		{
			11, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		public CalculatorVisitor()
		{
		}
		
		
		/// <summary>
		/// Must run before reset or any visit, since it creates nodeOperatorMapper; it sets the
		/// flag to true but leaves formula and rootHasBeenSet as they were.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			21, 103, 107, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setup(IQvCharacteristic qvCharacteristic)
		{
			this.qvCharacteristic = qvCharacteristic;
			nodeOperatorMapper = new HashMap();
			formulaIsSemanticallyCorrect = true;
		}
		
		/// <summary>
		/// Creates the formula operator for node, records it in nodeOperatorMapper before the
		/// operator name is resolved, and attaches it to the parent operator's operands if that
		/// parent was visited. The name is looked up in the built-in FormulaOperator table, then
		/// among the characteristic's own operators; if both fail the flag goes false and an error
		/// goes to the selector's message manager.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 65, 107, 194, 118, 206, 103, 135, 134, 118,
			173, 134, 103, 127, 20, 226, 69, 103, 103, 167,
			104, 169, 147, 199, 120, 103, 142, 107, 103, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object visit(IFormulaParserNodeOperator node, object data)
		{
			if (!formulaIsSemanticallyCorrect)
			{
				return null;
			}
			IQvFormulaOperator qvFormulaOperator = (IQvFormulaOperator)formula.createFormulaElement(FormulaElementType.OPERATOR);
			nodeOperatorMapper.put(node, qvFormulaOperator);
			string characteristicOperator = node.getOperator();
			FormulaOperator operator_ = FormulaOperator.get(characteristicOperator);
			if (operator_ == null)
			{
				operator_ = (FormulaOperator)((IQvFormulaCapabilities)formula.getCharacteristic()).getOperators().get(characteristicOperator);
			}
			if (operator_ == null)
			{
				formulaIsSemanticallyCorrect = false;
				IMessageProducer messageManagerBase = qvCharacteristic.getSelector().getMessageManagerBase();
				// L10N: Message as error notification indicating that a characteristic formula contains an unsupported operator. Placeholder0 is an operator.
				messageManagerBase.addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "formula_operator_not_supported", new object[1]
				{
					characteristicOperator
				});
				return null;
			}
			// The operator is looked up again through the built-in table. An operator that was
			// found only through the characteristic fallback is kept as found.
			characteristicOperator = node.getOperator();
			operator_ = FormulaOperator.get(characteristicOperator) ?? operator_;
			qvFormulaOperator.setOperator(operator_);
			FormulaOperator formulaOperator = qvFormulaOperator.getOperator();
			FormulaDefinition formulaDef = formulaOperator.getFormulaDefinition();
			// Only an operator with a signature restarts the counter, so the bracketed operands
			// beneath it are matched from its first signature element.
			if (formulaDef != null && formulaDef.getSignature() != null)
			{
				signatureIndex = 0;
			}
			IQvFormulaOperator parentQvFormulaOperator = (IQvFormulaOperator)nodeOperatorMapper.get(node.jjtGetParent());
			
			
			if (parentQvFormulaOperator != null)
			{
				parentQvFormulaOperator.getOperands().add(qvFormulaOperator);
			}
			if (!rootHasBeenSet)
			{
				rootHasBeenSet = true;
				formula.setRootElement(qvFormulaOperator);
			}
			return null;
		}
		
		/// <summary>
		/// Builds an operand for a member node. Under a parent operator with bracket presentation
		/// and a signature, the signature element at signatureIndex decides what the input names;
		/// otherwise the input is resolved as a characteristic member. The operand joins the
		/// parent's operands and becomes the root if none is set.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 127, 118, 103, 223, 25, 107, 194, 120, 191,
			32, 115, 163, 148, 108, 168, 111, 135, 114, 110,
			110, 101, 135, 130, 108, 136, 114, 131, 104, 123,
			135, 114, 110, 110, 227, 57, 236, 75, 103, 103,
			162, 140, 114, 146, 113, 136, 111, 135, 114, 110,
			101, 135, 130, 108, 105, 114, 110, 110, 197, 103,
			194, 174, 120, 103, 143, 107, 103, 141, 226, 71,
			169, 127, 23, 127, 11, 255, 1, 69, 119, 137,
			120, 103, 143, 107, 103, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object visit(IFormulaParserNodeMember node, object data)
		{
			// The placeholder token is turned back into a single quote, e.g. "a_BKSLSH_SGL_QTE_b"
			// becomes "a'b"; this runs only when the token appears after the first character, and
			// before the correctness check, so the node is rewritten even when visiting stops.
			if (String.instancehelper_indexOf(node.getCharacteristicMemberInputString(), "_BKSLSH_SGL_QTE_") > 0)
			{
				string characteristicMemberInputString = node.getCharacteristicMemberInputString();
				node.setCharacteristicMemberInputString(characteristicMemberInputString.Replace("_BKSLSH_SGL_QTE_", "'"));
			}
			if (!formulaIsSemanticallyCorrect)
			{
				return null;
			}
			IQvFormulaOperator parentQvFormulaOperator = (IQvFormulaOperator)nodeOperatorMapper.get(node.jjtGetParent());
			if (parentQvFormulaOperator != null && parentQvFormulaOperator.getOperator().hasBracketPresentation() && parentQvFormulaOperator.getOperator().getFormulaDefinition() != null && parentQvFormulaOperator.getOperator().getFormulaDefinition().getSignature() != null)
			{
				List signature = parentQvFormulaOperator.getOperator().getFormulaDefinition().getSignature();
				IQvFormulaElement formulaOperand = null;
				// The parent's bracketed operands must not outnumber its signature elements, or
				// this get is out of range.
				FormulaDefinition.FormulaSignatureElement signatureElement = (FormulaDefinition.FormulaSignatureElement)signature.get(signatureIndex);
				if (signatureElement == FormulaDefinition.FormulaSignatureElement.HIERARCHY)
				{
					string hierarchyName = node.getCharacteristicMemberInputString();
					IMdHierarchy mdHierarchy = qvCharacteristic.getMdHierarchy(hierarchyName);
					if (mdHierarchy != null)
					{
						formulaOperand = formula.createFormulaElement(FormulaElementType.OBJECT);
						((IQvFormulaObject)formulaOperand).setObjectType(signatureElement);
						((IQvFormulaObject)formulaOperand).setObject(mdHierarchy);
					}
					else
					{
						// Failures in this signature branch set the flag false without adding a
						// message.
						formulaIsSemanticallyCorrect = false;
						return null;
					}
				}
				else if (signatureElement == FormulaDefinition.FormulaSignatureElement.KEYFIGURE)
				{
					string membername = node.getCharacteristicMemberInputString();
					// Every structure of the selector is searched and each match makes a new
					// operand, so when the name exists in several structures the last structure's
					// member is used.
					int numberOfStructures = qvCharacteristic.getSelector().countStructures();
					bool memberFound = false;
					for (int structureIndex = 0; structureIndex < numberOfStructures; structureIndex++)
					{
						IQvStructureMember structureMember = qvCharacteristic.getSelector().getStructure(structureIndex).getMember(membername);
						if (structureMember != null)
						{
							formulaOperand = formula.createFormulaElement(FormulaElementType.OBJECT);
							((IQvFormulaObject)formulaOperand).setObjectType(signatureElement);
							((IQvFormulaObject)formulaOperand).setObject(structureMember);
							memberFound = true;
						}
					}
					if (!memberFound)
					{
						formulaIsSemanticallyCorrect = false;
						return null;
					}
				}
				else if (signatureElement == FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC)
				{
					formulaOperand = formula.createFormulaElement(FormulaElementType.CHARACTERISTIC);
					((IQvFormulaCharacteristic)formulaOperand).setCharacteristic(qvCharacteristic);
				}
				else if (signatureElement == FormulaDefinition.FormulaSignatureElement.TRANSIENT_HIERARCHY)
				{
					string transientHierarchyName = node.getCharacteristicMemberInputString();
					IMdHierarchy transientMdHierarchy = qvCharacteristic.getMdHierarchy(transientHierarchyName);
					if (transientMdHierarchy != null)
					{
						formulaOperand = formula.createFormulaElement(FormulaElementType.TRANSIENT_HIERARCHY);
						((IQvFormulaTransientHierarchy)formulaOperand).setTransientHierarchy(transientMdHierarchy);
					}
					else
					{
						formulaIsSemanticallyCorrect = false;
						return null;
					}
				}
				else if (signatureElement == FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER)
				{
					IQvCharacteristicMember characteristicMember = lookupCharacteristicMember(node);
					formulaOperand = formula.createFormulaElement(FormulaElementType.OBJECT);
					((IQvFormulaObject)formulaOperand).setObjectType(signatureElement);
					((IQvFormulaObject)formulaOperand).setObject(characteristicMember);
				}
				else
				{
					formulaIsSemanticallyCorrect = false;
					return null;
				}
				// Counts this operand so the next sibling reads the following signature element;
				// the count carries on until the next signature operator is visited.
				signatureIndex++;
				IQvFormulaOperator parentOperator = (IQvFormulaOperator)nodeOperatorMapper.get(node.jjtGetParent());
				
				
				if (parentOperator != null)
				{
					parentOperator.getOperands().add(formulaOperand);
				}
				if (!rootHasBeenSet)
				{
					rootHasBeenSet = true;
					formula.setRootElement(formulaOperand);
				}
				return null;
			}
			IQvCharacteristicMember characteristicMember2 = lookupCharacteristicMember(node);
			// When the member resolved and the characteristic has an active assigned hierarchy and
			// supports cloning or is already a clone, the formula records that hierarchy's name.
			if (characteristicMember2 != null && formula.getCharacteristic().isHierarchyAssigned() && formula.getCharacteristic().getHierarchy().isActive() && (formula.getCharacteristic().supportsCloning() || formula.getCharacteristic().isClone()))
			{
				formula.setHierarchy(formula.getCharacteristic().getHierarchy().getName());
			}
			// The member element is created even when the lookup returned null; the flag is then
			// false, so later visits stop.
			IQvFormulaCharacteristicMember qvFormulaMember = (IQvFormulaCharacteristicMember)formula.createFormulaElement(FormulaElementType.CHARACTERISTIC_MEMBER);
			qvFormulaMember.setMember(characteristicMember2);
			parentQvFormulaOperator = (IQvFormulaOperator)nodeOperatorMapper.get(node.jjtGetParent());
			if (parentQvFormulaOperator != null)
			{
				parentQvFormulaOperator.getOperands().add(qvFormulaMember);
			}
			if (!rootHasBeenSet)
			{
				rootHasBeenSet = true;
				formula.setRootElement(qvFormulaMember);
			}
			return null;
		}
		
		
		public override IQvFormula getFormula()
		{
			return formula;
		}
		
		
		public override void setFormula(IQvFormula formula)
		{
			this.formula = formula;
		}
		
		
		public override bool isFormulaCorrect()
		{
			return formulaIsSemanticallyCorrect;
		}
		
		/// <summary>
		/// Prepares for the next formula by dropping the formula, restoring the flag and root
		/// marker and emptying the map; qvCharacteristic and signatureIndex keep their values.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 37, 103, 103, 103, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			formula = null;
			formulaIsSemanticallyCorrect = true;
			rootHasBeenSet = false;
			nodeOperatorMapper.clear();
		}
	}
}
