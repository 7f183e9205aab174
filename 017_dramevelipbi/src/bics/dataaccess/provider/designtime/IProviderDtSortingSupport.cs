/*
 * Gives access to two sortings: a design-time one from getSorting and a runtime one from
 * getRuntimeSorting.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
    public interface IProviderDtSortingSupport
    {
        IProviderDtSorting getSorting();

        IProviderDtSorting getRuntimeSorting();
    }
}
