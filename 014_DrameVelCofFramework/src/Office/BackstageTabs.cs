/*
 * Maps each value of two parallel enums, one for Excel and one for PowerPoint, to a localized
 * label for a backstage tab. Each case calls LocalisationGlobals.CofTexts.GetLocalizedText with a
 * key built as "lbl." plus the enum member name, and an English default text. Both overloads use
 * the same keys and defaults, so a new tab needs a member in both enums and a case in both
 * switches. Any value outside the listed cases makes the method throw
 * InvalidEnumArgumentException.
 */
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Framework.Office
{
    /// <summary>Backstage Tabs constants for Excel and PowerPoint are the same</summary>
    public static class BackstageTabs
    {
        /// <summary>
        /// Resolves an Excel backstage tab. The key follows the member name and not the shown word,
        /// for example TabPublish looks up "lbl.TabPublish" with the default "Export".
        /// </summary>
        public static string GetBackstageTabLabel(ExcelBackstageTabsEnum backstageTabsEnum)
        {
            switch (backstageTabsEnum)
            {
                case ExcelBackstageTabsEnum.TabInfo:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabInfo", "Info");
                case ExcelBackstageTabsEnum.TabOfficeStart:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabOfficeStart", "New");
                case ExcelBackstageTabsEnum.TabRecent:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabRecent", "Open");
                // FileSave and TabSave are separate entries: "Save" for the direct save command,
                // "Save As" for the save tab.
                case ExcelBackstageTabsEnum.FileSave:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FileSave", "Save");
                case ExcelBackstageTabsEnum.TabSave:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabSave", "Save As");
                case ExcelBackstageTabsEnum.TabPrint:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabPrint", "Print");
                case ExcelBackstageTabsEnum.TabShare:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabShare", "Share");
                case ExcelBackstageTabsEnum.TabPublish:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabPublish", "Export");
                case ExcelBackstageTabsEnum.FileClose:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FileClose", "Close");
                // TabHelp is labelled "Account" by default, so searching the texts for a help key
                // finds this entry under its member name.
                case ExcelBackstageTabsEnum.TabHelp:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabHelp", "Account");
                case ExcelBackstageTabsEnum.ApplicationOptionsDialog:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ApplicationOptionsDialog", "Options");
                case ExcelBackstageTabsEnum.TabOfficeFeedback:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabOfficeFeedback", "Feedback");
                // Reached only for values with no case, such as an integer cast like
                // (ExcelBackstageTabsEnum)12. Callers get an exception instead of an empty label.
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Tab name not found");
            }
        }

        /// <summary>
        /// PowerPoint overload that mirrors the Excel one case for case. Changing a key or default
        /// in one switch without the other makes the two applications show different labels for the
        /// same tab.
        /// </summary>
        public static string GetBackstageTabLabel(PowerPointBackstageTabsEnum backstageTabsEnum)
        {
            switch (backstageTabsEnum)
            {
                case PowerPointBackstageTabsEnum.TabInfo:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabInfo", "Info");
                case PowerPointBackstageTabsEnum.TabOfficeStart:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabOfficeStart", "New");
                case PowerPointBackstageTabsEnum.TabRecent:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabRecent", "Open");
                case PowerPointBackstageTabsEnum.FileSave:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FileSave", "Save");
                case PowerPointBackstageTabsEnum.TabSave:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabSave", "Save As");
                case PowerPointBackstageTabsEnum.TabPrint:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabPrint", "Print");
                case PowerPointBackstageTabsEnum.TabShare:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabShare", "Share");
                case PowerPointBackstageTabsEnum.TabPublish:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabPublish", "Export");
                case PowerPointBackstageTabsEnum.FileClose:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FileClose", "Close");
                case PowerPointBackstageTabsEnum.TabHelp:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabHelp", "Account");
                case PowerPointBackstageTabsEnum.ApplicationOptionsDialog:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ApplicationOptionsDialog", "Options");
                case PowerPointBackstageTabsEnum.TabOfficeFeedback:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabOfficeFeedback", "Feedback");
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Tab name not found");
            }
        }

        /// <summary>
        /// Members take the implicit values 0 to 11 in declaration order. Reordering them changes
        /// those numbers for any code that stores or casts them.
        /// </summary>
        public enum ExcelBackstageTabsEnum
        {
            TabInfo,
            TabOfficeStart,
            TabRecent,
            FileSave,
            TabSave,
            TabPrint,
            TabShare,
            TabPublish, // export
            FileClose,
            TabHelp,
            ApplicationOptionsDialog,
            TabOfficeFeedback,
        }

        /// <summary>
        /// Lists the same twelve members in the same order as the Excel enum, so equal names have
        /// equal numeric values.
        /// </summary>
        public enum PowerPointBackstageTabsEnum
        {
            TabInfo,
            TabOfficeStart,
            TabRecent,
            FileSave,
            TabSave,
            TabPrint,
            TabShare,
            TabPublish, // export
            FileClose,
            TabHelp,
            ApplicationOptionsDialog,
            TabOfficeFeedback,
        }
    }
}
