/*
 * Builds the ribbon for the PowerPoint side of the add-in by overriding hooks of
 * OfficeRibbonConfigurator. CreateRibbon creates the analysis tab, and _CreateRibbon adds its
 * groups in a fixed order. When the DisplayAdvancedTab setting is on, it also builds an advanced
 * tab. Each control that must later change state is registered with AddControlToDictionary under
 * its command name, and that dictionary, mControls, is what CreateRibbon returns. AppendToGroup
 * strips the ribbon id from a group's id to find the bare group name, then adds the PowerPoint
 * buttons for the Insert Component and Tools groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    /// <summary>
    /// This class pertains to the presentation ribbon for the add-in
    /// </summary>  
    public class PptRibbonConfigurator : OfficeRibbonConfigurator
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="iFactory">Ribbon factory instance</param>
        /// <param name="iCustomUiLanguageUpdateService">Ribbon localization service</param>
        public PptRibbonConfigurator(IRibbonFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService) : base(iFactory, iCustomUiLanguageUpdateService) 
        { 
            // This runs in the constructor, before any group is built, because AppendToGroup later
            // removes this id from group ids to recover the bare group name; String.Replace throws
            // if the value to remove is null or empty, so it must be set.
            _ribbonFactory.RibbionId = AO_Ribbon_Analysis;
        }

        /// <summary>
        /// Command in recent query list
        /// </summary>
        protected override String InsertQueryFromRecentListCommand
        {
            // The recent-list insert command is taken from the shared constant instead of a
            // PowerPoint-specific value.
            get { return CoSharedConstants.COMMAND_INSERT_QUERY_FROM_RECENT_LIST; }
        }

        /// <summary>
        ///  Creates the COF ribbon tabb keytip. 
        /// </summary>
        /// <value>
        /// The keytip.
        /// </value>
        protected override string RibbonTabKeytip
        {
            // This is a fixed keytip string for the tab and is not localized, unlike the button
            // texts.
            get { return "PAO"; }
        }

        /// <summary>
        /// Language key of prompts for document
        /// </summary>
        protected override string PromptsForDocumentTextKey
        {
            // Only the translation key is returned here, not the translated text.
            get { return "btn.rbn.prompts.ps"; }
        }

        /// <summary>
        /// PowerPoint doesn't support this functionality (yet)
        /// </summary>
        protected override bool AddGroupMembersEntries
        {
            // This is a constant false with no configuration check, so it is the same for every
            // presentation.
            get { return false; }
        }

        /// <summary>
        /// PowerPoint doesn't support this functionality (yet)
        /// </summary>
        protected override bool AddInsertFormulaDataSource
        {
            // This is a constant false, like AddGroupMembersEntries.
            get { return false; }
        }

        /// <summary>
        /// Builds the presentation ribbon.
        /// </summary>
        /// <returns>
        /// List of ribbon entries
        /// </returns>
        protected override Dictionary<String, List<RibbonEntry>> CreateRibbon()
        {
            // The tab is created first so that _CreateRibbon has something to add groups to.
            IRibbonTabControl analysisTab = CreateAnalysisTab();
            // Every group-building call registers its controls through AddControlToDictionary as a
            // side effect, so mControls is only complete after this call returns.
            _CreateRibbon(analysisTab);
            // The return value is the shared mControls field filled during the build, keyed by
            // command name, not a newly built dictionary.
            return mControls;
        }

        /// <summary>
        /// Adds the groups to the analysis tab and, if configured, creates the advanced tab.
        /// </summary>
        /// <typeparam name="T">A type that can construct presentation ribbon tabs</typeparam>
        /// <param name="analysisTab">The analysis tab the groups are added to</param>
        private void _CreateRibbon<T>(T analysisTab)
        {
            // The generic parameter is cast back with as; if T is not an IRibbonTabControl, atab
            // is null and the first Add throws a NullReferenceException.
            var atab = analysisTab as IRibbonTabControl;

            // Groups are added in this order: data source, actions, data analysis, display, insert
            // component, tools, presentation and then help.
            atab.Add(CreateDataSourceGroup());
            atab.Add(CreateActionsGroup());

            atab.Add(CreateDataAnalysisGroup());
            atab.Add(CreateDisplayGroup());

            atab.Add(CreateInsertComponentGroup());
            atab.Add(CreateToolsGroup());

            atab.Add(CreatePresentationGroup());
            // The help button is registered under this PowerPoint help command name rather than
            // under its own control id, GROUP_HELP_ONLINE_HELP.
            atab.Add(CreateHelpGroup("dramevel.ip.bi.pioneer.core.command.PptAnalysisHelpLaunch"));

            // A new configuration object is read each time the ribbon is built, so a changed
            // setting only takes effect on the next build.
            var diag1 = new TraceFrameworkConfiguration().DisplayAdvancedTab.Value;
            // The value is logged before the branch, so the log records it whether or not the
            // advanced tab is shown.
            TraceLog.Info(LoaderLogCategory.Default, "Value of DisplayAdvancedTab setting: " + diag1, new object[] { });
            if (diag1)
            {
                // The three advanced groups go on the tab returned here, not on analysisTab.
                var advancedTab = CreateAdvancedTab();
                advancedTab.Add(CreateWorkspaceGroup());
                advancedTab.Add(CreateLauncherFileGroup());
                advancedTab.Add(CreateSupportGroup());
            }
        }

        /// <summary>
        /// This override does nothing except read the group id into a local that is never used.
        /// </summary>
        protected override void PrependToGroup(IRibbonGroupControl iGroup)
        {
            // no PowerPoint specific content to be placed before existing content of a ribbon group
            var diag1 = iGroup.Id;
        }

        /// <summary>
        /// Appends the to group.
        /// </summary>
        /// <param name="iGroup">The i group.</param>
        protected override void AppendToGroup(IRibbonGroupControl iGroup)
        {
            // For example, a group whose Id is RibbionId followed by GROUP_TOOLS reduces to
            // GROUP_TOOLS. Replace removes every occurrence of the id, not just a leading one.
            var grpId = iGroup.Id.Replace(_ribbonFactory.RibbionId, String.Empty);

            // Any group other than these two gets nothing appended.
            switch (grpId)
            {
                case GROUP_INSERT_COMPONENT:
                    FillInsertComponentGroup(iGroup);
                    break;
                case GROUP_TOOLS:
                    FillToolsGroup(iGroup);
                    break;
            }
        }

        private void FillInsertComponentGroup(IRibbonGroupControl iGroup)
        {
            // The group icon is the same image as its Insert Chart button.
            iGroup.Image = GetImage("insert_chart", CoSharedImageList.ImageSizesEnum.Image32x32);

            //Button Insert Chart
            IRibbonButtonControl lomButtonInsertChart = this._ribbonFactory.CreateButton(CoSharedConstants.COMMAND_INSERT_CHART);
            lomButtonInsertChart.Size = SizePropertyEnum.normal;
            lomButtonInsertChart.Label = CoLanguageOptions.GetLocalizedText("btn.RibbonInsertChart", "Insert Chart");
            lomButtonInsertChart.Screentip = CoLanguageOptions.GetLocalizedText("btn.RibbonInsertChart.scTip", "Insert Chart");
            lomButtonInsertChart.Supertip = CoLanguageOptions.GetLocalizedText("btn.RibbonInsertChart.sTip", "Insert dynamic chart");
            lomButtonInsertChart.KeyTip = "IC";
            lomButtonInsertChart.Image = GetImage("insert_chart", CoSharedImageList.ImageSizesEnum.Image32x32);

            // The flags name the properties of this entry that are marked for later update: text,
            // enabled state and visibility.
            this.AddControlToDictionary(CoSharedConstants.COMMAND_INSERT_CHART, new RibbonEntry(lomButtonInsertChart, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iGroup.AddControl(lomButtonInsertChart);

            // The same string literal is used both to create the gallery and as its dictionary
            // key, so the two must stay identical.
            IRibbonGalleryControl galInfoField = this._ribbonFactory.CreateGallery("dramevel.ip.bi.core.command.InsertCatalogField");
            galInfoField.Label = CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.lbl", "Info Field");
            galInfoField.Screentip = CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.scTip", "Insert Info Field");
            galInfoField.Supertip = CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.sTip", "Insert information about data sources such as name and last data update");
            galInfoField.KeyTip = "II";
            galInfoField.Size = SizePropertyEnum.normal;
            galInfoField.Image = GetImage("info_field", CoSharedImageList.ImageSizesEnum.Image32x32);
            // Items are shown in a single column.
            galInfoField.Columns = 1;
            // The gallery starts disabled. Its entry carries the Enabled and Values flags, so
            // enablement and the gallery items are the properties marked for update.
            galInfoField.Enabled = false;
            this.AddControlToDictionary("dramevel.ip.bi.core.command.InsertCatalogField", new RibbonEntry(galInfoField, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible | RibbonEntry.UpdatePropertyFlags.Values));
            iGroup.AddControl(galInfoField);
        }

        /// <summary>
        /// The group 'Tools'
        /// </summary>
        /// <param name="iGroup">The i group.</param>
        private void FillToolsGroup(IRibbonGroupControl iGroup)
        {
            // The group icon reuses the Fit Table button's image.
            iGroup.Image = GetImage("split_table", CoSharedImageList.ImageSizesEnum.Image32x32);

            //Button split Table
            IRibbonButtonControl lomButtonSplitTable = this._ribbonFactory.CreateButton(CoSharedConstants.COMMAND_SPLIT_TABLE);
            lomButtonSplitTable.Size = SizePropertyEnum.normal;
            lomButtonSplitTable.Label = CoLanguageOptions.GetLocalizedText("btn.RibbonSplitTable", "Fit Table");
            lomButtonSplitTable.Screentip = CoLanguageOptions.GetLocalizedText("ttp.ppt.rb.fs.splitTable.ttp", "Fit Table to Slide");
            lomButtonSplitTable.Supertip = CoLanguageOptions.GetLocalizedText("ttp.ppt.rb.fs.splitTable.sTtp", "Abbreviate a table to fit within a slide, or split it across multiple slides");
            lomButtonSplitTable.KeyTip = "FT";
            lomButtonSplitTable.Image = GetImage("split_table", CoSharedImageList.ImageSizesEnum.Image32x32);
            // The flags are Text, Enabled and Visible, the same set used for the Move To button
            // below.
            this.AddControlToDictionary(CoSharedConstants.COMMAND_SPLIT_TABLE, new RibbonEntry(lomButtonSplitTable, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iGroup.AddControl(lomButtonSplitTable);

            //Button Synchronoize Table Styles
            IRibbonButtonControl lomButtonSyncTableStyles = this._ribbonFactory.CreateButton(CoSharedConstants.COMMAND_SYNCHRONIZE_TABLE_STYLES);
            lomButtonSyncTableStyles.Size = SizePropertyEnum.normal;
            lomButtonSyncTableStyles.Label = CoLanguageOptions.GetLocalizedText("btn.RibbonSyncTableStyles", "Apply Table Style");
            lomButtonSyncTableStyles.Screentip = CoLanguageOptions.GetLocalizedText("ttp.RibbonSyncTableStyles.scTip", "Apply Table Style");
            lomButtonSyncTableStyles.Supertip = CoLanguageOptions.GetLocalizedText("ttp.RibbonSyncTableStyles.sTip", "Apply the Powerpoint Table Style to all tables belonging to the selected data source");
            lomButtonSyncTableStyles.KeyTip = "AT";
            lomButtonSyncTableStyles.Image = GetImage("Synchronize_Table_Styles", CoSharedImageList.ImageSizesEnum.Image32x32);
            // Unlike the Fit Table and Move To entries, this one has no Text flag, so only enabled
            // state and visibility are marked for update.
            this.AddControlToDictionary(CoSharedConstants.COMMAND_SYNCHRONIZE_TABLE_STYLES, new RibbonEntry(lomButtonSyncTableStyles, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iGroup.AddControl(lomButtonSyncTableStyles);

            //Button for move to
            IRibbonButtonControl lomButtonMoveAOto = this._ribbonFactory.CreateButton(CoSharedConstants.COMMAND_MOVE_TO);
            lomButtonMoveAOto.Size = SizePropertyEnum.normal;
            lomButtonMoveAOto.Label = CoLanguageOptions.GetLocalizedText("cmd.MoveItemsTo", "Move To");
            lomButtonMoveAOto.Screentip = CoLanguageOptions.GetLocalizedText("ttp.ppt.rb.loc.moveto.ttp", "Move Advanced Analysis Object to another Slide");
            lomButtonMoveAOto.Supertip = CoLanguageOptions.GetLocalizedText("ttp.ppt.rb.loc.moveto.sTtp", "Move the currently selected Advanced Analysis object (table, chart or info field) from its current location to another slide in the presentation");
            lomButtonMoveAOto.KeyTip = "MT";
            lomButtonMoveAOto.Image = GetImage("create_table_of_content", CoSharedImageList.ImageSizesEnum.Image32x32);
            this.AddControlToDictionary(CoSharedConstants.COMMAND_MOVE_TO, new RibbonEntry(lomButtonMoveAOto, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            iGroup.AddControl(lomButtonMoveAOto);

            // The Smart Paste menu is added last, after the three buttons above, so it ends the
            // Tools group.
            iGroup.AddControl(CreateSmartPasteMenu());
        }

        private IRibbonMenuControl CreateSmartPasteMenu()
        {
            // The menu itself is never passed to AddControlToDictionary; only its two buttons are
            // registered, under their own command names.
            var menu_SmartPaste = _ribbonFactory.CreateMenu("dramevel.ip.bi.newpioneer.ppt.SmartPaste");
            menu_SmartPaste.Size = DrameVel.Cof.Interfaces.CustomUI.Ribbon.SizePropertyEnum.normal;
            menu_SmartPaste.Image = GetImage("smart_paste", CoSharedImageList.ImageSizesEnum.Image32x32);
            menu_SmartPaste.Label = CoLanguageOptions.GetLocalizedText("btn.smartPaste", "Smart Paste");
            // The screentip reuses the label's key, btn.smartPaste, with a fallback text that
            // differs only in letter case.
            menu_SmartPaste.Screentip = CoLanguageOptions.GetLocalizedText("btn.smartPaste", "Smart paste");
            menu_SmartPaste.Supertip = CoLanguageOptions.GetLocalizedText("btn.smartPaste.sTip", "Paste data source from clipboard");
            menu_SmartPaste.KeyTip = "SP";
            menu_SmartPaste.Enabled = true;

            var smartPasteTable = _ribbonFactory.CreateButton(CoSharedConstants.COMMAND_SMART_PASTE_TABLE);
            smartPasteTable.Label = CoLanguageOptions.GetLocalizedText("cmd.smartPaste.table", "Smart Paste as Table");
            smartPasteTable.Screentip = CoLanguageOptions.GetLocalizedText("lbl.smartpaste.table.ttp", "Smart Paste of Data Source as Table");
            smartPasteTable.Supertip = CoLanguageOptions.GetLocalizedText("lbl.smartpaste.table.sTtp", "Smart Paste of Data Source as Table");
            smartPasteTable.Enabled = true;
            // This RibbonEntry is built without update flags, unlike the entries for the other
            // buttons in this class.
            AddControlToDictionary(CoSharedConstants.COMMAND_SMART_PASTE_TABLE, new RibbonEntry(smartPasteTable));
            menu_SmartPaste.AddControl(smartPasteTable);

            // The chart entry follows the same pattern as the table entry above: enabled, added to
            // the menu, and registered without flags.
            var smartPasteChart = _ribbonFactory.CreateButton(CoSharedConstants.COMMAND_SMART_PASTE_CHART);
            smartPasteChart.Label = CoLanguageOptions.GetLocalizedText("cmd.smartPaste.chart", "Smart Paste as Chart");
            smartPasteChart.Screentip = CoLanguageOptions.GetLocalizedText("lbl.smartpaste.chart.ttp", "Smart Paste Data Source as Chart");
            smartPasteChart.Supertip = CoLanguageOptions.GetLocalizedText("lbl.smartpaste.chart.sTtp", "Smart Paste Data Source as Chart");
            smartPasteChart.Enabled = true;
            AddControlToDictionary(CoSharedConstants.COMMAND_SMART_PASTE_CHART, new RibbonEntry(smartPasteChart));
            menu_SmartPaste.AddControl(smartPasteChart);

            return menu_SmartPaste;
        }

        /// <summary>
        /// The group 'Presentation'
        /// </summary>
        /// <returns>The group</returns>
        private IRibbonGroupControl CreatePresentationGroup()
        {
            // This group is created and filled here directly, not through AppendToGroup.
            var grpPresentation = this._ribbonFactory.CreateGroup("dramevel.ip.bi.newpioneer.excel.presentation");
            grpPresentation.Label = CoLanguageOptions.GetLocalizedText("btn.xl.rb.presentation.grp.lbl", "Presentation");
            grpPresentation.Image = GetImage("settings", CoSharedImageList.ImageSizesEnum.Image32x32);

            // PP Settings / Properties Button
            IRibbonButtonControl lomButtonShowDocPref = this._ribbonFactory.CreateButton(CoSharedConstants.COMMAND_SHOW_PRESENTATION_PREFERENCES);
            lomButtonShowDocPref.Label = CoLanguageOptions.GetLocalizedText("btn.showPresProps", "Properties");
            lomButtonShowDocPref.Screentip = CoLanguageOptions.GetLocalizedText("btn.showPresProps.sct", "Presentation Properties");
            lomButtonShowDocPref.Supertip = CoLanguageOptions.GetLocalizedText("btn.showPresProps.sut", "Configure the properties of this presentation (for example the behavior for Refresh and Prompts)");
            lomButtonShowDocPref.KeyTip = "P";
            lomButtonShowDocPref.Image = GetImage("presentation_properties", CoSharedImageList.ImageSizesEnum.Image32x32);
            lomButtonShowDocPref.Visible = true;
            // The button starts disabled. Its entry carries only the Enabled flag, so enablement
            // is the single property marked for later update.
            lomButtonShowDocPref.Enabled = false;
            lomButtonShowDocPref.Size = SizePropertyEnum.normal;
            grpPresentation.AddControl(lomButtonShowDocPref);
            AddControlToDictionary(CoSharedConstants.COMMAND_SHOW_PRESENTATION_PREFERENCES, new RibbonEntry(lomButtonShowDocPref, RibbonEntry.UpdatePropertyFlags.Enabled));

            return grpPresentation;
        }

        /// <summary>
        /// Creates the help.
        /// </summary>
        /// <returns>the group</returns>
        protected IRibbonGroupControl CreateHelpGroup(string commandName)
        {
            // Texts in this group are registered through
            // mCustomUiLanguageUpdateService.AddTranslationKey with the control and a text type,
            // instead of being set once through GetLocalizedText as in the other groups.
            IRibbonGroupControl helpGroup = _ribbonFactory.CreateGroup(GROUP_HELP);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.Help.grp.lbl", "Help", DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Label, helpGroup);
            helpGroup.Image = GetImage("help", CoSharedImageList.ImageSizesEnum.Image32x32);

            IRibbonButtonControl helpActionButton = _ribbonFactory.CreateButton(GROUP_HELP_ONLINE_HELP);
            helpActionButton.Size = SizePropertyEnum.normal;
            // The label and screentip use different keys but share the fallback text "Help".
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.LaunchOnlineHelp", "Help", DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Label, helpActionButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.LaunchOnlineHelp", "Help", DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Screentip, helpActionButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.LaunchOnlineHelp.sTip", "Get help on how to use analysis.", DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Supertip, helpActionButton);
            helpActionButton.KeyTip = "H";
            helpActionButton.Image = GetImage("help", CoSharedImageList.ImageSizesEnum.Image32x32);
            helpActionButton.Enabled = true;
            // The entry is keyed by the caller's commandName, not by the button id, so each caller
            // decides which command the help button maps to.
            AddControlToDictionary(commandName, new RibbonEntry(helpActionButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
            helpGroup.AddControl(helpActionButton);

            return helpGroup;
        }
    } // END CLASS
}
