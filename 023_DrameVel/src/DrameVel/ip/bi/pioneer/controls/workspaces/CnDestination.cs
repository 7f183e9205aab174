/*
 * Three destination choices, with underlying values New 0, None 1 and Current 2.
 */
namespace dramevel.ip.bi.pioneer.controls.workspaces
{
  public enum CnDestination
  {
    New,
    None,
    Current
  }
}
