/*
 * A core service that reports version data as strings and a production-mode flag, and returns
 * another IVersion for a string through getBwAbapVersion.
 */
namespace dramevel.ip.bi.@base.application.service.version
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.ICoreService" })]
    public interface IVersion : dramevel.ip.bi.@base.service.ICoreService
    {
        string getAdditionalInfo();

        string getDescription();

        string getPatchLevel();

        string getRelease();

        bool isInProductionMode();

        IVersion getBwAbapVersion(string s);
    }
}
