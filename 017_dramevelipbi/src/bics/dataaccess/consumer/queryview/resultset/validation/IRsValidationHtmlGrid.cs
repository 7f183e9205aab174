/*
 * Declares a validation grid that extends IRsValidationGrid. Its instances come from a custom
 * object factory registered under the pair BICS and VALIDATION_HTML_GRID, and callers hand each
 * grid its model through setup.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
	
	using CustomObjectFactory = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGrid" })]
    public interface IRsValidationHtmlGrid : IRsValidationGrid
	{
		
		// The Signature attribute types this factory to produce IRsValidationHtmlGrid; it is
		// created once, when the interface is initialized.
		[Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/validation/IRsValidationHtmlGrid;>;")]
		static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "VALIDATION_HTML_GRID");

        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory FACTORY;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Reuses the interface's factory, so both names share one factory instance.
                FACTORY = IRsValidationHtmlGrid.FACTORY;
            }
        }
		// Hands the grid the IRsValidationGridModel it works from.
		void setup(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel model);
	}
	
}
