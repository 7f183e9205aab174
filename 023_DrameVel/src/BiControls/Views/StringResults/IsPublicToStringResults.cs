/*
 * Supplies, as a XAML markup extension, one BooltoStringResults object holding the localized
 * public and private version group labels; it is built once per extension instance and returned on
 * each ProvideValue call.
 */
namespace BiControls.Views.StringResults
{
  using System;
  using System.Windows.Markup;
  using DrameVel.Cof.FrameworkExt.UI.Converters;
  using dramevel.ip.bi.pioneer.common.utils;

  /// <summary>
  /// This helper class is a MarkupExtension for exposing string resources for Private and Public Versions
  /// </summary>
  public class IsPublicToStringResults : MarkupExtension
  {
    #region Fields

    private readonly object _parameter;

    #endregion

    #region Constructors

    public IsPublicToStringResults()
    {
      var privateText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Group.Private", "Private Versions");
      var publicText = CoLanguageOptions.GetLocalizedText("lbl.SacVersPane.Group.Public", "Public Versions");
      // The public text is passed first and the private text second, the reverse of the order in
      // which the two lookups run.
      this._parameter = new BooltoStringResults(publicText, privateText);
    }

    #endregion

    #region Methods

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
      return this._parameter;
    }

    #endregion
  }
}
