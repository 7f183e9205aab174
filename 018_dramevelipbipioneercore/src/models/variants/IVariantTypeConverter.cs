/*
 * Turns a variant into a user variant, or into a public variant under a given name. Each call
 * returns an IVariant.
 */
using dramevel.ip.bi.@base.application.variableprocessor.variants;

namespace dramevel.ip.bi.pioneer.core.models.variants
{
    /// <summary>
    /// Interface for converting variant types
    /// </summary>
    public interface IVariantTypeConverter
    {
        IVariant ConvertToUserVariant(IVariant iVariant);

        IVariant ConvertToPublicVariant(IVariant iVariant, string iName);
    }
}
