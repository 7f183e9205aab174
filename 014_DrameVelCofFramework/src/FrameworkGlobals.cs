/*
 * Holds one process-wide application instance, shared through a settable static property.
 */
using DrameVel.Cof.Interfaces;

namespace DrameVel.Cof.Framework {
  public static class FrameworkGlobals {
    public static ICofApplication CofOfficeApplication { get; set; }
  }
}
