/*
 * Requires an absolute URL with the https scheme. It treats non-string and empty input as valid,
 * leaving emptiness to other checks.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.BocConnectionsDialog
{

    /// <summary>
    /// Checks that a logon URL uses the HTTPS scheme. Used as a ValidationRule.
    /// </summary>
    public class UriHttpsValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (!(value is string sacUrl))
                return ValidationResult.ValidResult;

            // URL is empty -> no error message
            if (string.IsNullOrEmpty(sacUrl))
                return ValidationResult.ValidResult;

            if (Uri.TryCreate(sacUrl, UriKind.Absolute, out var uri))
            {
                if (uri.Scheme == Uri.UriSchemeHttps)
                    return ValidationResult.ValidResult;

                return new ValidationResult(false, CoLanguageOptions.GetLocalizedText("msg.sac.HttpsUriNeeded", "The URL has to start with https://"));
            }

            return new ValidationResult(false, CoLanguageOptions.GetLocalizedText("msg.boc.invalidurl", "Invalid Logon URL"));
        }
    }
}
