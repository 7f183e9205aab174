/*
 * Enumerates two modes, Display and Edit, with underlying values 0 and 1.
 */
namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
  public enum DisplayMode
  {
    Display,
    Edit
  }
}
