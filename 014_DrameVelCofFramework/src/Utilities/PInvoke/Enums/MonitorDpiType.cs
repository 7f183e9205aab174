namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    /// <summary>
    /// Backed by uint because the native call takes an unsigned type; Default shares the value 0
    /// with EffectiveDpi.
    /// </summary>
    public enum MonitorDpiType : uint
    {
        // This dpiType incorporates the scale factor set by the user for the display device
        EffectiveDpi = 0,
        Default = EffectiveDpi,
        AngularDpi = 1,
        MDT_Raw_DPI = 2,
    }
}
