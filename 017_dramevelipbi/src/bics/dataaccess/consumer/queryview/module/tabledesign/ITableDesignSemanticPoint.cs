/*
 * A semantic point that can be given text, a style, a comment or a style over a range; each setter
 * returns an ITableDesignOperationPoint. It also exposes the lines running through it and its
 * point locations, and inherits the text, comment and style properties from the provider
 * interfaces.
 */
using System;

using dramevel.ip.bi.@base.application.display.matrix;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;



namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign {
    public interface ITableDesignSemanticPoint : ITableDesignSemanticAddress, ITableDesignPropertyProviderText, ITableDesignPropertyProviderStyle {

        ITableDesignOperationPoint /*<String>*/ setText(String s);
        ITableDesignOperationPoint /*<ITdCellStyle>*/ setStyle(ITdCellStyle itcs);
        ITableDesignOperationPoint /*<String>*/ setComment(String s);

        ITableDesignSemanticLine getLine(TdAxis ta);
        ITableDesignSemanticLine getPrimaryLine();
        ITableDesignSemanticLine getSecondaryLine();

        java.util.Set /*<TdPoint>*/ getPointLocations();

        /// <summary>
        /// The two overloads differ only in the axis type, which matches getRangeAxis and
        /// getRangeGenericAxis on the returned operation.
        /// </summary>
        ITableDesignOperationPoint /*<ITdCellStyle>*/ setStyleRange(ITdCellStyle itcs, TdSeperatedArea tsa, TdAxis ta);
        ITableDesignOperationPoint /*<ITdCellStyle>*/ setStyleRange(ITdCellStyle itcs, TdSeperatedArea tsa, TdGenericAxis tga);

        /// <summary>
        /// Returns ITableDesignContextPoint while ITableDesignSemanticAddress.getContext returns
        /// ITableDesignContext, so an implementer must provide both, at least one explicitly.
        /// </summary>
        ITableDesignContextPoint getContext();
    }
}
