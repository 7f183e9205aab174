// Stand-in for the landscape library's EServiceType: the kinds of service entries.
namespace SAPUILandscapeLib
{
    public enum EServiceType
    {
        EServiceType_None,
        SAPGUI,
        Reference,
        Other,
    }
}
