// Stand-in for the landscape library's IRouter: a router entry and its route string.
namespace SAPUILandscapeLib
{
    public interface IRouter
    {
        string Router { get; }
    }

    internal class Router : IRouter
    {
        internal Router(string route) => RouterString = route;

        private string RouterString { get; }

        string IRouter.Router => RouterString;
    }
}
