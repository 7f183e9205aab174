/*
 * Holds a static, publicly settable session provider that Nco3Proxy uses to switch into and
 * destroy NCo sessions.
 */
namespace JavaBicsImpl.dramevel.ip.bi.@base.application.service.rfcproxy;

public class RfcProxyGlobals
{
  public static INco3SessionProvider Nco3SessionProvider { get; set; }
}
