/*
 * Runtime exception carrying only a message text; Nco3Proxy throws it from the cancel delegate of
 * a cancelable function call.
 */
using dramevel.ip.bi.@base.exception;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3CancelException : BIBaseRuntimeException
{
  public Nco3CancelException(string iText)
    : base(iText)
  {
  }
}
