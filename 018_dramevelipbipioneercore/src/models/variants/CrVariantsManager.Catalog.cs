using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using java.util;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
    public partial class CrVariantsManager
    {
        /// <summary>
        /// The catalog of the variants of a context: for a document stored on the BI platform the
        /// platform's catalog, otherwise the catalog of the variable processor, the single one or
        /// the first of the data providers' processors. Null when the processor keeps none.
        /// </summary>
        private CrVariantCatalog CreateVariantCatalog(string iContextName, VariantContextType iContextType)
        {
            IVariantCatalog catalog;
            if (_variantsWorkingMode != CrVariantMode.Dataprovider && !string.IsNullOrEmpty(ModelApplication.ServerDocumentId))
            {
                catalog = new CrBipVariantCatalog(ModelApplication, iContextType, iContextName);
            }
            else
            {
                IVariableProcessor processor = _variableProcessor;
                if (processor == null && _variableProcessors != null)
                {
                    Iterator iterator = _variableProcessors.values().iterator();
                    if (iterator.hasNext())
                    {
                        processor = (IVariableProcessor)iterator.next();
                    }
                }
                catalog = processor?.getVariantCatalog();
            }

            return catalog == null ? null : new CrVariantCatalog { BicsObject = catalog };
        }
    }
}
