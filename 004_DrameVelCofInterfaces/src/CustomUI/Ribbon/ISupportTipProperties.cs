/*
 * Two settable tip strings, Screentip and Supertip.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportTipProperties
    {
        string Screentip { get; set; }

        string Supertip { get; set; }
    }
}
