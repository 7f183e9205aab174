/*
 * Turns the ignoring of null values on or off through two setters, behind a support flag.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvConditionIgnoreNullValues
    {
        void setIgnoreNullValuesActive();
        void setIgnoreNullValuesInActive();
        bool supportsIgnoreNullValues();
    }
}
