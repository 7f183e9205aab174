// Stand-in for the landscape library's IMessageServer: a message server entry.
namespace SAPUILandscapeLib
{
    public interface IMessageServer
    {
        string Uuid { get; }
        string Name { get; }
        string Description { get; }
        string Host { get; }
        int Port { get; }
        IRouter Router { get; }
    }
}
