/*
 * A grid matrix whose per-cell and per-line overlay data and attached operation objects are kept
 * in a TdMxGridMatrixModificationTracker created for this instance. Every cell, line, overlay and
 * set-object call is passed straight to that tracker. The matrix itself, through its base class,
 * remains responsible for the creator operation of a line and for inserting lines. Adding lines is
 * the one path that touches both, and the tracker is told first.
 */
using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;
using IMxGridMatrix = dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix;
using MxGridMatrixLineAddableSemantic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base.MxGridMatrixLineAddableSemantic;
using VirtualObjectLocationMerger = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.VirtualObjectLocationMerger;
using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;
using TdOperationCellObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationCellObject;
using TdOperationLineObject = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject;
using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;



// Base class for modifiable JavaTable-Matrices. This class introduces a change tracker and an add lines method.

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable
{
	public class TdMxGridMatrixModifiable:MxGridMatrixLineAddableSemantic,ITdMxGridMatrix
	{
		public TdMxGridMatrixModifiable(IMatrixInformation matrixInformation):base(matrixInformation)
		{
			// The tracker is given this matrix, so the two are tied one to one for the matrix's
			// lifetime.
			this.trackerMatrix = new TdMxGridMatrixModificationTracker(this);
			
		}
		
		public virtual TdMxGridCell getTdCell(int x,int y,IMxGridMatrix matrix)
		{
			return trackerMatrix.getTdCell(x,y,matrix);
		}
		
		public virtual bool hasOperations(int x,int y)
		{
			return trackerMatrix.hasOperations(x,y);
		}
		
		public virtual TdMxGridLine getTdLine(TdAxis axis,int lineNumber,IMxGridMatrix matrix)
		{
			return trackerMatrix.getTdLine(axis,lineNumber,matrix);
		}
		
		public virtual TdBaseGridCell getOverlayCell(int x,int y)
		{
			return trackerMatrix.getOverlayCell(x,y);
		}
		
		public virtual TdBaseGridLine getOverlayLine(TdAxis axis,int lineNumber)
		{
			return trackerMatrix.getOverlayLine(axis,lineNumber);
		}
		
		/// <summary>
		/// Adds nothing to the base lookup and only re-exposes it alongside the tracker-backed
		/// members.
		/// </summary>
		public  override ITdOperationAddLine getCreatorOperation(TdAxis axis,int lineNumber)
		{
			return base.getCreatorOperation(axis,lineNumber);
		}
		
		/// <summary>
		/// The boolean result is whatever the tracker reports for storing the operation at the
		/// given points.
		/// </summary>
		public virtual bool setCellObject(java.lang.Class classType,TdOperationCellObject operation,java.util.List pointList)
		{
			return trackerMatrix.setCellObject(classType,operation,pointList);
		}
		
		public virtual bool setLineObject(java.lang.Class classType,TdOperationLineObject operation,TdLineRangeContainer lineList)
		{
			return trackerMatrix.setLineObject(classType,operation,lineList);
		}
		
		public  override void addLines(VirtualObjectLocationMerger locationMerger)
		{
			// At the time the tracker's addLine runs, the base class has not yet inserted the
			// lines from locationMerger.
			trackerMatrix.addLine();
			base.addLines(locationMerger);
		}
		
		private readonly TdMxGridMatrixModificationTracker trackerMatrix;
	}
}
