/*
 * Reads the Office version and the current user's Office and Windows visual themes.
 * GetVersionFromApplicationVersion maps an application version string to OfficeVersionEnum.
 * GetActiveOfficeTheme uses that value to choose a registry key, value name and default, then
 * turns the stored integer into an OfficeThemeEnum through one of three mapping methods.
 * GetActiveWindowsTheme reads the ThemeManager key and, when no visual theme is active, queries
 * the high-contrast settings through SystemParametersInfo, marshalling the struct via an unmanaged
 * buffer.
 */
using DrameVel.Cof.Core.ServiceAdapter;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Core.Office
{
    /// <summary>
    /// Represents utils class for Microsoft Office.
    /// </summary>
    public class OfficeUtils
    {        
        #region Enum

        /// <summary>
        /// Win32 action codes passed as uiAction to SystemParametersInfo; the code here passes only
        /// SPI_GETHIGHCONTRAST.
        /// </summary>
        public enum AccessType : uint
        {
            SPI_GETHIGHCONTRAST = 0x42,
            SPI_SETHIGHCONTRAST = 0x43,
            SPI_GETSCREENREADER = 0x46,
            SPI_SETSCREENREADER = 0x47,
            SPI_GETFILTERKEYS = 0x32,
            SPI_SETFILTERKEYS = 0x33,
            SPI_GETTOGGLEKEYS = 0x34,
            SPI_SETTOGGLEKEYS = 0x35,
            SPI_GETMOUSEKEYS = 0x36,
            SPI_SETMOUSEKEYS = 0x37,
            SPI_GETSHOWSOUNDS = 0x38,
            SPI_SETSHOWSOUNDS = 0x39,
            SPI_GETSTICKYKEYS = 0x3A,
            SPI_SETSTICKYKEYS = 0x3B,
            SPI_GETACCESSTIMEOUT = 0x3C,
            SPI_SETACCESSTIMEOUT = 0x3D,
            SPI_GETSERIALKEYS = 0x3E,
            SPI_SETSERIALKEYS = 0x3F,
            SPI_GETSOUNDSENTRY = 0x40,
            SPI_SETSOUNDSENTRY = 0x41
        }

        /// <summary>
        /// Values for the fWinIni argument; SPIF_SENDWININICHANGE and SPIF_SENDCHANGE share one
        /// value, and the read here passes SPIF_NONE.
        /// </summary>
        public enum WinIniFlags : int
        {
            SPIF_NONE = 0x0000,
            SPIF_UPDATEINIFILE = 0x0001,
            SPIF_SENDWININICHANGE = 0x0002,
            SPIF_SENDCHANGE = 0x0002
        }

        /// <summary>
        /// Bit flags of the high-contrast struct's dwFlags field; HCF_HIGHCONTRASTON has the same
        /// value as the mask tested in IsActiveWindowsTheme_AccessibilityTheme.
        /// </summary>
        public enum HighContrastFlags : int
        {
            HCF_HIGHCONTRASTON = 0x00000001,
            HCF_AVAILABLE = 0x00000002,
            HCF_HOTKEYACTIVE = 0x00000004,
            HCF_CONFIRMHOTKEY = 0x00000008,
            HCF_HOTKEYSOUND = 0x00000010,
            HCF_INDICATOR = 0x00000020,
            HCF_HOTKEYAVAILABLE = 0x00000040
        }

        #endregion Enum

        /// <summary>
        /// SetLastError = true lets the Win32 error code of a failed call be read afterwards
        /// through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("User32.DLL", SetLastError = true, CharSet = CharSet.Auto)]
        static extern public Boolean SystemParametersInfo(AccessType uiAction, UInt32 uiParam, IntPtr pvParam, WinIniFlags fWinIni);

        // Declaration for HandleExceptionService
        public IHandleExceptionService HandleExceptionService
        { get; set; }

        #region Ctors

        /// <summary>
        /// Each instance builds its own HandleExceptionService; the public setter lets callers
        /// replace it.
        /// </summary>
        public OfficeUtils()
        {
            HandleExceptionService = new HandleExceptionService();
        }

        #endregion Ctors

        /// <summary>
        /// Get the OfficeVersion according to the Version of the AplicationLevel
        /// </summary>
        /// <param name="iApplicationVersion"></param>
        /// <returns></returns>
        public OfficeVersionEnum GetVersionFromApplicationVersion(string iApplicationVersion)
        {
            ILogCategory logCategory = FrameworkLogCategory.Default;

            // The process path and file version are looked up only when debug logging is on for
            // the category, so normal runs skip the process query.
            if (TraceLog.IsLogEnabled(logCategory, LogLevel.Debug))
            {
                string processFileName = Process.GetCurrentProcess().MainModule.FileName;

                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(processFileName);
                string ibit = Environment.Is64BitProcess ? "64" : "32";

                TraceLog.Debug(logCategory, "Office Application FileName: " + processFileName);
                TraceLog.Debug(logCategory, "Office Application Version: " + fvi.FileVersion + " " + ibit + "bit");
            }
            try
            {
                // Only the leading characters are checked, so "16.0.4266" gives Office2016 and
                // "11.0" falls to the default branch. A null string throws here, and the catch
                // passes the exception to HandleExceptionService before the method still returns
                // Office2010.
                if (iApplicationVersion.StartsWith("12"))
                    return OfficeVersionEnum.Office2007;
                else if (iApplicationVersion.StartsWith("14"))
                    return OfficeVersionEnum.Office2010;
                else if (iApplicationVersion.StartsWith("15"))
                    return OfficeVersionEnum.Office2013;
                else if (iApplicationVersion.StartsWith("16"))
                    return OfficeVersionEnum.Office2016;
                else
                {
                    // Unknown prefixes are logged as errors but still give Office2010, the same
                    // value returned after an exception.
                    string message = string.Format("Unknown Office Version: '{0}'", iApplicationVersion);
                    TraceLog.Error(logCategory, message);

                    // Set office 2010 by default
                    return OfficeVersionEnum.Office2010;
                }
            }
            catch (Exception ex)
            {
                HandleExceptionService.ProcessUnhandledException(ex, "Unknown Office Version: ");
            }

            // Set office 2010 by default
            return OfficeVersionEnum.Office2010;
        }

        /// <summary>
        /// Get Active Theme of the given Office Version.
        /// </summary>
        /// <param name="iOfficeVersion"></param>
        /// <returns></returns>
        public OfficeThemeEnum GetActiveOfficeTheme(OfficeVersionEnum iOfficeVersion)
        {
            // Default status
            OfficeThemeEnum officeTheme = OfficeThemeEnum.None;

            // Only office 2007 and above
            if (iOfficeVersion > OfficeVersionEnum.Office2003)
            {
                // The default returned by the registry read when the value is absent, translated
                // later by the same mapping the branch uses. For example, 3 through
                // GetOffice16ThemeFromRegistryValue gives Office2016_colorful, and 2 for the 14.0
                // key gives Office2007_silver.
                int iDefaultThemeColor;

                // Office version according config
                string versionPath;

                // "Theme" is the value name for the 12.0 and 14.0 keys; the two newer branches
                // replace it with "UI Theme".
                string stValueName = "Theme";

                // Branches test from the newest version down, so each version takes the first
                // branch whose lower bound it exceeds. Office2016 gives "\\16.0", Office2013
                // "\\15.0", Office2010 "\\14.0", and Office2007 falls through to "\\12.0".
                if (iOfficeVersion > OfficeVersionEnum.Office2013)
                {
                    versionPath = "\\16.0";
                    iDefaultThemeColor = 3; // Colourful
                    stValueName = "UI Theme";
                }
                else if (iOfficeVersion > OfficeVersionEnum.Office2010)
                {
                    versionPath = "\\15.0";
                    // With no stored value, 0 comes back and GetOffice15ThemeFromRegistryValue
                    // maps it to Office2013_lightGray.
                    iDefaultThemeColor = 0; // Colourful
                    stValueName = "UI Theme";
                }
                else if (iOfficeVersion > OfficeVersionEnum.Office2007)
                {
                    versionPath = "\\14.0";
                    iDefaultThemeColor = 2; // Silver
                }
                else
                {
                    versionPath = "\\12.0";
                    iDefaultThemeColor = 1; // Blue
                }

                // For Office2016 this builds "Software\\Microsoft\\Office\\16.0\\Common", which
                // GetOfficeThemeValueFromRegistry opens under HKEY_CURRENT_USER.
                string stKeyLocation = "Software\\Microsoft\\Office" + versionPath + "\\Common";

                // Any exception from the read or the mapping, such as a stored value that isn't an
                // integer, is swallowed and leaves the theme as None.
                try
                {
                    int iValue = GetOfficeThemeValueFromRegistry(stKeyLocation, stValueName, iDefaultThemeColor);

                    if (iOfficeVersion > OfficeVersionEnum.Office2013)
                    {
                        officeTheme = GetOffice16ThemeFromRegistryValue(iValue);
                    }
                    else if (iOfficeVersion > OfficeVersionEnum.Office2010)
                    {
                        officeTheme = GetOffice15ThemeFromRegistryValue(iValue);
                    }
                    else
                    {
                        // Office2010 and Office2007 share the older 1-to-3 mapping, so both
                        // produce Office2007_* members.
                        officeTheme = GetOfficeThemeFromRegistryValue(iValue);
                    }
                }
                catch
                {
                }
            }

            // Office2003 and lower never reach the registry and return None.
            return officeTheme;
        }

        /// <summary>
        /// Get Active Windows Theme. Always the Windows theme.
        /// </summary>
        /// <returns></returns>
        public WindowsThemeEnum GetActiveWindowsTheme()
        {
            // Default status
            WindowsThemeEnum activeWindowsTheme = WindowsThemeEnum.None;

            // Opened read-only under HKEY_CURRENT_USER; if the key is missing, the method returns
            // None without further checks.
            RegistryKey usedRegistryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\ThemeManager", false);

            if (null != usedRegistryKey)
            {
                // Check first for standard themes, then fontsize
                if ("1" == (string)usedRegistryKey.GetValue("ThemeActive"))
                {
                    switch ((string)usedRegistryKey.GetValue("ColorName"))
                    {
                        // A missing ColorName keeps None, whereas any unlisted non-null name
                        // becomes WindowsClassic.
                        case null:

                            break;

                        case "NormalColor":

                            activeWindowsTheme = WindowsThemeEnum.XPBlue;
                            break;

                        case "HomeStead":

                            activeWindowsTheme = WindowsThemeEnum.XPGreen;
                            break;

                        case "Metallic":

                            activeWindowsTheme = WindowsThemeEnum.XPSilver;
                            break;

                        default:

                            // if ColorName is in blacklist - must be set to regularTheme
                            activeWindowsTheme = WindowsThemeEnum.WindowsClassic;
                            break;
                    }
                }
                else
                {
                    // ThemeActive string is set to 0

                    // Check the accessibility theme
                    string rThemeName = "";
                    // The scheme name is filled only when high contrast is on; otherwise the
                    // method returns None.
                    if (true == IsActiveWindowsTheme_AccessibilityTheme(ref rThemeName))
                    {
                        switch (rThemeName)
                        {
                            case "High Contrast Black":

                                activeWindowsTheme = WindowsThemeEnum.HighContrastBlack;
                                break;

                            case "High Contrast White":

                                activeWindowsTheme = WindowsThemeEnum.HighContrastWhite;
                                break;

                            case "High Contrast #1":

                                activeWindowsTheme = WindowsThemeEnum.HighContrast_1;
                                break;

                            case "High Contrast #2":

                                activeWindowsTheme = WindowsThemeEnum.HighContrast_2;
                                break;

                            // Scheme names other than the four listed map to None even though high
                            // contrast is on.
                            default:

                                // Accessibility style not supported, reset it
                                activeWindowsTheme = WindowsThemeEnum.None;
                                break;
                        }
                    }
                }
            }

            return activeWindowsTheme;
        }

        #region GetOfficeThemeFromRegistry

        /// <summary>
        /// Get  Office theme in registry.
        /// </summary>
        /// <param name="iKeyName"></param>
        /// <param name="iValueName"></param>
        /// <param name="iDefaultValue"></param>
        /// <returns></returns>
        private int GetOfficeThemeValueFromRegistry(string iKeyName, string iValueName, int iDefaultValue)
        {
            // Null or empty key and value names return the default without touching the registry.
            if (string.IsNullOrEmpty(iKeyName))
            {
                return iDefaultValue;
            }

            if (string.IsNullOrEmpty(iValueName))
            {
                return iDefaultValue;
            }

            RegistryKey registry = Registry.CurrentUser.OpenSubKey(iKeyName, false);
            if (registry == null)
            {
                return iDefaultValue;
            }

            // GetValue returns iDefaultValue when the value doesn't exist; an existing value of a
            // non-integer type makes the cast throw, and the exception reaches the caller.
            int lValue = (int)registry.GetValue(iValueName, iDefaultValue);

            return lValue;
        }

        /// <summary>
        /// Get office theme from registry value.
        /// </summary>
        /// <param name="iValue"></param>
        /// <returns></returns>
        private OfficeThemeEnum GetOfficeThemeFromRegistryValue(int iValue)
        {
            OfficeThemeEnum activeOfficeTheme = OfficeThemeEnum.None;

            // Values for blue, silver, black
            switch (iValue)
            {
                // Only 1, 2 and 3 are mapped; any other value gives None.
                case 1:
                    activeOfficeTheme = OfficeThemeEnum.Office2007_blue;
                    break;

                case 2:
                    activeOfficeTheme = OfficeThemeEnum.Office2007_silver;
                    break;

                case 3:
                    activeOfficeTheme = OfficeThemeEnum.Office2007_black;
                    break;

                default:
                    activeOfficeTheme = OfficeThemeEnum.None;
                    break;
            }

            return activeOfficeTheme;
        }

        /// <summary>
        /// Get office theme from office15 version registry value.
        /// </summary>
        /// <param name="registryValue"></param>
        /// <returns></returns>
        static private OfficeThemeEnum GetOffice15ThemeFromRegistryValue(int registryValue)
        {
            // Values other than 0, 1 and 2 return None.
            switch (registryValue)
            {
                case 0:

                    return OfficeThemeEnum.Office2013_lightGray;

                case 1:

                    return OfficeThemeEnum.Office2013_darkGray;

                case 2:

                    return OfficeThemeEnum.Office2013_white;
            }

            return OfficeThemeEnum.None;
        }

        /// <summary>
        /// Get office theme from office 2016 version registry value.
        /// </summary>
        /// <param name="registryValue"></param>
        /// <returns></returns>
        static private OfficeThemeEnum GetOffice16ThemeFromRegistryValue(int registryValue)
        {
            // Only 3 through 7 are mapped: for example, a stored 4 gives Office2016_darkGray and 0
            // gives None.
            switch (registryValue)
            {
                case 3:

                    return OfficeThemeEnum.Office2016_colorful;                               
                case 4:

                    return OfficeThemeEnum.Office2016_darkGray;
                case 5:

                    return OfficeThemeEnum.Office2016_black;
                case 6:

                    return OfficeThemeEnum.Office2016_white;
                case 7:

                    return OfficeThemeEnum.Office2016_systemSettings;
            }

            return OfficeThemeEnum.None;
        }

        #endregion GetOfficeThemeFromRegistry

        /// <summary>
        /// Get Windows accessibility theme.
        /// </summary>
        /// <param name="rThemeName"></param>
        /// <returns></returns>
        private bool IsActiveWindowsTheme_AccessibilityTheme(ref string rThemeName)
        {

            // The high-contrast query needs cbSize to hold the struct's size before the call;
            // Marshal.SizeOf measures the unmanaged layout, not the managed one.
            structHIGHCONTRAST lHighContrast = new structHIGHCONTRAST();
            int lSize = Marshal.SizeOf(lHighContrast);
            lHighContrast.cbSize = Convert.ToUInt32(lSize);

            // The struct goes in and comes back boxed as object, so the result is cast back to
            // structHIGHCONTRAST.
            lHighContrast = (structHIGHCONTRAST)CallSystemParametersInfo(lHighContrast,
                lSize, AccessType.SPI_GETHIGHCONTRAST, WinIniFlags.SPIF_NONE);

            // Tests the lowest bit of dwFlags, the same value as
            // HighContrastFlags.HCF_HIGHCONTRASTON. For example, dwFlags 0x3 has that bit set and
            // returns true with the scheme name, while 0x2 returns false.
            int mask = 0x01;
            if ((lHighContrast.dwFlags & mask) == mask)
            {
                rThemeName = lHighContrast.lpszDefaultScheme;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies a struct into a newly allocated unmanaged buffer of iStructSize bytes, lets
        /// SystemParametersInfo fill it in place, and copies the buffer back into a new object of
        /// the same runtime type before freeing it. iStructSize also goes to the API as uiParam.
        /// </summary>
        private object CallSystemParametersInfo(object iStruct, int iStructSize, AccessType iAccessType, WinIniFlags iIniFlag)
        {
            IntPtr lStructureData = Marshal.AllocHGlobal(iStructSize);
            // fDeleteOld is false because the buffer is newly allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(iStruct, lStructureData, false);
            SystemParametersInfo(iAccessType, Convert.ToUInt32(iStructSize), lStructureData, iIniFlag);

            // The copy back has to happen before FreeHGlobal, because the buffer is no longer
            // valid after it is freed.
            object lresult = Marshal.PtrToStructure(lStructureData, iStruct.GetType());
            Marshal.FreeHGlobal(lStructureData);

            return lresult;
        }
    }
}
