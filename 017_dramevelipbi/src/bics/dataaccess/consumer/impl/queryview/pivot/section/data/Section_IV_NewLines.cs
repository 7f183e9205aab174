/*
 * Supplies a data section whose constructor hands every argument straight to Section_IV and whose
 * cell lookup refuses every coordinate, so callers must not ask it for cells.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.@base.application.display.matrix;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data
{
    /// <summary>
    /// Adds no fields of its own; getCell is the only member that differs from Section_IV.
    /// </summary>
    public class Section_IV_NewLines : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV
    {
        // The result set has no data cells, so the section starts empty (zero rows and columns).
        public Section_IV_NewLines(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory)
        {
        }

        /// <summary>
        /// Any x and y, in range or not, end in the same exception, and nothing is read from the
        /// row info, column info or result set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(34)]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getCell(int x, int y)
        {
            // The exception has no message, so callers learn only its type.
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException());
        }
    }
}
