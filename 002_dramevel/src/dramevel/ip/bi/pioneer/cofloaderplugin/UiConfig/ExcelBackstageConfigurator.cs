/*
 * Builds the Excel add-in's Backstage content by overriding hooks of OfficeBackstageConfigurator.
 * The first column gets groups for opening a data source, opening a workbook, converting a BEx
 * workbook and saving a workbook, and the second column gets a workbook protection group. Each
 * builder creates controls through mFactory and registers their localized texts with
 * mCustomUiLanguageUpdateService. It also registers the controls under command ids through
 * AddControlToDictionary, with flags naming which properties later updates may touch. Which open
 * and save targets are visible depends on CoSession.Instance.PreferredPlatform, and the SAC
 * targets are added to a menu only when ConnectionConfiguration's EnableSacAsRepository is on.
 */
using System;
using System.Linq;
using System.Windows;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    /// <summary>
    /// Declares no fields of its own apart from constants. The mFactory,
    /// mCustomUiLanguageUpdateService and mIsActivated members it uses come from the base class,
    /// because this class is not partial. The session and configuration singletons are read afresh
    /// each time a builder runs.
    /// </summary>
    public class ExcelBackstageConfigurator : OfficeBackstageConfigurator
    {
        /// <summary>
        /// Root ids of the five backstage groups. Every other id below extends one of these roots
        /// with ".Menu", ".MenuGroup…" and a control name, so renaming a root changes the id of
        /// every control under it.
        /// </summary>
        public const string GROUP_OPEN_DATA_SOURCE = "Backstage.AOPlugin.OpenDataSource";

        public const string GROUP_OPEN_WORKBOOK = "Backstage.AOPlugin.OpenWorkbook";

        public const string GROUP_CONVERT_BEX_WORKBOOK = "Backstage.AOPlugin.ConvertBExWorkbook";

        public const string GROUP_SAVE_WORKBOOK = "Backstage.AOPlugin.SaveWorkbook";

        public const string GROUP_PROTECT_WORKBOOK = "Backstage.AOPlugin.ProtectWorkbook";

        /// <summary>
        /// The ids compose by plain concatenation. GROUP_SAVE_WORKBOOK_MENU is
        /// "Backstage.AOPlugin.SaveWorkbook.Menu". After two more joins,
        /// GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_BIP becomes
        /// "Backstage.AOPlugin.SaveWorkbook.Menu.MenuGroup.SaveWorkbookToBip".
        /// </summary>
        public const string GROUP_SAVE_WORKBOOK_MENU = GROUP_SAVE_WORKBOOK + ".Menu";

        public const string GROUP_SAVE_WORKBOOK_MENU_MENU_GROUP = GROUP_SAVE_WORKBOOK_MENU + ".MenuGroup";

        public const string GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_BIP = GROUP_SAVE_WORKBOOK_MENU_MENU_GROUP + ".SaveWorkbookToBip";

        public const string GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_NETWEAVER = GROUP_SAVE_WORKBOOK_MENU_MENU_GROUP + ".SaveWorkbookToNetWeaver";

        public const string GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_SAC = GROUP_SAVE_WORKBOOK_MENU_MENU_GROUP + ".SaveWorkbookToSac";

        public const string GROUP_OPEN_DATA_SOURCE_MENU = GROUP_OPEN_DATA_SOURCE + ".Menu";

        public const string GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP = GROUP_OPEN_DATA_SOURCE_MENU + ".MenuGroup";

        /// <summary>
        /// The load-recent-list button sits in the first data-source menu group. That group is
        /// created only while mIsActivated is false.
        /// </summary>
        public const string GROUP_OPEN_DATA_SOURCE_LOAD_RECENT_LIST = GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP + ".LoadRecentList";

        /// <summary>
        /// MenuGroup2 holds the 20 recent data-source slots. Their ids are not declared here: the
        /// builder appends ".item0" through ".item19" to this id.
        /// </summary>
        public const string GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP2 = GROUP_OPEN_DATA_SOURCE_MENU + ".MenuGroup2";

        public const string GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP3 = GROUP_OPEN_DATA_SOURCE_MENU + ".MenuGroup3";

        /// <summary>
        /// The Open Data Source command button goes into MenuGroup3, the last group of the menu.
        /// </summary>
        public const string GROUP_OPEN_DATA_SOURCE_OPEN_DATA_SOURCE = GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP3 + ".OpenDataSource";

        public const string GROUP_OPEN_WORKBOOK_MENU = GROUP_OPEN_WORKBOOK + ".Menu";

        public const string GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP = GROUP_OPEN_WORKBOOK_MENU + ".MenuGroup";

        /// <summary>
        /// This is the open-workbook counterpart of the load-recent-list id, and it is also created
        /// only before activation.
        /// </summary>
        public const string GROUP_OPEN_WORKBOOK_LOAD_MENU_ENTRIES = GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP + ".LoadMenuEntries";

        public const string GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP2 = GROUP_OPEN_WORKBOOK_MENU + ".MenuGroup2";

        public const string GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP3 = GROUP_OPEN_WORKBOOK_MENU + ".MenuGroup3";

        /// <summary>
        /// The three open-workbook target buttons share MenuGroup3. Which of them are visible is
        /// chosen at build time from the preferred platform.
        /// </summary>
        public const string GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_BIP = GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP3 + ".OpenWorkbookFromBip";

        public const string GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_NETWEAVER = GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP3 + ".OpenWorkbookFromNetWeaver";

        public const string GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_SAC = GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP3 + ".OpenWorkbookFromSac";

        /// <summary>
        /// The convert group has no menu level. Its single button id hangs directly off the group
        /// root, and the button goes onto the group's primary item.
        /// </summary>
        public const string GROUP_CONVERT_BEX_WORKBOOK_CONVERT_BEX_WORKBOOK = GROUP_CONVERT_BEX_WORKBOOK + ".ConvertBExWorkbook";
        
        /// <summary>
        /// The protection ids follow the same root, menu, menu group and button pattern as the save
        /// ids. They hold two toggle buttons.
        /// </summary>
        public const string GROUP_PROTECT_WORKBOOK_MENU = GROUP_PROTECT_WORKBOOK + ".Menu";

        public const string GROUP_PROTECT_WORKBOOK_MENU_MENU_GROUP = GROUP_PROTECT_WORKBOOK_MENU + ".MenuGroup";

        public const string GROUP_PROTECT_WORKBOOK_PROTECT_CURRENT_SHEET = GROUP_PROTECT_WORKBOOK_MENU_MENU_GROUP + ".ProtectCurrentSheet";

        public const string GROUP_PROTECT_WORKBOOK_PROTECT_WORKBOOK = GROUP_PROTECT_WORKBOOK_MENU_MENU_GROUP + ".ProtectWorkbook";

        /// <summary>
        /// Constructs the Excel backstage configurator.
        /// </summary>
        public ExcelBackstageConfigurator(IBackstageFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService, bool iIsActivated)
            : base(iFactory, iCustomUiLanguageUpdateService, iIsActivated)
        {
            // The body is an empty statement. All construction work, including storing the
            // factory, the language service and the activation flag, is left to the base
            // constructor.
            ;
        }

        /// <summary>
        /// Supplies the key tip for the Backstage tab as the fixed letter "L". The menus and the
        /// convert button below set their own two-letter tips: OD, OW, CW, SW and PW.
        /// </summary>
        protected override string BackstageTabKeytip { get { return "L"; } }

        /// <summary>
        /// Command id string that the base class receives for showing user preferences. It is
        /// returned as a constant, with no per-instance state.
        /// </summary>
        protected override string ShowUserPreferencesCommand { get { return "dramevel.ip.bi.pioneer.excel.commands.showUserPreferencesDialog"; } }

        /// <summary>
        /// Creates the open entries of the backstage.
        /// </summary>
        protected override void CreateOpenEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            // The groups are added to the first column in call order. The data source group has no
            // early return, so it is added for every platform. The workbook and convert builders
            // return without adding anything when SAC is preferred and the repository setting is
            // off.
            CreateOpenDataSourceEntries(iFirstColumn);

            CreateOpenDocumentEntries(iFirstColumn);

            CreateConvertWorkbookEntries(iFirstColumn);
        }

        /// <summary>
        /// Builds one group holding a menu with a single large-item menu group of three target
        /// buttons: BIP, warehouse and SAC. Every button is created and registered, and only the
        /// SAC one may be left out of the menu group.
        /// </summary>
        protected override void CreateSaveEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            // Read once into a local that the early check and the three Visible assignments use.
            // The description branch further down reads CoSession.Instance.PreferredPlatform again
            // instead of using this local.
            PlatformTypes preferredPlatform = CoSession.Instance.PreferredPlatform;

            // With SAC preferred and the repository setting off, nothing is built. No group, menu,
            // buttons or dictionary entries are created, so the save command ids get no backstage
            // controls from this method.
            if (IsSACRepositoryNotEnabled(preferredPlatform))
            {
                return;
            }

            IBackstageGroup workbookSaveGroup = mFactory.CreateGroup(GROUP_SAVE_WORKBOOK);
            // The group takes its Title and HelperText from two separate keys. The menu below
            // reuses the Title key for both its Title and its Label.
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.saveWorkbook.DropdownDesc1", "Save Workbook", TranslationKeyBase.TranslationTextType.Title, workbookSaveGroup);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.saveWorkbook.DropdownDesc2", "Save a workbook on a platform.", TranslationKeyBase.TranslationTextType.HelperText, workbookSaveGroup);
            workbookSaveGroup.Visible = true;
            iFirstColumn.AddGroup(workbookSaveGroup);

            // The menu's Description is set later by the platform branch and not here. Each path
            // through that branch adds exactly one Description registration.
            IBackstageMenu saveWorkbookMenu = mFactory.CreateMenu(GROUP_SAVE_WORKBOOK_MENU);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.saveWorkbook.DropdownDesc1", "Save Workbook", TranslationKeyBase.TranslationTextType.Title, saveWorkbookMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.saveWorkbook.DropdownDesc1", "Save Workbook", TranslationKeyBase.TranslationTextType.Label, saveWorkbookMenu);

            // The menu description depends on the preferred platform. BIP and BIPLegacy share
            // one text, SAC has its own, and every other value falls through to the combined
            // two-paragraph text.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP || CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy)
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.savewb.sTip", "Save Workbook to SAP BusinessObjects BI Platform", TranslationKeyBase.TranslationTextType.Description, saveWorkbookMenu);
            }
            else if (CoSession.Instance.PreferredPlatform == PlatformTypes.SAC)
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.saveSac.sTip", "Save a workbook on the SAP Analytics Cloud platform.", TranslationKeyBase.TranslationTextType.Description, saveWorkbookMenu);
            }
            else
            {
                var trKey = "lbl.saveWorkbook.DropdownDesc2";
                var translatedText = "Save a workbook on a platform.";
                // Worked case: with PlatformTypes.BW the key becomes "cmd.xl.os.Wb.saveTlogo.sTip"
                // and the warehouse text replaces the generic default. Any other value reaching
                // the else branch keeps "lbl.saveWorkbook.DropdownDesc2".
                if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW)
                {
                    trKey = "cmd.xl.os.Wb.saveTlogo.sTip";
                    translatedText = "Save a workbook on the SAP Business Warehouse platform.";
                }
                // The description has two paragraphs joined by a blank line: first the platform
                // text, then the note on which warehouse systems count. With PlatformTypes.BW
                // the first paragraph is the warehouse-specific key. With any other platform that
                // reaches this branch, such as None, it is the generic "Save a workbook on a
                // platform." text.
                mCustomUiLanguageUpdateService.AddTranslationMultiKey("{0}\n\n{1}", new[]{trKey, "ttp.platform.bw"}, new []{translatedText, "SAP Business Warehouse comprises BW, NetWeaver BW and BW4/HANA"}, TranslationKeyBase.TranslationTextType.Description, saveWorkbookMenu);
            }

            // The menu is attached to the group's PrimaryItem before its menu group and buttons
            // exist. The protection builder does it the other way round, attaching its menu last.
            saveWorkbookMenu.Image = GetImage("save_workbook", CoSharedImageList.ImageSizesEnum.Image32x32);
            saveWorkbookMenu.Visible = true;
            saveWorkbookMenu.Enabled = true;
            // "SW" is the key tip of the menu, not of the buttons. None of the save buttons sets a
            // key tip.
            saveWorkbookMenu.KeyTip = "SW";
            workbookSaveGroup.PrimaryItem.AddMenu(saveWorkbookMenu);

            IBackstageMenuGroup saveMenuGroup = mFactory.CreateMenuGroup(GROUP_SAVE_WORKBOOK_MENU_MENU_GROUP);
            // The large item size applies to all three save buttons, because they all go into this
            // one menu group.
            saveMenuGroup.ItemSize = SizePropertyEnum.large;
            saveWorkbookMenu.AddMenuGroup(saveMenuGroup);

            // The local saveToBipButton is reused for all three save buttons. Each button is fully
            // configured, added and registered before the name is assigned to the next one, so
            // reordering these blocks has to keep each block whole.
            IBackstageButton saveToBipButton = mFactory.CreateButton(GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_BIP);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.savewb", "Save Workbook", TranslationKeyBase.TranslationTextType.Title, saveToBipButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.savewb.sTip", "Save Workbook to SAP BusinessObjects BI Platform", TranslationKeyBase.TranslationTextType.Supertip, saveToBipButton);
            saveToBipButton.Image = GetImage("save_to_bip", CoSharedImageList.ImageSizesEnum.Image32x32);
            // Visibility by preferred platform: None shows every save target, while a specific
            // platform shows only its own. This button serves both BIP and BIPLegacy. The
            // Visible flag is also registered, so later updates can change this starting value.
            saveToBipButton.Visible = preferredPlatform == PlatformTypes.None || preferredPlatform == PlatformTypes.BIPLegacy || preferredPlatform == PlatformTypes.BIP;
            saveToBipButton.Enabled = true;
            saveToBipButton.IsDefinitive = true;
            saveMenuGroup.AddButton(saveToBipButton);
            // Registered under the document save command id with the Enabled and Visible flags.
            // Worked visibility for BW: this button is false, the warehouse button is true and the
            // SAC button is false. For None, all three are true.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveAsDocument", new RibbonEntry(saveToBipButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // Second button: warehouse target. It gets the same Title key as the first, a
            // different Supertip key and the "save_to_nw" image.
            saveToBipButton = mFactory.CreateButton(GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_NETWEAVER);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.savewb", "Save Workbook", TranslationKeyBase.TranslationTextType.Title, saveToBipButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.saveTlogo.sTip", "Save a workbook on the SAP Business Warehouse platform.", TranslationKeyBase.TranslationTextType.Supertip, saveToBipButton);
            saveToBipButton.Image = GetImage("save_to_nw", CoSharedImageList.ImageSizesEnum.Image32x32);
            // The warehouse save button shows for None and BW only.
            saveToBipButton.Visible = preferredPlatform == PlatformTypes.None || preferredPlatform == PlatformTypes.BW;
            saveToBipButton.Enabled = true;
            saveToBipButton.IsDefinitive = true;
            saveMenuGroup.AddButton(saveToBipButton);
            // Registered under its own command id, saveAsTlogo, again with the Enabled and Visible
            // flags.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveAsTlogo", new RibbonEntry(saveToBipButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // Third button: SAC target. It is configured and registered like the other two, but it
            // is added to the menu group only under the condition below.
            saveToBipButton = mFactory.CreateButton(GROUP_SAVE_WORKBOOK_SAVE_WORKBOOK_TO_SAC);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.savewb", "Save Workbook", TranslationKeyBase.TranslationTextType.Title, saveToBipButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.saveSac.sTip", "Save a workbook on the SAP Analytics Cloud platform.", TranslationKeyBase.TranslationTextType.Supertip, saveToBipButton);
            saveToBipButton.Image = GetImage("save_to_sac", CoSharedImageList.ImageSizesEnum.Image32x32);
            // The cloud save button shows for SAC and None. Visible being true here does not put
            // it in the menu unless the repository setting is on.
            saveToBipButton.Visible = preferredPlatform == PlatformTypes.SAC || preferredPlatform == PlatformTypes.None;
            saveToBipButton.Enabled = true;
            saveToBipButton.IsDefinitive = true;
            // With SAC preferred, the early return has already established that the setting is on,
            // so this test can only fail for other platforms. Example: with None and the setting
            // off, the button's Visible is true, yet it is never added to saveMenuGroup.
            if (ConnectionConfiguration.Instance.EnableSacAsRepository.Value)
            {
                saveMenuGroup.AddButton(saveToBipButton);
            }
            // Registration happens whether or not the button was added above. The saveAsSac
            // command id therefore always maps to this button object, even when the button is
            // absent from the menu.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveAsSac", new RibbonEntry(saveToBipButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
        }

        /// <summary>
        /// True only for the one combination where the preferred platform is PlatformTypes.SAC and
        /// EnableSacAsRepository is false. For every other platform the setting plays no part here.
        /// The open, convert and save builders all use it to drop their whole group.
        /// </summary>
        private static bool IsSACRepositoryNotEnabled(PlatformTypes preferredPlatform)
        {
            // The && short-circuits, so EnableSacAsRepository is read only when the preferred
            // platform is SAC.
            return preferredPlatform == PlatformTypes.SAC && !ConnectionConfiguration.Instance.EnableSacAsRepository.Value;
        }

        /// <summary>
        /// Builds the data-source group whose menu has up to three menu groups, in this order: the
        /// activation button group (only before activation), 20 recent-list slots, and the Open
        /// Data Source command. It has no platform or SAC repository check, so its content is the
        /// same for every preferred platform.
        /// </summary>
        private void CreateOpenDataSourceEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            IBackstageGroup openDataSourceGroup = mFactory.CreateGroup(GROUP_OPEN_DATA_SOURCE);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource", "Open Data Source", TranslationKeyBase.TranslationTextType.Title, openDataSourceGroup);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource.sTip", "Open a data source to insert it into the default workbook.", TranslationKeyBase.TranslationTextType.HelperText, openDataSourceGroup);
            openDataSourceGroup.Visible = true;
            iFirstColumn.AddGroup(openDataSourceGroup);

            IBackstageMenu openDataSourceMenu = mFactory.CreateMenu(GROUP_OPEN_DATA_SOURCE_MENU);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource", "Open Data Source", TranslationKeyBase.TranslationTextType.Title, openDataSourceMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource", "Open Data Source", TranslationKeyBase.TranslationTextType.Label, openDataSourceMenu);
            // Same key as the group's HelperText, but applied here as the menu's Description. The
            // group and the menu each carry their own registration of it.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource.sTip", "Open a data source to insert it into the default workbook.", TranslationKeyBase.TranslationTextType.Description, openDataSourceMenu);
            openDataSourceMenu.Image = GetImage("open_source", CoSharedImageList.ImageSizesEnum.Image32x32);
            openDataSourceMenu.Visible = true;
            openDataSourceMenu.Enabled = true;
            // "OD" is the menu's key tip. The buttons inside the menu set none.
            openDataSourceMenu.KeyTip = "OD";
            openDataSourceGroup.PrimaryItem.AddMenu(openDataSourceMenu);

            // Both locals are reused: the menu group variable holds up to three groups in turn,
            // and the button variable up to two buttons. Their first assignments sit inside the
            // activation branch.
            IBackstageMenuGroup loadRecentListMenuGroup;
            IBackstageButton loadCockpitMenuEntriesButton;

            // Only before activation does the menu get a leading group whose one button is
            // registered under "ControlTriggeringPluginActivation". The one-argument RibbonEntry
            // constructor is used there, so no update flags are passed. After activation the menu
            // starts with the recent-list group.
            if(!mIsActivated)
            {
                loadRecentListMenuGroup = mFactory.CreateMenuGroup(GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP);
                openDataSourceMenu.AddMenuGroup(loadRecentListMenuGroup);

                loadCockpitMenuEntriesButton = mFactory.CreateButton(GROUP_OPEN_DATA_SOURCE_LOAD_RECENT_LIST);
                mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openSource.loadRecentList", "Load recent list", TranslationKeyBase.TranslationTextType.Title, loadCockpitMenuEntriesButton);
                loadCockpitMenuEntriesButton.Visible = true;
                loadCockpitMenuEntriesButton.Enabled = true;

                loadRecentListMenuGroup.AddButton(loadCockpitMenuEntriesButton);
                AddControlToDictionary("ControlTriggeringPluginActivation", new RibbonEntry(loadCockpitMenuEntriesButton));
            }

            // The MenuGroup2 id is both the group's id and the prefix of the slot ids created in
            // the loop.
            string MenuGroupIdBase = GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP2;
            loadRecentListMenuGroup = mFactory.CreateMenuGroup(MenuGroupIdBase);
            openDataSourceMenu.AddMenuGroup(loadRecentListMenuGroup);
            // The group is registered first, with the Values flag, under the recent-list key. The
            // 20 slot buttons are then registered under that same key, so the key receives 21
            // entries in total.
            AddControlToDictionary(CoSharedConstants.OpenDatasourceFromRecentList, new RibbonEntry(loadRecentListMenuGroup, RibbonEntry.UpdatePropertyFlags.Values));
            // Creates exactly 20 slots, i from 0 to 19, with ids such as
            // "Backstage.AOPlugin.OpenDataSource.Menu.MenuGroup2.item0". Each slot's Tag holds its
            // index. No text, image or Visible value is set on them here, and they are registered
            // with UpdatePropertyFlags.None.
            for (int i = 0; i < 20; i++)
            {
                IBackstageButton recentEntryButton = mFactory.CreateButton($"{MenuGroupIdBase}.item{i}");
                recentEntryButton.Tag = i;
                recentEntryButton.IsDefinitive = true;
                loadRecentListMenuGroup.AddButton(recentEntryButton);
                AddControlToDictionary(CoSharedConstants.OpenDatasourceFromRecentList, new RibbonEntry(recentEntryButton, RibbonEntry.UpdatePropertyFlags.None));
            }

            // The third group holds the Open Data Source command. Its button uses a 16x16 image,
            // while the menu uses a 32x32 one.
            loadRecentListMenuGroup = mFactory.CreateMenuGroup(GROUP_OPEN_DATA_SOURCE_MENU_MENU_GROUP3);
            openDataSourceMenu.AddMenuGroup(loadRecentListMenuGroup);

            loadCockpitMenuEntriesButton = mFactory.CreateButton(GROUP_OPEN_DATA_SOURCE_OPEN_DATA_SOURCE);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource", "Open Data Source", TranslationKeyBase.TranslationTextType.Title, loadCockpitMenuEntriesButton);
            // Uses the same key as the menu's Description but with the shorter fallback text "Open
            // a Data Source", applied as a Supertip.
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.opensource.sTip", "Open a Data Source", TranslationKeyBase.TranslationTextType.Supertip, loadCockpitMenuEntriesButton);
            loadCockpitMenuEntriesButton.Image = GetImage("open_source", CoSharedImageList.ImageSizesEnum.Image16x16);
            loadCockpitMenuEntriesButton.Visible = true;
            loadCockpitMenuEntriesButton.Enabled = true;
            loadCockpitMenuEntriesButton.IsDefinitive = true;

            loadRecentListMenuGroup.AddButton(loadCockpitMenuEntriesButton);
            // Registered under CoSharedConstants.NewAnalysis with the Enabled flag only. The
            // platform target buttons elsewhere pass both Enabled and Visible.
            AddControlToDictionary(CoSharedConstants.NewAnalysis, new RibbonEntry(loadCockpitMenuEntriesButton, RibbonEntry.UpdatePropertyFlags.Enabled));
        }

        /// <summary>
        /// Mirrors the data-source builder's three-group menu: an activation group, 20 recent
        /// workbook slots, then the platform target buttons. It also applies the same SAC
        /// repository early return and platform-based visibility as the save builder.
        /// </summary>
        private void CreateOpenDocumentEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            // Same early return as for saving: with SAC preferred and the repository off, no
            // open-workbook group, menu or registrations are created.
            if (IsSACRepositoryNotEnabled(CoSession.Instance.PreferredPlatform))
            {
                return;
            }

            IBackstageGroup openWorkbookGroup = mFactory.CreateGroup(GROUP_OPEN_WORKBOOK);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openWorkbook.DropdownDesc1", "Open Workbook", TranslationKeyBase.TranslationTextType.Title, openWorkbookGroup);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openWorkbook.DropdownDesc2", "Open a workbook from a platform.", TranslationKeyBase.TranslationTextType.HelperText, openWorkbookGroup);
            openWorkbookGroup.Visible = true;
            iFirstColumn.AddGroup(openWorkbookGroup);

            // As with the save menu, the Title and Label share a key, and the Description is added
            // by the platform branch that follows.
            IBackstageMenu openWorkbookMenu = mFactory.CreateMenu(GROUP_OPEN_WORKBOOK_MENU);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openWorkbook.DropdownDesc1", "Open Workbook", TranslationKeyBase.TranslationTextType.Title, openWorkbookMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openWorkbook.DropdownDesc1", "Open Workbook", TranslationKeyBase.TranslationTextType.Label, openWorkbookMenu);
            // Description choice mirrors the save menu: BIP and BIPLegacy share one text, SAC
            // has its own, and the rest get the combined text.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP || CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy)
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.openwb.sTip", "Open Workbook from SAP BusinessObjects BI Platform", TranslationKeyBase.TranslationTextType.Description, openWorkbookMenu);
            }
            else if (CoSession.Instance.PreferredPlatform == PlatformTypes.SAC)
            {
                mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.openSac.sTip", "Open workbook from SAP Analytics Cloud platform", TranslationKeyBase.TranslationTextType.Description, openWorkbookMenu);
            }
            else
            {
                var trKey = "lbl.openWorkbook.DropdownDesc2";
                var translatedText = "Open a workbook from a platform.";
                // With BW, the first paragraph key is "cmd.xl.os.Wb.openTlogo.sTip". With None or
                // any other value that reaches this branch, it stays
                // "lbl.openWorkbook.DropdownDesc2".
                if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW)
                {
                    trKey = "cmd.xl.os.Wb.openTlogo.sTip";
                    translatedText = "Open a workbook from the SAP Business Warehouse platform.";
                }
                // Same two-paragraph description as for saving. The first key is the
                // warehouse-specific one only for PlatformTypes.BW, and the generic open text
                // otherwise.
                mCustomUiLanguageUpdateService.AddTranslationMultiKey("{0}\n\n{1}", new []{trKey, "ttp.platform.bw"}, new []{translatedText, "SAP Business Warehouse comprises BW, NetWeaver BW and BW4/HANA"}, TranslationKeyBase.TranslationTextType.Description, openWorkbookMenu);
            }
            openWorkbookMenu.Image = GetImage("open_workbook", CoSharedImageList.ImageSizesEnum.Image32x32);
            openWorkbookMenu.Visible = true;
            openWorkbookMenu.Enabled = true;
            // "OW" is the key tip of the open-workbook menu. The buttons inside set none.
            openWorkbookMenu.KeyTip = "OW";
            openWorkbookGroup.PrimaryItem.AddMenu(openWorkbookMenu);

            // Before activation, this button is registered under the same
            // "ControlTriggeringPluginActivation" key as the data-source activation button. When
            // both builders run, that key receives one entry from each.
            if(!mIsActivated)
            {
                IBackstageMenuGroup openWorkbookMenuGroup = mFactory.CreateMenuGroup(GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP);
                openWorkbookMenu.AddMenuGroup(openWorkbookMenuGroup);
                IBackstageButton loadMenuEntriesButton = mFactory.CreateButton(GROUP_OPEN_WORKBOOK_LOAD_MENU_ENTRIES);
                loadMenuEntriesButton.Visible = true;
                loadMenuEntriesButton.Enabled = true;
                mCustomUiLanguageUpdateService.AddTranslationKey("lbl.openWorkbook.loadMenuEntries", "Load menu entries", TranslationKeyBase.TranslationTextType.Title, loadMenuEntriesButton);

                openWorkbookMenuGroup.AddButton(loadMenuEntriesButton);
                AddControlToDictionary("ControlTriggeringPluginActivation", new RibbonEntry(loadMenuEntriesButton));
            }

            // Recent workbook slots follow the data-source pattern: the group is registered with
            // Values under OpenWorkbookFromRecentList, followed by slots item0 through item19,
            // each with Tag set to its index and flags None.
            string MenuGroupIdBase = GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP2;
            var menuGroup = mFactory.CreateMenuGroup(MenuGroupIdBase);
            openWorkbookMenu.AddMenuGroup(menuGroup);
            AddControlToDictionary(CoSharedConstants.OpenWorkbookFromRecentList, new RibbonEntry(menuGroup, RibbonEntry.UpdatePropertyFlags.Values));
            for (int i = 0; i < 20; i++)
            {
                IBackstageButton recentEntryButton = mFactory.CreateButton($"{MenuGroupIdBase}.item{i}");
                recentEntryButton.Tag = i;
                recentEntryButton.IsDefinitive = true;
                menuGroup.AddButton(recentEntryButton);
                AddControlToDictionary(CoSharedConstants.OpenWorkbookFromRecentList, new RibbonEntry(recentEntryButton, RibbonEntry.UpdatePropertyFlags.None));
            }

            // The menuGroup variable now switches to MenuGroup3, which holds the three platform
            // target buttons. Each button uses a 16x16 image.
            menuGroup = mFactory.CreateMenuGroup(GROUP_OPEN_WORKBOOK_MENU_MENU_GROUP3);
            openWorkbookMenu.AddMenuGroup(menuGroup);

            // The BIP target's Title and Supertip both use the key "btn.xl.rbn.openwb.sTip", which
            // the menu also uses as its Description for BIP and BIPLegacy.
            IBackstageButton openWorkbookButton = mFactory.CreateButton(GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_BIP);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.openwb.sTip", "Open a Workbook from SAP BusinessObjects BI Platform", TranslationKeyBase.TranslationTextType.Title, openWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.openwb.sTip", "Open a Workbook from SAP BusinessObjects BI Platform", TranslationKeyBase.TranslationTextType.Supertip, openWorkbookButton);
            openWorkbookButton.Image = GetImage("open_from_bip", CoSharedImageList.ImageSizesEnum.Image16x16);
            openWorkbookButton.Enabled = true;
            // The open buttons follow the same platform matrix as the save buttons. This one
            // serves BIP, BIPLegacy and None.
            openWorkbookButton.Visible = CoSession.Instance.PreferredPlatform == PlatformTypes.BIP || CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy || CoSession.Instance.PreferredPlatform == PlatformTypes.None;
            openWorkbookButton.IsDefinitive = true;
            menuGroup.AddButton(openWorkbookButton);
            // Registered with the Enabled and Visible flags under the openExcelDocument command
            // id.
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.openExcelDocument", new RibbonEntry(openWorkbookButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // The openWorkbookButton local is reused for the warehouse target. Its Title and
            // Supertip share the warehouse key.
            openWorkbookButton = mFactory.CreateButton(GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_NETWEAVER);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.openTlogo.sTip", "Open a workbook from the SAP Business Warehouse platform", TranslationKeyBase.TranslationTextType.Title, openWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.openTlogo.sTip", "Open a workbook from the SAP Business Warehouse platform", TranslationKeyBase.TranslationTextType.Supertip, openWorkbookButton);
            openWorkbookButton.Image = GetImage("open_from_nw", CoSharedImageList.ImageSizesEnum.Image16x16);
            openWorkbookButton.Enabled = true;
            // Worked visibility: BW and None make the warehouse button visible, while BIP,
            // BIPLegacy and SAC hide it.
            openWorkbookButton.Visible = CoSession.Instance.PreferredPlatform == PlatformTypes.BW || CoSession.Instance.PreferredPlatform == PlatformTypes.None;
            openWorkbookButton.IsDefinitive = true;
            menuGroup.AddButton(openWorkbookButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.openExcelTlogo", new RibbonEntry(openWorkbookButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            openWorkbookButton = mFactory.CreateButton(GROUP_OPEN_WORKBOOK_OPEN_WORKBOOK_FROM_SAC);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.openSac.sTip", "Open workbook from SAP Analytics Cloud platform", TranslationKeyBase.TranslationTextType.Title, openWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("cmd.xl.os.Wb.openSac.sTip", "Open workbook from SAP Analytics Cloud platform", TranslationKeyBase.TranslationTextType.Supertip, openWorkbookButton);
            openWorkbookButton.Image = GetImage("open_from_sac", CoSharedImageList.ImageSizesEnum.Image16x16);
            openWorkbookButton.Enabled = true;
            // Visible for SAC or None. For example, with None and the repository setting off, this
            // is true, yet the button is never added to menuGroup.
            openWorkbookButton.Visible = CoSession.Instance.PreferredPlatform == PlatformTypes.SAC || CoSession.Instance.PreferredPlatform == PlatformTypes.None;
            openWorkbookButton.IsDefinitive = true;
            // With SAC preferred this is already true because of the early return. It can
            // therefore only drop the button for the other platforms.
            if (ConnectionConfiguration.Instance.EnableSacAsRepository.Value)
            {
                menuGroup.AddButton(openWorkbookButton);
            }
            // Registered regardless of the setting, so the openExcelDocumentSac id always maps to
            // this button object, whether or not it sits in the menu.
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.commands.openExcelDocumentSac", new RibbonEntry(openWorkbookButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
        }

        /// <summary>
        /// Builds a single-button group with no menu. Apart from the SAC repository case, nothing
        /// here depends on the preferred platform or on activation.
        /// </summary>
        private void CreateConvertWorkbookEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            if (IsSACRepositoryNotEnabled(CoSession.Instance.PreferredPlatform))
            {
                return;
            }

            IBackstageGroup workbookConvertGroup = mFactory.CreateGroup(GROUP_CONVERT_BEX_WORKBOOK);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.convertwb", "Convert Workbook", TranslationKeyBase.TranslationTextType.Title, workbookConvertGroup);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.convertwb.sTip", "Convert BEx Workbook to Analysis Workbook", TranslationKeyBase.TranslationTextType.HelperText, workbookConvertGroup);
            workbookConvertGroup.Visible = true;
            iFirstColumn.AddGroup(workbookConvertGroup);

            // The group itself is registered with the Visible flag under the convert command id.
            // The button is registered under the same id further down with the Enabled and Visible
            // flags, so that id gets two entries.
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.convertWorkbook", new RibbonEntry(workbookConvertGroup, RibbonEntry.UpdatePropertyFlags.Visible));

            IBackstageButton convertWorkbookButton = mFactory.CreateButton(GROUP_CONVERT_BEX_WORKBOOK_CONVERT_BEX_WORKBOOK);
            // The button's Title and Label share the key "btn.xl.rbn.convertwb", while the group's
            // Title above used the same key with the fallback "Convert Workbook".
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.convertwb", "Convert BEx Workbook", TranslationKeyBase.TranslationTextType.Title, convertWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.convertwb", "Convert BEx Workbook", TranslationKeyBase.TranslationTextType.Label, convertWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.convertwb.sTip", "Convert BEx Workbook to Analysis Workbook", TranslationKeyBase.TranslationTextType.Description, convertWorkbookButton);
            convertWorkbookButton.Image = GetImage("convert_workbook", CoSharedImageList.ImageSizesEnum.Image32x32);
            convertWorkbookButton.KeyTip = "CW";
            convertWorkbookButton.Visible = true;
            convertWorkbookButton.Enabled = true;
            convertWorkbookButton.IsDefinitive = true;
            // The button goes onto the group's PrimaryItem directly. The other groups instead
            // attach a menu there.
            workbookConvertGroup.PrimaryItem.AddButton(convertWorkbookButton);
            AddControlToDictionary("dramevel.ip.bi.pioneer.excel.command.convertWorkbook", new RibbonEntry(convertWorkbookButton, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
        }

        /// <summary>
        /// Builds the only second-column group. It has no platform, activation or repository
        /// checks, so its structure is the same in every case.
        /// </summary>
        protected override void CreateProtectionButton(IBackstageTabSecondColumn iSecondColumn)
        {
            IBackstageGroup protectionGroup = mFactory.CreateGroup(GROUP_PROTECT_WORKBOOK);
            protectionGroup.Visible = true;
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.menu", "Protect Workbook", TranslationKeyBase.TranslationTextType.Title, protectionGroup);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.sTip2", "Define the actions that the user is allowed to do", TranslationKeyBase.TranslationTextType.HelperText, protectionGroup);
            iSecondColumn.AddGroup(protectionGroup);

            // The menu is configured here but attached to the group's PrimaryItem only at the end,
            // after its menu group and toggle buttons are in place.
            IBackstageMenu protectOverlayMenu = mFactory.CreateMenu(GROUP_PROTECT_WORKBOOK_MENU);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.menu", "Protect Workbook", TranslationKeyBase.TranslationTextType.Title, protectOverlayMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.menu", "Protect Workbook", TranslationKeyBase.TranslationTextType.Label, protectOverlayMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.desc", "Define what kind of actions the user is allowed to do", TranslationKeyBase.TranslationTextType.Description, protectOverlayMenu);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.sTip2", "Define the actions that the user is allowed to do", TranslationKeyBase.TranslationTextType.HelperText, protectOverlayMenu);
            protectOverlayMenu.Image = GetImage("protect", CoSharedImageList.ImageSizesEnum.Image32x32);
            protectOverlayMenu.Visible = true;
            protectOverlayMenu.Enabled = true;
            protectOverlayMenu.KeyTip = "PW";

            IBackstageMenuGroup protectMenuGroup = mFactory.CreateMenuGroup(GROUP_PROTECT_WORKBOOK_MENU_MENU_GROUP);
            protectMenuGroup.ItemSize = SizePropertyEnum.large;
            protectOverlayMenu.AddMenuGroup(protectMenuGroup);

            // The Title and Label come from different keys: "btn.xl.rbn.SheetProtIsInActive" for
            // the Title and "btn.xl.rbn.sheetprotection.menu" for the Label.
            IBackstageToggleButton protectWorksheetButton = mFactory.CreateToggleButton(GROUP_PROTECT_WORKBOOK_PROTECT_CURRENT_SHEET);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.SheetProtIsInActive", "Protect Current Sheet", TranslationKeyBase.TranslationTextType.Title, protectWorksheetButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.sheetprotection.menu", "Protect Current Sheet", TranslationKeyBase.TranslationTextType.Label, protectWorksheetButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.sheetprotection.sTip", "Define what kind of actions the user is allowed to do within the current sheet", TranslationKeyBase.TranslationTextType.Supertip, protectWorksheetButton);
            protectWorksheetButton.Image = GetImage("protect_worksheet", CoSharedImageList.ImageSizesEnum.Image32x32);
            protectWorksheetButton.Visible = true;
            protectWorksheetButton.Enabled = true;

            // Registered with the Text, Enabled and ToggleState flags. Unlike the save and open
            // buttons, Visible is not among them. Here the registration comes before the toggle is
            // added to the menu group, the reverse of the order used elsewhere.
            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.ShowWorksheetProtection", new RibbonEntry(protectWorksheetButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.ToggleState));
            protectMenuGroup.AddToggleButton(protectWorksheetButton);

            // The workbook toggle follows the sheet toggle's pattern, with its own Title key and a
            // Label key shared with the protection menu.
            IBackstageToggleButton protectWorkbookButton = mFactory.CreateToggleButton(GROUP_PROTECT_WORKBOOK_PROTECT_WORKBOOK);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.WbProtectIsInActive", "Protect Workbook", TranslationKeyBase.TranslationTextType.Title, protectWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.menu", "Protect Workbook", TranslationKeyBase.TranslationTextType.Label, protectWorkbookButton);
            mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.protection.sTip3", "Define what kind of actions the user is allowed to do within this workbook", TranslationKeyBase.TranslationTextType.Supertip, protectWorkbookButton);
            protectWorkbookButton.Image = GetImage("protect", CoSharedImageList.ImageSizesEnum.Image32x32);
            protectWorkbookButton.Visible = true;
            protectWorkbookButton.Enabled = true;

            // Registered under the ShowWorkbookProtection command id with the same three flags as
            // the sheet toggle: Text, Enabled and ToggleState.
            AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.ShowWorkbookProtection", new RibbonEntry(protectWorkbookButton, RibbonEntry.UpdatePropertyFlags.Text | RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.ToggleState));
            protectMenuGroup.AddToggleButton(protectWorkbookButton);

            // The menu is attached last, once both toggle buttons are in its menu group.
            protectionGroup.PrimaryItem.AddMenu(protectOverlayMenu);
        }
    }
}
