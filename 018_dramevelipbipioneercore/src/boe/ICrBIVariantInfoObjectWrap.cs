/*
 * Info object wrap exposing variant and variables XML strings, plus a setter for named custom
 * properties.
 */
namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface ICrBiVariantInfoObjectWrap : ICrInfoObjectWrap
    {
        string VariantXml { get; }
        string VariablesXml { get; }
        void SetCustomProperty(string name, string value);
    }
}
