/*
 * Reads saved state from an IDomReader into formula objects, characteristics, selection
 * components, sorted object lists, literal and attribute members, and drill managers. The parsers
 * that descend into children share one cursor protocol on the reader: firstChild moves onto the
 * first child, next steps through its siblings, and childrenCompleted closes the level, so each
 * such method leaves the reader at the element it was called on. Names read from attributes are
 * resolved against the formula's info object or characteristic, the query view, the selector or
 * hierarchy metadata. Characteristic parsers report whether anything changed and OR the results of
 * each child node together, while the other parsers return success flags.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using FormulaDefinition = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaDefinition;
using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
using List = java.util.List;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{

public partial class StateDomParser : Object, IStateDomParser
	{
		/// <summary>
		/// Scans the children for the first OBJECT element whose type attribute is a known
		/// signature element, stores it on formulaObject with that type, and ignores any later
		/// children. Always returns true, even when no child matched.
		/// </summary>
		private bool parseQvFormulaObject(IQvFormulaInternal formula, IQvFormulaObject formulaObject, IDomReader domReader, bool defaultState)
		{
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					if (String.instancehelper_equals("OBJECT", domReader.getName()))
					{
						// Key figures and characteristic members both resolve to a member of the
						// formula's info object through getInfoObjectMember.
						if (String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.KEYFIGURE.getName(), domReader.getAttributeString("type")) || String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER.getName(), domReader.getAttributeString("type")))
						{
							IInfoObjectMember infoObjectMember = getInfoObjectMember((IInfoObject)formula.getInfoObject(), domReader);
							formulaObject.setObject(infoObjectMember);
							// The type becomes KEYFIGURE only when the type attribute names a key
							// figure; every other value reaching this branch is a characteristic
							// member.
							formulaObject.setObjectType(!String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.KEYFIGURE.getName(), domReader.getAttributeString("type")) ? FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC_MEMBER : FormulaDefinition.FormulaSignatureElement.KEYFIGURE);
							// The break leaves the do-while, but the childrenCompleted after the
							// loop still runs, so the reader is closed correctly on an early
							// match.
							break;
						}
					}
					if (String.instancehelper_equals("OBJECT", domReader.getName()) && String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.HIERARCHY.getName(), domReader.getAttributeString("type")))
					{
						// The value attribute is the hierarchy name, looked up on the formula's
						// characteristic as metadata.
						IMdHierarchy mdHierarchy = ((IMdCharacteristic)formula.getCharacteristic()).getMdHierarchy(domReader.getAttributeString("value"));
						formulaObject.setObject(mdHierarchy);
						formulaObject.setObjectType(FormulaDefinition.FormulaSignatureElement.HIERARCHY);
						break;
					}
					if (String.instancehelper_equals("OBJECT", domReader.getName()) && String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.TRANSIENT_HIERARCHY.getName(), domReader.getAttributeString("type")))
					{
						// Transient hierarchies and characteristics, unlike hierarchies, are
						// stored as plain name strings and not resolved here.
						string hierarchyName = domReader.getAttributeString("value");
						formulaObject.setObject(hierarchyName);
						formulaObject.setObjectType(FormulaDefinition.FormulaSignatureElement.TRANSIENT_HIERARCHY);
						break;
					}
					if (String.instancehelper_equals("OBJECT", domReader.getName()) && String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC.getName(), domReader.getAttributeString("type")))
					{
						string characteristicName = domReader.getAttributeString("value");
						formulaObject.setObject(characteristicName);
						formulaObject.setObjectType(FormulaDefinition.FormulaSignatureElement.CHARACTERISTIC);
						break;
					}
					if (String.instancehelper_equals("OBJECT", domReader.getName()))
					{
						if (String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL.getName(), domReader.getAttributeString("type")) || String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.NUMBER.getName(), domReader.getAttributeString("type")))
						{
							// This Double is replaced at the following setObject by the result of
							// getValueFromDomNode. That result depends on the valueType attribute
							// and is null when valueType matches none of its cases.
							formulaObject.setObject(new Double(domReader.getAttributeDouble("value")));
							formulaObject.setObjectType(!String.instancehelper_equals(FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL.getName(), domReader.getAttributeString("type")) ? FormulaDefinition.FormulaSignatureElement.NUMBER : FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL);
							object valueFromDomNode = getValueFromDomNode(domReader);
							formulaObject.setObject(valueFromDomNode);
							break;
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			else
			{
				// With no children, any previously held object is cleared.
				formulaObject.setObject(null);
			}
			return true;
		}
		/// <summary>
		/// Returns true only when the type attribute is CHARACTERISTIC and the query view knows the
		/// named characteristic. Otherwise formulaCharacteristic is left unchanged and the result
		/// is false.
		/// </summary>
		private bool parseQvFormulaCharacteristic(IQvFormulaInternal formula, IQvFormulaCharacteristic formulaCharacteristic, IDomReader domReader, bool defaultState)
		{
			if (String.instancehelper_equals(FormulaElementType.CHARACTERISTIC.getName(), domReader.getAttributeString("type")))
			{
				string characteristicName = domReader.getAttributeString("characteristic");
				IQvCharacteristic characteristic = formula.getQueryView().getCharacteristic(characteristicName);
				if (characteristic != null)
				{
					formulaCharacteristic.setCharacteristic(characteristic);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Moves onto the first child without checking hasChildren and reads its characteristic and
		/// name attributes. It prefers an existing metadata hierarchy and otherwise builds one with
		/// getHierarchyFromRepository while the reader is still on that child. Both paths close the
		/// level before returning true.
		/// </summary>
		private bool parseQvFormulaTransientHierarchy(IQvFormulaInternal formula, IQvFormulaTransientHierarchy formulaHierarchy, IDomReader domReader, bool defaultState)
		{
			if (String.instancehelper_equals(FormulaElementType.TRANSIENT_HIERARCHY.getName(), domReader.getAttributeString("type")))
			{
				domReader.firstChild();
				string characteristicName = domReader.getAttributeString("characteristic");
				string hierarchyName = domReader.getAttributeString("name");
				// The characteristic is looked up on the formula's selector here, whereas
				// parseQvFormulaCharacteristic uses the query view.
				IQvCharacteristic qvCharacteristic = formula.getSelector().getCharacteristic(characteristicName);
				IMdHierarchy mdHierarchy = ((IMdCharacteristic)qvCharacteristic).getMdHierarchy(hierarchyName);
				if (mdHierarchy != null)
				{
					formulaHierarchy.setTransientHierarchy(mdHierarchy);
					domReader.childrenCompleted();
					return true;
				}
				ITransientHierarchy hierarchyFromRepository = getHierarchyFromRepository(formula.getSelector(), domReader, defaultState);
				formulaHierarchy.setTransientHierarchy(hierarchyFromRepository);
				domReader.childrenCompleted();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Converts the value attribute to a boxed Java value chosen by the valueType attribute.
		/// For example, valueType INTEGER with value 42 yields Long 42. A missing or unrecognised
		/// valueType leaves the result null.
		/// </summary>
		private object getValueFromDomNode(IDomReader domReader)
		{
			ValueType valueType = ValueType.get(domReader.getAttributeString("valueType"));
			object result = null;
			if (valueType == ValueType.INTEGER || valueType == ValueType.LONG)
			{
				// INTEGER and LONG share one path: the value is read as an int and widened into a
				// Long.
				result = new Long(domReader.getAttributeInt("value"));
			}
			else if (valueType == ValueType.DOUBLE)
			{
				result = new Double(domReader.getAttributeDouble("value"));
			}
			else if (valueType == ValueType.STRING)
			{
				// The null default covers a missing value attribute for strings.
				result = domReader.getAttributeString("value", null);
			}
			else if (valueType == ValueType.BOOLEAN)
			{
				result = new Boolean(domReader.getAttributeBoolean("value"));
			}
			else if (valueType == ValueType.CALENDAR_DAY)
			{
				result = domReader.getAttributeCalendarDay("value");
			}
			else if (valueType == ValueType.TIMESPAN)
			{
				// Time spans are returned as a Long count, not as a dedicated type.
				result = new Long(domReader.getAttributeTimeSpan("value"));
			}
			else if (valueType == ValueType.DATE_TIME)
			{
				result = domReader.getAttributeDateTime("value");
			}
			return result;
		}
		/// <summary>
		/// Rebuilds sortedList in document order from OBJECT children, whose text is used as a key
		/// into availableObjects. Keys with no matching object are skipped. The list is cleared
		/// first, so a node without children leaves it empty. Always returns true.
		/// </summary>
		private bool readObjectSorterListObjectReferences(IDomReader domReader, IModifiableList sortedList, IUnmodifiableList availableObjects)
		{
			sortedList.clear();
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					if (String.instancehelper_equals("OBJECT", domReader.getName()))
					{
						IObject item = (IObject)availableObjects.get(domReader.getString());
						if (item != null)
						{
							sortedList.add(item);
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			return true;
		}
		private IComponent createSelectionComponent(IVariableCharacteristic variableCharacteristic, IDomReader domReader, IComponentList componentList)
		{
			// The property defaults to false when the application does not set it.
			bool allowInvalidValues = variableCharacteristic.getSelector().getApplication().getProperties().getBooleanValue(ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES, false);
			return createSelectionComponent((IInfoObject)variableCharacteristic, domReader, componentList, allowInvalidValues);
		}
		/// <summary>
		/// Requires the reader to be positioned on a SELECTION element and throws otherwise. The
		/// component is created by the info object and filled by parseComponent, with defaultState
		/// passed as false.
		/// </summary>
		private IComponent createSelectionComponent(IInfoObject infoObject, IDomReader domReader, IComponentList componentList, bool allowInvalidValues)
		{
			if (!String.instancehelper_equals("SELECTION", domReader.getName()))
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException("Invalid dom reader focus.");
			}
			ComponentType componentType = ComponentType.get(domReader.getAttributeString("type"));
			// When ComponentType.get yields null for the type attribute, a characteristic
			// selection is assumed.
			if (componentType == null)
			{
				componentType = ComponentType.CHARACTERISTIC_SELECTION;
			}
			IComponent component = infoObject.createSelectionComponent(componentType);
			if (parseComponent(component, domReader, false, componentList, allowInvalidValues))
			{
				return component;
			}
			// When parseComponent reports failure, the created component is discarded and the
			// caller receives null.
			return null;
		}
		/// <summary>
		/// Resolves the member named by the name attribute within the attribute named by the
		/// attribute attribute. A plain container is looked up directly. When the container is
		/// itself an attribute, the ATTRIBUTE children describe a path from the root container.
		/// Example: for root R with child children A then B, the lookup runs R, then A, then B, and
		/// attributeName is found on B. An attribute container without children yields null.
		/// </summary>
		private IInfoObjectMember getAttributeMember(IAttributeContainer attributeContainer, IDomReader domReader)
		{
			string memberName = domReader.getAttributeString("name");
			string attributeName = domReader.getAttributeString("attribute");
			if (attributeContainer is IAttribute)
			{
				if (domReader.hasChildren())
				{
					object current = attributeContainer;
					// Climbs getAttributeContainer links until reaching the first container that
					// is not itself an attribute, so the path is always applied from the root.
					do
					{
						current = ((IAttribute)current).getAttributeContainer();
					}
					while (current is IAttribute);
					domReader.firstChild();
					do
					{
						if (String.instancehelper_equals("ATTRIBUTE", domReader.getName()))
						{
							string pathAttributeName = domReader.getString();
							current = ((IAttributeContainer)current).getAttribute(pathAttributeName);
						}
					}
					while (domReader.next() && current != null);
					domReader.childrenCompleted();
					if (current != null)
					{
						IAttribute attribute = ((IAttributeContainer)current).getAttribute(attributeName);
						if (attribute != null)
						{
							return ((IInfoObjectMemberAccessor)attribute).getMember(memberName);
						}
					}
				}
			}
			else
			{
				IAttribute attribute = attributeContainer.getAttribute(attributeName);
				if (attribute != null)
				{
					return ((IInfoObjectMemberAccessor)attribute).getMember(memberName);
				}
			}
			return null;
		}
		/// <summary>
		/// Collects the PRESENTATION and VALUE children; if either repeats, the last one read wins.
		/// Both must be present, otherwise the result is null. With a componentList, every literal
		/// created here is also registered in that list.
		/// </summary>
		private IInfoObjectMember getLiteralMember(IInfoObject infoObject, IDomReader domReader, IComponentList componentList)
		{
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				string value = null;
				Presentation presentation = null;
				do
				{
					string name = domReader.getName();
					if (String.instancehelper_equals("PRESENTATION", name))
					{
						// The presentation name is tried first among the info object's own
						// presentations, then among the global Presentation constants.
						presentation = (Presentation)infoObject.getPresentations().get(domReader.getString());
						if (presentation == null)
						{
							presentation = Presentation.get(domReader.getString());
						}
					}
					else if (String.instancehelper_equals("VALUE", name))
					{
						value = domReader.getString();
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
				if (value != null && presentation != null)
				{
					// The presentation is replaced by its best match among the info object's
					// presentations before the KEY and DISPLAY_KEY checks. The literal's value is
					// therefore stored under that matched presentation.
					presentation = Presentation.searchForBestMatch(infoObject.getPresentations().unmodifiableList(), presentation);
					object member = null;
					ILiteralMember literalMember;
					if (presentation == Presentation.KEY)
					{
						// Without a component list, an existing member is looked up by key; with
						// one, a literal member is created and registered instead.
						if (componentList == null)
						{
							member = ((IInfoObjectMemberAccessor)infoObject).getMember(value);
						}
						else
						{
							literalMember = infoObject.createPresentationLiteralMember();
							literalMember.setValue(presentation, value);
							componentList.addMember(literalMember);
							member = literalMember;
						}
					}
					else if (presentation == Presentation.DISPLAY_KEY)
					{
						if (componentList == null)
						{
							member = ((IInfoObjectMemberAccessor)infoObject).getMember(value, presentation);
						}
						else
						{
							literalMember = infoObject.createPresentationLiteralMember();
							literalMember.setValue(presentation, value);
							componentList.addMember(literalMember);
							member = literalMember;
						}
					}
					// Covers other presentations and failed lookups by creating a literal member
					// holding the value.
					if (member == null)
					{
						member = infoObject.createPresentationLiteralMember();
						((ILiteralMember)member).setValue(presentation, value);
						if (componentList != null)
						{
							componentList.addMember((ILiteralMember)member);
						}
					}
					return (IInfoObjectMember)member;
				}
			}
			return null;
		}
		public StateDomParser()
		{
			documentVersion = null;
		}
		public virtual bool parseSelector(ISelector selector, IDomReader domReader, bool defaultState)
		{
			// Delegates with 0L as the extra argument.
			return parseSelector(selector, domReader, defaultState, 0L);
		}
		/// <summary>
		/// Applies custom text first when the characteristic supports it, and clears it to null
		/// when the attribute is absent. It then parses each child with the node parser that
		/// matches the characteristic's kind. Because the call sits on the right of |=, every child
		/// is parsed even after an earlier change. The result is true if the custom text or any
		/// node changed.
		/// </summary>
		public virtual bool parseCharacteristic(ICharacteristic characteristic, IDomReader domReader, bool defaultState)
		{
			bool changed = false;
			if (characteristic is ICustomTextSupport)
			{
				string customText = (!domReader.hasAttribute("customText")) ? null : domReader.getAttributeString("customText");
				changed = ((ICustomTextModifiable)characteristic).setCustomText(customText);
			}
			if (!domReader.hasChildren())
			{
				return changed;
			}
			domReader.firstChild();
			if (characteristic.isStructure())
			{
				if (characteristic is IQvStructureInternal)
				{
					IQvStructureInternal structure = (IQvStructureInternal)characteristic;
					do
					{
						changed |= parseQvStructureNode(structure, domReader, defaultState);
					}
					while (domReader.next());
					// Runs once after all child nodes are parsed, so literal formula elements are
					// resolved against the structure's complete set of formula members.
					resolveLiteralFormulaElements(structure, structure.getFormulaCapabilities().getFormulaMembers(), false);
				}
				else
				{
					do
					{
						changed |= parseAttributeContainerNode(characteristic, domReader, defaultState);
					}
					while (domReader.next());
				}
			}
			else if (characteristic is IQvCharacteristicInternal)
			{
				do
				{
					changed |= parseQvCharacteristicNode((IQvCharacteristicInternal)characteristic, domReader, defaultState);
				}
				while (domReader.next());
			}
			else
			{
				do
				{
					changed |= parseCharacteristicNode(characteristic, domReader, defaultState);
				}
				while (domReader.next());
			}
			domReader.childrenCompleted();
			return changed;
		}
		/// <summary>
		/// Casts to IQvStructure and inspects only the first restriction. If that restriction has
		/// constraints, its provider member is asked to synchronize them; null or empty restriction
		/// lists do nothing.
		/// </summary>
		private void setupRestrictionForSync(ICharacteristic characteristic)
		{
			if (((IQvStructure)characteristic).getRestrictionCapabilities().getRestrictions() != null && ((List)((IQvStructure)characteristic).getRestrictionCapabilities().getRestrictions()).size() > 0)
			{
				IQvRestriction restriction = (IQvRestriction)((List)((IQvStructure)characteristic).getRestrictionCapabilities().getRestrictions()).get(0);
				if (restriction.hasRestrictionContraints())
				{
					((IProviderQvRestrictionConstraints)((IInfoObjectMemberBase)restriction).getProviderMember()).synchronizeRestrictions();
				}
			}
		}
		/// <summary>
		/// Same flow as parseCharacteristic for query-view characteristics, except that custom text
		/// is always applied because every such characteristic accepts it.
		/// </summary>
		public virtual bool parseQvCharacteristic(IQvCharacteristicInternal characteristic, IDomReader domReader, bool defaultState)
		{
			string customText = (!domReader.hasAttribute("customText")) ? null : domReader.getAttributeString("customText");
			bool changed = characteristic.setCustomText(customText);
			if (!domReader.hasChildren())
			{
				return changed;
			}
			domReader.firstChild();
			do
			{
				changed |= parseQvCharacteristicNode(characteristic, domReader, defaultState);
			}
			while (domReader.next());
			domReader.childrenCompleted();
			return changed;
		}
		public virtual bool parseDrillManager(IDrillManagerBase drillManager, IDomReader domReader, bool defaultState)
		{
			// Resets first, so the manager holds only what this document describes. A node without
			// children leaves it reset.
			drillManager.reset();
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					// Only the first DRILL_OPERATIONS child is parsed; later siblings are ignored,
					// and the method always returns true.
					if (String.instancehelper_equals("DRILL_OPERATIONS", domReader.getName()))
					{
						parseDrillOperations(drillManager, domReader);
						break;
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			return true;
		}
	}
}
