using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    /// <summary>
    /// Tells whether the landscape COM library is registered and has the landscape format enabled.
    /// </summary>
    public class SAPUILandscapeComEnablementChecker
    {
        public bool IsEnabledForCom() => SAPUILandscapeHelper.IsComLandscapeEnabled;
    }
}
