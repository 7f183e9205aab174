/*
 * Writes query-view state (exceptions, conditions, result sets, sortings, characteristic members,
 * attribute containers and hierarchies) into a nested document through an IDomWriter. Each method
 * opens child nodes with addNode, fills them with attributes and elements, and closes them with
 * nodeCompleted in the reverse order they were opened, which keeps the tree balanced. Several
 * methods first write attributes onto a node the caller has already opened, then add their own
 * children. Nested parts are handed to sibling serializers. A long mode bit mask is passed down
 * through these calls, and single bits in it switch optional output on or off.
 */
using System;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public partial class StateDomSerializer : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer
	{
		/// <summary>
		/// Fills the caller's open node for an exception. The text attribute and flat flags come
		/// first, then four child nodes: DATA_CELLS, CHARACTERISTICS, THRESHOLDS and
		/// CUSTOM_PARAMETERS. Each of these child nodes is always written, even when it has no
		/// content, so a reader can expect them to be present.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 165, 225, 113, 113, 113, 113, 189, 113, 182, 107, 
		115, 58, 168, 166, 107, 118, 107, 125, 113, 105, 230, 61, 
		232, 70, 166, 107, 107, 126, 107, 106, 230, 61, 232, 70, 
		166, 107, 107, 104, 108, 170, 102 })]
		public virtual void serializeQvException(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException exception, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			// The attribute is written before any child node is opened here, so it attaches to the
			// node the caller has open.
			domWriter.addNodeAttribute("text", exception.getText());
			domWriter.addElement("ACTIVE", exception.isActive());
			domWriter.addElement("EVALUATE_AFTER_CALCULATIONS", exception.isEvaluatedAfterCalculations());
			domWriter.addElement("EVALUATE_AFTER_SCALING", exception.isEvaluatedAfterScaling());
			// The element is the negation of isChangeable: an exception that cannot be changed is
			// recorded as coming from the query definition.
			domWriter.addElement("FROM_QUERY_DEFINITION", !exception.isChangeable());
			domWriter.addElement("APPLY_TO_DATA_CELL", exception.applyAlertLevelToDataCells());
			domWriter.addElement("AXIS_TO_APPLY_ALERT_LEVELS", exception.getAxisToApplyAlertLevels().getName());
			domWriter.addNode("DATA_CELLS");
			// One structure context is written per structure of the exception's query view, in
			// structure index order. No wrapper node is opened per structure, so
			// serializeQvStructureContext must produce its own enclosing output. With zero
			// structures DATA_CELLS stays empty.
			for (int i = 0, count = exception.getQueryView().countStructures(); i < count; i++)
			{
				serializeQvStructureContext(exception.getStructureContext(exception.getQueryView().getStructure(i)), domWriter, mode);
			}
			domWriter.nodeCompleted();
			domWriter.addNode("CHARACTERISTICS");
			// defaultOperator is written even when there is no characteristic context, so an empty
			// CHARACTERISTICS node still carries it.
			domWriter.addNodeAttribute("defaultOperator", exception.getDefaultCharacteristicContextOperator().getName());
			// The same iterator variable is reused for the thresholds loop below.
			java.util.Iterator iterator;
			// A null context list is treated like an empty one, and the node is closed with no
			// children.
			if (exception.getCharacteristicContext() != null)
			{
				iterator = ((java.util.List)exception.getCharacteristicContext()).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext next = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext)iterator.next();
					// Each characteristic gets its own node named after it. The context serializer
					// then writes into that node before it is closed.
					domWriter.addNode("CHARACTERISTIC", next.getName());
					serializeQvCharacteristicContext(next, domWriter, mode);
					domWriter.nodeCompleted();
				}
			}
			domWriter.nodeCompleted();
			domWriter.addNode("THRESHOLDS");
			// Null thresholds are treated like an empty list. Each threshold is wrapped in its own
			// THRESHOLD node.
			if (exception.getThresholds() != null)
			{
				iterator = ((java.util.List)exception.getThresholds()).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold next2 = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold)iterator.next();
					domWriter.addNode("THRESHOLD");
					serializeQvThreshold(next2, domWriter, mode);
					domWriter.nodeCompleted();
				}
			}
			domWriter.nodeCompleted();
			domWriter.addNode("CUSTOM_PARAMETERS");
			// Custom parameters are only written when the exception also implements
			// ICustomParameterContainerBase and actually holds a container. Otherwise
			// CUSTOM_PARAMETERS is left empty.
			if (exception is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase customParameterContainerBase = (global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)exception;
				if (customParameterContainerBase.getCustomParameterContainer() != null)
				{
					serializeCustomParameterContainer(customParameterContainerBase, domWriter, mode);
				}
			}
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Fills the caller's open node for a condition: its text, its flags, and the
		/// characteristics it drills on, followed by the DATA_CELL_CONDITIONS and CUSTOM_PARAMETERS
		/// child nodes. CHARACTERISTICS, DATA_CELL_CONDITIONS and CUSTOM_PARAMETERS are always
		/// opened and closed, so they appear even when empty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 165, 133, 113, 113, 118, 125, 107, 209, 107, 103, 
		145, 107, 115, 123, 102, 114, 109, 142, 166, 107, 107, 125, 107, 105, 230, 61, 
		232, 70, 166, 107, 107, 142, 102 })]
		public virtual void serializeQvCondition(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal condition, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			domWriter.addNodeAttribute("text", condition.getText());
			domWriter.addElement("ACTIVE", condition.isActive());
			domWriter.addElement("STATE", condition.getState().getName());
			domWriter.addElement("FROM_QUERY_DEFINITION", !condition.isChangeable());
			// IGNORE_NULL_VALUES is omitted entirely, not written as false, when the condition
			// does not support the setting.
			if (condition.supportsIgnoreNullValues())
			{
				domWriter.addElement("IGNORE_NULL_VALUES", condition.isIgnoringNullValues());
			}
			domWriter.addNode("CHARACTERISTICS");
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext drillContext = condition.getDrillContext();
			// The drill context type is written as an attribute of CHARACTERISTICS whichever
			// branch follows.
			domWriter.addNodeAttribute("type", drillContext.getName());
			// With the CHARACTERISTICS drill context, the explicit drill-context characteristics
			// are listed. Otherwise, any level and leaf restrictions are merged into one list.
			// When neither restriction exists, the node carries only its type attribute.
			if (drillContext == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.CHARACTERISTICS)
			{
				writeConditionCharacteristicContextIntoDom(condition, domWriter, ((java.util.List)condition.getDrillContextCharacteristics()).iterator());
			}
			else if (condition.getCharacteristicLevelRestriction() != null || condition.getCharacteristicLeafRestriction() != null)
			{
				// The merged list holds the keys of the level-restriction map first, then the
				// leaf-restriction entries. For example, level keys {A} and leaf entries [B] give
				// the order A, B.
				global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
				if (condition.getCharacteristicLevelRestriction() != null)
				{
					((java.util.List)arrayList).addAll((java.util.Collection)condition.getCharacteristicLevelRestriction().keySet());
				}
				if (condition.getCharacteristicLeafRestriction() != null)
				{
					((java.util.List)arrayList).addAll((java.util.Collection)condition.getCharacteristicLeafRestriction());
				}
				writeConditionCharacteristicContextIntoDom(condition, domWriter, ((java.util.List)arrayList).iterator());
			}
			domWriter.nodeCompleted();
			domWriter.addNode("DATA_CELL_CONDITIONS");
			if (condition.getDataCellConditions() != null)
			{
				java.util.Iterator iterator = ((java.util.List)condition.getDataCellConditions()).iterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition next = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition)iterator.next();
					domWriter.addNode("DATA_CELL_CONDITION");
					serializeQvDataCellCondition(next, domWriter, mode);
					domWriter.nodeCompleted();
				}
			}
			domWriter.nodeCompleted();
			domWriter.addNode("CUSTOM_PARAMETERS");
			if (condition.getCustomParameterContainer() != null)
			{
				// The container object, not the condition itself, is passed on here.
				serializeCustomParameterContainer(condition.getCustomParameterContainer(), domWriter, mode);
			}
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Writes a RESULT_SET node with its state, and with axes and data cells when the state has
		/// data. When the mode bit tested first is set, the whole query view is serialized
		/// beforehand. In that case the members fixed by the column and row restrictions are
		/// collected into a characteristic-to-member map, which is passed along with it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 170, 111, 111, 130, 103, 134, 99, 101, 147, 108, 
		116, 101, 226, 58, 227, 75, 103, 102, 166, 131, 101, 147, 108, 116, 
		101, 226, 58, 227, 75, 182, 107, 150, 144, 107, 103, 199, 143, 109, 
		109, 101, 109, 173, 166, 178, 102 })]
		public virtual void serializeResultSet(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt resultSet, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement columnsRestriction, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rowsRestriction)
		{
			// This branch is skipped entirely when the bit is clear. In that case no query view
			// output is written and the restrictions only affect the axis serialization below.
			if ((mode & 1073741824L) > 0L)
			{
				global::java.util.HashMap hashMap = null;
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement iRsAxisTupleElement;
				if (columnsRestriction != null)
				{
					// Walks backwards from the restriction element through the earlier elements of
					// the same tuple, recording each characteristic with its member. For example,
					// a restriction at index 2 records elements 2, 1 and 0, then stops because
					// index 0 yields null.
					hashMap = new global::java.util.HashMap();
					iRsAxisTupleElement = columnsRestriction;
					while (iRsAxisTupleElement != null)
					{
						((java.util.Map)hashMap).put(iRsAxisTupleElement.getCharacteristic(), iRsAxisTupleElement.getCharacteristicMember());
						iRsAxisTupleElement = (iRsAxisTupleElement.getIndex() > 0) ? iRsAxisTupleElement.getFirstTuple().getElement(iRsAxisTupleElement.getIndex() - 1) : null;
					}
				}
				if (rowsRestriction != null)
				{
					// The map is created lazily, so it stays null when both restrictions are null.
					if (hashMap == null)
					{
						hashMap = new global::java.util.HashMap();
					}
					// Row entries are added after column entries. If both axes name the same
					// characteristic, HashMap.put keeps the row's member.
					iRsAxisTupleElement = rowsRestriction;
					while (iRsAxisTupleElement != null)
					{
						((java.util.Map)hashMap).put(iRsAxisTupleElement.getCharacteristic(), iRsAxisTupleElement.getCharacteristicMember());
						iRsAxisTupleElement = (iRsAxisTupleElement.getIndex() > 0) ? iRsAxisTupleElement.getFirstTuple().getElement(iRsAxisTupleElement.getIndex() - 1) : null;
					}
				}
				// Bit 131072 is cleared from mode for the query-view call only. The unchanged mode
				// is still used for the axes and cells below.
				serializeQueryView(resultSet.getQueryView(), domWriter, mode & -131073L, hashMap);
			}
			domWriter.addNode("RESULT_SET");
			domWriter.addNodeAttribute("state", resultSet.getState().getName());
			if (resultSet.getState().hasData())
			{
				domWriter.addNode("AXES");
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon rsAxisCommon = resultSet.getColumnsAxis();
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon rsAxisCommon2 = resultSet.getRowsAxis();
				int[] columnIndices;
				int[] rowIndices;
				// Both axes are always serialized. The mode bit only decides whether columns or
				// rows are written first inside AXES. The returned index arrays are then passed to
				// the data-cell serializer in a fixed rows, columns order.
				if ((mode & 65536L) > 0L)
				{
					columnIndices = serializeRsAxisIndices(rsAxisCommon, domWriter, mode, columnsRestriction);
					rowIndices = serializeRsAxisIndices(rsAxisCommon2, domWriter, mode, rowsRestriction);
				}
				else
				{
					rowIndices = serializeRsAxisIndices(rsAxisCommon2, domWriter, mode, rowsRestriction);
					columnIndices = serializeRsAxisIndices(rsAxisCommon, domWriter, mode, columnsRestriction);
				}
				// AXES is closed before the data cells are written, so the cells become a sibling
				// of AXES inside RESULT_SET.
				domWriter.nodeCompleted();
				serializeRsDataCells(resultSet.getDataCellsStorage(), domWriter, mode, rowIndices, columnIndices);
			}
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Writes one element named name for each non-null entry of the list, with no enclosing
		/// node. IObject entries contribute their name, and other entries contribute ToString().
		/// For example, [objectNamedX, null, "Y"] yields two elements, X and Y. A null or empty
		/// list writes nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/service/xml/IDomWriter;Ljava/lang/String;Ljava/util/List<*>;)V")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 171, 152, 148, 103, 104, 102, 107, 114, 101, 237, 
		58, 232, 75 })]
		private void writeListObjectReferences(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, string name, java.util.List list)
		{
			int num;
			if (list != null && (num = list.size()) > 0)
			{
				for (int num2 = 0; num2 < num; num2++)
				{
					object obj = list.get(num2);
					if (obj != null)
					{
						if (obj is global::dramevel.ip.bi.@base.application.@base.IObject)
						{
							domWriter.addElement(name, ((global::dramevel.ip.bi.@base.application.@base.IObject)obj).getName());
						}
						else
						{
							domWriter.addElement(name, ((global::java.lang.Object)obj).ToString());
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true when the characteristic is among its own query view's drill-down
		/// characteristics. It writes nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(824)]
		private bool sortingSerialize(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
		{
			return characteristic.getQueryView().getCharacteristicsForDrillDown().contains(characteristic);
		}

		/// <summary>
		/// Writes the common sorting data through serializeSorting first. For a DATA_CELL_VALUE
		/// sorting it then adds the direction, the referenced data cell and the member context.
		/// Sortings of any other type get nothing beyond the common part.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 168, 183, 137, 112, 123, 123, 101, 182, 107, 171, 
		107, 173, 102, 134, 107, 140, 101, 140, 102, 113, 118, 150, 112, 187, 
		230, 52, 235, 79, 134 })]
		private void serializeQvSorting(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting sorting, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			serializeSorting(sorting, domWriter, mode);
			if (sorting.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)
			{
				// When the sorted data cell reverses signs, the stored direction is written
				// flipped through getReverseDirection. Otherwise it is written as stored. A null
				// data cell takes the unflipped branch.
				if (sorting.getDataCell() != null && sorting.getDataCell().hasSignReversal())
				{
					domWriter.addElement("DIRECTION", (sorting.getDirection().getReverseDirection().getName()));
				}
				else
				{
					domWriter.addElement("DIRECTION", (sorting.getDirection().getName()));
				}
				// DATA_CELL and MEMBERS are always written. MEMBERS stays empty when no data cell
				// is set.
				domWriter.addNode("DATA_CELL");
				domWriter.addNode("MEMBERS");
				if (sorting.getDataCell() != null)
				{
					serializeCellReference(sorting.getDataCell(), domWriter);
				}
				domWriter.nodeCompleted();
				domWriter.nodeCompleted();
				domWriter.addNode("MEMBER_CONTEXT");
				// The member context is cast to IUnmodifiableList to use its unmodifiableIterator.
				// Null members in the context are skipped.
				java.util.Iterator iterator = ((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)sorting.getSortByDataCellMemberContext()).unmodifiableIterator();
				while (iterator.hasNext())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)iterator.next();
					if (characteristicMember != null)
					{
						domWriter.addNode("MEMBER", (characteristicMember.getName()));
						domWriter.addNodeAttribute("type", characteristicMember.getType().getName());
						domWriter.addNodeAttribute("characteristic", characteristicMember.getCharacteristic().getName());
						// NODE_TYPE is added only for node members, taken from the member's
						// hierarchy node.
						if (characteristicMember.getType().isNode())
						{
							domWriter.addElement("NODE_TYPE", characteristicMember.getNode().getNodeType().getName());
						}
						domWriter.nodeCompleted();
					}
				}
				domWriter.nodeCompleted();
			}
		}

		/// <summary>
		/// Node members are delegated to serializeNode, and formula members implementing
		/// IQvFormulaInternal to serializeQvFormula. Both return early, so they must write their
		/// own enclosing output. Every other member becomes a MEMBER node whose optional attributes
		/// and children depend on bits of mode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 166, 100, 112, 110, 99, 123, 110, 163, 113, 118, 
		112, 182, 127, 16, 182, 107, 107, 145, 241, 70, 127, 5, 112, 118, 
		101, 246, 69, 122, 135, 150, 111, 176, 176, 107, 118, 166, 102 })]
		public virtual void serializeCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember member, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			if (member.getType().isNode())
			{
				serializeNode((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)member, domWriter, mode);
				return;
			}
			// A FORMULA member that does not implement IQvFormulaInternal falls through and is
			// written as a plain MEMBER node.
			if (member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA && member is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal)
			{
				serializeQvFormula((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal)member, domWriter, mode);
				return;
			}
			domWriter.addNode("MEMBER", member.getName());
			domWriter.addNodeAttribute("type", member.getType().getName());
			// keyType is only written for non-regular keys, using the constant's name().
			if (member.getKeyType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY)
			{
				domWriter.addNodeAttribute("keyType", member.getKeyType().name());
			}
			// uncompoundName is only written for plain MEMBER types of compound characteristics.
			// These members are cast to IInfoObjectMember to read the key without its compounding.
			if ((mode & 2048L) > 0L && member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER && member.getCharacteristic().isCompound())
			{
				domWriter.addNodeAttribute("uncompoundName", ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)member).getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND));
			}
			if ((mode & 4L) > 0L)
			{
				if (member.hasAlternativeName())
				{
					domWriter.addNodeAttribute("alternativeName", member.getAlternativeName());
				}
				domWriter.addNodeAttribute("text", member.getText());
			}
			// The GIS key is only written for characteristics with GIS enabled. Compound
			// characteristics use the display key and others use the plain key.
			if ((mode & 1024L) > 0L && member.getCharacteristic().getGisType() != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType.NOT_ENABLED)
			{
				if (member.getCharacteristic().isCompound())
				{
					domWriter.addNodeAttribute("gisKey", ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)member).getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY));
				}
				else
				{
					domWriter.addNodeAttribute("gisKey", ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)member).getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY));
				}
			}
			// Result-set information is only written for query-view characteristic members. Plain
			// members and server-based formulas are handed to writeResultSetInformationIntoDom. A
			// hierarchy node reaching this point raises BicsProgrammErrorException. Any other type
			// gets a PRESENTATIONS node holding only its text.
			if ((mode & 16777216L) > 0L && member is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)
			{
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType type = member.getType();
				if (type == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER || type == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA)
				{
					writeResultSetInformationIntoDom(member, domWriter, mode, member.getInfoObject());
				}
				else
				{
					if (type == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE)
					{
						dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
						throw java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException());
					}
					domWriter.addNode("PRESENTATIONS");
					domWriter.addElement(((global::dramevel.ip.bi.@base.constants.Constant)global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT).ToString(), member.getText());
					domWriter.nodeCompleted();
				}
			}
			// Closes the MEMBER node opened above. The early-return branches never reach this
			// line.
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Fills the caller's open node for a characteristic or attribute and recurses into that
		/// object's own attributes. After the optional text and presentation list and the
		/// visualization level, it writes MEMBER_ACCESS and SELECTION nodes, each holding either a
		/// presentation binding or explicit presentation and attribute lists, followed by
		/// CUSTOM_PARAMETERS.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 199, 107, 107, 177, 145, 171, 115, 114, 107,
		127, 2, 113, 113, 113, 113, 108, 230, 55, 235, 75, 198, 107, 117,
		101, 246, 69, 107, 135, 114, 107, 123, 114, 108, 111, 101, 138, 230,
		57, 233, 73, 198, 130, 139, 118, 214, 107, 141, 103, 114, 101, 178,
		166, 113, 107, 141, 103, 114, 101, 146, 198, 107, 104, 139, 115, 138,
		166, 166, 171, 107, 141, 103, 114, 101, 178, 166, 113, 107, 141, 103,
		114, 101, 178, 166, 166, 107, 107, 104, 108, 170, 102 })]
		private void serializeInfoObjectAttributeContainer(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer container, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			if ((mode & 4L) > 0L)
			{
				if (container.hasAlternativeName())
				{
					domWriter.addNodeAttribute("alternativeName", container.getAlternativeName());
				}
				domWriter.addNodeAttribute("text", container.getText());
				// Each PRESENTATION node carries its localized text and four type flags as
				// attributes, and its name as the node value. The text is localized using the
				// localization service of the container's selector's application.
				domWriter.addNode("PRESENTATIONS");
				for (int i = 0, count = container.getPresentations().size(); i < count; i++)
				{
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)container.getPresentations().get(i);
					domWriter.addNode("PRESENTATION");
					domWriter.addNodeAttribute("text", presentation.getText(container.getSelector().getApplication().getLocalizationService()));
					domWriter.addNodeAttribute("isDisplayPresentation", presentation.isDisplayPresentation());
					domWriter.addNodeAttribute("isKeyPresentation", presentation.isKeyPresentation());
					domWriter.addNodeAttribute("isTextPresentation", presentation.isTextPresentation());
					domWriter.addNodeAttribute("isCustomPresentation", presentation.isCustomPresentation());
					domWriter.setNodeValue((presentation.getName()));
					domWriter.nodeCompleted();
				}
				domWriter.nodeCompleted();
			}
			// A container using the default visualization level writes the DEFAULT constant rather
			// than its own level value.
			if (container.hasDefaultVisualizationLevel())
			{
				domWriter.addElement("VISUALIZATION_LEVEL", global::dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel.DEFAULT.getName());
			}
			else
			{
				domWriter.addElement("VISUALIZATION_LEVEL", container.getVisualizationLevel().getName());
			}
			// Nested attributes are only written for characteristics with a non-empty attribute
			// list. Query-view attributes go to serializeQvAttribute. Others recurse into this
			// method, because an attribute is itself an attribute container.
			if (container is dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)
			{
				dramevel.ip.bi.@base.application.@base.IUnmodifiableList attributes = container.getAttributes();
				if (attributes != null && attributes.size() > 0)
				{
					domWriter.addNode("ATTRIBUTES");
					// nodeCompleted sits in the loop's update clause, so each ATTRIBUTE node is
					// closed after its body has run and before the next one opens.
					for (java.util.Iterator iterator = attributes.iterator(); iterator.hasNext(); domWriter.nodeCompleted())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute)iterator.next();
						domWriter.addNode("ATTRIBUTE", attribute.getName());
						if (attribute is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)
						{
							serializeQvAttribute((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)attribute, domWriter, mode);
						}
						else
						{
							serializeInfoObjectAttributeContainer(attribute, domWriter, mode);
						}
					}
					domWriter.nodeCompleted();
				}
			}
			domWriter.addNode("MEMBER_ACCESS");
			if (container.supportsMemberAccessModes() && container.getMemberAccessMode() != null)
			{
				domWriter.addNodeAttribute("mode", container.getMemberAccessMode().getName());
			}
			domWriter.addNode("PRESENTATIONS");
			// A presentation-type binding replaces the explicit list. When a binding exists, only
			// its name is written as an attribute and the list is ignored.
			global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType = container.getPresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
			if (presentationType == null)
			{
				writeListObjectReferences(domWriter, "PRESENTATION", container.getMemberAccessPresentations());
			}
			else
			{
				domWriter.addNodeAttribute("binding", presentationType.getName());
			}
			domWriter.nodeCompleted();
			// The ATTRIBUTES sub-node is only written when the container has attributes. It
			// follows the same rule of a binding or an explicit list.
			if (container.getAttributes().size() > 0)
			{
				domWriter.addNode("ATTRIBUTES");
				presentationType = container.getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
				if (presentationType == null)
				{
					writeListObjectReferences(domWriter, "ATTRIBUTE", container.getMemberAccessAttributes());
				}
				else
				{
					domWriter.addNodeAttribute("binding", presentationType.getName());
				}
				domWriter.nodeCompleted();
			}
			// SORTING is only written for containers that support member sorting. It is empty when
			// no sorting or sorting type is set.
			if (container.supportsMemberSorting())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting memberAccessSorting = container.getMemberAccessSorting();
				domWriter.addNode("SORTING");
				if (memberAccessSorting != null && memberAccessSorting.getType() != null)
				{
					serializeSorting(memberAccessSorting, domWriter, mode);
				}
				domWriter.nodeCompleted();
			}
			// Closes MEMBER_ACCESS. SELECTION repeats the same presentation and attribute layout
			// using the selection bindings and lists.
			domWriter.nodeCompleted();
			domWriter.addNode("SELECTION");
			domWriter.addNode("PRESENTATIONS");
			presentationType = container.getPresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION);
			if (presentationType == null)
			{
				writeListObjectReferences(domWriter, "PRESENTATION", container.getSelectionPresentations());
			}
			else
			{
				domWriter.addNodeAttribute("binding", presentationType.getName());
			}
			domWriter.nodeCompleted();
			if (container.getAttributes().size() > 0)
			{
				domWriter.addNode("ATTRIBUTES");
				presentationType = container.getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.SELECTION);
				if (presentationType == null)
				{
					writeListObjectReferences(domWriter, "ATTRIBUTE", container.getSelectionAttributes());
				}
				else
				{
					domWriter.addNodeAttribute("binding", presentationType.getName());
				}
				domWriter.nodeCompleted();
			}
			domWriter.nodeCompleted();
			domWriter.addNode("CUSTOM_PARAMETERS");
			// As with exceptions, custom parameters are written only for containers that implement
			// ICustomParameterContainerBase and hold a container.
			if (container is dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)
			{
				dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase icustomParameterContainerBase = (dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase)container;
				if (icustomParameterContainerBase.getCustomParameterContainer() != null)
				{
					serializeCustomParameterContainer(icustomParameterContainerBase, domWriter, mode);
				}
			}
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Writes the name, the optional text and the characteristic of a transient hierarchy as
		/// attributes on the caller's node, then its definition inside a
		/// TRANSIENT_HIERARCHY_DEFINITION child node.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 167, 147, 113, 107, 145, 118, 107, 110, 102 })]
		public virtual void serializeTransientHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy hierarchy, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			domWriter.addNodeAttribute("name", hierarchy.getName());
			// The text attribute is left out when the hierarchy has no text.
			if (hierarchy.getText() != null)
			{
				domWriter.addNodeAttribute("text", hierarchy.getText());
			}
			domWriter.addNodeAttribute("characteristic", hierarchy.getMdCharacteristic().getName());
			domWriter.addNode("TRANSIENT_HIERARCHY_DEFINITION");
			serializeTransientHierarchyDefinition(hierarchy.getTransientHierarchyDefinition(), domWriter, mode);
			domWriter.nodeCompleted();
		}

		/// <summary>
		/// Writes the common hierarchy data through serializeHierarchy, then a RESULT_SET node
		/// holding the break-hierarchy flag, the selection mode and a SORTING node. SORTING is
		/// empty unless a result-set sorting with a type is set. The two closing calls end SORTING
		/// and then RESULT_SET.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 39, 137, 103, 107, 113, 150, 107, 113, 137, 
		134, 102 })]
		private void serializeQvHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy hierarchy, dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
		{
			serializeHierarchy(hierarchy, domWriter, mode);
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting resultSetSorting = hierarchy.getResultSetSorting();
			domWriter.addNode("RESULT_SET");
			domWriter.addNodeAttribute("breakHierarchy", hierarchy.hasBreakHierarchyForResultSetAccess());
			domWriter.addElement("RESULT_SET_SELECTION_MODE", hierarchy.getResultSetSelectionMode().getName());
			domWriter.addNode("SORTING");
			if (resultSetSorting != null && resultSetSorting.getType() != null)
			{
				serializeQvSorting(resultSetSorting, domWriter, mode);
			}
			domWriter.nodeCompleted();
			domWriter.nodeCompleted();
		}
	}
}
