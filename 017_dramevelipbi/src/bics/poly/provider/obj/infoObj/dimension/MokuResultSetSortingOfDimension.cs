/*
 * Holds the result-set sorting setting for one dimension. The setting is a sorting type plus
 * either a measure, for data-cell sorting, or a presentation, for member sorting. Each setter
 * switches the type and clears the fields that other types use. Each isXxxSortEnabled check guards
 * its matching newPolyXxx factory, which throws when the check is false and otherwise builds the
 * sorting section object. The query view captured at construction supplies the member-sorting
 * capabilities used for the direction list and for a warning about descending member sorts.
 */
using System;
using IKVM.Attributes;
using System.Collections.Generic;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.sorting;
using dramevel.ip.bi.bics.poly.provider.feat.logging;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension
{
	public class MokuResultSetSortingOfDimension : AbstractMokuSortingBase, IProviderQvSorting
	{
		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(44)]
		public virtual bool isSelectionSortEnabled()
		{
			return sortingType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION;
		}

		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(37)]
		public virtual bool isMemberSortEnabled()
		{
			// Member sorting also needs a direction and a dimension, not just the MEMBERS type.
			return sortingType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS && (getDirection() != null) && (getDimension() != null);
		}

		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(40)]
		public virtual bool isDataCellSortEnabled()
		{
			// Data-cell sorting needs a direction and a measure. set() leaves the measure null for
			// a cell that is not an IMokuDataCell, which keeps this false.
			return sortingType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE && (getDirection() != null) && measure != null;
		}

		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(48)]
		public virtual IMokuMeasure getMeasure()
		{
			return measure;
		}

		[LineNumberTable(90)]
		public override List getTypes()
		{
			// The supported types come from a shared instance and do not depend on this object's
			// state.
			return MokuDimensionSupportedFunctionalities.INSTANCE.getResultSetSortingSupport();
		}


		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(15)]
		public MokuResultSetSortingOfDimension(IMokuDimension dimension)
			: base(dimension)
		{
			// A new object starts in DEFAULT with no measure; the query view is kept for
			// capability checks and logging.
			measure = null;
			sortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT;
			qv = dimension.getQueryView();
		}

		[LineNumberTable(20)]
		public MokuResultSetSortingOfDimension(IMokuDimension dimension, IMokuMeasure measure, dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction direction)
			: base(dimension, direction)
		{
			this.measure = null;
			sortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT;
			qv = dimension.getQueryView();
			// The measure is stored but the type stays DEFAULT, so data-cell sorting stays
			// disabled until set() is called.
			this.measure = measure;
		}

		[LineNumberTable(new byte[]
		{
			15, 107, 144
		})]
		public virtual IPolySortingSectionMember newPolySelectionSorting()
		{
			if (!isSelectionSortEnabled())
			{
				throw new UnsupportedOperationException("Please check isSelectionSortEnabled() before using newPolySelectionSorting()");
			}
			// Selection sorting carries neither a direction nor a presentation.
			return new MokuSortingSectionMember(null, getDimension(), null);
		}

		[LineNumberTable(new byte[]
		{
			22, 107, 144, 127, 1, 119
		})]
		public virtual IPolySortingSectionMember newPolyMemberSorting()
		{
			if (!isMemberSortEnabled())
			{
				throw new UnsupportedOperationException("Please check isMemberSortEnabled() before using newPolyMemberSorting()");
			}
			// Any direction other than ASCENDING maps to DESCENDING; isMemberSortEnabled has
			// already ensured the direction is not null.
			PolySortingDirection direction = getDirection() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING ? PolySortingDirection.DESCENDING : PolySortingDirection.ASCENDING;
			// The presentation stored by setSortByMembersPresentation selects which presentation
			// of the dimension the sort uses.
			IMokuPresentation presentation = getDimension().getMokuPresentation(MokuPresentationType.of(this.presentation));
			return new MokuSortingSectionMember(direction, getDimension(), presentation);
		}

		[LineNumberTable(new byte[]
		{
		   159, 122, 99, 107, 144, 127, 1, 115
		})]
		public virtual IPolySortingSectionDataCell newPolyDataCellSorting(bool supportDimensionForDataCellSort)
		{
			if (!this.isDataCellSortEnabled())
			{
				throw new UnsupportedOperationException("Please check isDataCellSortEnabled() before using newPolyDataCellSorting()");
			}
			PolySortingDirection direction = this.getDirection() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING ? PolySortingDirection.DESCENDING : PolySortingDirection.ASCENDING;
			// The dimension is attached only when the flag is true; otherwise the section names
			// only the measure and direction.
			IMokuDimension dimension = supportDimensionForDataCellSort ? this.getDimension() : null;
			return new MokuSortingSectionDataCell(this.getMeasure(), direction, dimension);
		}

		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType()
		{
			return sortingType;
		}

		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
		{
			return presentation;
		}

		public override void setSortByMembersPresentation(IProviderInfoObject infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// A descending member sort without result-set sorting support only logs a warning, and
			// the setting still goes ahead. The check uses the direction current at this call.
			if (this.getDirection() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING && !this.qv.getStaticCapabilities().getMemberSortingCapabilities().supportsResultSetSorting())
			{
				this.qv.logMessage(Severity.WARNING, MokuMessage.SORTING_BY_MEMBER_DESCENDING.getName());
			}
			// Clearing the measure keeps an earlier data-cell sort from staying active.
			this.measure = null;
			this.presentation = presentation;
			sortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS;
		}

		public override void setSortBySelection()
		{
			this.measure = null;
			presentation = null;
			sortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.SELECTION;
		}
		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(90)]
		public virtual void set(IProviderQvDataCell dataCell)
		{
			// A cell that is not an IMokuDataCell leaves the measure null, which disables
			// data-cell sorting even though the type changes.
			measure = dataCell is IMokuDataCell ? ((IMokuDataCell)dataCell).getMeasure() : null;
			presentation = null;
			sortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE;
		}
		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(113)]
		public virtual IProviderQvDataCell getDataCell()
		{
			// The data cell is derived from the measure, so it is null whenever no measure is set.
			return measure != null ? measure.getDataCell() : null;
		}

		[SourceFile("MokuResultSetSortingOfDimension.java"), LineNumberTable(new byte[]
		{
		71, 127, 17, 154, 103, 103, 103, 140
   })]
		public virtual List
			getSupportedDirectionsForType(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type type)
		{
			// DEFAULT allows ascending only, and so does MEMBERS when the query view lacks
			// result-set member sorting. Other supported types allow both directions and
			// unsupported types allow none. For example, MEMBERS with support yields ASCENDING and
			// DESCENDING.
			if (type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT || (type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS && !this.qv.getStaticCapabilities().getMemberSortingCapabilities().supportsResultSetSorting()))
			{
				return Collections.singletonList(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING);
			}
			if (this.getTypes().contains(type))
			{
				ArrayList array = new ArrayList(2);
				array.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.ASCENDING);
				array.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction.DESCENDING);
				return array;
			}
			return Collections.emptyList();
		}

		[LineNumberTable(new byte[]
		{
		35, 102, 107, 113, 108, 108, 107, 113,
		   108, 108, 108, 108, 108, 114, 112, 108,
		   108, 108, 108, 97, 145, 108, 112
		})]
		public override string ToString()
		{
			// Writes the dimension text, or NULL, then the active kind, then the direction,
			// separated by colons.
			StringBuffer stringBuffer = new StringBuffer();
			if (this.getDimension() != null)
			{
				stringBuffer.append(this.getDimension().getText());
			}
			else
			{
				stringBuffer.append("NULL");
			}
			stringBuffer.append(":");
			// The data-cell check runs first; when neither check holds, the DEFAULT name is
			// written.
			if (this.isDataCellSortEnabled())
			{
				stringBuffer.append(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE.getName());
				stringBuffer.append(":");
				stringBuffer.append(this.measure.getText());
				stringBuffer.append(this.getDirection().getName());
			}
			else if (this.isMemberSortEnabled())
			{
				stringBuffer.append(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.MEMBERS.getName());
				stringBuffer.append(":");
				stringBuffer.append(this.presentation.getName());
				stringBuffer.append(this.getDirection().getName());
			}
			else
			{
				stringBuffer.append(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT.getName());
			}
			stringBuffer.append(":");
			stringBuffer.append(this.getDirection());
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Cleared by the member and selection setters and set by set().
		/// </summary>
		private IMokuMeasure measure;
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type sortingType;
		private IMokuQueryView qv;
		/// <summary>
		/// Used only by member sorting; the selection and data-cell setters clear it.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation;
	}
}
