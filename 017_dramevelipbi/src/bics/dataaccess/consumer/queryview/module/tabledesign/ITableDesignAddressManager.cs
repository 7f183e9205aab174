using System;
using System.Collections.Generic;

using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    /// <summary>
    /// Declares how a table design is addressed. Modifiable points and lines are fetched by integer
    /// coordinates. Semantic points, lines and data cells are derived from characteristics,
    /// members, lines or tuples. Header and group lines can be added, and the operations those
    /// calls return are what getDataCell and createHeaderLineStyleRange take as inputs, so a line
    /// is added before cells or style ranges are addressed through it.
    /// </summary>
    public interface ITableDesignAddressManager  : IMxGridDimension {

        ITableDesignSemanticPointModifiable /*in this case it is allways a Modifiable*/getPoint(int i1, int i2);

        /// <summary>
        /// The four overloads for an i1, i2 pair differ only in whether an IMxGridMatrix and a bool
        /// are also passed.
        /// </summary>
        ITableDesignSemanticPointModifiable getPoint(int i1, int i2, IMxGridMatrix imgm);

        ITableDesignSemanticPointModifiable getPoint(int i1, int i2, IMxGridMatrix imgm, bool b);

        ITableDesignSemanticPointModifiable getPoint(int i1, int i2, bool b);

        bool isModifiablePoint(int i1, int i2);

        bool doesPointHaveOperations(int i1, int i2);

        /// <summary>
        /// Takes an axis and a single index, where the point checks above take an i1, i2 pair.
        /// </summary>
        bool doesLineHaveOperations(TdAxis ta, int i);

        // virtually generates a point (in the semantic meaning)
        ITableDesignSemanticPoint getPoint(IQvCharacteristic iqc);
        ITableDesignSemanticPoint getPoint(IQvCharacteristicMember iqcm);
        ITableDesignSemanticPoint getPoint(ITableDesignSemanticLine itdsl1, ITableDesignSemanticLine itdsl2);


        /// <summary>
        /// Any call to this overload raises a compile-time obsolete warning; the single-argument
        /// overload below does not.
        /// </summary>
        [Obsolete]
        ITableDesignOperationAddLine addHeaderLine(TdAxis ta, TdPosition tp);
        ITableDesignOperationAddLine addHeaderLine(TdAxis ta);
        /// <summary>
        /// The first parameter has the type that addHeaderLine returns, so a header line can be
        /// added and then given a style range in the same chain of calls.
        /// </summary>
        ITableDesignOperationPoint /*<ITdCellStyle>*/ createHeaderLineStyleRange(ITableDesignOperationAddLine itdoal, TdSeperatedArea tsa, ITdCellStyle itcs);

        /// <summary>
        /// The returned tuple operation exposes its characteristic member as
        /// ITableDesignQvCharacteristicMemberVirtual, the type that
        /// getQvCharacteristicMemberByOperationId also returns.
        /// </summary>
        ITableDesignOperationAddLineTuple addGroupLine(IQvCharacteristic iqc, TdPosition tp);



        ITableDesignSemanticDataCell getDataCell(ITableDesignOperationAddLine itdoal1, ITableDesignOperationAddLine itdoal2, params IQvCharacteristicMember[] iqcmarr);

        /// <summary>
        /// When called with no arguments, only this overload applies, and it receives an empty
        /// member array.
        /// </summary>
        ITableDesignSemanticDataCell getDataCell(params IQvCharacteristicMember[] iqcmarr);

        ITableDesignSemanticDataCell getDataCell(ITableDesignOperationAddLine itdoal, params IQvCharacteristicMember[] iqcmarr);

        /// <summary>
        /// The list is untyped, so members are passed as plain objects.
        /// </summary>
        ITableDesignSemanticDataCell getDataCell(TableDesignSemanticDataCellType tdsdct, java.util.List/*<IQvCharacteristicMember>*/ l);


        ITableDesignSemanticLineModifiable getLine(TdAxis ta, int i);

        ITableDesignSemanticLine getLine(IQvCharacteristic iqc);
        ITableDesignSemanticLine getLine(IQvCharacteristicMember iqcm);
        /// <summary>
        /// A call with no arguments matches both params overloads equally and fails to compile, so
        /// pass at least one element or a typed array.
        /// </summary>
        ITableDesignSemanticLine getTupleCombination(params TdPoint[] tparr);
        ITableDesignSemanticLine getTupleCombination(params IQvCharacteristicMember[] iqcmarr);


        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQvCharacteristicMemberVirtual getQvCharacteristicMemberByOperationId(String s);


        ITableDesignSemanticLine createTupleCombination(TableDesignSemanticTupleType tdstt, java.util.Collection /*<IQvCharacteristicMember>*/ c);
        ITableDesignSemanticLine createCharacteristicPresentation(IQvCharacteristic iqc, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        ITableDesignSemanticLine createCharacteristicAttributePresentation(IQvCharacteristic iqc, IQvAttribute iqa, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);

    }
}
