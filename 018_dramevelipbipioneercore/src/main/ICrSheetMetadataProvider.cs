/*
 * Answers geometry and hit-test questions about the sheet on screen: rectangles for the window,
 * desktop, host application and grid, plus what cell, view, header or item lies at a point. It
 * also reports cell borders and view offsets, scrolls, and reports zoom and scaling.
 */
using System;
using System.Drawing;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;

namespace dramevel.ip.bi.pioneer.core.main
{
    public interface ICrSheetMetadataProvider
    {
        void Invalidate();
        
        Rectangle ActiveWindowRectangle { get; }
        Rectangle DesktopRectangle { get; }
        Rectangle ParentApplicationRectangle { get; }
        Rectangle ActiveGridRectangle { get; }
        /// <summary>
        /// CellIdAt, CellBorderAt, ViewAt and the Is...At and ContextAt methods each take one x, y
        /// point and report what lies there.
        /// </summary>
        string CellIdAt(int x, int y);
        Rectangle CellBorderAt(int x, int y);
        Rectangle CellBorderOf(CrRange range);
        ICoSelectable ViewAt(int x, int y);
        Point OffsetOf(ICoSelectable view);
        void Scroll(int deltaDown, int deltaRight);
        IntPtr ParentApplicationHandle { get; }

        bool IsItemAt(int x, int y);
        bool IsHeaderAt(int x, int y);
        bool IsRowHeaderAt(int x, int y);
        bool IsColHeaderAt(int x, int y);
        CoCommandContext ContextAt(int x, int y);
        double Zoom { get; }
        double ScalingFactor { get; }
        Rectangle HierarchyIconRectangleOf(ICrTupleElementCell tupleElementCell);
    }
}
