/*
 * A static formula variable whose result point is its intersection point shifted by the input
 * point's offset inside the formula line that uses it. getResultPoint inspects the overlay cell
 * just before the input point along an axis: above it for rows, left of it for columns. getDiff
 * then searches that cell's applied formulas for one that refers to this variable and measures the
 * distance from the start of its line. deserialize hands reading to the shared base routine with a
 * creator for this type.
 */
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.text;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable
{
	public class TdExpandingStaticVariable : AbstractTdStaticVariable
	{
		[Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/TdExpandingStaticVariable;")]
		[LineNumberTable(new byte[]
		{
			159, 182, 229, 69, 226, 59
		})]
		public static TdExpandingStaticVariable deserialize(IDomReader domReader, global::java.util.Map addLineOperationsMap)
		{
			return (TdExpandingStaticVariable)AbstractTdStaticVariable.internalDeserialize(new TdExpandingStaticVariableCreator(), domReader, addLineOperationsMap);
		}

		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/modifiable/TdMxGridMatrixModificationTracker$TdOverlayCell$OverlayCellProperty<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaDescription;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/TdFormulaWrapper;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;)I")]
		[LineNumberTable(new byte[]
		{
			52, 125, 125, 145, 114, 127, 16, 255, 34, 59,
			43, 235, 76
		})]
		private int getDiff(TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty property, TdAxis primaryAxis, TdPoint inputPointPhysical)
		{
			// Scans every applied formula on the neighbouring cell and returns at the first one
			// that lists this exact variable instance.
			global::java.util.Iterator iterator = property.getAppliedValues().iterator();
			while (iterator.hasNext())
			{
				ITableDesignFormulaDescription tableDesignFormulaDescription = (ITableDesignFormulaDescription)iterator.next();
				global::java.util.Iterator iterator2 = tableDesignFormulaDescription.getVariableList().iterator();
				while (iterator2.hasNext())
				{
					ITableDesignFormulaVariable tableDesignFormulaVariable = (ITableDesignFormulaVariable)iterator2.next();
					if (((TableDesignFormulaVariable)tableDesignFormulaVariable).getVariable() == this)
					{
						TdAxis axis = tableDesignFormulaDescription.getFormulaLocation().getPrimaryLine().getAxis();
						// Uses the formula's primary line when its axis matches the searched axis,
						// otherwise its secondary line.
						global::java.util.Set set = ((primaryAxis != axis) ? tableDesignFormulaDescription.getFormulaLocation().getSecondaryLine().getLineLocations() : tableDesignFormulaDescription.getFormulaLocation().getPrimaryLine().getLineLocations());
						// The offset is the input coordinate minus the smallest line location: y
						// for rows, x for columns. For example, with y = 7 and locations {5, 6,
						// 7}, the result is 2.
						return (primaryAxis != TdAxis.ROWS) ? (inputPointPhysical.getX() - ((global::java.lang.Integer)global::java.util.Collections.min(set)).intValue()) : (inputPointPhysical.getY() - ((global::java.lang.Integer)global::java.util.Collections.min(set)).intValue());
					}
				}
			}
			// -1 means no applied formula on that cell uses this variable.
			return -1;
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 104
		})]
		public TdExpandingStaticVariable(TdStaticPointAddress staticPointAddress, string locationComment)
			: base(staticPointAddress, locationComment)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 173, 104
		})]
		public TdExpandingStaticVariable(TdStaticPointAddress staticPointAddress, TdLocationComment locationComment)
			: base(staticPointAddress, locationComment)
		{
		}

		[LineNumberTable(36)]
		public override TdVariableType getVariableType()
		{
			return TdVariableType.EXPANDING_STATIC;
		}

		[LineNumberTable(new byte[]
		{
			0, 104, 102, 162, 103, 103, 103, 99, 131, 122,
			109, 197, 127, 7, 133, 108, 108, 101, 140, 103,
			165, 105, 103, 165, 141, 104, 100, 229, 37, 239,
			95, 108, 117, 113, 149
		})]
		protected internal override TdPoint getResultPoint(TdMxGridMatrixEngine engine, TdAxis inputAxis, TdPoint inputPoint)
		{
			TdPoint intersectionPoint = getIntersectionPoint(engine);
			if (intersectionPoint == null)
			{
				// Without an intersection point there is nothing to shift.
				return null;
			}
			ITdMxGridMatrix matrix = engine.getMatrix();
			int x = inputPoint.getX();
			int y = inputPoint.getY();
			int diff = -1;
			TdAxis tdAxis = null;
			TdAxis[] array = TdAxis.values();
			// Axes are tried in TdAxis order, and the first axis that yields an offset wins.
			for (int axisIndex = 0; axisIndex < array.Length; axisIndex++)
			{
				TdAxis tdAxis2 = array[axisIndex];
				if (inputPoint.getPosition(tdAxis2) != 0)
				{
					// A point on the first row or column has no earlier cell to inspect, so the
					// search ends.
					if (tdAxis2 == TdAxis.ROWS && y < 1)
					{
						break;
					}
					if (tdAxis2 == TdAxis.COLUMNS && x < 1)
					{
						break;
					}
					TdBaseGridCell tdBaseGridCell = ((tdAxis2 != TdAxis.ROWS) ? matrix.getOverlayCell(x - 1, y) : matrix.getOverlayCell(x, y - 1));
					if (tdBaseGridCell == null)
					{
						// A missing neighbouring cell ends the search for all remaining axes.
						break;
					}
					TdMxGridMatrixModificationTracker.TdOverlayCell.OverlayCellProperty formulaProperties = tdBaseGridCell.getFormulaProperties();
					if (formulaProperties == null)
					{
						// A cell without formula properties only skips this axis; the next one is
						// still tried.
						continue;
					}
					diff = getDiff(formulaProperties, tdAxis2, inputPoint);
					if (diff != -1)
					{
						tdAxis = tdAxis2;
						break;
					}
				}
			}
			// If no axis matched, the intersection point is returned unshifted.
			if (tdAxis == TdAxis.ROWS)
			{
				// Shifts down by the offset, for example intersection (3, 10) with diff 2 becomes
				// (3, 12).
				intersectionPoint = new TdPoint(intersectionPoint.getX(), intersectionPoint.getY() + diff);
			}
			else if (tdAxis == TdAxis.COLUMNS)
			{
				// Shifts right by the offset along the columns.
				intersectionPoint = new TdPoint(intersectionPoint.getX() + diff, intersectionPoint.getY());
			}
			return intersectionPoint;
		}
	}
}
