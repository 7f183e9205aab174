/*
 * Builds formula operations and formula variables for a table design, wrapping internal address,
 * variable and operation objects in API-level objects that all share the one table design manager
 * given at construction. The formula overloads unwrap API operation, point or cell objects into
 * their internal counterparts by casting to concrete API classes. They then build a
 * TableDesignFormulaDescription and pass it to createFormula(description), which wraps it in a
 * TableDesignOperationFormula. The variable factories wrap internal variables in
 * TableDesignFormulaVariable instances: non-expanding and expanding static, member, dynamic member
 * and range variables; point variables come from the manager's matrix instead. The explicit
 * interface members at the end forward to the public virtual methods, so an override of a public
 * method also changes the interface path.
 */
using System;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.formula
{
	/// <summary>
	/// Implements the formula manager interface; every wrapper this class creates receives the same
	/// tableDesignManager, so formulas and variables made here all belong to one table design.
	/// </summary>
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager" })]
	public class TableDesignFormulaManager : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 11, 104, 103 })]
		public TableDesignFormulaManager(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
		{
			// Not checked for null; methods that dereference the manager, such as hasFormula and
			// the matrix-based variable factories, would throw on first use if it were null.
			this.tableDesignManager = tableDesignManager;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParserFactory getParserFactory()
		{
			// Returns whatever setParserFactory last stored, or null if it was never called.
			return parserFactory;
		}
		
		public virtual void setParserFactory(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParserFactory parserFactory)
		{
			// Overwrites the previous factory without any check, so null is accepted and clears
			// it.
			this.parserFactory = parserFactory;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 89, 102, 130 })]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createFormula(TableDesignFormulaDescription description)
		{
			// A null description yields a null formula instead of an exception, so an overload
			// whose description factory returns null also returns null to its caller.
			if (description == null)
			{
				return null;
			}
			
			// The internal formula operation is built from the description first, and then wrapped
			// together with the shared manager to form the API-level operation returned to
			// callers.
			return new dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula(new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationFormula(description), tableDesignManager, true);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 77, 111 })]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/point/ITdPointAddress;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula createAutoCompleteFormulaSemantic(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress pointAddress, string formulaString, List variableList)
		{
			TableDesignFormulaDescription tableDesignFormulaDescription = TableDesignFormulaDescription.getInstance(tableDesignManager, pointAddress, formulaString, variableList);
			return createFormula(tableDesignFormulaDescription);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 119, 104, 102, 130 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createStaticVariable(int x, int y, string comment)
		{
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress instance = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress.getInstance(x, y);
			// If TdStaticPointAddress.getInstance gives no address for these coordinates, the
			// caller gets null rather than an exception and must check for it.
			if (instance == null)
			{
				return null;
			}
			
			// The internal variable is cast to ITdFormulaVariable so that it matches the wrapper's
			// constructor parameter.
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdNonExpandingStaticVariable(instance, comment));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 133, 104, 102, 130 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createExpandingStaticVariable(int x, int y, string comment)
		{
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress instance = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdStaticPointAddress.getInstance(x, y);
			if (instance == null)
			{
				// As in the non-expanding variant, a missing address gives null instead of an
				// exception.
				return null;
			}
			
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdExpandingStaticVariable(instance, comment));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 75, 102, 113, 144, 110, 101, 141 })]
		public virtual TableDesignFormulaVariable createMemberVariableWithDynamicLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute)
		{
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation tdCharacteristicPresentation;
			if (attribute != null)
			{
				// The attribute is looked up by name on the characteristic, and a null result
				// rejects the pair with IllegalArgumentException before any object is built.
				if (characteristic.getAttribute(attribute.getName()) == null)
				{
					throw Throwable.__unmap((System.Exception)new IllegalArgumentException("Attribute does not match characteristic of characteristic member"));
				}
				
				// With an attribute, the line address is the attribute-specific presentation of
				// the characteristic.
				tdCharacteristicPresentation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicAttributePresentation.getInstance(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic), attribute, presentation);
			}
			else
			{
				// Without an attribute, a plain presentation line of the characteristic is used.
				tdCharacteristicPresentation = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic), presentation);
			}

			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdMemberVariableDynamic(tdCharacteristicPresentation));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 59, 126 })]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createAutoCompleteFormulaSemantic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine operation, string formulaString, List variableList)
		{
			// The internal operation is cast again to ITdOperationAddLine so that it matches the
			// description factory overload that takes an add-line operation.
			TableDesignFormulaDescription tableDesignFormulaDescription = TableDesignFormulaDescription.getInstance(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)(object)operation).getOperation(), formulaString, variableList);
			return createFormula(tableDesignFormulaDescription);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 113, 135, 102, 113, 144, 110, 101, 205, 107, 108, 113, 101, 167 })]
		public virtual TableDesignFormulaVariable createMemberVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember characteristicMember, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute)
		{
			// A null member throws here, before the attribute check.
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic qvCharacteristic = characteristicMember.getCharacteristic();

			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation tdCharacteristicPresentation;

			if (attribute != null)
			{
				// The attribute must belong to the member's characteristic, looked up by name;
				// otherwise IllegalArgumentException is thrown and nothing is created.
				if (qvCharacteristic.getAttribute(attribute.getName()) == null)
				{
					throw Throwable.__unmap((System.Exception)new IllegalArgumentException("Attribute does not match characteristic of characteristic member"));
				}
				
				tdCharacteristicPresentation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicAttributePresentation.getInstance(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(qvCharacteristic), attribute, presentation);
			}
			else
			{
				tdCharacteristicPresentation = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(qvCharacteristic), presentation);
			}

			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement tdTupleElement;
			// Virtual members, which are not natural members of the result set, are resolved
			// through the add-line-tuple operation that produced them instead of a natural lookup.
			if (characteristicMember is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual)
			{
				// The member must also implement ITableDesignQvCharacteristicMemberVirtual, and
				// its operation must be a TableDesignOperationAddLineTuple; if not, one of the
				// casts throws.
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple operation = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual)characteristicMember).getOperation();
				// The internal operation of the tuple serves directly as the tuple element of the
				// variable.
				tdTupleElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple)(object)operation).getOperation();
			}
			else
			{
				// Ordinary members get their tuple element from the natural-element factory.
				tdTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.AbstractTdTupleElementNatural.getInstance(characteristicMember);
			}
			// Combines the presentation line, which gives the column or row of text, with the
			// tuple element, which gives the member.
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdMemberVariable(tdCharacteristicPresentation, tdTupleElement));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 93, 107, 158, 107, 159, 2 })]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/TdVariableType;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/formula/TableDesignFormulaVariable;")]
		public virtual TableDesignFormulaVariable createVariable(List characteristicMemberList, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType type)
		{
			if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType.SINGLE)
			{
				// For SINGLE, the matrix is asked for the EXPANDING data cell at the members'
				// intersection, and that cell turns itself into a variable; unlike
				// createPointVariable, the list is passed as is instead of as an array.
				return tableDesignManager.getMatrix().getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType.EXPANDING, characteristicMemberList).toFormulaVariable();
			}
			
			if (type == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType.RANGE)
			{
				// For RANGE, no characteristic is given, so the range is defined by the member
				// list alone.
				return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdRangeVariable((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)null, characteristicMemberList));
			}
			
			throw Throwable.__unmap((System.Exception)new IllegalArgumentException());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLineTuple;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 84, 126 })]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createAutoCompleteFormulaWithPoints(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple operation, string formulaString, List variableList)
		{
			// The operation must be a TableDesignOperationAddLineTuple, and its internal operation
			// is used as a virtual tuple element; another implementation makes the cast throw.
			TableDesignFormulaDescription tableDesignFormulaDescription = TableDesignFormulaDescription.getInstancePoint(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineTuple)(object)operation).getOperation(), formulaString, variableList);
			return createFormula(tableDesignFormulaDescription);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 102, 115, 115 })]
		public virtual TableDesignFormulaVariable createRangeVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, params dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] characteristicMember)
		{
			// Arrays.asList returns a fixed-size list backed by the array, so later writes to the
			// caller's array show through in the variable's list.
			List list = (characteristicMember == null) ? null : Arrays.asList(characteristicMember);
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural tdCharacteristicNatural = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)((characteristic == null) ? null : dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic));
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdRangeVariable(tdCharacteristicNatural, list));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(147)]
		public virtual TableDesignFormulaVariable createRangeVariable(params dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] characteristicMember)
		{
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdRangeVariable((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)null, Arrays.asList(characteristicMember)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 45, 102, 120, 108, 107, 144, 232, 59, 232, 71, 126 })]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createNonExpandingFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint formulaLocation, string formulaString, List variableList)
		{
			// Collects the unwrapped internal variables in list order, because that order is kept
			// in the TdVariableState built below.
			ArrayList arrayList = new ArrayList();
			// A null variableList throws here, and an empty list gives a formula with an empty
			// variable state.
			Iterator iterator = variableList.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable tableDesignFormulaVariable = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable)iterator.next();
				// Each element is cast to the concrete TableDesignFormulaVariable to reach its
				// internal variable, so variables created outside this API make the cast throw.
				dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable variable = ((TableDesignFormulaVariable)tableDesignFormulaVariable).getVariable();
				// Range variables are rejected with UnsupportedOperationException, because this
				// path places the formula at a single non-virtual point.
				if (variable is dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdRangeVariable)
				{
					throw Throwable.__unmap((System.Exception)new UnsupportedOperationException("Range Variables are not supported on non virtual line formulas"));
				}
				arrayList.add(variable);
			}
			
			// The description is built directly with the internal constructor instead of a
			// getInstance factory; the location must be a TableDesignSemanticPoint whose address
			// is an ITdPointAddress.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaDescription tdFormulaDescription = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.TdFormulaDescription((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint)(object)formulaLocation).getAddress(), formulaString, new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdVariableState(arrayList));
			// The internal description is wrapped with the shared manager, then turned into an
			// operation by the common createFormula.
			return createFormula(new TableDesignFormulaDescription(tableDesignManager, tdFormulaDescription));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(90)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine operation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint formulaLocation, string formulaString, List variableList)
		{
			return createFormula(TableDesignFormulaDescription.getInstance(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)(object)operation).getOperation(), formulaLocation, formulaString, variableList));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(85)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine operation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint formulaLocation, string formulaString, List variableList)
		{
			// This getInstance overload takes the variable list before the formula string, the
			// reverse of the semantic-point overload above, so the arguments are reordered here.
			return createFormula(TableDesignFormulaDescription.getInstance(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLine)(object)operation).getOperation(), formulaLocation, variableList, formulaString));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(80)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationFormula createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint formulaLocation, string formulaString, List variableList)
		{
			return createFormula(TableDesignFormulaDescription.getInstance(tableDesignManager, axis, formulaLocation, formulaString, variableList));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticPoint;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 65, 127, 28, 108 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula createAutoCompleteFormulaSemantic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint point, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, string formulaString, List variableList)
		{
			// ROWS picks the primary line, and any other axis value, null included, picks the
			// secondary line; both must be TableDesignSemanticLine instances so that their
			// internal address can be read.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress line = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)(object)((axis != dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS) ? ((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticLine)(object)point.getSecondaryLine()).getAddress() : ((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticLine)(object)point.getPrimaryLine()).getAddress());
			// Wraps the chosen line in a dynamic range point limited to LAST_AREA, which becomes
			// the formula's point address.
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDynamicLineRangePoint rangePoint = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdDynamicLineRangePoint(line, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea.LAST_AREA);
			// The range point is passed as a point address, so it goes through the same
			// description path as a plain data cell.
			return createAutoCompleteFormulaSemantic((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)(object)rangePoint, formulaString, variableList);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignSemanticDataCell;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationFormula;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 72, 113 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula createAutoCompleteFormulaSemantic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticDataCell point, string formulaString, List variableList)
		{
			dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress pointAddress = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticDataCell)(object)point).getAddress();
			return createAutoCompleteFormulaSemantic(pointAddress, formulaString, variableList);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(158)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine createCharacteristicPresentation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return new dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticLine(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.TdCharacteristicPresentation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicNatural.getInstance(characteristic), presentation));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(202)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createMemberVariableWithDynamicLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineCharacteristic virtualCharacteristic)
		{
			return new TableDesignFormulaVariable(tableDesignManager, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdFormulaVariable)new dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.TdMemberVariableDynamic((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdSingleLineInCharacteristicArea)(object)((dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationAddLineCharacteristic)(object)virtualCharacteristic).getOperation()));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;")]
		[IKVM.Attributes.LineNumberTable(218)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createPointVariable(List characteristicMembers)
		{
			return tableDesignManager.getMatrix().getDataCell((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[])characteristicMembers.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[characteristicMembers.size()])).toFormulaVariable();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationAddLine;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariable;")]
		[IKVM.Attributes.LineNumberTable(223)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createPointVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine addLineOperation, List characteristicMembers)
		{
			return tableDesignManager.getMatrix().getDataCell(addLineOperation, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[])characteristicMembers.toArray(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[characteristicMembers.size()])).toFormulaVariable();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(228)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createStaticVariable(int x, int y)
		{
			return createStaticVariable(x, y, null);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(242)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable createExpandingStaticVariable(int x, int y)
		{
			return createExpandingStaticVariable(x, y, null);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 142, 127, 7, 130, 114 })]
		public virtual bool hasFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point)
		{
			// This early exit avoids resolving an API point wherever the position holds no
			// operations at all.
			if (!tableDesignManager.getEngine().getMatrix().hasOperations(point.getX(), point.getY()))
			{
				return false;
			}
			// The point returned by the matrix must be a TableDesignPoint, so that its formula
			// properties can be read.
			dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignPoint point2 = (dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignPoint)tableDesignManager.getMatrix().getPoint(point);
			// A non-null formula operation in the point's formula properties is what counts as
			// having a formula.
			if (point2.getFormulaProperties().getOperation() != null)
			{
				return true;
			}
			return false;
		}
		
		// Set once in the constructor and handed to every wrapper this class builds, which ties
		// all created objects to the same design.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager;
		
		// Mutable and null until setParserFactory is called; it is accessed only through the
		// getter and setter.
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITdParserFactory parserFactory;

		// The interface declares wider return types than the public methods, so these explicit
		// implementations forward to them; virtual dispatch means an override in a subclass is
		// reached from both sides.
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createNonExpandingFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint a, string b, List c)
		{
			return this.createNonExpandingFormula(a, b, c);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint b, string c, List d)
		{
			// Forwards to the TdPoint-location overload, where the getInstance arguments are
			// reordered.
			return this.createFormula(a, b, c, d);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint b, string c, List d)
		{
			return this.createFormula(a, b, c, d);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createFormula(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint b, string c, List d)
		{
			return this.createFormula(a, b, c, d);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createRangeVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] a)
		{
			// Forwards the member array as is, so the null and backing-array behaviour of the
			// public overload applies.
			return this.createRangeVariable(a);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createRangeVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] b)
		{
			// Overload resolution picks the two-argument public createRangeVariable, which
			// tolerates a null characteristic and a null array.
			return this.createRangeVariable(a, b);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createAutoCompleteFormulaSemantic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine a, string b, List c)
		{
			// Forwards to the add-line auto-complete overload, which narrows its return type to
			// the concrete formula class.
			return this.createAutoCompleteFormulaSemantic(a, b, c);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationFormula dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createAutoCompleteFormulaWithPoints(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLineTuple a, string b, List c)
		{
			return this.createAutoCompleteFormulaWithPoints(a, b, c);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createVariable(List a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.TdVariableType b)
		{
			// Forwards type dispatch unchanged, so an unsupported type still throws
			// IllegalArgumentException.
			return this.createVariable(a, b);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createMemberVariable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember a, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation b, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute c)
		{
			// Forwards to createMemberVariable, which keeps its attribute check and virtual-member
			// handling.
			return this.createMemberVariable(a, b, c);
		}
		
		[IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaManager.createMemberVariableWithDynamicLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic a, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation b, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute c)
		{
			// Forwards to the characteristic-based dynamic member overload, not to the one taking
			// a virtual characteristic operation.
			return this.createMemberVariableWithDynamicLine(a, b, c);
		}
	}
}
