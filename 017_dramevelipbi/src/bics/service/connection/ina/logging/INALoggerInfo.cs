/*
 * INFO-severity logger type that forwards each log call, with its message and parameters, to the
 * shared logMessage of INALoggerUtil.
 */
namespace dramevel.ip.bi.bics.service.connection.ina.logging{
    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.service.connection.ina.logging.IINALoggerType"})]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Synchronized)]
    internal sealed class INALoggerInfo : INALoggerUtil, IINALoggerType
    {
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 151, 107})]
  internal  INALoggerInfo() : base(dramevel.ip.bi.@base.service.logging.Severity.INFO)
  {
    
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(new byte[]{159, 156, 137})]
  public  void log(dramevel.ip.bi.@base.application.IApplication application, string message, string[] parameters)
  {
    // Passes the call through unchanged; the INFO severity fixed in the constructor is the only
    // thing this type adds.
    this.logMessage(application, message, parameters);
  }

    }
}
