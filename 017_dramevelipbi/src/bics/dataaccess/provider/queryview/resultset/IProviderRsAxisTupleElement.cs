/*
 * Each tuple element returns its characteristic member.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    public interface IProviderRsAxisTupleElement
    {
        IProviderQvCharacteristicMemberBase getCharacteristicMember();
    }
}
