/*
 * Static factory methods build validation views of a result set. A grid model is created through
 * its interface's FACTORY with the session anchor found through the result set's selector, then
 * set up from the result set. Text, data and HTML grids are created through their own FACTORY,
 * using the anchor from the model's result set, and are set up with that model. The overloads that
 * take a result set run the model step and then the grid step. The class keeps no state.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
    using dramevel.ip.bi.@base.service.session;
    
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    #pragma warning disable 1591
    
    public class ValidationGridFactory : java.lang.Object
    {
        [LineNumberTable(new byte[] {
            159, 129, 163, 104, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationTextGrid createTextGrid(IResultSet resultSet, bool addScalingFactors)
        {
            // The model has to be set up first, because the text grid reads the result set back
            // out of the model to find its session anchor.
            IRsValidationGridModel model = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory.createGridModel(resultSet, addScalingFactors);
            IRsValidationTextGrid textGrid = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory.createTextGrid(model);
            return textGrid;
        }
        
        [LineNumberTable(new byte[] {
            159, 135, 131, 108, 113, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationGridModel createGridModel(IResultSet resultSet, bool addScalingFactors)
        {
            // The result set must have a selector with a session anchor; the FACTORY needs that
            // anchor to create the model.
            ISessionAnchor anchor = resultSet.getSelector().getSessionAnchor();
            IRsValidationGridModel model = (IRsValidationGridModel) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel.FACTORY.instantiateObject(anchor);
            // The scaling-factor flag is passed through unchanged; the one-argument overload below
            // always passes true.
            model.setup(resultSet, addScalingFactors);
            return model;
        }
        
        [LineNumberTable(new byte[] {
            159, 184, 113, 113, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationTextGrid createTextGrid(IRsValidationGridModel model)
        {
            // The anchor comes from the model's own result set, so the model must already be set
            // up, as createGridModel does, before it is passed in.
            ISessionAnchor anchor = model.getResultSet().getSelector().getSessionAnchor();
            IRsValidationTextGrid textGrid = (IRsValidationTextGrid) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationTextGrid.FACTORY.instantiateObject(anchor);
            textGrid.setup(model);
            return textGrid;
        }
        
        [LineNumberTable(new byte[] {
            40, 113, 113, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationDataGrid createDataGrid(IRsValidationGridModel model)
        {
            ISessionAnchor anchor = model.getResultSet().getSelector().getSessionAnchor();
            // Same steps as the text grid: only the factory and the grid interface differ.
            IRsValidationDataGrid dataGrid = (IRsValidationDataGrid) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationDataGrid.FACTORY.instantiateObject(anchor);
            dataGrid.setup(model);
            return dataGrid;
        }
        
        /// <summary>
        /// Every factory method is static, and this constructor sets up no state.
        /// </summary>
        [LineNumberTable(9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValidationGridFactory()
        {
        }
        
        [LineNumberTable(new byte[] {
            159, 159, 108, 113, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationGridModel createGridModel(IResultSet resultSet)
        {
            ISessionAnchor anchor = resultSet.getSelector().getSessionAnchor();
            IRsValidationGridModel model = (IRsValidationGridModel) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel.FACTORY.instantiateObject(anchor);
            // With no flag, scaling factors are on, so createGridModel(rs) acts like
            // createGridModel(rs, true).
            model.setup(resultSet, true);
            return model;
        }
        
        [LineNumberTable(new byte[] {
            16, 113, 113, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationHtmlGrid createHtmlGrid(IRsValidationGridModel model)
        {
            ISessionAnchor anchor = model.getResultSet().getSelector().getSessionAnchor();
            // Same anchor rule as the other grids: the model's result set must lead to a selector
            // with a session anchor.
            IRsValidationHtmlGrid htmlGrid = (IRsValidationHtmlGrid) dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationHtmlGrid.FACTORY.instantiateObject(anchor);
            htmlGrid.setup(model);
            return htmlGrid;
        }
        
        [LineNumberTable(new byte[] {
            159, 123, 163, 104, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRsValidationDataGrid createDataGrid(IResultSet resultSet, bool addScalingFactors)
        {
            // Each call goes through createGridModel again. To give several grids one model,
            // create the model once and pass it to the overloads that take a model.
            IRsValidationGridModel model = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory.createGridModel(resultSet, addScalingFactors);
            IRsValidationDataGrid dataGrid = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.ValidationGridFactory.createDataGrid(model);
            return dataGrid;
        }
    }
}
