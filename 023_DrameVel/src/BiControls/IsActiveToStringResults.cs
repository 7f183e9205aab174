/*
 * Supplies, as a XAML markup extension, one BooltoStringResults object holding the localized
 * deactivate and activate rule button texts; it is built once in the constructor and the same
 * instance is returned on every ProvideValue call.
 */
namespace BiControls
{
  using System;
  using System.Windows.Markup;
  using DrameVel.Cof.FrameworkExt.UI.Converters;
  using dramevel.ip.bi.pioneer.common.utils;

  /// <summary>
  /// This helper class provides strings for IsActive State Deactivate/Active
  /// </summary>
  public class IsActiveToStringResults : MarkupExtension
  {
    private readonly object _parameter;

    public IsActiveToStringResults()
    {
      var labelText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Deactivate", "Deactivate Rule");
      var errorText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Active", "Activate Rule");
      // The deactivate text is passed first and the activate text second.
      this._parameter = new BooltoStringResults(labelText, errorText);
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return this._parameter;
    }
  }
}
