/*
 * Separates accepting an ISystemInfo through a method from owning one as a read-write property.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
  public interface ICnSystemInfoApplicable
  {
    void ApplySystemInfo(ISystemInfo iSystemInfo);
  }

  public interface ICnSystemInfoOwner
  {
    ISystemInfo SystemInfo { get; set; }
  }
}
