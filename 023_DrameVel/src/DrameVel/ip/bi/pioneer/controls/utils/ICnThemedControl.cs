/*
 * Contract for controls that can refresh their appearance to match the current theme.
 */
namespace dramevel.ip.bi.pioneer.controls.utils
{
  public interface ICnThemedControl
  {
    void RefreshAccordingToTheme();
  }
}
