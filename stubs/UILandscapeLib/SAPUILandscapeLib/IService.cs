// Stand-in for the landscape library's IService: one system or reference entry.
namespace SAPUILandscapeLib
{
    public interface IService
    {
        string Uuid { get; }

        string Name { get; }

        EServiceType Type { get; }

        Service Link { get; }

        bool Shortcut { get; }

        IMessageServer MessageServer { get; }

        IRouter Router { get; }

        int Mode { get; }

        int SNCop { get; }

        bool SNCNoSSO { get; }

        string SNCName { get; }

        string Server { get; }

        string SystemID { get; }
    }
}
