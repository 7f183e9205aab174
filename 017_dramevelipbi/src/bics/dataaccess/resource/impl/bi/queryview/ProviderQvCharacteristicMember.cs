/*
 * Adds the query-view member interface to the selector characteristic member, passing the id and
 * characteristic straight through with no behaviour of its own.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    public class ProviderQvCharacteristicMember : ProviderCharacteristicMember, IProviderQvCharacteristicMember
    {
        public ProviderQvCharacteristicMember(int sid, ProviderCharacteristic characteristic) : base(sid, characteristic)
        {
        }
    }
}
