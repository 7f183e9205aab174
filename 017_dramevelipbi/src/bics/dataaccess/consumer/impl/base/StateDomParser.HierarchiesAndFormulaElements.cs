/*
 * Applies saved state, read from XML through an IDomReader cursor, onto hierarchies, node types,
 * levels, sortings, transient hierarchy conditions and query-view formula elements. Every method
 * walks the XML the same way: hasChildren, then firstChild, then a do/while over next, then
 * childrenCompleted, so the cursor ends on the element it started from. The parse…Node methods
 * look at one element name and return true when they consumed it, so a caller can pass an element
 * through several handlers in turn. Formula parsing recurses: operator operands are created
 * through the formula and sent back through parseFormulaElement. The inDeserialization flag is
 * passed down unchanged at every level.
 */
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{

	using Alignment = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment;
	using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
	using Level = dramevel.ip.bi.@base.application.message.Level;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using NumberOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using QvFormula = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;
	using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
	using Visibility = dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility;

	/// <summary>
	/// Parser for state operation
	/// </summary>
	/// <seealso cref= IStateDomParser </seealso>
	public partial class StateDomParser : java.lang.Object, IStateDomParser
	{
		/// <summary>
		/// Copies each recognized child of a transient hierarchy condition element onto the
		/// condition, and skips children with unknown names. The low and high bounds are not set
		/// one at a time; they are held in locals and applied together through setInterval.
		/// </summary>
		private void parseTransientHierarchyCondition(ITransientHierarchyCondition condition, dramevel.ip.bi.@base.service.xml.IDomReader reader)
		{
			System.Nullable<double> tmp_lowValue;
			// Both bounds start as null, so setInterval cannot run until both a LOW_VALUE and a
			// HIGH_VALUE child have been read.
			System.Nullable<double> tmp_highValue = tmp_lowValue = new double?();
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					string name = reader.getName();

					// The check runs at the start of each iteration and sees only bounds read in
					// earlier iterations. For example, with children LOW, HIGH, KEYFIGURE, the
					// interval is applied when KEYFIGURE's iteration begins, and again on every
					// later child.
					if (tmp_highValue != null && tmp_lowValue != null)
					{
						condition.setInterval(tmp_lowValue.Value, tmp_highValue.Value);
					}

					if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE", name))
					{
						condition.setKeyfigureName(reader.getString());
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_OPERATOR", name))
					{
						// The operator text is looked up and passed to the condition as returned,
						// without any check.
						NumberOperator numberOperator = NumberOperator.get(reader.getString());
						condition.setOperator(numberOperator);
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_VALUE", name))
					{
						condition.setValue(reader.getDouble());
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE", name))
					{
						tmp_highValue = System.Convert.ToDouble(reader.getDouble());
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE", name))
					{
						tmp_lowValue = System.Convert.ToDouble(reader.getDouble());
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_LEVEL", name))
					{
						// The unchecked cast means an out-of-range level narrows silently instead
						// of throwing an overflow exception.
						condition.setHierarchyLevelRestriction(unchecked((int) reader.getInt()));
					}
					else if (java.lang.String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES", name))
					{
						condition.setRestrictionOnLeaves(reader.getBoolean());
					}
				} while (reader.next());
				reader.childrenCompleted();
			}
		}

		/// <summary>
		/// Handles one child element of a query-view hierarchy. It first offers the element to
		/// parseHierarchyNode for the shared hierarchy settings, and only if that does not claim it
		/// does it look for RESULT_SET. It returns true only when it handled a RESULT_SET element.
		/// </summary>
		private bool parseQvHierarchyNode(IQvHierarchy hierarchy, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			// The boolean is turned into 0/1 and back into a bool at each call, so the callee
			// receives the same value.
			int delta = inDeserialization ? 1 : 0;
			int modified = parseHierarchyNode(hierarchy, reader, delta != 0) ? 1 : 0;
			if (modified == 0)
			{
				string name = reader.getName();
				if (java.lang.String.instancehelper_equals("RESULT_SET", name))
				{
					// The attribute is optional. When it is absent, the hierarchy's current
					// break-hierarchy setting stays as it was.
					if (reader.hasAttribute("breakHierarchy"))
					{
						hierarchy.setBreakHierarchyForResultSetAccess(reader.getAttributeBoolean("breakHierarchy"));
					}
					if (reader.hasChildren())
					{
						reader.firstChild();
						do
						{
							name = reader.getName();
							// SORTING is parsed only when the result-set sorting object implements
							// IQvSortingInternal; otherwise the child is skipped.
							if (java.lang.String.instancehelper_equals("SORTING", name) && hierarchy.getResultSetSorting() is IQvSortingInternal)
							{
								modified |= parseQvSorting((IQvSortingInternal)hierarchy.getResultSetSorting(), reader, delta != 0) ? 1 : 0;
							}
							else if (java.lang.String.instancehelper_equals("RESULT_SET_SELECTION_MODE", name))
							{
								Hierarchy.ResultSetSelectionMode mode = Hierarchy.ResultSetSelectionMode.get(reader.getString());
								// Unknown mode text (null from get) and a mode equal to the
								// current one both leave the hierarchy untouched.
								if (mode != null && mode != hierarchy.getResultSetSelectionMode())
								{
									hierarchy.setResultSetSelectionMode(mode);
									modified = 1;
								}
							}
						} while (reader.next());
						reader.childrenCompleted();
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Applies one named element of hierarchy state and returns true when it consumed the
		/// element. MEMBERS always falls through to false, and so do NODE_TYPES without children
		/// and POSTED_NODES_MEMBER_VISIBILITY on a hierarchy without that support, which lets the
		/// caller try other handlers.
		/// </summary>
		private bool parseHierarchyNode(IHierarchy hierarchy, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			int delta = inDeserialization ? 1 : 0;
			string name = reader.getName();
			if (java.lang.String.instancehelper_equals(name, "MEMBER_ACCESS"))
			{
				if (hierarchy.supportsMemberAccessModes())
				{
					// The mode is looked up by its "mode" attribute in the hierarchy's own map. An
					// unknown mode keeps the current one.
					IMemberAccessMode accessMode = (IMemberAccessMode) hierarchy.getMemberAccessModes().get(reader.getAttributeString("mode"));
					if (accessMode != null)
					{
						hierarchy.setMemberAccessMode(accessMode);
					}
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "ACTIVE"))
			{
				bool active = reader.getBoolean();
				if (hierarchy.isActive() != active)
				{
					// Activation is always applied. Deactivation is applied only if the
					// characteristic supports flat mode. For example, an active hierarchy read as
					// false on a characteristic without flat mode stays active.
					if (active || hierarchy.getCharacteristic().supportsFlatMode())
					{
						hierarchy.setActive(active);
					}
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "NODE_TYPES") && reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					// Node type children are matched by their "name" attribute. Unnamed or unknown
					// node types are skipped without error.
					string nodeTypeName = reader.getAttributeString("name");
					if (nodeTypeName != null)
					{
						INodeType nodeType = (INodeType) hierarchy.getNodeTypesExt().get(nodeTypeName);
						if (nodeType != null)
						{
							parseNodeType(nodeType, reader, delta != 0);
						}
					}
				} while (reader.next());
				reader.childrenCompleted();
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "LEVELS"))
			{
				if (reader.hasChildren())
				{
					reader.firstChild();
					do
					{
						if (java.lang.String.instancehelper_equals("LEVEL", reader.getName()))
						{
							// Levels are addressed by their "index" attribute. An index for which
							// getLevel returns null is ignored.
							int index = unchecked((int) reader.getAttributeInt("index"));
							ILevel level = hierarchy.getLevel(index);
							if (level != null)
							{
								parseLevel(level, reader, delta != 0);
							}
						}
					} while (reader.next());
					reader.childrenCompleted();
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "MEMBERS"))
			{
				if (reader.hasAttribute("visible"))
				{
					hierarchy.setLeavesVisible(reader.getAttributeBoolean("visible"));
				}
			}
			else if (java.lang.String.instancehelper_equals(name, "DRILL_LEVEL"))
			{
				int drillLevel = unchecked((int) reader.getInt());
				if (drillLevel != hierarchy.getInitialDrillLevel())
				{
					hierarchy.setInitialDrillLevel(drillLevel);
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "NODE_ALIGNMENT"))
			{
				Alignment alignment = Alignment.get(reader.getString());
				if (alignment != hierarchy.getNodeAlignment())
				{
					hierarchy.setNodeAlignment(alignment);
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "NODE_CONDENSATION"))
			{
				bool condensation = reader.getBoolean();
				if (condensation != hierarchy.getNodeCondensation())
				{
					// Turning condensation on for a query-view hierarchy first clears
					// breakHierarchyForResultSetAccess, before condensation itself is set.
					if (hierarchy is IQvHierarchy && condensation)
					{
						((IQvHierarchy) hierarchy).setBreakHierarchyForResultSetAccess(false);
					}
					hierarchy.setNodeCondensation(condensation);
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals(name, "POSTED_NODES_MEMBER_VISIBILITY"))
			{
				if (hierarchy.supportsPostedNodes() && hierarchy.supportsMemberOfPostedNodeVisibilityChange())
				{
					Visibility visibility = Visibility.get(reader.getString());
					if (visibility != null)
					{
						((IHierarchy) hierarchy).setMemberOfPostedNodeVisibility(visibility);
					}
					return true;
				}
			}
			else if (java.lang.String.instancehelper_equals(name, "CUSTOM_PARAMETERS"))
			{
				if (hierarchy is ICustomParameterContainerBase)
				{
					ICustomParameterContainerBase container = (ICustomParameterContainerBase) hierarchy;
					// The container is parsed when one already exists or when the XML carries
					// parameters. An empty element on a hierarchy with no container leads to no
					// call.
					if (container.getCustomParameterContainer() != null || reader.hasChildren())
					{
						parseCustomParameterContainer(container, reader, delta != 0);
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Applies visibility and then child settings to a node type. A missing "visible" attribute
		/// resets the node type to visible rather than keeping its prior value. Query-view node
		/// types send each child to parseQvNodeTypeNode, and other node types send them to
		/// parseAttributeContainerNode. The result is true if any child reported a change.
		/// </summary>
		private bool parseNodeType(INodeType nodeType, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			int delta = inDeserialization ? 1 : 0;
			if (reader.hasAttribute("visible"))
			{
				nodeType.setVisible(reader.getAttributeBoolean("visible"));
			}
			else
			{
				nodeType.setVisible(true);
			}
			if (!reader.hasChildren())
			{
				return false;
			}
			int modified = 0;
			reader.firstChild();
			if (nodeType is IQvNodeType)
			{
				do
				{
					modified |= parseQvNodeTypeNode((IQvNodeType)nodeType, reader, delta != 0) ? 1 : 0;
				} while (reader.next());
			}
			else
			{
				do
				{
					modified |= parseAttributeContainerNode(nodeType, reader, delta != 0) ? 1 : 0;
				} while (reader.next());
			}
			reader.childrenCompleted();
			return modified != 0;
		}

		/// <summary>
		/// As with node types, a missing "visible" attribute makes the level visible. This always
		/// reports true.
		/// </summary>
		private bool parseLevel(ILevel level, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			if (reader.hasAttribute("visible"))
			{
				level.setVisible(reader.getAttributeBoolean("visible"));
			}
			else
			{
				level.setVisible(true);
			}
			return true;
		}

		/// <summary>
		/// Handles PREDEFINED_MEMBERS_ORDER and DIRECTION for a sorting and returns true for
		/// either. The member order is built in two passes. The first pass resolves hierarchy-node
		/// members at once and leaves a null placeholder for every other member. The second pass
		/// fills those placeholders from one batch member lookup, or with literal members.
		/// </summary>
		private bool parseSortingNode(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISortingInternal sorting, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			string name = reader.getName();
			if (java.lang.String.instancehelper_equals("PREDEFINED_MEMBERS_ORDER", name))
			{
				if (reader.hasChildren())
				{
					java.util.ArrayList membersNames = new java.util.ArrayList();
					java.util.ArrayList nonHierarchyNodesNames = new java.util.ArrayList();
					reader.firstChild();
					java.util.ArrayList predefinedMembersOrder = new java.util.ArrayList();
					do
					{
						if (java.lang.String.instancehelper_equals("MEMBER", reader.getName()))
						{
							// Hierarchy-node members are resolved one by one. If resolution
							// returns null, the member gets no slot and is dropped from the order.
							if (java.lang.String.instancehelper_equals(MemberType.HIERARCHY_NODE.getName(), reader.getAttributeString("type")))
							{
								IInfoObjectMember member = getInfoObjectMember(sorting.getBaseInfoObject(), reader);
								if (member != null)
								{
									predefinedMembersOrder.add(member);
								}
							}
							else
							{
								membersNames.add(reader.getAttributeString("name"));
								// Formula and restriction names keep their placeholder but are
								// left out of the batch lookup, so they normally end up as literal
								// members.
								if (!java.lang.String.instancehelper_equals(MemberType.FORMULA.getName(), reader.getAttributeString("type")) && !java.lang.String.instancehelper_equals(MemberType.RESTRICTION.getName(), reader.getAttributeString("type")))
								{
									nonHierarchyNodesNames.add(reader.getAttributeString("name"));
								}
								predefinedMembersOrder.add((object) null);
							}
						}
					} while (reader.next());
					reader.childrenCompleted();

					if (membersNames.size() > 0)
					{
						java.util.List loadedMembers = new java.util.ArrayList();
						if (nonHierarchyNodesNames.size() > 0)
						{
							loadedMembers = (java.util.List) ((IInfoObjectMemberAccessor) sorting.getBaseInfoObject()).getMembers(nonHierarchyNodesNames);
						}
						// i starts past the end of the list and moves backwards to the next null
						// slot for each name, taken from last to first. For example, children
						// [nodeA, b, c] give [nodeA, null, null]; for c, i moves from 3 to slot 2,
						// then for b it moves to slot 1.
						int i = predefinedMembersOrder.size();
						int j = loadedMembers.size();
						for (int k = membersNames.size() - 1; k >= 0; --k)
						{
							while (predefinedMembersOrder.get(--i) != null)
							{
							}
							string memberName = (string) membersNames.get(k);
							IInfoObjectMember member = null;
							int loadedMemberFound = 0;
							// A linear scan for a loaded member with the same name; setting l to j
							// ends the loop and keeps the match. Without a match, member holds
							// whatever was last examined, so the found flag, not member, decides
							// the branch.
							for (int l = 0; l < j; l++)
							{
								member = (IInfoObjectMember) loadedMembers.get(l);
								if (member != null && java.lang.String.instancehelper_equals(member.getName(), memberName))
								{
									l = j;
									loadedMemberFound = 1;
								}
							}
							if (member != null && loadedMemberFound != 0)
							{
								predefinedMembersOrder.set(i, member);
							}
							else if (loadedMemberFound == 0)
							{
								// Names not returned by the batch lookup become literal members
								// whose display key is the saved name, so they keep their position
								// in the order.
								ILiteralMember literalMember = sorting.getBaseInfoObject().createPresentationLiteralMember();
								literalMember.setValue(Presentation.DISPLAY_KEY, memberName);
								predefinedMembersOrder.set(i, literalMember);
							}
							else
							{
								predefinedMembersOrder.remove(i);
							}
						}
					}
					// An empty result clears any existing order. Otherwise the sorting's own list
					// is cleared and refilled in place, not replaced.
					if (predefinedMembersOrder.size() == 0)
					{
						if (sorting.hasPredefinedMembersOrder())
						{
							sorting.getPredefinedMembersOrder().clear();
						}
					}
					else
					{
						var list = sorting.getPredefinedMembersOrder();
						list.clear();
						((java.util.List) list).addAll(predefinedMembersOrder);
					}
				}
				else if (sorting.hasPredefinedMembersOrder())
				{
					sorting.getPredefinedMembersOrder().clear();
				}
				return true;
			}
			else if (java.lang.String.instancehelper_equals("DIRECTION", name))
			{
				// Unknown direction text leaves the current direction.
				Sorting.Direction direction = Sorting.Direction.get(reader.getString());
				if (direction != null)
				{
					sorting.setDirection(direction);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Parses one formula element by calling the parser for its type, with the element's
		/// deserialization flag set to true for the length of the call. An element type not listed
		/// here is left unchanged, and the method returns false for it.
		/// </summary>
		private bool parseFormulaElement(IQvFormulaInternal formula, IQvFormulaElementInternal element, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			int delta = inDeserialization ? 1 : 0;
			int modified = 0;

			element.setInDeserialization(true);

			if (element.getType() == QvFormula.FormulaElementType.OPERATOR)
			{
				modified = parseQvFormulaOperator(formula, (IQvFormulaOperator)element, reader, delta != 0) ? 1 : 0;
			}
			else if (element.getType() == QvFormula.FormulaElementType.NUMBER)
			{
				modified = parseQvFormulaConstant((IQvFormulaConstant)element, reader, delta != 0) ? 1 : 0;
			}
			else if (element.getType() == QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER)
			{
				modified = parseQvFormulaCharacteristicMember(formula, (IQvFormulaCharacteristicMember)element, reader, delta != 0) ? 1 : 0;
			}
			else if (element.getType() == QvFormula.FormulaElementType.OBJECT)
			{
				modified = parseQvFormulaObject(formula, (IQvFormulaObject)element, reader, delta != 0) ? 1 : 0;
			}
			else if (element.getType() == QvFormula.FormulaElementType.CHARACTERISTIC)
			{
				modified = parseQvFormulaCharacteristic(formula, (IQvFormulaCharacteristic)element, reader, delta != 0) ? 1 : 0;
			}
			else if (element.getType() == QvFormula.FormulaElementType.TRANSIENT_HIERARCHY)
			{
				modified = parseQvFormulaTransientHierarchy(formula, (IQvFormulaTransientHierarchy)element, reader, delta != 0) ? 1 : 0;
			}

			element.setInDeserialization(false);

			return modified != 0;
		}

		/// <summary>
		/// Reads the first OPERATOR child: it sets the operator, then replaces the operands with
		/// the ELEMENT children of its OPERANDS child. Each operand is created by the formula for
		/// the saved type and parsed recursively, so nested operators are built depth-first. This
		/// always returns false.
		/// </summary>
		private bool parseQvFormulaOperator(IQvFormulaInternal formula, IQvFormulaOperator cFormulaOperator, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			int delta = inDeserialization ? 1 : 0;
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals(reader.getName(), "OPERATOR"))
					{
						string name = reader.getAttributeString("name");
						QvFormula.FormulaOperator @operator = QvFormula.FormulaOperator.get(name);
						if (@operator == null)
						{
							// Names not known to the built-in operator set are looked up in the
							// characteristic's own operator map. The characteristic is cast to
							// IQvFormulaCapabilities for that lookup.
							var operators = ((IQvFormulaCapabilities) formula.getCharacteristic()).getOperators();
							@operator = (QvFormula.FormulaOperator) operators.get(name);
						}
						cFormulaOperator.setOperator(@operator);
						if (!reader.hasChildren())
						{
							// Each break is placed so that every firstChild that ran is closed by
							// exactly one childrenCompleted. Here no inner level was opened, so
							// control goes straight to the outer close.
							break;
						}
						reader.firstChild();
						do
						{
							if (java.lang.String.instancehelper_equals(reader.getName(), "OPERANDS"))
							{
								if (cFormulaOperator.getOperands() != null)
								{
									// Existing operands are cleared even when the OPERANDS element
									// turns out to be empty.
									cFormulaOperator.getOperands().clear();
								}
								if (!reader.hasChildren())
								{
									break;
								}
								reader.firstChild();
								do
								{
									if (java.lang.String.instancehelper_equals(reader.getName(), "ELEMENT"))
									{
										QvFormula.FormulaElementType type = QvFormula.FormulaElementType.get(reader.getAttributeString("type"));
										IQvFormulaElementInternal nextElement = (IQvFormulaElementInternal) formula.createFormulaElement(type);

										parseFormulaElement(formula, nextElement, reader, delta != 0);
										// An operand is added only after its own subtree has been
										// fully parsed.
										cFormulaOperator.getOperands().add(nextElement);
									}
								} while (reader.next());
								reader.childrenCompleted();
								break;
							}
						} while (reader.next());
						reader.childrenCompleted();
						break;
					}
				} while (reader.next());
				reader.childrenCompleted();
			}
			return false;
		}

		/// <summary>
		/// The constant's value is whatever getValueFromDomNode reads from the current element.
		/// This always reports true.
		/// </summary>
		private bool parseQvFormulaConstant(IQvFormulaConstant cFormulaConstant, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			object value = getValueFromDomNode(reader);
			cFormulaConstant.setValue(value);
			return true;
		}

		/// <summary>
		/// Sets the characteristic member of a formula element from its first MEMBER child. If the
		/// member cannot be resolved against the formula's info object, a known member type yields
		/// a literal member keyed by the saved name, and an unknown type leaves the member null. An
		/// element with no children clears the member. This always returns true.
		/// </summary>
		private bool parseQvFormulaCharacteristicMember(IQvFormulaInternal formula, IQvFormulaCharacteristicMember cFormulaMelement, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool inDeserialization)
		{
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals("MEMBER", reader.getName()))
					{
						object member = getInfoObjectMember((IInfoObject) formula.getInfoObject(), reader);
						if ((IInfoObjectMember) member == null)
						{
							// After childrenCompleted(false) the name is read again, and the
							// fallback runs only if it is still MEMBER.
							reader.childrenCompleted(false);
							string name = reader.getName();
							if (java.lang.String.instancehelper_equals("MEMBER", name))
							{
								string memberType = reader.getAttributeString("type");
								MemberType type = MemberType.get(memberType);
								if (type != null)
								{
									string memberName = reader.getAttributeString("name");
									ILiteralMember literalMember = formula.getInfoObject().createPresentationLiteralMember();
									literalMember.setValue(Presentation.KEY, memberName);
									member = literalMember;
									// A warning with the member name is added through the
									// selector's message manager for unresolved members, except
									// for restriction and formula types, which still get a literal
									// member without a warning.
									if (type != MemberType.RESTRICTION && type != MemberType.FORMULA)
									{
										((dramevel.ip.bi.@base.application.message.IMessageProducer)formula.getInfoObject().getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "invalid_member", new object[]{memberName});
									}
								}
							}
						}
						cFormulaMelement.setMember((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) member);
						// Only the first MEMBER child is used; any later siblings are not
						// examined.
						break;
					}
				} while (reader.next());
				reader.childrenCompleted();
			}
			else
			{
				cFormulaMelement.setMember(null);
			}
			return true;
		}
	}
}
