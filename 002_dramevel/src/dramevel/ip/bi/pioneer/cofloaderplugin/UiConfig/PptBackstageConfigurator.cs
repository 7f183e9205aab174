/*
 * Builds the PowerPoint content of the custom backstage tab: an open group and a save group in the
 * first column, and nothing in the second column. Each control is created by id through the
 * inherited factory, has its texts, images and flags set, and is attached to its parent. Controls
 * that must be refreshed later are registered with AddControlToDictionary under a command key, so
 * one key can collect several entries in call order. Which platform buttons are made visible, and
 * which supertip is shown, depends on CoSession.Instance.PreferredPlatform as read while the
 * controls are built.
 */
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
    /// <summary>
    /// Supplies the PowerPoint keytip, preferences command, open entries and save entries, and an
    /// empty protection override to the shared backstage configurator.
    /// </summary>
    public class PptBackstageConfigurator : OfficeBackstageConfigurator
    {
        #region Constants

        // Open Presentations Group
        public const string GROUP_OPEN_PRESENTATION = "Backstage.AOPlugin.OpenPresentation";
        /// <summary>
        /// Id of the save group, a sibling of the open group in the first column.
        /// </summary>
        public const string GROUP_SAVE_PRESENTATION = "Backstage.AOPlugin.SavePresentation";

        /// <summary>
        /// Id of the open menu, which is placed inside the open group's primary item; the ids below
        /// extend it, so each id shows where its control sits.
        /// </summary>
        public const string GROUP_OPEN_PRESENTATION_MENU = "Backstage.AOPlugin.OpenPresentation.Menu";
        public const string GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup";
        /// <summary>
        /// Written with a literal ".MenuGroup" instead of the constant, but the result is the same:
        /// GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP followed by ".LoadMenuEntries".
        /// </summary>
        public const string GROUP_OPEN_PRESENTATION_LOAD_MENU_ENTRIES = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup.LoadMenuEntries";
        public const string GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP2 = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup2";
        public const string GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP3 = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup3";
        /// <summary>
        /// The BIP and Business Warehouse open buttons both live under MenuGroup3, so the two ids
        /// differ only in their last segment.
        /// </summary>
        public const string GROUP_OPEN_PRESENTATION_OPEN_PRESENTATION_FROM_BIP = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup3.OpenPresentationFromBip";
        public const string GROUP_OPEN_PRESENTATION_OPEN_PRESENTATION_FROM_NETWEAVER = GROUP_OPEN_PRESENTATION_MENU + ".MenuGroup3.OpenPresentationFromNetWeaver";

        /// <summary>
        /// Save ids follow the same nesting, but both save buttons share the one MenuGroup and
        /// there is no second or third group.
        /// </summary>
        public const string GROUP_SAVE_PRESENTATION_MENU = "Backstage.AOPlugin.SavePresentation.Menu";
        public const string GROUP_SAVE_PRESENTATION_MENU_MENU_GROUP = GROUP_SAVE_PRESENTATION_MENU + ".MenuGroup";
        public const string GROUP_SAVE_PRESENTATION_SAVE_PRESENTATION_TO_BIP = GROUP_SAVE_PRESENTATION_MENU + ".MenuGroup.SavePresentationToBip";
        public const string GROUP_SAVE_PRESENTATION_SAVE_PRESENTATION_TO_NETWEAVER = GROUP_SAVE_PRESENTATION_MENU + ".MenuGroup.SavePresentationToNetWeaver";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iFactory">Service to create object instances for COF Backstage customizing.</param>
        /// <param name="iCustomUiLanguageUpdateService">Service to get information about software object
        /// model language.</param>
        /// <param name="iIsActivated">Flag indicating if the plugin is activated.</param>
        public PptBackstageConfigurator(IBackstageFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService,
            bool iIsActivated)
            : base(iFactory, iCustomUiLanguageUpdateService, iIsActivated)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the property to return the tab key tip.
        /// </summary>
        protected override string BackstageTabKeytip
        {
            // Keytip for the whole backstage tab; the open and save menus add their own "OP" and
            // "SP" keytips.
            get { return "L"; }
        }

        /// <summary>
        /// The command to be executed for show BICS user preferences depends on the office document type.
        /// </summary>
        protected override string ShowUserPreferencesCommand
        {
            // PowerPoint variant of the command used by the inherited preferences entry.
            get { return CoSharedConstants.COMMAND_SHOW_PPT_USER_PREFERENCES; }
        }

        /// <summary>
        /// This method adds the entries for open presentations to the first backstage column within
        /// the custom UI of the Presentation Productivity Pack.
        /// </summary>
        /// <param name="iFirstColumn">First backstage column to which the group for open presentations
        /// is added.</param>
        protected override void CreateOpenEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            // Group Open Presentation
            IBackstageGroup openPresentationGroup = mFactory.CreateGroup(GROUP_OPEN_PRESENTATION);
            // The group label and the menu label and screentip below read the same text key, so
            // they always show the same string.
            openPresentationGroup.Label = CoLanguageOptions.GetLocalizedText("lbl.openPres.DropdownDesc1", "Open Presentation");
            openPresentationGroup.HelperText = CoLanguageOptions.GetLocalizedText("lbl.openPres.DropdownDesc2", "Open a presentation from a platform.");
            openPresentationGroup.Visible = true;

            // add group to column
            iFirstColumn.AddGroup(openPresentationGroup);

            // The menu is configured here and is then attached to the group's primary item, after
            // the group has already been added to the column.
            IBackstageMenu openPresentationsMainMenu = mFactory.CreateMenu(GROUP_OPEN_PRESENTATION_MENU);
            openPresentationsMainMenu.Label = CoLanguageOptions.GetLocalizedText("lbl.openPres.DropdownDesc1", "Open Presentation");
            openPresentationsMainMenu.Screentip = CoLanguageOptions.GetLocalizedText("lbl.openPres.DropdownDesc1", "Open Presentation");
            
            // BIP and BIPLegacy get a single BI Platform tip; every other platform, including
            // None, gets a two-paragraph tip that ends with the general Business Warehouse
            // text.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy)
            {
                // Same key as the label of the BIP open button further down, so the menu tip and
                // that button read alike.
                openPresentationsMainMenu.Supertip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform");
            }
            else
            {
                string platformDependentSuperTip;
                // BW gets the Business Warehouse open text; every remaining platform, None
                // included, falls back to the group's helper text.
                if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW)
                {
                    platformDependentSuperTip = CoLanguageOptions.GetLocalizedText(
                        "cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform.");
                }
                else
                {
                    platformDependentSuperTip = CoLanguageOptions.GetLocalizedText(
                        "lbl.openPres.DropdownDesc2", "Open a presentation from a platform.");
                }

                // The general text is appended after a blank line. For BW, for example, the tip is
                // the Business Warehouse open text, then "\n\n", then the ttp.platform.bw text.
                string generalText = CoLanguageOptions.GetLocalizedText("ttp.platform.bw", 
                    "SAP Business Warehouse comprises BW, NetWeaver BW and BW4/HANA");
                openPresentationsMainMenu.Supertip = string.Format("{0}\n\n{1}", platformDependentSuperTip, generalText);
            }
            
            // GetImage first tries a case-insensitive match in the 2013 ribbon image enum when the
            // Office version number is 15 or more, and otherwise, or if that fails, tries the
            // older ribbon enum. A name found in neither gives a null image.
            openPresentationsMainMenu.Image = GetImage("open_presentation", CoSharedImageList.ImageSizesEnum.Image32x32);
            openPresentationsMainMenu.Visible = true;
            openPresentationsMainMenu.Enabled = true;
            openPresentationsMainMenu.KeyTip = "OP";

            // The menu becomes the primary item of the open group; the menu groups added below
            // appear inside this menu.
            openPresentationGroup.PrimaryItem.AddMenu(openPresentationsMainMenu);

            // When the plugin is not activated, an extra menu group holding a single "Load menu
            // entries" button is added to the menu before the recent list.
            if (!mIsActivated)
            {
                // "Load menu entries" button is added in its own menu group
                IBackstageMenuGroup loadMenuEntriesGroup = mFactory.CreateMenuGroup(GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP);
                // The group is attached to the menu before its button is created; the button is
                // added to it a few lines below.
                openPresentationsMainMenu.AddMenuGroup(loadMenuEntriesGroup);

                // This button gets no image, tips or keytip, only a label.
                IBackstageButton loadMenuEntriesButton = mFactory.CreateButton(GROUP_OPEN_PRESENTATION_LOAD_MENU_ENTRIES);
                loadMenuEntriesButton.Visible = true;
                loadMenuEntriesButton.Enabled = true;

                loadMenuEntriesButton.Label = CoLanguageOptions.GetLocalizedText("lbl.openPres.loadMenuEntries", "Load menu entries");
                loadMenuEntriesGroup.AddButton(loadMenuEntriesButton);

                // Stored under its own key with the constructor that takes no flags, apart from
                // the command-based keys used for the other controls.
                AddControlToDictionary("ControlTriggeringPluginActivation", new RibbonEntry(loadMenuEntriesButton));
            }

            // The recent group's id is kept in a local because it is also the prefix of each item
            // button id built in the loop.
            string groupIdent = GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP2;

            // a group containing one menu entry per recently used presentation
            IBackstageMenuGroup recentPresentationsGroup = mFactory.CreateMenuGroup(groupIdent);
            // Attached to the menu after the optional load group, so in the inactive state it is
            // the second menu group.
            openPresentationsMainMenu.AddMenuGroup(recentPresentationsGroup);

            // make controls for this group updatable via CustomUi service
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.openPresentationsFromRecentList",
                new RibbonEntry(recentPresentationsGroup, RibbonEntry.UpdatePropertyFlags.Values));
            // Creates a fixed pool of 20 buttons, one per possible recent entry, with ids from
            // "….MenuGroup2.item0" to "….MenuGroup2.item19". The loop sets no label, image or
            // visibility on them.
            for (int itemIndex = 0; itemIndex < 20; ++itemIndex)
            {
                IBackstageButton button = mFactory.CreateButton(string.Format("{0}.item{1}", groupIdent, itemIndex));
                // The Tag holds the index from 0 to 19, which gives each slot a position in the
                // recent list.
                button.Tag = itemIndex;
                button.IsDefinitive = true;
                recentPresentationsGroup.AddButton(button);
                // Each item is registered with the None flag under the same key as its group. The
                // list for that key therefore ends up with 21 entries: the group, then item0
                // through item19 in order.
                AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.openPresentationsFromRecentList",
                    new RibbonEntry(button, RibbonEntry.UpdatePropertyFlags.None));
            }

            // Open Presentation (old - for BIP)
            recentPresentationsGroup = mFactory.CreateMenuGroup(GROUP_OPEN_PRESENTATION_MENU_MENU_GROUP3);
            openPresentationsMainMenu.AddMenuGroup(recentPresentationsGroup);

            // Label, description, screentip and supertip all read the same text key.
            IBackstageButton openPresentationFromBip = mFactory.CreateButton(GROUP_OPEN_PRESENTATION_OPEN_PRESENTATION_FROM_BIP);
            openPresentationFromBip.Label = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform");
            openPresentationFromBip.Description = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform");
            openPresentationFromBip.Screentip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform");
            openPresentationFromBip.Supertip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres.sti", "Open Presentation from SAP BusinessObjects BI Platform");
            // Like every GetImage call in this class, this can give null if the name matches
            // neither image enum.
            openPresentationFromBip.Image = GetImage("open_presentation_bip", CoSharedImageList.ImageSizesEnum.Image32x32);
            openPresentationFromBip.Enabled = true;
            openPresentationFromBip.IsDefinitive = true;

            // Visible is set only for BIP, BIPLegacy or None. For BW the property is left as it
            // was when the factory created the button.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                openPresentationFromBip.Visible = true;
            }

            recentPresentationsGroup.AddButton(openPresentationFromBip);
            // Registered under the command id with the Enabled and Visible flags, so the
            // registered entry lists both of those properties.
            AddControlToDictionary("dramevel.ip.bi.pioneer.powerpoint.commands.openPptDocument", new RibbonEntry(openPresentationFromBip, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // Open Presentation (new Tlogo - for NW)
            IBackstageButton openPresentationFromNW = mFactory.CreateButton(GROUP_OPEN_PRESENTATION_OPEN_PRESENTATION_FROM_NETWEAVER);
            // All four texts use the Business Warehouse open key, the same text the BW menu
            // supertip uses.
            openPresentationFromNW.Label = CoLanguageOptions.GetLocalizedText(
                "cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform.");
            openPresentationFromNW.Description = CoLanguageOptions.GetLocalizedText(
                "cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform.");
            openPresentationFromNW.Screentip = CoLanguageOptions.GetLocalizedText(
                "cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform.");
            openPresentationFromNW.Supertip = CoLanguageOptions.GetLocalizedText(
                "cmd.xl.os.Ppt.openTlogo.sTip", "Open a presentation from the SAP Business Warehouse platform.");
            openPresentationFromNW.Image = GetImage("open_presentation_nw", CoSharedImageList.ImageSizesEnum.Image32x32);
            openPresentationFromNW.Enabled = true;
            openPresentationFromNW.IsDefinitive = true;
            // None shows both the BIP and the Business Warehouse button, so a user with no
            // preferred platform sees every option.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                // With BW preferred, only this button is set visible. With None, both it and the
                // BIP button are.
                openPresentationFromNW.Visible = true;
            }

            // Added to the same third menu group as the BIP button, after it.
            recentPresentationsGroup.AddButton(openPresentationFromNW);
            // Its key is the Tlogo open command, separate from the key of the BIP open button.
            AddControlToDictionary("dramevel.ip.bi.pioneer.powerpoint.commands.openPptTlogo", new RibbonEntry(openPresentationFromNW, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
        }


        /// <summary>
        /// This method adds the entries for save presentations to the first backstage column
        /// of the Presentation Productivity Pack.
        /// </summary>
        /// <param name="iFirstColumn">First backstage column to which the group for save presentations
        /// is added.</param>
        protected override void CreateSaveEntries(IBackstageTabFirstColumn iFirstColumn)
        {
            // Group Save Presentation
            IBackstageGroup savePresentationGroup = mFactory.CreateGroup(GROUP_SAVE_PRESENTATION);
            // The helper text key is also the fallback supertip for the save menu when the
            // platform is neither BIP, BIPLegacy nor BW.
            savePresentationGroup.Label = CoLanguageOptions.GetLocalizedText("lbl.savePres.DropdownDesc1", "Save Presentation");
            savePresentationGroup.HelperText = CoLanguageOptions.GetLocalizedText("lbl.savePres.DropdownDesc2", "Save a presentation on a platform.");
            savePresentationGroup.Visible = true;

            // add group to column
            iFirstColumn.AddGroup(savePresentationGroup);

            // The save menu is attached to the save group's primary item only after all of its own
            // properties are set.
            IBackstageMenu saveLocationsMainMenu = mFactory.CreateMenu(GROUP_SAVE_PRESENTATION_MENU);
            saveLocationsMainMenu.Label = CoLanguageOptions.GetLocalizedText("lbl.savePres.DropdownDesc1", "Save Presentation");
            saveLocationsMainMenu.Screentip = CoLanguageOptions.GetLocalizedText("lbl.savePres.DropdownDesc1", "Save Presentation");

            // Same platform split as the open menu: BIP and BIPLegacy get the single BI Platform tip,
            // all others get the combined tip.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy)
            {
                // Same key as the BIP save button's description below.
                saveLocationsMainMenu.Supertip = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres.sti", "Save Presentation to SAP BusinessObjects BI Platform");
            }
            else
            {
                string platformDependentSuperTip;
                // BW gets the Business Warehouse save text; every other platform, None included,
                // gets the group's helper text.
                if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW)
                {
                    platformDependentSuperTip = CoLanguageOptions.GetLocalizedText(
                        "cmd.xl.os.Ppt.saveTlogo.sTip", "Save a presentation on the SAP Business Warehouse platform.");
                }
                else
                {
                    platformDependentSuperTip = CoLanguageOptions.GetLocalizedText(
                        "lbl.savePres.DropdownDesc2", "Save a presentation on a platform.");
                }

                // Uses the same general Business Warehouse text key as the open menu, again after
                // a blank line.
                string generalText = CoLanguageOptions.GetLocalizedText("ttp.platform.bw",
                    "SAP Business Warehouse comprises BW, NetWeaver BW and BW4/HANA");
                saveLocationsMainMenu.Supertip = string.Format("{0}\n\n{1}", platformDependentSuperTip, generalText);
            }
            saveLocationsMainMenu.Image = GetImage("save_presentation", CoSharedImageList.ImageSizesEnum.Image32x32);
            saveLocationsMainMenu.Visible = true;
            saveLocationsMainMenu.Enabled = true;
            // Keytip of the save menu, alongside "OP" on the open menu.
            saveLocationsMainMenu.KeyTip = "SP";

            // Unlike the open menu, the save menu gets no recent list and no activation button. It
            // holds one menu group with both platform buttons.
            savePresentationGroup.PrimaryItem.AddMenu(saveLocationsMainMenu);

            // Group for save presentation to BIP
            IBackstageMenuGroup locationGroupForBip = mFactory.CreateMenuGroup(GROUP_SAVE_PRESENTATION_MENU_MENU_GROUP);
            // Only this group sets a large item size; the open menu groups leave ItemSize
            // unchanged.
            locationGroupForBip.ItemSize = SizePropertyEnum.large;
            saveLocationsMainMenu.AddMenuGroup(locationGroupForBip);

            // button for save presentation to BIP
            IBackstageButton saveAsToBip = mFactory.CreateButton(GROUP_SAVE_PRESENTATION_SAVE_PRESENTATION_TO_BIP);
            // Both save buttons use the same "Save Presentation" label and are told apart only by
            // their descriptions and images.
            saveAsToBip.Label = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres", "Save Presentation");
            saveAsToBip.Description = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres.sti", "Save Presentation to SAP BusinessObjects BI Platform");
            saveAsToBip.Image = GetImage("save_presentation_bip", CoSharedImageList.ImageSizesEnum.Image32x32);
            saveAsToBip.Enabled = true;
            saveAsToBip.IsDefinitive = true;

            // As on the open side, Visible is assigned only for BIP, BIPLegacy or None. For BW the
            // button keeps its initial value.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BIP ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                saveAsToBip.Visible = true;
            }

            locationGroupForBip.AddButton(saveAsToBip);
            // The BIP save button is registered under the general save-as command key, while the
            // Business Warehouse button below uses the Tlogo key.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveAsDocument", new RibbonEntry(saveAsToBip, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));

            // button for save presentation to NW
            IBackstageButton saveAsToNw = mFactory.CreateButton(GROUP_SAVE_PRESENTATION_SAVE_PRESENTATION_TO_NETWEAVER);
            saveAsToNw.Label = CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres", "Save Presentation");
            // Uses the Business Warehouse save text that the BW menu supertip also uses.
            saveAsToNw.Description = CoLanguageOptions.GetLocalizedText(
                "cmd.xl.os.Ppt.saveTlogo.sTip", "Save a presentation on the SAP Business Warehouse platform.");
            saveAsToNw.Image = GetImage("save_presentation_nw", CoSharedImageList.ImageSizesEnum.Image32x32);
            saveAsToNw.Enabled = true;
            saveAsToNw.IsDefinitive = true;
            // Mirrors the open-side rule: this button appears for BW or None, and the BIP
            // button for BIP, BIPLegacy or None.
            if (CoSession.Instance.PreferredPlatform == PlatformTypes.BW ||
                CoSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                saveAsToNw.Visible = true;
            }
            // Added to the same group as the BIP save button, after it, so the two appear in that
            // order.
            locationGroupForBip.AddButton(saveAsToNw);
            // The Enabled and Visible flags match those of the other platform buttons, so all four
            // platform buttons are registered in the same way.
            AddControlToDictionary("dramevel.ip.bi.pioneer.core.command.saveAsTlogo", new RibbonEntry(saveAsToNw, RibbonEntry.UpdatePropertyFlags.Enabled | RibbonEntry.UpdatePropertyFlags.Visible));
        }


        /// <summary>
        /// Nothing to be created here as protection does not exist for office powerpoint.
        /// </summary>
        /// <param name="iSecondColumn">Backstage column not used here.</param>
        protected override void CreateProtectionButton(IBackstageTabSecondColumn iSecondColumn)
        {
        }
        #endregion
    }
}
