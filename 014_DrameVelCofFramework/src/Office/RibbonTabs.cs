/*
 * Maps each value of an Excel ribbon tab enum and a PowerPoint ribbon tab enum to a localized
 * label. Each case passes a "lbl." text key and an English default to
 * LocalisationGlobals.CofTexts.GetLocalizedText. The two enums share some tabs but each also has
 * tabs of its own, and their numeric values diverge. Any value without a case throws
 * InvalidEnumArgumentException.
 */
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Framework.Office
{
    /// <summary>Ribbon Tabs constants for Excel and PowerPoint are the same</summary>
    public static class RibbonTabs
    {
        /// <summary>
        /// Resolves an Excel ribbon tab. Shared tabs such as Home and Review use the same keys as
        /// the PowerPoint overload, so one text entry serves both applications.
        /// </summary>
        public static string GetRibbonTabLabel(ExcelRibbonTabsEnum ribbonTabsEnum)
        {
            switch (ribbonTabsEnum)
            {
                case ExcelRibbonTabsEnum.TabHome:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabHome", "Home");
                case ExcelRibbonTabsEnum.TabInsert:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabInsert", "Insert");
                // TabDrawingToolsFormat is labelled "Draw" by default in both overloads.
                case ExcelRibbonTabsEnum.TabDrawingToolsFormat:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabDrawingToolsFormat", "Draw");
                case ExcelRibbonTabsEnum.TabPageLayoutExcel:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabPageLayoutExcel", "Page Layout");
                case ExcelRibbonTabsEnum.TabFormulas:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabFormulas", "Formulas");
                case ExcelRibbonTabsEnum.TabData:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabData", "Data");
                case ExcelRibbonTabsEnum.TabReview:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabReview", "Review");
                case ExcelRibbonTabsEnum.TabView:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabView", "View");
                case ExcelRibbonTabsEnum.TabDeveloper:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabDeveloper", "Developer");
                // Thrown for any cast integer outside 0 to 8, the range of the Excel enum.
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Tab name not found");
            }
        }

        /// <summary>
        /// Resolves a PowerPoint ribbon tab. Unlike the Excel overload, it covers the Design,
        /// Transitions, Animations and Slide Show tabs and has no Page Layout, Formulas or Data
        /// cases.
        /// </summary>
        public static string GetRibbonTabLabel(PowerPointRibbonTabsEnum ribbonTabsEnum)
        {
            switch (ribbonTabsEnum)
            {
                case PowerPointRibbonTabsEnum.TabHome:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabHome", "Home");
                case PowerPointRibbonTabsEnum.TabInsert:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabInsert", "Insert");
                case PowerPointRibbonTabsEnum.TabDrawingToolsFormat:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabDrawingToolsFormat", "Draw");
                case PowerPointRibbonTabsEnum.TabDesign:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabDesign", "TabDesign");
                case PowerPointRibbonTabsEnum.TabTransitions:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabTransitions", "Transitions");
                case PowerPointRibbonTabsEnum.TabAnimations:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabAnimations", "Animations");
                case PowerPointRibbonTabsEnum.TabSlideShow:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabSlideShow", "Slide Show");
                case PowerPointRibbonTabsEnum.TabReview:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabReview", "Review");
                case PowerPointRibbonTabsEnum.TabView:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.View", "View");
                case PowerPointRibbonTabsEnum.TabDeveloper:
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.TabDeveloper", "Developer");
                // Thrown for any cast integer outside 0 to 9, the range of the PowerPoint enum.
                default:
                    throw new System.ComponentModel.InvalidEnumArgumentException("Tab name not found");
            }
        }

        /// <summary>
        /// Nine members valued 0 to 8 in declaration order. TabPageLayoutExcel takes the slot that
        /// TabDesign has in the PowerPoint enum.
        /// </summary>
        public enum ExcelRibbonTabsEnum
        {
            TabHome,
            TabInsert,
            TabDrawingToolsFormat ,
            TabPageLayoutExcel,
            TabFormulas,
            TabData,
            TabReview,
            TabView,
            TabDeveloper
        }

        /// <summary>
        /// Ten members valued 0 to 9. Equal names do not have equal numbers here: TabReview is 6 in
        /// the Excel enum but 7 in this one, so casting between the two enums picks the wrong tab.
        /// </summary>
        public enum PowerPointRibbonTabsEnum
        {
            TabHome,
            TabInsert,
            TabDrawingToolsFormat,
            TabDesign,
            TabTransitions,
            TabAnimations,
            TabSlideShow,
            TabReview,
            TabView,
            TabDeveloper
        }
    }
}
