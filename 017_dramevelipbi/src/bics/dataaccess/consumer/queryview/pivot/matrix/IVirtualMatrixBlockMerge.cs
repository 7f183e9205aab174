namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix
{
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.application.display.attributes;
    using dramevel.ip.bi.@base.application.display.matrix;
    using dramevel.ip.bi.@base.service.objectfactory;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
    using IKVM.Attributes;
    
    
    [Implements(new string[] {
                "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix"})]
    public interface IVirtualMatrixBlockMerge : IVirtualMatrix, IMxGridMatrix
    {
        
        // Instances come from this factory, keyed by BICS and PIVOT_MATRIX_BLOCK_MERGE, rather
        // than from a constructor.
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/b" +
            "ics/dataaccess/consumer/queryview/pivot/matrix/IVirtualMatrixBlockMerge;>;")]
        static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_MATRIX_BLOCK_MERGE");

        void setup(GenericClientType gct, IPivotCellFactory ipcf);

        void setSection_I(IVirtualMatrix ivm);

        void setDropObjectForBlankSectionII(object o);

        void setSection_II(IVirtualMatrix ivm);

        void setSection_II_hidden(IVirtualMatrix ivm);

        void setDropObjectForBlankSectionIII(object o);

        void setSection_III(IVirtualMatrix ivm);

        void setSection_III_hidden(IVirtualMatrix ivm);

        void setSection_IV(IVirtualMatrix ivm);
        
        [HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// This shares the interface's factory instance rather than creating another one.
            /// </summary>
            public static readonly CustomObjectFactory FACTORY = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrixBlockMerge.FACTORY;
            private __Fields()
            {
            }
        }
    }
}
