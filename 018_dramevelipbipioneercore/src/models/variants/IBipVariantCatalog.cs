/*
 * A variant catalog that stores each variant together with a cuid, variant XML and variables XML.
 * For each variant it can then return the content, the variables XML and the cuid.
 */
using dramevel.ip.bi.@base.application.variableprocessor.variants;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
    public interface IBipVariantCatalog : IVariantCatalog
    {
        void AddVariant(IVariant iVariant, string iCuid, string iVariantXml, string iVariablesXml);
        /// <summary>
        /// UpdateVariant reports success as a bool, AddVariant returns nothing, and RemoveVariant
        /// returns a string.
        /// </summary>
        bool UpdateVariant(IVariant iVariant, string cuid, string variantXml, string iVariablesXml);
        string RemoveVariant(IVariant iVariant);
        string GetVariantContent(IVariant iVariant);
        string GetBIPVariablesXml(IVariant iVariant);
        string GetVariantCuid(IVariant iVariant);
    }
}
