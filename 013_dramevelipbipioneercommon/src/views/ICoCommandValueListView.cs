/*
 * A command view that can also build a value list.
 */
namespace dramevel.ip.bi.pioneer.common.views
{
    public interface ICoCommandValueListView : ICoCommandView, ICoCommandViewBase
    {
        void CreateValueList();
    }
}
