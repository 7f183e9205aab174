/*
 * Formats an object's name and text for display according to a key/text display mode, which
 * callers can pass in or have read from the UI configuration on each call.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using DrameVel.Cof.Framework;
using dramevel.ip.bi.pioneer.common.Configuration;

namespace dramevel.ip.bi.pioneer.common.utils.display
{
    public class CoDisplayUtils
    {
        public static String GetText(CoeKeyTextDisplay iTextKeyDisplay, ICoNameTextSupport iObject)
        {
            StringBuilder lBuilder;
            String lText = string.Empty;
            String lTextual = string.Empty;

            // A null object yields an empty string in every mode.
            if (iObject != null)
            {
                // The text is fetched only when the chosen mode can show it.
                if (iTextKeyDisplay != CoeKeyTextDisplay.Key)
                    lTextual = ((string.IsNullOrEmpty(iObject.GetText())) ? "" : iObject.GetText());

                // A display name, when the object supports one, takes the place of the plain name.
                String lObjectName = 
                    iObject is ICoDisplayNameSupport ? ((ICoDisplayNameSupport)iObject).GetDisplayName() : iObject.GetName();

                switch (iTextKeyDisplay)
                {
                    case CoeKeyTextDisplay.Key:
                        lText = lObjectName;
                        break;
                    // With text "Revenue" and name "REV" this gives "Revenue [REV]"; empty text
                    // gives just "[REV]".
                    case CoeKeyTextDisplay.TextKey:
                        lBuilder = new StringBuilder(lTextual);
                        if (lBuilder.Length > 0)
                        {
                            lBuilder.Append(" ");
                        }
                        lBuilder.Append("[" + lObjectName + "]");
                        lText = lBuilder.ToString();
                        break;
                    // Mirror of TextKey: "[REV] Revenue", or only "[REV]" when there is no text.
                    case CoeKeyTextDisplay.KeyText:
                        lBuilder = new StringBuilder("[" + lObjectName + "]");
                        if (lTextual.Length > 0)
                        {
                            lBuilder.Append(" ");
                        }
                        lBuilder.Append(lTextual);
                        lText = lBuilder.ToString();
                        break;
                    // Default, Text and any other mode show only the text, which may be empty.
                    case CoeKeyTextDisplay.Default:
                    case CoeKeyTextDisplay.Text:
                    default:
                        lText = lTextual;
                        break;
                }
            }

            return lText;
        }

        public static String GetText(ICoNameTextSupport iObject) { return GetText(CurrentKeyTextDisplay, iObject); }

        public static CoeKeyTextDisplay CurrentKeyTextDisplay 
        { 
            get 
            {
                CoeKeyTextDisplay lDisplayConfig = CoeKeyTextDisplay.Default;

                try
                {
                    // A new configuration object is read on every call; any exception is swallowed
                    // and leaves the Default mode.
                    lDisplayConfig = new UiCommonConfiguration().TextKeyDisplay.Value;
                }
                catch(Exception) { }

                return lDisplayConfig;
            } 
            
            set
            {
                // Writes the mode through a fresh configuration object; unlike the getter, this
                // does not catch errors.
                new UiCommonConfiguration().TextKeyDisplay.Value = value;
            }
        }
    }
}
