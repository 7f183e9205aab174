// Stand-in for the landscape library's IItem: a folder entry that points at a service.
namespace SAPUILandscapeLib
{
    public interface IItem
    {
        IService Service { get; }
    }

    internal class Item : IItem
    {
        public IService Service { get; set; }
    }
}
