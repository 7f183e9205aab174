/*
 * Builds and wraps a TdFormulaDescription together with the TableDesignManager it belongs to.
 * Several static getInstance overloads turn API inputs (grid points, semantic points, operations,
 * an axis) into an ITdPointAddress for the formula and a TdVariableState holding its variables.
 * The TdPoint overload first resolves the grid point to an address, then rewrites it into a more
 * specific address type where it can. It returns null when the formula location overlaps a
 * variable. The instance methods delegate to the wrapped description, and getVariableList caches
 * API wrappers of its variables.
 */
using System;
using System.Collections;
using java;
using java.io;
using java.lang;
using java.math;
using java.net;
using String = System.String;
using ArrayList = java.util.ArrayList;
using java.security;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.formula
{
	public class TableDesignFormulaDescription : java.lang.Object, ITableDesignFormulaDescription
	{
        public static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager,
         ITdOperationAddLine operation, TdPoint formulaLocationPoint, List variableList,
         String formulaString)
		{
			// When the formula point is itself one of the variables, this returns null instead of
			// throwing; the list's contains, and so TdPoint equality, decides the match.
			if (variableList.contains(formulaLocationPoint))
			{
				return null;
			}

			// With an operation given, the point's position on the operation's axis must be one of
			// the lines the operation occupies in the engine. For example, if the operation holds
			// rows {3,4} and the point is in row 5, this throws.
			if (operation != null && !(((Set)operation.getLineLocation(tableDesignManager.getEngine()).getLines()).contains(Integer.valueOf(formulaLocationPoint.getPosition(operation.getAxis(tableDesignManager.getEngine().getMatrixInformation()))))))
			{
				throw new IllegalArgumentException("FormulaLocation and Operation are not on the same line");
			}


			IMatrixInformation matrixInformation = tableDesignManager.getEngine().getMatrixInformation();

			// Only the first address the matrix returns for the grid point is used.
			ITdPointAddress tmpFormulaAddress = (ITdPointAddress)((IMxGridMatrixLineAddableSemantic)tableDesignManager.getEngine().getMatrix()).getPointAddresses(formulaLocationPoint).get(0);
			ITdPointAddress formulaAddress = null;


			// A data cell is re-addressed by the natural elements of its line on the axis opposite
			// the operation, plus the cell's own virtual elements. That needs the operation's
			// axis, so a null operation is rejected here.
			if (tmpFormulaAddress is ITdDataCell)
			{
				if (operation == null)
				{
					throw new IllegalArgumentException("Operation cannot be null");
				}
				else
				{
					ITdDataCell tmpDataCell = (ITdDataCell) tmpFormulaAddress;
					ITdTupleLine dataLine = tmpDataCell.getLine(operation.getAxis(matrixInformation).opposite(), matrixInformation);

					formulaAddress = new TdDataCellExpanding(dataLine.getNaturalElements(), tmpDataCell.getVirtualElements());
				}
			}
			else
			{
				ITdLineAddress lineOne = tmpFormulaAddress.getLine(TdAxis.ROWS, matrixInformation);
				ITdLineAddress lineTwo = tmpFormulaAddress.getLine(TdAxis.COLUMNS, matrixInformation);

				// The row line is tested before the column line, so when both carry a virtual
				// tuple element, the row's element is used.
				if (lineOne is ITdTuple && ((ITdTuple) lineOne).getVirtualElement() is ITdVirtualTupleElement)
				{
					formulaAddress = new TdDynamicVirtualTupleElementPoint(((ITdTuple) lineOne).getVirtualElement());
				}
				else if (lineTwo is ITdTuple && ((ITdTuple) lineTwo).getVirtualElement() is ITdVirtualTupleElement)
				{
					formulaAddress = new TdDynamicVirtualTupleElementPoint(((ITdTuple) lineTwo).getVirtualElement());
				}
				else if (lineOne is TdOperationAddLineCharacteristic && lineTwo is ITdTuple)
				{
					TdTupleCombination combination = ((TdTupleLine)tableDesignManager.getEngine().getMatrix().getLineAddress(TdAxis.COLUMNS, formulaLocationPoint.getPosition(TdAxis.COLUMNS))).toTupleCombination();
					formulaAddress = new TdPointAddress(lineOne, combination);
				}  
				else if (lineTwo is TdOperationAddLineCharacteristic && lineOne is ITdTuple)
				{
					TdTupleCombination combination = ((TdTupleLine)tableDesignManager.getEngine().getMatrix().getLineAddress(TdAxis.ROWS, formulaLocationPoint.getPosition(TdAxis.ROWS))).toTupleCombination();
					formulaAddress = new TdPointAddress(combination, lineTwo);
				} 
			}

			// If no branch matched, for example when neither line is a tuple or a characteristic,
			// the raw address from the matrix is kept.
			formulaAddress = formulaAddress != null ? formulaAddress : tmpFormulaAddress;



			// removeAll returns true if any location covered by the formula address is also a
			// variable, and that overlap yields null.
			if (((ITdPointAddress) formulaAddress).getPointLocations(tableDesignManager.getEngine()).removeAll(variableList))
			{
				return null;
			}

			List variables = new ArrayList();
			Iterator varIter = variableList.iterator();


			// Each element must be a TdPoint; it is wrapped as a TdDataCellVariable bound to the
			// engine.
			for (; varIter.hasNext();)
			{
				TdPoint var = (TdPoint)varIter.next();
				variables.add(new TdDataCellVariable(var, tableDesignManager.getEngine()));
			}


			return getInstance(tableDesignManager, operation, formulaAddress, formulaString, variables);
		}

		/// <summary>
		/// Shared end point for the address-based overloads. A generic data cell is converted to
		/// its expanding form before the variable state and description are built. The operation
		/// may be null here.
		/// </summary>
		private static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager, ITdOperationAddLine operation, ITdPointAddress formulaLocation, String formulaString, List variableList)
		{
			if (formulaLocation is ITdDataCell)
			{
				formulaLocation = TdDataCellExpanding.fromGenericDataCell((ITdDataCell)formulaLocation);
			}
			TdVariableState variableState = new TdVariableState(variableList);
			return new TableDesignFormulaDescription(tableDesignManager, new TdFormulaDescription(operation, (ITdPointAddress)formulaLocation, formulaString, variableState));
		}

		/// <summary>
		/// Lazily filled by getVariableList and empty until its first call.
		/// </summary>
		private List variableList = new ArrayList();
		private TdFormulaDescription formulaDescription;

		private TableDesignManager tableDesignManager;

		/// <summary>
		/// Unwraps API variables into the engine variables they hold. Every element must be a
		/// TableDesignFormulaVariable, or the cast throws.
		/// </summary>
		public static List extractVariables(List variableList)
		{
			List variables = new ArrayList();
			Iterator varIter = variableList.iterator();

			for (; varIter.hasNext();)
			{
				ITableDesignFormulaVariable var = (ITableDesignFormulaVariable)varIter.next();
				variables.add(((TableDesignFormulaVariable)var).getVariable());
			}
			return variables;
		}

		public TableDesignFormulaDescription(TableDesignManager tableDesignManager, TdFormulaDescription formulaDescription)
		{
			this.formulaDescription = formulaDescription;
			this.tableDesignManager = tableDesignManager;
		}

		/// <summary>
		/// The formula line is computed against the current matrix information and then wrapped
		/// back as an API operation.
		/// </summary>
		public virtual TableDesignOperationAddLine getFormulaLine()
		{
			return TableDesignOperationAddLine.getInstance(formulaDescription.getFormulaLine(tableDesignManager.getEngine().getMatrixInformation()), tableDesignManager);
		}

        /// <summary>
        /// Picks the operation from the data cell's virtual elements. A single element is used
        /// directly, and none throws. With several, axis chooses the virtual element of the cell's
        /// line on that axis, and a null axis throws NullPointerException.
        /// </summary>
        public static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager, TdAxis axis, TdPoint formulaLocationPoint, String formulaString, List variableList)
		{

			ITdDataCell dataCell = (ITdDataCell)((IMxGridMatrixLineAddableSemantic)tableDesignManager.getEngine().getMatrix()).getPointAddresses(formulaLocationPoint).get(0);

			List contentLineList = dataCell.getVirtualElements();
			if (contentLineList.size() == 1)
			{
				ITdVirtualTupleElement contentLine = (ITdVirtualTupleElement)contentLineList.get(0);

				return getInstance(tableDesignManager, (ITdOperationAddLine)contentLine, formulaLocationPoint, variableList, formulaString);
			}
			else if (contentLineList.size() == 0)
			{
				throw new IllegalArgumentException("FormulaLocation does not contain Point!");
			}
			else
			{
				if (axis == null)
				{
					throw new NullPointerException();
				}
				else
				{
					ITdVirtualTupleElement contentLine = (ITdVirtualTupleElement) dataCell.getLine(axis, tableDesignManager.getEngine().getMatrixInformation()).getVirtualElement();
					return getInstance(tableDesignManager, (ITdOperationAddLine)contentLine, formulaLocationPoint, variableList, formulaString);
				}

			}
		}



		/// <summary>
		/// extractVariables runs before the overlap check, so a wrongly typed variable fails on its
		/// cast before any match is tested. Any variable that Equals the semantic point makes the
		/// result null.
		/// </summary>
		public static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager, ITdOperationAddLine operation, ITableDesignSemanticPoint formulaLocationAPI, String formulaString, List variableList)
		{
			List variables = extractVariables(variableList);
			Iterator varIter = variableList.iterator();

			for (; varIter.hasNext();)
			{
				ITableDesignFormulaVariable variable = (ITableDesignFormulaVariable)varIter.next();
				if (variable.Equals(formulaLocationAPI))
				{
					return null;
				}
			}

			return getInstance(tableDesignManager, operation, (ITdPointAddress)((TableDesignSemanticPoint)formulaLocationAPI).getAddress(), formulaString, variables);
		}



		/// <summary>
		/// The formula sits at the dynamic point in the LAST_AREA of the operation's line range.
		/// Unlike the overload taking API variables, variables arrive here as TdPoints and are
		/// wrapped directly.
		/// </summary>
		public static TableDesignFormulaDescription getInstancePoint(TableDesignManager tableDesignManager, ITdVirtualTupleElement operation, String formulaString, List variableList)
		{

			List variables = new ArrayList();
			Iterator varIter = variableList.iterator();

			for (; varIter.hasNext();)
			{
				TdPoint var = (TdPoint)varIter.next();
				variables.add(new TdDataCellVariable(var, tableDesignManager.getEngine()));
			}
			TdVariableState variableState = new TdVariableState(variables);

			return new TableDesignFormulaDescription(tableDesignManager, new TdFormulaDescription((ITdOperationAddLine)operation, (ITdPointAddress)new TdDynamicLineRangePoint(operation, TdSeperatedArea.LAST_AREA), formulaString, variableState));
		}

		/// <summary>
		/// Same placement as getInstancePoint, but the variables are API wrappers unwrapped through
		/// extractVariables.
		/// </summary>
		public static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager, ITdOperationAddLine operation, String formulaString, List variableList)
		{
			List variables = extractVariables(variableList);
			TdVariableState variableState = new TdVariableState(variables);
			return new TableDesignFormulaDescription(tableDesignManager, new TdFormulaDescription(operation, (ITdPointAddress)new TdDynamicLineRangePoint(operation, TdSeperatedArea.LAST_AREA), formulaString, variableState));
		}

		/// <summary>
		/// No operation is attached, so the formula is bound only to the given address.
		/// </summary>
		public static TableDesignFormulaDescription getInstance(TableDesignManager tableDesignManager, ITdPointAddress formulaLocation, String formulaString, List variableList)
		{
			List variables = extractVariables(variableList);
			return getInstance(tableDesignManager, (ITdOperationAddLine)null, formulaLocation, formulaString, variables);
		}

		public virtual TdFormulaDescription getFormulaDescription()
		{
			return formulaDescription;
		}

		protected internal virtual TdFormulaComputer getFormulaComputer()
		{
			return formulaDescription.getFormulaComputer();
		}

		/// <summary>
		/// Forwards to the wrapped description with the engine the caller supplies.
		/// </summary>
		public virtual void emptyCache(TdMxGridMatrixEngine engine)
		{
			formulaDescription.emptyCache(engine);
		}

		public virtual ITableDesignSemanticPoint getFormulaLocation()
		{
			return TableDesignSemanticPoint.getInstance(tableDesignManager, formulaDescription.getFormulaAddress());
		}

		public virtual String getFormulaString()
		{
			return formulaDescription.getFormulaString();
		}

		/// <summary>
		/// The cache is tested with isEmpty, so for a description with no variables the loop simply
		/// runs again, zero times, on each call. The cached list itself is returned, so changes a
		/// caller makes persist into later calls.
		/// </summary>
		public virtual List getVariableList()
		{
			if (variableList.isEmpty())
			{
				List formulaVariables = formulaDescription.getVariableList();
				Iterator iter = formulaVariables.iterator();

				for (; iter.hasNext();)
				{
					ITdFormulaVariable variable = (ITdFormulaVariable)iter.next();
					variableList.add(new TableDesignFormulaVariable(tableDesignManager, variable));
				}
			}

			return variableList;
		}

		/// <summary>
		/// The description's own output is nested inside a FORMULA_DESCRIPTION node; addNode and
		/// nodeCompleted must stay paired.
		/// </summary>
		public virtual void serialize(IDomWriter domWriter)
		{
			domWriter.addNode("FORMULA_DESCRIPTION");



			formulaDescription.serialize(domWriter);

			domWriter.nodeCompleted();
		}

		public virtual TableDesignManager getTableDesignManager()
		{
			return tableDesignManager;
		}

        /// <summary>
        /// Explicit interface member forwarding to the public virtual method, which returns the
        /// concrete operation type.
        /// </summary>
        ITableDesignOperationAddLine ITableDesignFormulaDescription.getFormulaLine() => this.getFormulaLine();
	}
}
