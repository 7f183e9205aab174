/*
 * Implements IPivotCellFactory by handing each request to a concrete cell constructor or to a
 * static factory. Data and header cells are built directly here. The plain scaling, select, title
 * and twin cells come from PivotCell, and the title and twin overloads that take settings and
 * title state come from TitleCellFactory. Every method is virtual, so a subclass can replace how
 * one cell kind is built without touching the others.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory"
	})]
	public class PivotCellFactory : java.lang.Object, IPivotCellFactory
	{
		[LineNumberTable(17), MethodImpl(MethodImplOptions.NoInlining)]
		public PivotCellFactory()
		{
		}

		[LineNumberTable(21), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDataPivotCell createDataCell()
		{
			// Each call builds a new cell, so callers never share a data cell returned here.
			return new DataPivotCell();
		}

		[LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IHeaderPivotCell createHeaderCell()
		{
			return new HeaderPivotCell();
		}

		[LineNumberTable(31), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createScalingCell()
		{
			return PivotCell.createScalingCell();
		}

		[LineNumberTable(36), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createSelectCell(Axis axis, bool isEnabled, bool isSelected)
		{
			// The axis and both flags are passed through unchanged, and PivotCell decides what
			// they control.
			return PivotCell.createSelectCell(axis, isEnabled, isSelected);
		}

		[LineNumberTable(41), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createTitleCell()
		{
			return PivotCell.createTitleCell();
		}

		[LineNumberTable(46), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createTwinCell()
		{
			return PivotCell.createTwinCell();
		}

		[LineNumberTable(51), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createTitleCell(IPivotTableSettings settings, ITitleState titleState, Axis axisReference, bool isTwinCellContent)
		{
			// Unlike the parameterless createTitleCell, this overload goes through
			// TitleCellFactory with the table settings, the title state, the referenced axis and
			// the twin-content flag.
			return TitleCellFactory.createCell(settings, titleState, axisReference, isTwinCellContent);
		}

		[LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPivotCell createTwinCell(IPivotTableSettings settings, ITitleState titleStateLeft, ITitleState titleStateRight)
		{
			// The left and right title states are passed to the twin-cell factory in that order.
			return TitleCellFactory.createTwinCell(settings, titleStateLeft, titleStateRight);
		}
	}
}
