using System;
using System.Globalization;
using System.Windows.Controls;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.BocConnectionsDialog
{

    /// <summary>
    /// Checks that a logon URL is a valid absolute URL. Used as a ValidationRule.
    /// </summary>
    public class BocUrlValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Non-string values pass, leaving type problems to other rules.
            if (!(value is string bocUrl))
                return ValidationResult.ValidResult;
            // Empty input counts as valid here; file and UNC paths are rejected even though they
            // parse as absolute URIs.
            if (string.IsNullOrEmpty(bocUrl) || Uri.TryCreate(bocUrl, UriKind.Absolute, out var uri) && !uri.IsFile && !uri.IsUnc)
                return ValidationResult.ValidResult;

            return new ValidationResult(false, CoLanguageOptions.GetLocalizedText("msg.boc.invalidurl", "Invalid Logon URL"));
        }
    }
}
