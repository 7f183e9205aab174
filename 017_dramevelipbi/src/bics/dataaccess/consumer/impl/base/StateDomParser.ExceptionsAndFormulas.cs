/*
 * Reads saved query-view state from XML through an IDomReader into drill operations, exceptions,
 * conditions, characteristic contexts, formulas and restrictions. Each method walks the current
 * element's children by name and skips names it does not recognise. Every descent with firstChild
 * is paired with a childrenCompleted call, so the reader ends on the level where the method
 * started. The defaultState flag lets query-design state set fields that ordinary state may only
 * set when the target reports isChangeable. Nested parts are handed to helpers such as
 * parseQvStructureContext, parseQvThreshold, parseFormulaElement, parseSelection and
 * readListObjectDetails.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	using String = java.lang.String;
	using Integer = java.lang.Integer;
	using NumberFormatException = java.lang.NumberFormatException;
	using Util = ikvm.runtime.Util;
	using Node = org.w3c.dom.Node;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IMessageProducer = dramevel.ip.bi.@base.application.message.IMessageProducer;
	using Level = dramevel.ip.bi.@base.application.message.Level;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;
	using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;
	using AxisToApplyAlertLevels = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels;
	using CharacteristicContextOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator;
	using ConditionState = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.ConditionState;
	using DrillContext = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext;
	using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IQvStructure = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
	using IQvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation;
	using IQvHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy;
	using IQvException = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException;
	using IQvStructureContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext;
	using IQvThreshold = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold;
	using IQvCharacteristicContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext;
	using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
	using QvDrillOperation = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperation;
	using IQvConditionInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal;
	using IQvFormulaInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal;
	using IQvFormulaElementInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaElementInternal;
	using QvRestriction = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction;
	using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
	using ILevel = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel;
	using IComponentList = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;

	/// <summary>
	/// <p>DOM based default implementation of transformation between XML and <seealso cref="IStateDomParser"/>.
	/// </p>
	/// </summary>
	public partial class StateDomParser : java.lang.Object, IStateDomParser
	{
		/// <summary>
		/// Parses the state of the <seealso cref="IQvDrillOperation"/> from the given DOM Element, which must be
		/// the DRILL element.
		/// </summary>
		/// <param name="drillOperation"> the drill operation </param>
		/// <param name="domReader"> the dom reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <returns> whether the parsing was successful </returns>
		public virtual bool parseQvDrillOperation(IQvDrillOperation drillOperation, IDomReader domReader, bool defaultState)
		{
			// parsed stays false when the DRILL element has no children, so nothing is changed, no
			// change notification is sent and false is returned.
			bool parsed = false;
			if (domReader.hasChildren())
			{
				parsed = true;
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (String.instancehelper_equals("DRILL_STATE", (object)name))
					{
						drillOperation.setDrillState(DrillState.get(domReader.getString()));
					}
					else if (String.instancehelper_equals("DRILL_LEVEL", (object)name))
					{
						drillOperation.setDrillLevel((int)domReader.getInt());
					}
					else if (String.instancehelper_equals("PATH", (object)name))
					{
						// Clearing before reading makes a PATH element replace the whole drill
						// path, and a PATH with no children leaves the path empty.
						drillOperation.clearDrillPath();
						if (domReader.hasChildren())
						{
							// Set when a MEMBER names a characteristic the query view does not
							// know; it ends the member loop and causes the whole path to be
							// discarded.
							bool unknownCharacteristic = false;
							domReader.firstChild();
							do
							{
								name = domReader.getName();
								if (String.instancehelper_equals("MEMBER", (object)name))
								{
									string characteristicName = domReader.getAttributeString("characteristic");
									// The member's characteristic is looked up by the
									// "characteristic" attribute in the drill operation's own
									// query view.
									IQvCharacteristic characteristic = drillOperation.getQueryView().getCharacteristic(characteristicName);
									if (characteristic == null)
									{
										unknownCharacteristic = true;
									}
									else
									{
										// Only the concrete QvDrillOperation can be switched to
										// global identifiers, and only for a hierarchy that
										// supports non-unique leaves; other implementations of the
										// interface are left as they are.
										if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().supportsNoneUniqueLeaves() && ((object)drillOperation) is QvDrillOperation)
										{
											((QvDrillOperation)(object)drillOperation).setUseGlobalIdentifier(true);
										}
										// getInfoObjectMember reads the member from the current
										// MEMBER element, using the characteristic as an
										// IInfoObject.
										drillOperation.addDrillPathMember((IQvCharacteristicMember)(object)getInfoObjectMember((IInfoObject)characteristic, domReader));
									}
								}
							} while (domReader.next() && !unknownCharacteristic);
							// This runs even when the loop stopped early on an unknown
							// characteristic, so the reader still returns to the PATH level.
							domReader.childrenCompleted();
							if (unknownCharacteristic)
							{
								// A partial path is never kept. For example, with members A, B
								// (unknown) and C, A is added, B stops the loop, C is never read,
								// and the path is cleared to empty.
								drillOperation.clearDrillPath();
							}
						}
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			// The query view is notified only for non-default state that actually had children,
			// and only when it is an IQueryViewInternal.
			if (!defaultState && parsed && ((object)drillOperation.getQueryView()) is IQueryViewInternal)
			{
				((IQueryViewInternal)(object)drillOperation.getQueryView()).notifyChangedDrillOperations();
			}
			return parsed;
		}

		/// <summary>
		/// Parses the state of the <seealso cref="IQvException"/> from the given DOM Element, which must be
		/// the EXCEPTION element.
		/// </summary>
		/// <param name="exception"> the exception </param>
		/// <param name="domReader"> the dom reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <returns> whether the parsing was successful </returns>
		public virtual bool parseQvException(IQvException exception, IDomReader domReader, bool defaultState)
		{
			// The description text is overwritten only for default state or a changeable
			// exception; otherwise the current text is kept.
			if (defaultState || exception.isChangeable())
			{
				exception.setText(domReader.getAttributeString("text"));
			}
			// -1 marks an unknown format version; it is used after the children are read to decide
			// how evaluated-after-scaling is set.
			int version = -1;
			// Walks up from the parent of the current node to find the topmost element of the
			// document, which carries the version attribute.
			Node rootNode = domReader.getCurrentNode().getParentNode();
			if (rootNode != null)
			{
				Node parentNode = rootNode.getParentNode();
				// 9 is the node type of the document node
				while (parentNode != null && parentNode.getNodeType() != 9)
				{
					// The loop ends when the next parent is the document node or null, so rootNode
					// ends as the element directly below the document.
					rootNode = parentNode;
					parentNode = rootNode.getParentNode();
				}
				if (rootNode.hasAttributes())
				{
					Node versionNode = rootNode.getAttributes().getNamedItem("version");
					if (versionNode != null)
					{
						string versionText = versionNode.getNodeValue();
						try
						{
							// Only the major part before the first dot is used. For example, "3.1"
							// splits to "3" and "1" and gives 3. A text such as "abc", or an empty
							// value, throws NumberFormatException and leaves the version at -1.
							version = Integer.parseInt(String.instancehelper_split(versionText, "\\.")[0]);
						}
						catch (NumberFormatException)
						{
							// the version stays unknown
						}
					}
				}
			}
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (String.instancehelper_equals("ACTIVE", (object)name))
					{
						// ACTIVE is applied whatever defaultState and isChangeable are, so a
						// non-changeable exception can still be switched on or off.
						exception.setActive(domReader.getBoolean());
					}
					else if (String.instancehelper_equals(name, (object)"CUSTOM_PARAMETERS") && ((object)exception) is ICustomParameterContainerBase)
					{
						ICustomParameterContainerBase container = (ICustomParameterContainerBase)(object)exception;
						// Custom parameters are read only when the exception already has a
						// container or the element has children, so an empty element is skipped
						// for an exception without a container.
						if (container.getCustomParameterContainer() != null || domReader.hasChildren())
						{
							parseCustomParameterContainer(container, domReader, defaultState);
						}
					}
					// This is a separate check after the first if-chain, so ACTIVE and
					// CUSTOM_PARAMETERS elements also pass through it but match none of its
					// branches.
					if (defaultState || exception.isChangeable())
					{
						if (String.instancehelper_equals("EVALUATE_AFTER_CALCULATIONS", (object)name))
						{
							exception.setEvaluationAfterCalculations(domReader.getBoolean());
						}
						else if (String.instancehelper_equals("EVALUATE_AFTER_SCALING", (object)name))
						{
							exception.setEvaluatedAfterScaling(domReader.getBoolean());
						}
						else if (String.instancehelper_equals("APPLY_TO_DATA_CELL", (object)name))
						{
							exception.setApplyAlertLevelToDataCells(domReader.getBoolean());
						}
						else if (String.instancehelper_equals("AXIS_TO_APPLY_ALERT_LEVELS", (object)name))
						{
							exception.setAxisToApplyAlertLevels(AxisToApplyAlertLevels.get(domReader.getString()));
						}
						else if (String.instancehelper_equals("DATA_CELLS", (object)name))
						{
							// Each CHARACTERISTIC child names a structure in the query view; its
							// structure context is fetched from the exception and filled, and
							// names that resolve to null are skipped.
							if (domReader.hasChildren())
							{
								domReader.firstChild();
								do
								{
									name = domReader.getName();
									if (String.instancehelper_equals("CHARACTERISTIC", (object)name))
									{
										string structureName = domReader.getAttributeString("name");
										IQvStructure structure = (IQvStructure)(object)exception.getQueryView().getCharacteristic(structureName);
										if (structure != null)
										{
											IQvStructureContext structureContext = exception.getStructureContext(structure);
											parseQvStructureContext(structureContext, domReader, defaultState);
										}
									}
								} while (domReader.next());
								domReader.childrenCompleted();
							}
						}
						else if (String.instancehelper_equals("CHARACTERISTICS", (object)name))
						{
							if (defaultState || exception.isChangeable())
							{
								CharacteristicContextOperator defaultOperator = null;
								string defaultOperatorName = domReader.getAttributeString("defaultOperator");
								// When the defaultOperator attribute is missing, or get returns
								// null for its value, ANY is used.
								if (defaultOperatorName != null)
								{
									defaultOperator = CharacteristicContextOperator.get(defaultOperatorName);
								}
								if (defaultOperator == null)
								{
									defaultOperator = CharacteristicContextOperator.ANY;
								}
								// parseQvCharacteristicContext falls back to this operator for a
								// context without its own, so it must be set before the contexts
								// are read in the next line.
								exception.setDefaultCharacteristicContextOperator(defaultOperator);
								readListObjectDetails(domReader, defaultState, "CHARACTERISTIC", exception.getCharacteristicContext());
							}
						}
						else if (String.instancehelper_equals("THRESHOLDS", (object)name) && (defaultState || exception.isChangeable()))
						{
							// The existing thresholds are cleared first. Each child element,
							// whatever its name, then becomes a new threshold added in document
							// order.
							exception.getThresholds().clear();
							if (domReader.hasChildren())
							{
								domReader.firstChild();
								do
								{
									IQvThreshold threshold = exception.createThreshold();
									parseQvThreshold(threshold, domReader, defaultState);
									exception.getThresholds().add(threshold);
								}
								while (domReader.next());
								domReader.childrenCompleted();
							}
						}
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			// For a missing or unparseable version, or a major version below 3,
			// evaluated-after-scaling copies evaluated-after-calculations and overrides any
			// EVALUATE_AFTER_SCALING value read above. For example, "2.5" gives 2 and the value is
			// copied, while "3.0" keeps the value that was read.
			if (version == -1 || 3 > version)
			{
				exception.setEvaluatedAfterScaling(exception.isEvaluatedAfterCalculations());
			}
			if (defaultState)
			{
				// The exception is marked as coming from the query design only after all of its
				// fields have been read.
				exception.setFromQueryDesign();
			}
			// Always returns true; unknown elements and unresolved names do not make parsing fail.
			return true;
		}

		/// <summary>
		/// Parses the state of the condition from the given DOM Element, which must be
		/// the CONDITION element.
		/// </summary>
		/// <param name="condition"> the condition </param>
		/// <param name="domReader"> the dom reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <returns> whether the parsing was successful </returns>
		public virtual bool parseQvCondition(IQvConditionInternal condition, IDomReader domReader, bool defaultState)
		{
			// Because && binds tighter than ||, default state always sets the text, while
			// non-default state does so only for a changeable condition that has a text attribute.
			if (defaultState || condition.isChangeable() && domReader.hasAttribute("text"))
			{
				condition.setText(domReader.getAttributeString("text"));
			}
			bool enteredChildren = false;
			// The reader may be positioned on the CONDITION element itself or already on its first
			// child. It descends only in the first case, and without checking for children first.
			if (String.instancehelper_equals("CONDITION", (object)domReader.getName()))
			{
				domReader.firstChild();
				enteredChildren = true;
			}
			// The loop handles the current node and each following sibling, so it covers the
			// CONDITION's children or the siblings of the node where the reader started.
			do
			{
				string name = domReader.getName();
				if (String.instancehelper_equals("ACTIVE", (object)name))
				{
					// ACTIVE is applied without the changeable check, as it is for exceptions.
					condition.setActive(domReader.getBoolean());
				}
				else if (String.instancehelper_equals("STATE", (object)name))
				{
					if (defaultState || condition.isChangeable())
					{
						condition.setState(ConditionState.get(domReader.getString()));
					}
				}
				else if (String.instancehelper_equals("CHARACTERISTICS", (object)name))
				{
					if (defaultState || condition.isChangeable())
					{
						// The drill context comes from the "type" attribute and is set before the
						// characteristic context is parsed.
						string drillContextName = domReader.getAttributeString("type");
						DrillContext drillContext = DrillContext.get(drillContextName);
						condition.setDrillContext(drillContext);
						parseCharacteristicContextOfCondition(condition, domReader);
					}
				}
				else if (String.instancehelper_equals("DATA_CELL_CONDITIONS", (object)name))
				{
					if (defaultState || condition.isChangeable())
					{
						readListObjectDetails(domReader, defaultState, "DATA_CELL_CONDITION", condition.getDataCellConditions());
					}
				}
				else if (String.instancehelper_equals(name, (object)"CUSTOM_PARAMETERS"))
				{
					// As with exceptions, an empty CUSTOM_PARAMETERS element is skipped for a
					// condition that has no container.
					if (condition.getCustomParameterContainer() != null || domReader.hasChildren())
					{
						parseCustomParameterContainer(condition, domReader, defaultState);
					}
				}
				else if (String.instancehelper_equals(name, (object)"IGNORE_NULL_VALUES") && condition.getQueryView().getCapabilities().getConditionCapabilities().supportsIgnoreNullValues())
				{
					// The element is honoured only when the query view's condition capabilities
					// support ignoring null values; otherwise it is skipped.
					if (domReader.getBoolean())
					{
						condition.setIgnoringNullValuesActive();
					}
					else
					{
						condition.setIgnoringNullValuesInActive();
					}
				}
			} while (domReader.next());
			if (enteredChildren)
			{
				domReader.childrenCompleted();
			}
			if (defaultState)
			{
				condition.setFromQueryDesign();
			}
			// Invalid terms are removed only after all state has been read, and a warning carrying
			// the condition's text is posted whenever any are removed.
			if (condition.removeInvalidTerms())
			{
				((IMessageProducer)condition.getQueryView().getMessageManagerBase()).addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "condition_terms_remove", new object[]{condition.getText()});
			}
			// An active condition left with no valid terms is switched off with a warning. An
			// inactive one stays as it is and produces no message.
			if (!condition.hasValidTerms() && condition.isActive())
			{
				condition.setActive(false);
				((IMessageProducer)condition.getQueryView().getMessageManagerBase()).addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "condition_invalid_disabled", new object[]{condition.getText()});
			}
			return true;
		}

		/// <summary>
		/// Parses the state of the <seealso cref="IQvCharacteristicContext"/> from the given DOM element and stores it in the given <seealso cref="IQvCharacteristicContext"/>.
		/// </summary>
		/// <param name="characteristicContext"> the target </param>
		/// <param name="domReader"> the DOM reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <returns> whether the parsing was successful </returns>
		public virtual bool parseQvCharacteristicContext(IQvCharacteristicContext characteristicContext, IDomReader domReader, bool defaultState)
		{
			string operatorName = domReader.getAttributeString("operator");
			// When get returns null for the "operator" attribute, the context falls back to the
			// owning exception's default operator, which parseQvException sets before reading
			// CHARACTERISTICS.
			CharacteristicContextOperator contextOperator = CharacteristicContextOperator.get(operatorName);
			if (contextOperator == null)
			{
				contextOperator = characteristicContext.getException().getDefaultCharacteristicContextOperator();
			}
			characteristicContext.setOperator(contextOperator);
			// The selection is reset so that a context without a SELECTION child ends up with
			// none.
			characteristicContext.setSelection(null);
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					// A SELECTION child is applied only when the chosen operator supports
					// selections; otherwise it is skipped.
					if (contextOperator.supportsSelection() && String.instancehelper_equals("SELECTION", (object)name))
					{
						characteristicContext.setSelection(createSelectionComponent((IInfoObject)characteristicContext.getCharacteristic(), domReader, (IComponentList)null));
					}
					else if (contextOperator == CharacteristicContextOperator.LEVEL && String.instancehelper_equals("LEVEL", (object)name))
					{
						// A LEVEL child needs a hierarchy. Without one the owning exception is
						// switched off, and a level number the hierarchy does not resolve leaves
						// the current level unchanged.
						if (characteristicContext.getCharacteristic().isHierarchyAssigned())
						{
							int levelNumber = (int)domReader.getInt();
							ILevel level = characteristicContext.getCharacteristic().getHierarchy().getLevel(levelNumber);
							if (level != null)
							{
								characteristicContext.setLevel(level);
							}
						}
						else
						{
							characteristicContext.getException().setActive(false);
						}
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			else if (characteristicContext.getException() != null && characteristicContext.getOperator() == CharacteristicContextOperator.LEVEL)
			{
				// A LEVEL operator with no children has no level to use, so the owning exception,
				// when there is one, is switched off.
				characteristicContext.getException().setActive(false);
			}
			return true;
		}

		/// <summary>
		/// Parses the state of the formula from the given DOM Element, which must be
		/// the FORMULA element.
		/// </summary>
		/// <param name="formula"> the formula </param>
		/// <param name="domReader"> the dom reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <returns> whether the parsing was successful </returns>
		public virtual bool parseQvFormula(IQvFormulaInternal formula, IDomReader domReader, bool defaultState)
		{
			bool enteredState = false;
			if (String.instancehelper_equals(domReader.getName(), (object)"STATE"))
			{
				// When the reader is on a STATE wrapper, it descends to the first child, and the
				// formula's attributes below are read from that child.
				domReader.firstChild();
				enteredState = true;
			}
			// The names and text are read regardless of defaultState and the changeable flag.
			formula.setAlternativeName(domReader.getAttributeString("alternativeName"));
			formula.setText(domReader.getAttributeString("text"));
			formula.setName(domReader.getAttributeString("name"));
			string hierarchyName = domReader.getAttributeString("HIERARCHY");
			IQvCharacteristic characteristic = formula.getCharacteristic();
			IQvHierarchy hierarchy;
			if (hierarchyName != null && String.instancehelper_length(hierarchyName) > 0)
			{
				formula.setHierarchy(hierarchyName);
				hierarchy = characteristic.getHierarchy();
				// The comparison is case-sensitive. For example, HIERARCHY="H1" against an active
				// hierarchy named "H2" rejects the formula and returns false, after leaving any
				// STATE level entered above.
				if (hierarchy != null && hierarchy.isActive() && !String.instancehelper_equals(hierarchy.getName(), (object)formula.getHierarchy()))
				{
					if (enteredState)
					{
						domReader.childrenCompleted();
					}
					return false;
				}
			}
			IQvCharacteristic cloneParent;
			// Applies only to a cloned characteristic with an active hierarchy, and only when the
			// formula names a hierarchy.
			if (characteristic.isClone() && characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive() && formula.getHierarchy() != null && String.instancehelper_length(formula.getHierarchy()) > 0)
			{
				cloneParent = characteristic.getCloneParentCharacteristic();
				// When the clone parent is not on the free axis and its hierarchy name matches the
				// formula's hierarchy ignoring case, the formula is disabled and removed from the
				// formula members, and false is returned.
				if (((IUnmodifiableList)characteristic.getQueryView().getFreeAxis().getCharacteristics()).get(cloneParent.getName()) == null && cloneParent.getHierarchy() != null && String.instancehelper_equalsIgnoreCase(formula.getHierarchy(), cloneParent.getHierarchy().getName()))
				{
					characteristic.getFormulaCapabilities().disableFormula(formula.getName(), domReader);
					characteristic.getFormulaCapabilities().getFormulaMembers().remove(formula);
					if (enteredState)
					{
						domReader.childrenCompleted();
					}
					return false;
				}
			}
			string parentMemberName = domReader.getAttributeString("PARENT_MEMBER");
			if (parentMemberName != null && String.instancehelper_length(parentMemberName) > 0 && formula.supportsParentMember())
			{
				IInfoObjectMember parentMember;
				// The parent member is resolved through the active hierarchy when there is one,
				// and otherwise through the characteristic. An unresolved name leaves the
				// formula's parent member unchanged.
				if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive())
				{
					parentMember = ((IInfoObjectMemberAccessor)characteristic.getHierarchy()).getMember(parentMemberName);
				}
				else
				{
					parentMember = ((IInfoObjectMemberAccessor)characteristic).getMember(parentMemberName);
				}
				if (parentMember != null)
				{
					formula.setParentMember(parentMember);
				}
			}
			string previousMemberName = domReader.getAttributeString("PREVIOUS_MEMBER");
			if (previousMemberName != null && String.instancehelper_length(previousMemberName) > 0 && formula.supportsPreviousMember())
			{
				IInfoObjectMember previousMember;
				// The previous member follows the same lookup as the parent member and is also set
				// only when found.
				if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive())
				{
					previousMember = ((IInfoObjectMemberAccessor)characteristic.getHierarchy()).getMember(previousMemberName);
				}
				else
				{
					previousMember = ((IInfoObjectMemberAccessor)characteristic).getMember(previousMemberName);
				}
				if (previousMember != null)
				{
					formula.setPreviousMember(previousMember);
				}
			}
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					// Each ELEMENT child becomes a formula element of the type given in its "type"
					// attribute, is parsed, and is then passed to setRootElement.
					if (String.instancehelper_equals("ELEMENT", (object)name))
					{
						FormulaElementType elementType = FormulaElementType.get(domReader.getAttributeString("type"));
						IQvFormulaElementInternal element = formula.createFormulaElement(elementType);
						parseFormulaElement(formula, element, domReader, defaultState);
						formula.setRootElement(element);
					}
					else if (String.instancehelper_equals("VALUE_TYPE", (object)name))
					{
						ValueType valueType = ValueType.get(domReader.getString());
						formula.setValueType(valueType);
					}
					else if (String.instancehelper_equals("CURRENCY_AWARE", (object)name))
					{
						string currencyType = domReader.getAttributeString("type");
						// PERCENT turns on percent formatting. PREFIX and SUFFIX set the currency
						// unit from the "name" attribute, with true meaning prefix. Any other type
						// is skipped.
						if (String.instancehelper_equals("PERCENT", (object)currencyType))
						{
							formula.setPercentFormatting(true);
						}
						else if (String.instancehelper_equals("PREFIX", (object)currencyType))
						{
							formula.setCurrencyUnit(domReader.getAttributeString("name"), true);
						}
						else if (String.instancehelper_equals("SUFFIX", (object)currencyType))
						{
							formula.setCurrencyUnit(domReader.getAttributeString("name"), false);
						}
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			// This leaves the STATE level entered at the start, so the reader ends where the
			// method began.
			if (enteredState)
			{
				domReader.childrenCompleted();
			}
			return true;
		}

		/// <summary>
		/// Parses the state of the <seealso cref="QvRestriction"/> from the given DOM Element, which must be
		/// the RESTRICTION_STEP element.
		/// </summary>
		/// <param name="restriction"> the restriction </param>
		/// <param name="domReader"> the dom reader </param>
		/// <param name="defaultState"> whether the given state is the default state </param>
		/// <param name="objectList"> list of currently parsed restrictions (to check if the restricted object has already
		///                   been parsed) </param>
		public virtual bool parseQvRestriction(QvRestriction restriction, IDomReader domReader, bool defaultState, IModifiableList objectList)
		{
			restriction.setName(domReader.getAttributeString("name"));
			restriction.setText(domReader.getAttributeString("text"));
			restriction.setAlternativeName(domReader.getAttributeString("alternativeName"));
			string restrictedMemberName = domReader.getAttributeString("restrictedMember");
			// The restricted member is looked up first among the characteristic's members.
			IQvCharacteristicMember restrictedMember = (IQvCharacteristicMember)(object)((IInfoObjectMemberAccessor)restriction.getCharacteristic()).getMember(restrictedMemberName);
			if (restrictedMember == null && restriction.hasRestrictionContraints())
			{
				// Only for a restriction with constraints, a name that is not a characteristic
				// member is looked up in the restrictions already parsed in this run. A
				// restriction listed later is not found yet and leaves the member null.
				restrictedMember = (IQvCharacteristicMember)((IUnmodifiableList)objectList).get(restrictedMemberName);
			}
			restriction.setRestrictedMember(restrictedMember);
			IInfoObjectMember previousMember = null;
			if (domReader.hasAttribute("PREVIOUS_MEMBER"))
			{
				string previousMemberName = domReader.getAttributeString("PREVIOUS_MEMBER");
				previousMember = ((IInfoObjectMemberAccessor)restriction.getCharacteristic()).getMember(previousMemberName);
			}
			// previousMember stays null when the attribute is missing, so an earlier previous
			// member is always replaced.
			restriction.setPreviousMember(previousMember);
			if (domReader.hasChildren())
			{
				domReader.firstChild();
				do
				{
					string name = domReader.getName();
					if (String.instancehelper_equals("SELECTION", (object)name))
					{
						// SELECTION children are parsed into the restriction's existing selection
						// object rather than a new one.
						parseSelection(restriction.getSelection(), domReader, defaultState);
					}
				} while (domReader.next());
				domReader.childrenCompleted();
			}
			return true;
		}
	}
}
