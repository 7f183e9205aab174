/*
 * Derives the WPF flow direction from the current Cof locale. The locale's SapUiLanguage is
 * converted to a CultureInfo, and its TextInfo.IsRightToLeft selects RightToLeft. Every failure
 * path yields LeftToRight: a null locale, a failed conversion or any other exception.
 */
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

using System;
using System.Linq;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    public static class RtlUtilities
    {
        public static FlowDirection FlowDirection
        {
            get
            {
                try
                {
                    var locale = LocalisationGlobals.Locale;
                    if (locale == null)
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, "Unable to create the CultureInfo");
                        return FlowDirection.LeftToRight;
                    }

                    try
                    {
                        // A language whose culture reads right to left gives RightToLeft. A
                        // conversion error is logged with the language and falls through to
                        // LeftToRight.
                        var cultureInfo = LocalisationGlobals.Converter.GetCultureInfoFromLanguage(locale.SapUiLanguage);
                        return cultureInfo.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, ex, "Unable to create the CultureInfo from the Cof locale '{0}'", locale.SapUiLanguage);
                    }

                    return FlowDirection.LeftToRight;
                }
                // We don't want to cause a crash, if this will cause problems - but it should never.
                catch
                {
                    return FlowDirection.LeftToRight;
                }
            }
        }
    }
}
