/*
 * Implements IRibbonControl with a given id. Tag and Context are forwarded to a wrapped control
 * when one is supplied.
 */
using Microsoft.Office.Core;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
internal class NativeRibbonControl : IRibbonControl
{
  private readonly IRibbonControl _iRibbonControl;
  private readonly string _id;
  public string Id => _id;
  /// <summary>
  /// With no wrapped control, Tag and Context both return an empty string.
  /// </summary>
  public string Tag => _iRibbonControl == null ? string.Empty : _iRibbonControl.Tag;
  public object Context => _iRibbonControl == null ? string.Empty : _iRibbonControl.Context;

  public NativeRibbonControl(string id, IRibbonControl iRibbonControl)
  {
    _id = id;
    _iRibbonControl = iRibbonControl;
  }
  /// <summary>
  /// Leaves the wrapped control null.
  /// </summary>
  public NativeRibbonControl(string id)
  {
    _id = id;
  }
}
}
