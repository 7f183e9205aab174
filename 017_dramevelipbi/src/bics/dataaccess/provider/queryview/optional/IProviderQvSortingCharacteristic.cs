/*
 * Gets and sets the Visibility of consumer results for a sorted characteristic, as a get/set pair.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvSortingCharacteristic
    {
        void setConsumerResultVisibility(Visibility v);
        Visibility getConsumerResultVisibility();
    }
}
