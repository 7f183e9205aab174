/*
 * Chooses which data-section implementation a table design pivot gets. The static create method
 * checks the result set's available data cell count. It returns either a Section_IV_Full or a
 * Section_IV_NewLines, built from the same arguments; neither is a TableDesignSection_IV. The
 * protected constructor only forwards its arguments to Section_IV.
 */
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.display.attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign {
public class TableDesignSection_IV:dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV {
/// <summary>
/// Forwards everything to Section_IV unchanged; create never calls it, so only subclasses reach it.
/// </summary>
protected TableDesignSection_IV(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory) {
}

[IKVM.Attributes.LineNumberTable(new byte[] { 159, 137, 67, 109, 209 })]
public static dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV create(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) {
    // hasDocuments is turned into an int and back into a bool, so the value passed on is exactly
    // hasDocuments.
    int obj;
    if (hasDocuments)
        obj = 1;
    else
        obj = 0;
    // A count above zero, such as 5, selects the full section; a count of zero or less falls
    // through to the new-lines section.
    if (rs.getAvailableDataCellCount() > 0)
        return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV_Full(client, app, rowInfo, columnInfo, rs, obj != 0, cellFactory);
    return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data.Section_IV_NewLines(client, app, rowInfo, columnInfo, rs, obj != 0, cellFactory);
}
}
}
