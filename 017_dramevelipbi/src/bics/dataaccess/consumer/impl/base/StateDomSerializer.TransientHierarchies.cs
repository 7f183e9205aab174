/*
 * Writes transient hierarchy definitions, restriction and structure members, result set data cells
 * and axis tuple elements into an IDomWriter as nested nodes, and decides whether a variable needs
 * its name serialized. As used here, addNode opens a node that later attribute, element and child
 * calls attach to, and nodeCompleted closes the most recently opened one, so the order of these
 * calls defines the nesting. serializeTransientHierarchyDefinition writes a type attribute and
 * hands the definition to the writer for its type. The multi-hierarchy path recurses through
 * serializeTransientHierarchySelectionOperator to write nested operator trees. levelOfDetail is
 * passed along to the helpers and is not otherwise read by these methods.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{

	using ITransientHierarchyCondition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyCondition;
	using ITransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition;
	using ITransientHierarchySelectionElement = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement;
	using ITransientHierarchySelectionOperator = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionOperator;
	using IRegularTransientHierarchyNode = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode;
	using QvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructureMember;
	using QvRestriction = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestriction;
	using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
	using IConditionalTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IConditionalTransientHierarchyDefinition;
	using ILevelBasedTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ILevelBasedTransientHierarchyDefinition;
	using IMultiTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IMultiTransientHierarchyDefinition;
	using IRegularTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition;
	using ISelectionTransientHierarchyDefinition = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ISelectionTransientHierarchyDefinition;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using IRsAlertContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IRsDataCellBaseValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues;
	using IRsDataCellCoreValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues;
	using IRsDataCellFormattingSource = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource;
	using NumberOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IVariable = dramevel.ip.bi.@base.application.variables.IVariable;
	using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using Iterator = java.util.Iterator;
	using List = java.util.List;

	using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer
{

        /// <summary>
        /// Records the definition's type as the "type" attribute of the node the caller has open,
        /// then casts the definition to the interface matching that type and passes it to the
        /// matching writer; a type outside the five compared constants gets only the attribute.
        /// </summary>
        [LineNumberTable(new byte[] { 167, 166, 103, 145, 107, 110, 112, 110, 112, 110, 112, 110, 112, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeTransientHierarchyDefinition(ITransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
		 var type = hierarchyDefinition.getTransientHierarchyDefinitionType();
		writer.addNodeAttribute("type", type.getName());

		 // Each cast relies on the reported type agreeing with the object's actual interface; if
		 // they disagree, the cast throws an invalid cast exception.
		 if (type == dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.CONDITIONAL)
		{
			serializeConditionalHierarchyDefinition((IConditionalTransientHierarchyDefinition) hierarchyDefinition, writer, levelOfDetail);
		}
		else if (type == dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.LEVEL_GROUP)
		{
			serializeLevelGroupHierarchyDefinition((ILevelBasedTransientHierarchyDefinition) hierarchyDefinition, writer, levelOfDetail);
		}
		else if (type == dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.SELECTION)
		{
			serializeSelectionHierarchyDefinition((ISelectionTransientHierarchyDefinition) hierarchyDefinition, writer, levelOfDetail);
		}
		else if (type == dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.MULTI)
		{
			serializeMultiHierarchyDefinition((IMultiTransientHierarchyDefinition) hierarchyDefinition, writer, levelOfDetail);
		}
		else if (type == dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR)
		{
			serializeRegularHierarchyDefinition((IRegularTransientHierarchyDefinition) hierarchyDefinition, writer, levelOfDetail);
		}
	}

        /// <summary>
        /// Writes the source hierarchy name, then a CONDITIONS node holding one
        /// TRANSIENT_HIERARCHY_CONDITION child per condition, in list order.
        /// </summary>
        [LineNumberTable(new byte[] { 168, 18, 103, 172, 107, 107, 103, 120, 139, 104, 109, 104, 114, 109, 113, 114, 113, 145, 114, 145, 230, 48, 235, 83, 134, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeConditionalHierarchyDefinition(IConditionalTransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
		 string sourceHierarchyName = hierarchyDefinition.getSourceHierarchyName();
		writer.addElement("SOURCE_HIERARCHY_NAME", sourceHierarchyName);

		// The CONDITIONS node is opened whatever the conditions are, and completed once at the end.
		writer.addNode("CONDITIONS");
		// A null condition list leaves CONDITIONS with no children.
		if (null != hierarchyDefinition.getConditions())
		{
			 List conditions = hierarchyDefinition.getConditions();
			 Iterator i = conditions.iterator();
			while (i.hasNext())
			{
				 ITransientHierarchyCondition condition = (ITransientHierarchyCondition) i.next();
				writer.addNode("TRANSIENT_HIERARCHY_CONDITION");

				 string keyfigure = condition.getKeyfigureName();
				writer.addElement("TRANSIENT_HIERARCHY_CONDITION_KEYFIGURE", keyfigure);

				 NumberOperator oper = condition.getOperator();
				writer.addElement("TRANSIENT_HIERARCHY_CONDITION_OPERATOR", oper.getName());

				 // The operator's parameter count decides which value elements follow: one writes
				 // a single VALUE, two write LOW_VALUE then HIGH_VALUE, and any other count, such
				 // as zero, writes neither.
				 int operatorParameters = oper.getNumberOfParameters();
				if (operatorParameters == 1)
				{
					writer.addElement("TRANSIENT_HIERARCHY_CONDITION_VALUE", condition.getValue());
				}
				else if (operatorParameters == 2)
				{
					writer.addElement("TRANSIENT_HIERARCHY_CONDITION_LOW_VALUE", condition.getLowValue());
					writer.addElement("TRANSIENT_HIERARCHY_CONDITION_HIGH_VALUE", condition.getHighValue());
				}

				// The level restriction is widened to long for the writer's numeric element, and
				// LEVEL and ONLY_LEAVES are written for every condition whatever its operator.
				writer.addElement("TRANSIENT_HIERARCHY_CONDITION_LEVEL", (long) condition.getHierarchyLevelRestriction());
				writer.addElement("TRANSIENT_HIERARCHY_CONDITION_ONLY_LEAVES", condition.isRestrictedToLeaves());
				// Closing this condition's node makes the next condition a sibling rather than a
				// child.
				writer.nodeCompleted();
			}
		}
		writer.nodeCompleted();
	}

	private void serializeLevelGroupHierarchyDefinition(ILevelBasedTransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
	}

        /// <summary>
        /// Writes the source hierarchy name and wraps the selection, serialized by
        /// serializeComponent, in a SELECTION node.
        /// </summary>
        [LineNumberTable(new byte[] { 168, 3, 103, 140, 107, 110, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeSelectionHierarchyDefinition(ISelectionTransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
		 string sourceHierarchyName = hierarchyDefinition.getSourceHierarchyName();
		writer.addElement("SOURCE_HIERARCHY_NAME", sourceHierarchyName);

		writer.addNode("SELECTION");
		serializeComponent(hierarchyDefinition.getSelection(), writer, levelOfDetail);
		writer.nodeCompleted();
	}

        /// <summary>
        /// Opens MULTI_TRANSIENT_HIERARCHY_ROOT and fills it with the operator tree only when the
        /// root element is a selection operator; any other root element leaves the node empty.
        /// </summary>
        [LineNumberTable(new byte[] { 167, 226, 103, 107, 107, 103, 137, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeMultiHierarchyDefinition(IMultiTransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
		 ITransientHierarchySelectionElement rootElement = hierarchyDefinition.getRootElement();
		writer.addNode("MULTI_TRANSIENT_HIERARCHY_ROOT");
		if (rootElement is ITransientHierarchySelectionOperator)
		{
			 ITransientHierarchySelectionOperator rootElementOperator = (ITransientHierarchySelectionOperator) rootElement;
			serializeTransientHierarchySelectionOperator(rootElementOperator, writer, levelOfDetail);
		}
		writer.nodeCompleted();
	}

        /// <summary>
        /// Writes the NO_REST_NODES flag and a NODES node with one NODE child per node in iteration
        /// order, each carrying its position, text, level, type id and parent reference.
        /// </summary>
        [LineNumberTable(new byte[] { 167, 184, 177, 107, 107, 125, 171, 106, 109, 103, 107, 107, 113, 112, 103, 101, 176, 108, 104, 110, 104, 109, 98, 107, 112, 101, 136, 142, 230, 35, 235, 96, 134 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeRegularHierarchyDefinition(IRegularTransientHierarchyDefinition hierarchyDefinition, IDomWriter writer, long levelOfDetail)
	{
		writer.addElement("NO_REST_NODES", hierarchyDefinition.isNoRestNodes());
		writer.addNode("NODES");
		if (null != hierarchyDefinition.getNodes())
		{
			 Iterator i = hierarchyDefinition.getNodes().iterator();
			while (i.hasNext())
			{
				 IRegularTransientHierarchyNode node = (IRegularTransientHierarchyNode) i.next();
				writer.addNode("NODE");
				// Positions are written one-based, so a node the definition reports at index 0 is
				// written as 1, and one at index 4 as 5.
				int nodePosition = hierarchyDefinition.getNodePosition(node) + 1;
				writer.addElement("NODE_POSITION", (long) nodePosition);

				string nodeText = node.getText();
				// Text nodes keep their own text. Other nodes must identify a member, preferring
				// the member object's key presentation over a stored member key, and throw when
				// neither is present.
				if (!node.isTextNodeType())
				{
					if (null != node.getMember())
					{
						// Send the member value (Id/Key)
						nodeText = node.getMember().getValue(Presentation.KEY);
					}
					else if (null != node.getMemberKey())
					{
						nodeText = node.getMemberKey();
					}
					else
					{
						throw new java.lang.IllegalArgumentException("Grouping serialization: For Grouping leaves either member or member key must be provided.");
					}
				}
				writer.addElement("NODE_TEXT", nodeText);

				int nodeLevel = node.getLevel();
				writer.addElement("NODE_LEVEL", (long) nodeLevel);

				string nodeTypeId = node.getNodeTypeId();
				writer.addElement("NODE_TYPE_ID", nodeTypeId);

				// A parent object is turned into the same one-based position used for
				// NODE_POSITION: a parent at index 2 gives 3, matching that node's NODE_POSITION.
				// Without a parent object, the stored parent id is written unchanged, with no
				// offset added.
				int nodeParent = 0;
				if (null != node.getParent())
				{
					nodeParent = hierarchyDefinition.getNodePosition(node.getParent()) + 1;
				}
				else
				{
					 int parentId = node.getParentId();
					nodeParent = parentId;
				}
				writer.addElement("NODE_PARENT", (long) nodeParent);

				writer.nodeCompleted();
			}
			writer.nodeCompleted();
		}
	}

        /// <summary>
        /// Writes an operator node named after the operator. For each operand it adds either a
        /// reference to a transient hierarchy by name or, recursively, a nested operator. An
        /// operator with no operands writes nothing at all.
        /// </summary>
        [LineNumberTable(new byte[] { 167, 237, 103, 107, 118, 120, 107, 107, 107, 115, 102, 112, 107, 142, 230, 54, 232, 76, 166 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeTransientHierarchySelectionOperator(ITransientHierarchySelectionOperator selectionOperator, IDomWriter writer, long levelOfDetail)
	{
		 var operands = selectionOperator.getOperands();
		if (!((List) operands).isEmpty())
		{
			// The operator node stays open across the loop so the operand nodes nest inside it.
			writer.addNode("MULTI_TRANSIENT_HIERARCHY_OPERATOR", selectionOperator.getOperator().getName());
			 Iterator i = ((List) operands).iterator();
			while (i.hasNext())
			{
				 ITransientHierarchySelectionElement definition = (ITransientHierarchySelectionElement) i.next();
				if (definition is ITransientHierarchyDefinition)
				{
					// A hierarchy operand opens two nodes: the inner TRANSIENT_HIERARCHY node is
					// closed right after the name is written, and the outer operand node by the
					// shared nodeCompleted after the branch.
					writer.addNode("TRANSIENT_HIERARCHY_OPRAND");
					writer.addNode("TRANSIENT_HIERARCHY");
					serializeTransientHierarchyName(((ITransientHierarchyDefinition) definition).getHierarchy(), writer, levelOfDetail);
					writer.nodeCompleted();
				}
				else if (definition is ITransientHierarchySelectionOperator)
				{
					// The nested call opens and closes its own operator node inside this operand
					// node; the shared nodeCompleted after the branch then closes the operand
					// node.
					writer.addNode("MULTI_TRANSIENT_HIERARCHY_OPERAND");
					serializeTransientHierarchySelectionOperator((ITransientHierarchySelectionOperator) definition, writer, levelOfDetail);
				}
				writer.nodeCompleted();
			}
			writer.nodeCompleted();
		}
	}

        /// <summary>
        /// Writes a restriction as a MEMBER node typed RESTRICTION, with its selection as content.
        /// The previous member, alternative name and restricted member attributes are added only
        /// when present.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 111, 113, 113, 117, 107, 182, 107, 177, 103, 102, 145, 103, 106, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeQvRestriction(QvRestriction experimentalMember, IDomWriter writer, long levelOfDetail)
	{
		writer.addNode("MEMBER", experimentalMember.getName());
		writer.addNodeAttribute("text", experimentalMember.getText());
		writer.addNodeAttribute("type", dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION.getName());
		if (null != experimentalMember.getPreviousMember())
		{
			writer.addNodeAttribute("PREVIOUS_MEMBER", experimentalMember.getPreviousMember().getName());
		}
		if (experimentalMember.hasAlternativeName())
		{
			writer.addNodeAttribute("alternativeName", experimentalMember.getAlternativeName());
		}
		 IQvCharacteristicMember restrictedMember = experimentalMember.getRestrictedMember();
		if (null != restrictedMember)
		{
			writer.addNodeAttribute("restrictedMember", restrictedMember.getName());
		}
		 // The selection is cast to the concrete Selection class before it is passed to
		 // serializeSelection, with null as its last argument.
		 Selection sel = (Selection) experimentalMember.getSelection();
		serializeSelection(sel, writer, levelOfDetail, null);
		writer.nodeCompleted();
	}

        /// <summary>
        /// Writes a childless MEMBER node typed MEMBER. Its alternativeName attribute is the
        /// member's alternative name with the index appended as text, so name "AMT" with index 2
        /// becomes "AMT2".
        /// </summary>
        [LineNumberTable(new byte[] { 169, 132, 113, 113, 117, 127, 13, 102 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeQvStructureMemberAdded(QvStructureMember structureMember, IDomWriter writer, long levelOfDetail, int index)
	{
		writer.addNode("MEMBER", structureMember.getName());
		writer.addNodeAttribute("text", structureMember.getText());
		writer.addNodeAttribute("type", dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER.getName());
		writer.addNodeAttribute("alternativeName", java.lang.String.valueOf((object) structureMember.getAlternativeName()) + java.lang.String.valueOf(index));
		writer.nodeCompleted();
	}

        /// <summary>
        /// Scans the variable's base requestors for the first system service and returns true only
        /// when that service's connection type equals one of two fixed strings; the comparison is
        /// exact and case-sensitive.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 45, 103, 120, 107, 103, 114, 127, 10, 226, 59, 232, 74 }), MethodImpl(MethodImplOptions.NoInlining)]
	private bool isVariableNameRequired(IVariable variable)
	{
		 List baseRequestors = variable.getBaseRequestors();
		 Iterator i = baseRequestors.iterator();
		while (i.hasNext())
		{
			 IVariableRequestor requestor = (IVariableRequestor) i.next();
			if (requestor is ISystemService)
			{
				 ISystemService somService = (ISystemService) requestor;
				 string connType = somService.getSystemDescription().getConnectionContainer().getConnectionType();
				if (null != connType && (connType.Equals("BAE") || connType.Equals("INA")))
				{
					return true;
				}
				// The break ends the scan at the first system service, so later requestors are
				// never checked. No system service, or a null connection type, gives false.
				break;
			}
		}
		return false;
	}

        /// <summary>
        /// Adds the value exception as a "type" attribute on the caller's open node. Only NORMAL
        /// and ZERO cells go on to write VALUE, DISPLAY_VALUE, FORMATTED_VALUE and the optional
        /// precision and alert elements; any other exception writes the attribute alone.
        /// </summary>
        [LineNumberTable(new byte[] { 169, 229, 103, 150, 182, 103, 107, 145, 107, 108, 112, 108, 112, 108, 133, 172, 166, 103, 107, 145, 107, 108, 112, 108, 133, 140, 102, 145, 127, 13, 210, 103, 107, 177 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeRsDataCell(IRsDataCell dataCell, IDomWriter writer, long levelOfDetail)
	{
		 dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException = dataCell.getValueException();
		writer.addNodeAttribute("type", dataCell.getValueException().getName());

		if (valueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL || valueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO)
		{
			 // VALUE carries the base value, written with the writer setter that matches its base
			 // type: calendar day, time span or string, with the generic setter for all other
			 // types.
			 ValueType baseValueType = dataCell.getBaseValueType();
			writer.addNode("VALUE");
			writer.addNodeAttribute("type", baseValueType.getName());
			if (baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				writer.setNodeValueCalendarDay(dataCell.getBaseDateValue());
			}
			else if (baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				writer.setNodeValueTimeSpan(dataCell.getBaseTimeSpan());
			}
			else if (baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.STRING)
			{
				writer.setNodeValue(dataCell.getBaseValueString());
			}
			else
			{
				writer.setNodeValue(dataCell.getBaseValue());
			}
			writer.nodeCompleted();

			// The variable is reused for the display value type, so the precision check below
			// tests the display type, not the base type.
			baseValueType = dataCell.getValueType();
			writer.addNode("DISPLAY_VALUE");
			writer.addNodeAttribute("type", baseValueType.getName());

			// Unlike VALUE, the display value has no string branch, so a string display type falls
			// through to getValue.
			if (baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
			{
				writer.setNodeValueCalendarDay(dataCell.getDate());
			}
			else if (baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)
			{
				writer.setNodeValueTimeSpan(dataCell.getTimeSpan());
			}
			else
			{
				writer.setNodeValue(dataCell.getValue());
			}
			writer.nodeCompleted();

			writer.addElement("FORMATTED_VALUE", dataCell.getFormattedValue());

			// Precision is written for every display type except INTEGER, LONG, CALENDAR_DAY and
			// TIMESPAN; for example, a STRING display type still gets a NUMERICAL_PRECISION
			// element.
			if (!(baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.INTEGER || baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.LONG || baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY || baseValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN))
			{
				 int precission = dataCell.getNumericalPrecision();
				writer.addElement("NUMERICAL_PRECISION", (long) precission);
			}

			 // The highest alert level is written only when it differs from NORMAL, so a missing
			 // ALERT_LEVEL element means NORMAL.
			 QvException.AlertLevel alertLevel = dataCell.getMaxAlertLevel();
			if (alertLevel != dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL)
			{
				writer.addElement("ALERT_LEVEL", alertLevel.getName());
			}
		}
	}

        /// <summary>
        /// Writes the display level and drill state as elements into the caller's open node, then
        /// the tuple's characteristic member through serializeCharacteristicMember. Drill state is
        /// written as its ToString text rather than a getName value.
        /// </summary>
        [LineNumberTable(new byte[] { 170, 103, 114, 118, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
	private void serializeRsAxisTupleElement(IRsAxisTupleElement tupleElement, IDomWriter writer, long levelOfDetail)
	{
		writer.addElement("DISPLAY_LEVEL", (long) tupleElement.getDisplayLevel());
		writer.addElement("DRILL_STATE", tupleElement.getDrillState().ToString());
		serializeCharacteristicMember(tupleElement.getCharacteristicMember(), writer, levelOfDetail);
	}
}

}
