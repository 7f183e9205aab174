/*
 * Enumerates landscape kinds numbered 0 to 7 in declaration order, with Unknown fixed at 99.
 */
namespace BiControls.SystemReplacement.ViewModel
{
    public enum LandscapeTypes
    {
        LocalBw,
        LocalHana,
        LocalSac,
        SacLive,
        LocalDwc,
        Bip,
        LocalS4Hc,
        Existing,
        Unknown = 99
    }
}
