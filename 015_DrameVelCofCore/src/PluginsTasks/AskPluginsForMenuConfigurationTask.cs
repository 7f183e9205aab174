/*
 * Builds the application's own backstage tab and then lets every loaded plugin add commands,
 * backstage, ribbon and context-menu elements through the shared factories of CofApplication.
 * AskPluginsForMenuConfiguration first builds the backstage tab with its Customize, Troubleshoot
 * and About groups. It then walks the plugin dictionary twice: once so each menu provider can
 * configure the four factories, and once so each can extend what all providers created. Around
 * every plugin call the factories' CurrentOwner holds that plugin's key, and it is reset to null
 * afterwards. The Troubleshoot toggles read and write the support service's mode, and after a
 * change UpdateAdvancedSupportButtonPressedStatus rebuilds pressed states, the Deactivate button,
 * the group style and the helper text from that mode.
 */
using System.Collections.Generic;

using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Support;

using DrameVel.Cof.Core.PluginsTasks.Interfaces;

using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;



namespace DrameVel.Cof.Core.PluginsTasks
{
    /// <summary>
    /// Derived classes must assign CofApplication and PluginDictionary before
    /// AskPluginsForMenuConfiguration runs, because both are dereferenced without null checks. They
    /// must also provide AboutImageKey.
    /// </summary>
    public abstract class AskPluginsForMenuConfigurationTask : IAskPluginsForMenuConfigurationTask
    {
        #region constants

        /// <summary>
        /// Keytips are the keyboard letters shown on backstage controls; this one is assigned to
        /// the tab built in ConfigureCofBackstage.
        /// </summary>
        private const string COF_BACKSTAGE_KEYTIP_ANALYSIS_TAB = "L";
        /// <summary>
        /// Assigned to the About button in CreateAboutBox.
        /// </summary>
        private const string COF_BACKSTAGE_KEYTIP_ABOUT_BUTTON = "A";
        /// <summary>
        /// Assigned to the Troubleshoot menu in CreateSupportButton.
        /// </summary>
        private const string COF_BACKSTAGE_KEYTIP_TROUBLESHOOT_BUTTON = "TR";
        private const string COF_BACKSTAGE_KEYTIP_DEACTIVATE_BUTTON = "DE";

        /// <summary>
        /// The keytip for the Customize user interface button
        /// </summary>
        //////////////////////////////////////////////////////////  
        private const string COF_BACKSTAGE_KEYTIP_CUSTOMIZE_BUTTON = "CU";

        /// <summary>
        /// The keytip for the app builder button in the customize menu
        /// </summary>
        //////////////////////////////////////////////////////////
        private const string COF_BACKSTAGE_KEYTIP_APPLICATIONBUILDER_BUTTON = "CU";

        #region id strings

        /// <summary>
        /// Backstage groupname (1st column) COF
        /// </summary>
        /////////////////////////////////////////////////////////////////
        public const string COF_BACKSTAGE = "Backstage.Cof";


        /// <summary>
        /// Backstage button COF Customize user interface
        /// </summary>
        //////////////////////////////////////////////////////////
        public const string GROUP_CUSTOMIZE_USER_INTERFACE = COF_BACKSTAGE + ".CustomizeUserInterface";


        /// <summary>
        /// Backstage group COF Customize user interface base menu
        /// </summary>
        //////////////////////////////////////////////////////////
        public const string GROUP_CUSTOMIZE_USER_INTERFACE_MENU = GROUP_CUSTOMIZE_USER_INTERFACE + ".Menu";


        /// <summary>
        /// Backstage menu group COF Customize user interface menu menu group
        /// </summary>
        //////////////////////////////////////////////////////////////////////////
        public const string GROUP_CUSTOMIZE_USER_INTERFACE_MENU_MENU_GROUP = GROUP_CUSTOMIZE_USER_INTERFACE_MENU + ".MenuGroup";


        /// <summary>
        /// Backstage button customize user interface, Customize mode
        /// </summary>
        //////////////////////////////////////////////////////////////     
        public const string GROUP_CUSTOMIZE_USER_INTERFACE_CUSTOMIZE_MODE = GROUP_CUSTOMIZE_USER_INTERFACE_MENU_MENU_GROUP + ".CustomizeMode";


        /// <summary>
        /// Backstage button customize user interface, user preferences
        /// </summary>
        //////////////////////////////////////////////////////////////      
        public const string GROUP_CUSTOMIZE_USER_INTERFACE_USER_PREFERENCES_MODE = GROUP_CUSTOMIZE_USER_INTERFACE_MENU_MENU_GROUP + ".UserPreferencesMode";


        /// <summary>
        /// Backstage button technical configuration
        /// </summary>
        //////////////////////////////////////////////////////////////       
        public const string GROUP_CUSTOMIZE_USER_INTERFACE_ADVANCED_CONFIGURATION_MODE = GROUP_CUSTOMIZE_USER_INTERFACE_MENU_MENU_GROUP + ".AdvancedConfigurationMode";


        /// <summary>
        /// Backstage COF groupname (2nd column) COF
        /// </summary>
        /////////////////////////////////////////////////////////////////     
        public const string GROUP_SUPPORT = COF_BACKSTAGE + ".Support";


        /// <summary>
        /// Backstage COF button 2nd column COF (Support side)
        /// </summary>
        /////////////////////////////////////////////////////////////////////       
        public const string GROUP_SUPPORT_MENU = GROUP_SUPPORT + ".Menu";


        /// <summary>
        /// Backstage COF button 2nd column COF menu
        /// </summary>
        /////////////////////////////////////////////////////////////////////      
        public const string GROUP_SUPPORT_MENU_MENU_GROUP = GROUP_SUPPORT_MENU + ".MenuGroup";


        /// <summary>
        /// Backstage COF button 2nd column COF menu (Support Mode)
        /// </summary>
        /////////////////////////////////////////////////////////////////       
        public const string GROUP_SUPPORT_SUPPORT_MODE = GROUP_SUPPORT_MENU_MENU_GROUP + ".SupportMode";


        /// <summary>
        /// Backstage COF button 2nd column COF menu (Profiling Mode)
        /// </summary>
        /////////////////////////////////////////////////////////////////       
        public const string GROUP_SUPPORT_PROFILING_MODE = GROUP_SUPPORT_MENU_MENU_GROUP + ".ProfilingMode";


        /// <summary>
        /// Backstage COF button 2nd column COF menu (Advanced Mode)
        /// </summary>
        /////////////////////////////////////////////////////////////////       
        public const string GROUP_SUPPORT_ADVANCED_MODE = GROUP_SUPPORT_MENU_MENU_GROUP + ".AdvancedMode";


        /// <summary>
        /// Backstage COF button 2nd column COF menu (Client Profiling)
        /// </summary>
        /////////////////////////////////////////////////////////////////   
        public const string GROUP_SETTINGS_CLIENT_PROFILING = GROUP_SUPPORT_MENU_MENU_GROUP + ".ClientProfiling";


        /// <summary>
        /// Backstage COF button 2nd column COF deactivate the support settings
        /// </summary>
        /////////////////////////////////////////////////////////////////////   
        public const string GROUP_SUPPORT_RESET_BUTTON = GROUP_SUPPORT_MENU_MENU_GROUP + ".Reset";





        /// <summary>
        /// The name of Analysis short
        /// </summary>
        ///////////////////////////////////////
        public const string COF_APPLICATION_NAME_SHORT = "Analysis";
        #endregion id strings

        #endregion constants

        #region features
        /// <summary>
        /// Source of the four factories and of the dialogs and services opened by the backstage
        /// handlers; those handlers read it on every click, so it must stay set after the backstage
        /// is built.
        /// </summary>
        protected ICofApplication CofApplication
        {
            get;
            set;
        }

        /// <summary>
        /// Enumerated twice per AskPluginsForMenuConfiguration call; each entry's Key becomes the
        /// factory owner, and its Value supplies the menu provider and the Id written to the error
        /// log.
        /// </summary>
        protected IPluginDictionary PluginDictionary
        {
            get;
            set;
        }
        #endregion features

        #region IAskPluginsForMenuConfigurationTask

        /// <summary>
        /// The core backstage is built before any plugin runs, outside any try block, so an
        /// exception while building it (for example a missing image resource) leaves the method and
        /// no plugin is configured.
        /// </summary>
        public void AskPluginsForMenuConfiguration()
        {
            // we configure the COF ribbon
            ConfigureCofCustomUi();

            // we get every plugin menu providers and
            // we configure their custom ui
            foreach (var _loPluginPair in PluginDictionary.Plugins)
            {
                // Each plugin has its own try, so a throwing plugin is logged and the loop moves
                // on. Calls that plugin had not yet reached are skipped: if ConfigureBackstage
                // throws, its ribbon and context-menu configuration never run.
                try
                {
                    // Plugins without an IPluginMenuProvider implementation give null and are
                    // skipped.
                    var _loMenuPlugin = _loPluginPair.Value.GetImplementation<IPluginMenuProvider>();
                    if (_loMenuPlugin == null)
                    {
                        // The continue still leaves through finally, so the owner reset and the
                        // language update also run for plugins without a provider.
                        continue;
                    }

                    // The owner is set before any of the four Configure calls, so every factory
                    // sees this plugin's key while the plugin is creating elements.
                    SetCurrentFactoryOwners(_loPluginPair.Key);
                    // Each call receives the single shared factory of CofApplication, in the order
                    // commands, backstage, ribbon, context menu.
                    _loMenuPlugin.ConfigureCommands(CofApplication.CommandFactory);
                    _loMenuPlugin.ConfigureBackstage(CofApplication.BackstageFactory);
                    _loMenuPlugin.ConfigureRibbonMenu(CofApplication.RibbonFactory);
                    _loMenuPlugin.ConfigureContextMenu(CofApplication.ContextMenuFactory);
                }
                catch (System.Exception ex)
                {
                    // The log names the plugin by its Value's Id, not by the dictionary key used
                    // as owner.
                    TraceLog.Error(FrameworkLogCategory.Default,
                                    ex,
                                    "Error during call of AskPluginsForMenuConfiguration in plugin {0}",
                                    _loPluginPair.Value.Id);
                }
                finally
                {
                    // Reset to null so no owner carries over to the next plugin or to code that
                    // runs after the loop.
                    SetCurrentFactoryOwners(null);

                    // Because it is in finally, this runs once per dictionary entry, whether the
                    // entry had a provider, finished normally or threw.
                    CustomUiLanguageUpdateService.Update();
                }
            }

            // in case some elements already exist (e.g. menus in the ribbon)
            // then the plugins could extend them
            foreach (var _loPluginPair in PluginDictionary.Plugins)
            {
                // This pass starts only after every plugin has finished the first one, so
                // ExtendCustomUi can reach elements created by any plugin, whatever its position
                // in the dictionary.
                try
                {
                    var _loMenuPlugin = _loPluginPair.Value.GetImplementation<IPluginMenuProvider>();
                    if (_loMenuPlugin == null)
                    {
                        continue;
                    }

                    // Same owner rule as the first pass; this pass does not call the language
                    // update.
                    SetCurrentFactoryOwners(_loPluginPair.Key);
                    _loMenuPlugin.ExtendCustomUi();
                }
                catch (System.Exception ex)
                {
                    // The message text matches the first pass, so the log line alone does not show
                    // which pass failed.
                    TraceLog.Error(FrameworkLogCategory.Default,
                                    ex,
                                    "Error during call of AskPluginsForMenuConfiguration in plugin {0}",
                                    _loPluginPair.Value.Id);
                }
                finally
                {
                    // Clears the owner after each extension call, including failed ones.
                    SetCurrentFactoryOwners(null);
                }
            }
        }

        #endregion IAskPluginsForMenuConfigurationTask

        #region customization

        /// <summary>
        /// Forms part of a manifest resource name. For example, a key of "About" gives
        /// "DrameVel.Cof.Core.Images.Backstage.About.png". If no resource has that name, the stream
        /// is null and the Bitmap constructor throws while the backstage is being built.
        /// </summary>
        protected abstract string AboutImageKey
        {
            // Read once, when CreateAboutBox loads the About button image.
            get;
        }

        /// <summary>
        /// We want to create the COF ribbon on our own
        /// </summary>
        //////////////////////////////////////////////////////
        private void ConfigureCofCustomUi()
        {
            // we create the backstage
            ConfigureCofBackstage();
        }

        #endregion customization

        #region COF Backstage Menu

        /// <summary>
        /// controls the second column
        /// </summary>
        ////////////////////////////////////////////
        private Dictionary<string, IBackstageToggleButton> _supportButtons = new Dictionary<string, IBackstageToggleButton>();

        /// <summary>
        /// Assigned in CreateSupportButton and later written by
        /// UpdateAdvancedSupportButtonPressedStatus (Style and HelperText), so CreateSupportButton
        /// must run before any update call.
        /// </summary>
        private IBackstageGroup _groupSupport;
        /// <summary>
        /// Kept as a field so the update method can show it only while some support mode is active
        /// and hide it otherwise.
        /// </summary>
        private IBackstageButton _deactivateAdvancedSupportButton;

        /// <summary>
        /// configures the COF ribbon tab/backstage
        /// </summary>
        //////////////////////////////////////////////////////
        private void ConfigureCofBackstage()
        {
            // Create Backstage tab
            var _loCofTab = CofApplication.BackstageFactory.CreateTab("AoTab", new InsertPosition(InsertPosition.InsertPositionEnum.InsertBeforeMso,"TabInfo"));

            // COF 
            _loCofTab.Title = COF_APPLICATION_NAME_SHORT;
            // The tab created just above is placed before the host's built-in control with id
            // TabInfo, using InsertBeforeMso; its Title and Label use the same short name.
            _loCofTab.Label = COF_APPLICATION_NAME_SHORT;
            _loCofTab.Visible = true;
            _loCofTab.Enabled = true;
            // Keytip for the whole tab.
            _loCofTab.KeyTip = COF_BACKSTAGE_KEYTIP_ANALYSIS_TAB;

            // create the second column with its labels, images and buttons
            CreateSecondColumn(_loCofTab.SecondColumn);
        }

        /// <summary>
        /// Each of the three calls adds its own group to the column, in the order Customize,
        /// Troubleshoot, About. CreateSupportButton also fills the support fields that later clicks
        /// depend on.
        /// </summary>
        private void CreateSecondColumn(IBackstageTabSecondColumn iSecondColumn)
        {
            // create customize ui
            CreateCustomizeUserInterfaceButtonDropDown(iSecondColumn);

            // create support button
            CreateSupportButton(iSecondColumn);

            // create About Box button
            CreateAboutBox(iSecondColumn);
        }

        /// <summary>
        /// Creates the Backstage > Customize user interface group
        /// </summary> 
        /// <param name="iSecondColumn">The backstage second column</param>
        /////////////////////////////////////////////////////////////////////////////////
        private void CreateCustomizeUserInterfaceButtonDropDown(IBackstageTabSecondColumn iSecondColumn)
        {
            // One factory reference is used for the group, the menu, its menu group and both
            // buttons.
            var factory = CofApplication.BackstageFactory;

            // Backstage > Customize user interface group
            IBackstageGroup _customizeUserInterfaceGroup = factory.CreateGroup(GROUP_CUSTOMIZE_USER_INTERFACE);
            // The group is made visible before its label and helper text are registered.
            _customizeUserInterfaceGroup.Visible = true;
            // AddTranslationKey pairs a key, fallback text, text type and element. The key
            // lbl.CustomizeHelper is used here as HelperText and again below as the menu's
            // Supertip, so one translation serves both.
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.Customize", "Customize Analysis", TranslationKeyBase.TranslationTextType.Label, _customizeUserInterfaceGroup);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeHelper", "Adapt Analysis by customizing the user interface, maintaining different options or changing the technical configuration", TranslationKeyBase.TranslationTextType.HelperText, _customizeUserInterfaceGroup);

            // add group
            iSecondColumn.AddGroup(_customizeUserInterfaceGroup);

            //Customize User Interface ... button
            IBackstageMenu _customizeUserInterfaceButton = factory.CreateMenu(
                GROUP_CUSTOMIZE_USER_INTERFACE_MENU
                );
            // The same key btn.CustomizeAo is registered twice on the menu, once as Label and once
            // as Screentip, so both show the same text.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.CustomizeAo", "Customize Analysis", TranslationKeyBase.TranslationTextType.Label, _customizeUserInterfaceButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.CustomizeAo", "Customize Analysis", TranslationKeyBase.TranslationTextType.Screentip, _customizeUserInterfaceButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeHelper", "Adapt Analysis by customizing the user interface, maintaining different options or changing the technical configuration", TranslationKeyBase.TranslationTextType.Supertip, _customizeUserInterfaceButton);
            // The image comes from an embedded resource found by its full name. If it is missing,
            // the null stream makes the Bitmap constructor throw, which stops the whole backstage
            // build.
            _customizeUserInterfaceButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Customize.png"));
            _customizeUserInterfaceButton.Visible = true;
            _customizeUserInterfaceButton.Enabled = true;
            // The menu and the Customize button inside it both use
            // COF_BACKSTAGE_KEYTIP_CUSTOMIZE_BUTTON.
            _customizeUserInterfaceButton.KeyTip = COF_BACKSTAGE_KEYTIP_CUSTOMIZE_BUTTON;

            // Create the group to contain menu items
            IBackstageMenuGroup _customizeUIMenuGroup = factory.CreateMenuGroup(GROUP_CUSTOMIZE_USER_INTERFACE_MENU_MENU_GROUP);
            // Items in this menu group are shown at normal size.
            _customizeUIMenuGroup.ItemSize = SizePropertyEnum.normal;
            // The menu group is attached to the menu before any button is added to it.
            _customizeUserInterfaceButton.AddMenuGroup(_customizeUIMenuGroup);

            #region 'Customize User Interface' menu item

            // Create the menu button for Customize UI mode
            IBackstageButton _customizeButton = factory.CreateButton(GROUP_CUSTOMIZE_USER_INTERFACE_CUSTOMIZE_MODE);
            // One key provides both Label and Screentip, and the sTip key below provides both
            // Supertip and Description.
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface", "Customize User Interface", TranslationKeyBase.TranslationTextType.Label, _customizeButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface", "Customize User Interface", TranslationKeyBase.TranslationTextType.Screentip, _customizeButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface.sTip", "Customize user interface areas to arrange, add or hide commands", TranslationKeyBase.TranslationTextType.Supertip, _customizeButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface.sTip", "Customize user interface areas to arrange, add or hide commands", TranslationKeyBase.TranslationTextType.Description, _customizeButton);
            _customizeButton.Visible = true;
            _customizeButton.Enabled = true;
            // In this method only this button sets IsDefinitive; the Technical Configuration
            // button leaves it unset.
            _customizeButton.IsDefinitive = true;
            _customizeButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Customize_UserInterface.png"));
            _customizeButton.KeyTip = COF_BACKSTAGE_KEYTIP_CUSTOMIZE_BUTTON;
            // A click runs CustomizeButton_OnButtonAction, which asks the application builder
            // service to PopulateCofTabs.
            _customizeButton.OnButtonAction += CustomizeButton_OnButtonAction;

            // Added first, so it comes before Technical Configuration in the menu group.
            _customizeUIMenuGroup.AddButton(_customizeButton);

            #endregion 'Customize User Interface' menu item

            #region 'Technical configuration' menu item

            // This button gets no keytip and no IsDefinitive, unlike the Customize button above.
            IBackstageButton _advancedConfigurationButton = factory.CreateButton(GROUP_CUSTOMIZE_USER_INTERFACE_ADVANCED_CONFIGURATION_MODE);
            CustomUiLanguageUpdateService.AddTranslationKey("cmd.AdvancedConfig", "Technical Configuration", TranslationKeyBase.TranslationTextType.Label, _advancedConfigurationButton);
            // Screentip and Description share a key that is different from the Label key.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.advancedConfig", "Modify the technical configuration", TranslationKeyBase.TranslationTextType.Screentip, _advancedConfigurationButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.advancedConfig", "Modify the technical configuration", TranslationKeyBase.TranslationTextType.Description, _advancedConfigurationButton);
            // A click opens the advanced configuration browser through CofApplication.
            _advancedConfigurationButton.OnButtonAction += AdvancedConfigurationButton_OnButtonAction;
            _advancedConfigurationButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Customize_Configuration.png"));
            _advancedConfigurationButton.Visible = true;
            _advancedConfigurationButton.Enabled = true;

            _customizeUIMenuGroup.AddButton(_advancedConfigurationButton);

            #endregion 'Technical configuration' menu item

            // The menu is attached to the group's PrimaryItem only after its menu group is filled;
            // the group itself was already added to the column.
            _customizeUserInterfaceGroup.PrimaryItem.AddMenu(_customizeUserInterfaceButton);
        }

        /// <summary>
        /// Creates About section for Analysis in backstage's second column
        /// </summary> 
        /// <param name="iSecondColumn">The backstage's second column</param>
        ////////////////////////////////////////////////////////////////////////////////////
        private void CreateAboutBox(IBackstageTabSecondColumn iSecondColumn)
        {
            // the about group
            IBackstageGroup _aboutGroup = CofApplication.BackstageFactory.CreateGroup(COF_BACKSTAGE + ".AboutAnalysis");
            // The group and button ids are built inline from COF_BACKSTAGE rather than from named
            // constants.
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.AboutBox", "About Analysis", TranslationKeyBase.TranslationTextType.Label, _aboutGroup);
            _aboutGroup.Visible = true;
            // The sTip key is HelperText on the group and Supertip on the button below.
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.AboutBox.sTip", "View details of the installed version of Analysis", TranslationKeyBase.TranslationTextType.HelperText, _aboutGroup);

            // the about button
            IBackstageButton _aboutButton = CofApplication.BackstageFactory.CreateButton(COF_BACKSTAGE + ".AboutAnalysis.AboutAnalysis");
            // Label and Screentip of the button reuse the group's label key.
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.AboutBox", "About Analysis", TranslationKeyBase.TranslationTextType.Label, _aboutButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.AboutBox", "About Analysis", TranslationKeyBase.TranslationTextType.Screentip, _aboutButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.AboutBox.sTip", "View details of the installed version of Analysis", TranslationKeyBase.TranslationTextType.Supertip, _aboutButton);
            _aboutButton.Visible = true;
            _aboutButton.Enabled = true;
            _aboutButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage." + AboutImageKey + ".png"));

            // COF_BACKSTAGE_KEYTIP_ABOUT_BUTTON is used only here.
            _aboutButton.KeyTip = COF_BACKSTAGE_KEYTIP_ABOUT_BUTTON;

            // The lambda captures this instance and calls ShowAboutDialog on every click; the
            // control argument is ignored.
            _aboutButton.OnButtonAction += (ICustomUiElement control) =>
            {
                CofApplication.ShowAboutDialog();
            };

            // The button goes into the group before the group is added to the column, which is the
            // reverse of the Customize and Troubleshoot groups.
            _aboutGroup.PrimaryItem.AddButton(_aboutButton);

            // add group
            iSecondColumn.AddGroup(_aboutGroup);
        }

        /// <summary>
        /// Creates the Backstage > Customize user interface group
        /// </summary> 
        /// <param name="iSecondColumn">The backstage second column</param>
        /////////////////////////////////////////////////////////////////////////////////
        private void CreateCustomizeUserInterface(IBackstageTabSecondColumn iSecondColumn)
        {
            // Backstage > Customize user interface group
            IBackstageGroup _customizeUserInterfaceGroup = CofApplication.BackstageFactory.CreateGroup(GROUP_CUSTOMIZE_USER_INTERFACE);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface", "Customize User Interface", TranslationKeyBase.TranslationTextType.Label, _customizeUserInterfaceGroup);
            _customizeUserInterfaceGroup.Visible = true;
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface.sTip", "Customize user interface areas to arrange, add or hide commands", TranslationKeyBase.TranslationTextType.HelperText, _customizeUserInterfaceGroup);

            //Customize User Interface ... button
            IBackstageButton _customizeUserInterfaceButton = CofApplication.BackstageFactory.CreateButton(
                COF_BACKSTAGE + ".CustomizeUserInterface.CustomizeUserInterface"
                );
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface", "Customize User Interface", TranslationKeyBase.TranslationTextType.Label, _customizeUserInterfaceButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface", "Customize User Interface", TranslationKeyBase.TranslationTextType.Screentip, _customizeUserInterfaceButton);
            CustomUiLanguageUpdateService.AddTranslationKey("lbl.CustomizeUserInterface.sTip", "Customize user interface areas to arrange, add or hide commands", TranslationKeyBase.TranslationTextType.Supertip, _customizeUserInterfaceButton);
            _customizeUserInterfaceButton.Visible = true;
            _customizeUserInterfaceButton.Enabled = true;
            _customizeUserInterfaceButton.IsDefinitive = true;
            _customizeUserInterfaceButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Customize.png"));
            _customizeUserInterfaceButton.KeyTip = COF_BACKSTAGE_KEYTIP_CUSTOMIZE_BUTTON;

            _customizeUserInterfaceButton.OnButtonAction += (ICustomUiElement control) =>
                {
                    CofApplication.ApplicationBuilderService.PopulateCofTabs();
                };

            _customizeUserInterfaceGroup.PrimaryItem.AddButton(_customizeUserInterfaceButton);
            // add group
            iSecondColumn.AddGroup(_customizeUserInterfaceGroup);
        }

        /// <summary>
        /// creates the support (troubleshoot) group
        /// </summary>
        /// <param name="iSecondColumn">the backstage second column</param>
        /////////////////////////////////////////////////////////////////////////////
        protected void CreateSupportButton(IBackstageTabSecondColumn iSecondColumn)
        {
            // This method must run at most once per instance: it reassigns _groupSupport and adds
            // fixed keys to _supportButtons, and Dictionary.Add throws ArgumentException on a
            // repeated key.
            var factory = CofApplication.BackstageFactory;

            // The group is kept in a field so its Style and HelperText can change with the support
            // mode.
            _groupSupport = factory.CreateGroup(GROUP_SUPPORT);
            _groupSupport.Visible = true;
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.menu", "Troubleshoot", TranslationKeyBase.TranslationTextType.Label, _groupSupport);
            // The helper text registered here is overwritten when
            // UpdateAdvancedSupportButtonPressedStatus runs at the end of this method.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.sTip2", "Run Analysis in different troubleshooting modes", TranslationKeyBase.TranslationTextType.HelperText, _groupSupport);

            // add group
            iSecondColumn.AddGroup(_groupSupport);

            // create the support button
            _deactivateAdvancedSupportButton = factory.CreateButton(GROUP_SUPPORT_RESET_BUTTON);
            // The Deactivate button gets a label and a handler only, with no image or keytip.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.deact", "Deactivate", TranslationKeyBase.TranslationTextType.Label, _deactivateAdvancedSupportButton);
            _deactivateAdvancedSupportButton.OnButtonAction += DeactivateAdvancedSupportButton_OnButtonAction;
            // It starts hidden, and the update call at the end of this method shows it if a mode
            // is already active.
            _deactivateAdvancedSupportButton.Visible = false;
            _deactivateAdvancedSupportButton.Enabled = true;
            ((BackstageButton)_deactivateAdvancedSupportButton).ShowTips = true;
            // It sits in TopItems, apart from the Troubleshoot menu, which goes into PrimaryItem.
            _groupSupport.TopItems.AddButton(_deactivateAdvancedSupportButton);
            // Normal style is the state with no active mode. The update method switches it to
            // warning while a mode is active.
            _groupSupport.Style = Style.Normal;

            // add menu
            IBackstageMenu _supportButton = factory.CreateMenu(
                GROUP_SUPPORT_MENU
                );

            // Label and Screentip share one key, and the group's helper key is reused as the
            // menu's Supertip.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.menu", "Troubleshoot", TranslationKeyBase.TranslationTextType.Label, _supportButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.menu", "Troubleshoot", TranslationKeyBase.TranslationTextType.Screentip, _supportButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.support.sTip2", "Run Analysis in different troubleshooting modes", TranslationKeyBase.TranslationTextType.Supertip, _supportButton);
            // Same rule as the other images: a missing resource makes the constructor throw.
            _supportButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Troubleshoot.png"));
            _supportButton.Visible = true;
            _supportButton.Enabled = true;
            // Keytip for the Troubleshoot menu.
            _supportButton.KeyTip = COF_BACKSTAGE_KEYTIP_TROUBLESHOOT_BUTTON;

            // Create the group to contain menu items
            IBackstageMenuGroup _menuGroup = factory.CreateMenuGroup(GROUP_SUPPORT_MENU_MENU_GROUP);
            // Toggle items in the menu group use normal size.
            _menuGroup.ItemSize = SizePropertyEnum.normal;
            // The menu group is attached before any toggle is added.
            _supportButton.AddMenuGroup(_menuGroup);

            // Each toggle is stored in _supportButtons under the id it was created with, so the
            // update method and the profiling event handler find it by that constant.
            var supportButton = factory.CreateToggleButton(GROUP_SUPPORT_SUPPORT_MODE);
            // Add throws on a duplicate key, which is another reason this method must not run
            // twice.
            _supportButtons.Add(GROUP_SUPPORT_SUPPORT_MODE, supportButton);
            CustomUiLanguageUpdateService.AddTranslationKey("cmd.supportsupport", "Support Mode", TranslationKeyBase.TranslationTextType.Label, supportButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.SupportMode.sTip", "Run Analysis in Support mode", TranslationKeyBase.TranslationTextType.Screentip, supportButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.SupportMode.sTip", "Run Analysis in Support mode", TranslationKeyBase.TranslationTextType.Description, supportButton);
            // The handler receives the control and the new pressed flag, but it decides the next
            // mode from the service, not from the flag.
            supportButton.OnPressedAction += SupportButton_OnPressedAction;
            supportButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Troubleshoot_Support.png"));
            supportButton.Visible = true;
            supportButton.Enabled = true;

            // Support Mode comes first in the menu group.
            _menuGroup.AddToggleButton(supportButton);

            // Profiling Mode is built the same way as Support Mode, with its own key, image and
            // handler.
            var profilingButton = factory.CreateToggleButton(GROUP_SUPPORT_PROFILING_MODE);
            _supportButtons.Add(GROUP_SUPPORT_PROFILING_MODE, profilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("cmd.supportprofiling", "Profiling Mode", TranslationKeyBase.TranslationTextType.Label, profilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.supportprof.sTip", "Run Analysis in Profiling mode", TranslationKeyBase.TranslationTextType.Screentip, profilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.supportprof.sTip", "Run Analysis in Profiling mode", TranslationKeyBase.TranslationTextType.Description, profilingButton);
            // The handler flips the profiling part of the mode and keeps the support part.
            profilingButton.OnPressedAction += ProfilingButton_OnPressedAction;
            profilingButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Troubleshoot_Profiling.png"));
            profilingButton.Visible = true;
            profilingButton.Enabled = true;

            // Added second in the menu group.
            _menuGroup.AddToggleButton(profilingButton);

            // The Advanced toggle opens a dialog instead of switching the mode directly.
            var advancedButton = factory.CreateToggleButton(GROUP_SUPPORT_ADVANCED_MODE);
            _supportButtons.Add(GROUP_SUPPORT_ADVANCED_MODE, advancedButton);
            CustomUiLanguageUpdateService.AddTranslationKey("cmd.supportAdvanced", "Advanced Mode", TranslationKeyBase.TranslationTextType.Label, advancedButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.supportadv.sTip", "Run Analysis in Advanced Support and Profiling mode", TranslationKeyBase.TranslationTextType.Screentip, advancedButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.supportadv.sTip", "Run Analysis in Advanced Support and Profiling mode", TranslationKeyBase.TranslationTextType.Description, advancedButton);
            // AdvancedButton_OnPressedAction lets the advanced support dialog change the mode.
            advancedButton.OnPressedAction += AdvancedButton_OnPressedAction;
            advancedButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Troubleshoot_Advanced.png"));
            advancedButton.Visible = true;
            advancedButton.Enabled = true;

            // Added third in the menu group.
            _menuGroup.AddToggleButton(advancedButton);

            // The menu joins the group's PrimaryItem here; the client profiling toggle below is
            // added to the same menu group afterwards.
            _groupSupport.PrimaryItem.AddMenu(_supportButton);

            // Also stored in _supportButtons, so every update resets its Pressed to false and
            // recomputes its Enabled.
            var clientProfilingButton = factory.CreateToggleButton(GROUP_SETTINGS_CLIENT_PROFILING);
            _supportButtons.Add(GROUP_SETTINGS_CLIENT_PROFILING, clientProfilingButton);

            // Label and Supertip share one key, and Description and Screentip share another.
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.clprof.grp.lb", "Show Profiling Statistics", TranslationKeyBase.TranslationTextType.Label, clientProfilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.clprof.grp.lb", "Show Profiling Statistics", TranslationKeyBase.TranslationTextType.Supertip, clientProfilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.clprof.grp.sTip2", "Show Calls and Times for Analysis", TranslationKeyBase.TranslationTextType.Description, clientProfilingButton);
            CustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.clprof.grp.sTip2", "Show Calls and Times for Analysis", TranslationKeyBase.TranslationTextType.Screentip, clientProfilingButton);

            // Each press opens the client profiling dialog.
            clientProfilingButton.OnPressedAction += ClientProfilingButton_OnPressedAction;
            clientProfilingButton.Image = new System.Drawing.Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("DrameVel.Cof.Core.Images.Backstage.Client_Profiling_Statistics.png"));
            // Always visible; only its Enabled state changes.
            clientProfilingButton.Visible = true;

            // The starting enabled state comes from the dialog service and is recalculated by each
            // update and each profiling display event.
            var profilingService = CofApplication.GetClientProfilingDialogService();
            clientProfilingButton.Enabled = profilingService.IsEnabled();
            // The event is hooked only when a profiling service exists. The direct cast to
            // IPeriodMeasurable throws InvalidCastException if that service does not implement it.
            if (CofApplication.ProfilingService != null)
            {
                ((IPeriodMeasurable)CofApplication.ProfilingService).ProfilingDisplayChanged += ProfilingService_ProfilingDisplayChanged;
            }

            // Last item in the menu group.
            _menuGroup.AddToggleButton(clientProfilingButton);



            // Brings pressed states, Deactivate visibility, group style, helper text and the
            // client profiling button into line with the support mode at the time of building.
            UpdateAdvancedSupportButtonPressedStatus();
        }

        /// <summary>
        /// Disables the client profiling button first and enables it again only if the whole chain
        /// exists: a profiling service, a listener named AoDefaultProfilingListener, that listener
        /// implementing IProfilingNodeSupport, and a non-null RootNodeMainThread. If any link is
        /// missing, the button stays disabled.
        /// </summary>
        private void ProfilingService_ProfilingDisplayChanged(object sender, IProfilingDisplayChangedEventArgs e)
        {
            // enable/disable client profiling button

            var lobutton = _supportButtons[GROUP_SETTINGS_CLIENT_PROFILING];
            // Disabled before the checks, so each early return below leaves it disabled.
            lobutton.Enabled = false;

            var lfService = FrameworkGlobals.CofOfficeApplication;

            if (lfService.ProfilingService == null)
            {
                return;
            }

            // The listener is looked up by name on every event.
            var lfDefaultProfilingListener = lfService.ProfilingService.GetListener("AoDefaultProfilingListener");

            if (lfDefaultProfilingListener == null)
            {
                return;
            }

            // A listener of another type gives null here and ends the handler.
            var lfCofProfilingListener = lfDefaultProfilingListener as IProfilingNodeSupport;

            if (lfCofProfilingListener == null)
            {
                return;
            }

            // Without a main-thread root node there is nothing to show.
            if (lfCofProfilingListener.RootNodeMainThread == null)
            {
                return;
            }

            // Only when all checks pass does the event's IsDataDisplayable decide the state.
            lobutton.Enabled = e.IsDataDisplayable;
        }

        /// <summary>
        /// iPressed is ignored, so the dialog opens on every press; the toggle's Pressed is reset
        /// to false by the next update.
        /// </summary>
        private void ClientProfilingButton_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            var dialogService = CofApplication.GetClientProfilingDialogService();
            dialogService.ShowDialog();
        }

        /// <summary>
        /// Opens the technical configuration browser.
        /// </summary>
        private void AdvancedConfigurationButton_OnButtonAction(ICustomUiElement iControl)
        {
            CofApplication.ShowAdvancedConfigurationBrowser();
        }

        /// <summary>
        /// Same action as the lambda in CreateCustomizeUserInterface: rebuild the application's
        /// tabs through the builder service.
        /// </summary>
        private void CustomizeButton_OnButtonAction(ICustomUiElement iControl)
        {
            CofApplication.ApplicationBuilderService.PopulateCofTabs();
        }

        /// <summary>
        /// Compares the file mode after a change with the value captured before it. The restart
        /// notice appears only if the file mode changed, so a SupportMode change that leaves the
        /// file mode alone shows nothing.
        /// </summary>
        private void ShowRestartMessageAfterChangingSupportMode(SupportFileMode oldSupportFileMode)
        {
            // Resolves the support service from the global application's container on each call.
            var lfService = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            if(lfService.GetSupportFileMode() != oldSupportFileMode)
            {
                // Localized text with an English fallback when the key has no translation.
                string loMessage = LocalisationGlobals.CofTexts.GetLocalizedText("msg.restartNecessary", "Excel needs to be closed and restarted in order to make the change effective.");
                var lfInfoDialogService = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IInfoDialogService>();
                // Shows the notice with no further options.
                lfInfoDialogService.ShowInfoDialog(loMessage, null, null, false, false);
            }
        }


        /// <summary>
        /// Unlike the Support and Profiling handlers, this one returns before touching the service
        /// if the control is not a toggle button, so no dialog opens in that case.
        /// </summary>
        private void AdvancedButton_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            if (!(iControl is IBackstageToggleButton backstageToggleButton)) return;

            var service = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            // Captured before the dialog so ShowRestartMessageAfterChangingSupportMode can detect
            // a file-mode change made inside it.
            var oldsupportFileMode = service.GetSupportFileMode();

            // The dialog receives the service and can set any mode, including values outside the
            // four named SupportMode cases, which the update shows as Advanced.
            CofApplication.ShowAdvancedSupportDialog(service);
            // The update runs after the dialog closes, so pressed states reflect whatever mode the
            // dialog left.
            UpdateAdvancedSupportButtonPressedStatus();

            // Visibility is set again after the update.
            backstageToggleButton.Visible = true;

            // The restart notice comes last, after the backstage already shows the new state.
            ShowRestartMessageAfterChangingSupportMode(oldsupportFileMode);
        }

        /// <summary>
        /// Toggles only the profiling part and keeps the support part: Profiling becomes None,
        /// SupportAndProfiling becomes Support, Support becomes SupportAndProfiling. For example,
        /// from Support a press gives SupportAndProfiling, and the update then presses both Support
        /// and Profiling and shows Deactivate.
        /// </summary>
        private void ProfilingButton_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            var service = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            // The file mode is read before the change for the restart check.
            var fileModeOld = service.GetSupportFileMode();
            var supportMode = service.GetSupportMode();

            SupportMode newMode;
            switch (supportMode)
            {
                case SupportMode.Profiling:
                    newMode = SupportMode.None;
                    break;
                case SupportMode.SupportAndProfiling:
                    newMode = SupportMode.Support;
                    break;
                case SupportMode.Support:
                    newMode = SupportMode.SupportAndProfiling;
                    break;
                // The default covers None and every mode outside the four named cases, so pressing
                // Profiling while an advanced mode is set replaces it with Profiling alone.
                default:
                    newMode = SupportMode.Profiling;
                    break;
            }

            // The new mode is stored before the control type check below.
            service.SetSupportMode(newMode);

            // A control that is not a toggle button returns after the mode was already set, with
            // no update and no restart notice.
            var toggleButton = iControl as IBackstageToggleButton;
            if (toggleButton == null)
                return;

            // Recomputes every support toggle, so the other toggles also show the new combined
            // mode.
            UpdateAdvancedSupportButtonPressedStatus();

            // Keeps the pressed button visible after the update.
            toggleButton.Visible = true;

            // Notice is shown only if the file mode changed.
            ShowRestartMessageAfterChangingSupportMode(fileModeOld);
        }

        /// <summary>
        /// Mirror of ProfilingButton_OnPressedAction for the support part: Support becomes None,
        /// SupportAndProfiling becomes Profiling, Profiling becomes SupportAndProfiling, and
        /// anything else becomes Support.
        /// </summary>
        private void SupportButton_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            var service = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            // File mode is captured before the change, for the restart check.
            var fileModeOld = service.GetSupportFileMode();
            var supportMode = service.GetSupportMode();

            SupportMode newMode;
            switch (supportMode)
            {
                case SupportMode.Support:
                    newMode = SupportMode.None;
                    break;
                case SupportMode.SupportAndProfiling:
                    newMode = SupportMode.Profiling;
                    break;
                case SupportMode.Profiling:
                    newMode = SupportMode.SupportAndProfiling;
                    break;
                // As in the profiling handler, None and any advanced mode both become plain
                // Support.
                default:
                    newMode = SupportMode.Support;
                    break;
            }

            // Stored before the type check, as in the profiling handler.
            service.SetSupportMode(newMode);

            // A control that is not a toggle ends here, with the mode already changed.
            IBackstageToggleButton _loButton = iControl as IBackstageToggleButton;
            if (_loButton == null)
            {
                return;
            }

            // Refreshes all support toggles from the stored mode.
            UpdateAdvancedSupportButtonPressedStatus();

            // Keeps the pressed button visible after the update.
            _loButton.Visible = true;

            // Notice is shown only if the file mode changed.
            ShowRestartMessageAfterChangingSupportMode(fileModeOld);
        }


        /// <summary>
        /// Sets None whatever the current mode is. The restart notice comes before the update here,
        /// whereas the toggle handlers update first.
        /// </summary>
        private void DeactivateAdvancedSupportButton_OnButtonAction(ICustomUiElement iControl)
        {
            var service = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            // File mode is captured before the reset, for the restart check.
            var oldMode = service.GetSupportFileMode();
            service.SetSupportMode(SupportMode.None);
            ShowRestartMessageAfterChangingSupportMode(oldMode);
            // Afterwards every support toggle is released, Deactivate is hidden and the group
            // returns to Normal style.
            UpdateAdvancedSupportButtonPressedStatus();
        }


        /// <summary>
        /// updates the buttons in the support backstage (advanced button)
        /// </summary>
        //////////////////////////////////////////////////////////////////////
        private void UpdateAdvancedSupportButtonPressedStatus()
        {
            // the pressedness
            foreach (var _loButton in _supportButtons.Values)
                _loButton.Pressed = false;
            // Starts from the state with no mode (all toggles released, Deactivate hidden, Normal
            // style), and each check below only switches things on. That makes the result depend
            // only on the current mode, whatever the buttons showed before.
            _deactivateAdvancedSupportButton.Visible = false;
            _groupSupport.Style = Style.Normal;

            // The mode is read from the service, not from the buttons.
            var service = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<ISupportService>();
            var _loSupportMode = service.GetSupportMode();
            // The helper text starts from the localized base description, and one line is appended
            // per active part.
            var _loDescription = LocalisationGlobals.CofTexts.GetLocalizedText("btn.xl.rbn.support.sTip2", "Run Analysis in different troubleshooting modes");

            // check support mode
            if (_loSupportMode == SupportMode.Support || _loSupportMode == SupportMode.SupportAndProfiling)
            {
                // Support or SupportAndProfiling presses the Support toggle.
                _supportButtons[GROUP_SUPPORT_SUPPORT_MODE].Pressed = true;

                // Lines are joined with CRLF. For SupportAndProfiling, both this line and the
                // profiling line are appended.
                _loDescription += "\r\n" + LocalisationGlobals.CofTexts.GetLocalizedText("btn.xl.rbn.support.sup", "Support Mode is active.");
                _deactivateAdvancedSupportButton.Visible = true;
                _groupSupport.Style = Style.Warning;
            }

            // check profiling mode
            if (_loSupportMode == SupportMode.Profiling || _loSupportMode == SupportMode.SupportAndProfiling)
            {
                // Profiling or SupportAndProfiling presses the Profiling toggle, so
                // SupportAndProfiling presses two toggles.
                _supportButtons[GROUP_SUPPORT_PROFILING_MODE].Pressed = true;

                // Each active part shows Deactivate and sets Warning style, so any active mode
                // leaves the group in Warning.
                _loDescription += "\r\n" + LocalisationGlobals.CofTexts.GetLocalizedText("btn.xl.rbn.support.prof", "Profiling Mode is active.");
                _deactivateAdvancedSupportButton.Visible = true;
                _groupSupport.Style = Style.Warning;
            }

            //  advanced mode is on if none of the other modes is set
            if (_loSupportMode != SupportMode.None && _loSupportMode != SupportMode.Profiling
                && _loSupportMode != SupportMode.Support && _loSupportMode != SupportMode.SupportAndProfiling)
            {
                // Reached for any mode value other than None, Support, Profiling and
                // SupportAndProfiling; then only the Advanced toggle is pressed.
                _supportButtons[GROUP_SUPPORT_ADVANCED_MODE].Pressed = true;

                _loDescription += "\r\n" + LocalisationGlobals.CofTexts.GetLocalizedText("btn.xl.rbn.support.advanced", "Advanced Mode is active.");
                _deactivateAdvancedSupportButton.Visible = true;
                _groupSupport.Style = Style.Warning;
            }

            // Set directly from the localized text read now, in place of the HelperText registered
            // through AddTranslationKey.
            _groupSupport.HelperText = _loDescription;


            var profilingService = CofApplication.GetClientProfilingDialogService();
            // Recomputes Enabled from the dialog service, which can differ from the value last set
            // by the profiling display event; whichever runs later decides.
            _supportButtons[GROUP_SETTINGS_CLIENT_PROFILING].Enabled = profilingService.IsEnabled();


        }
        #endregion COF Backstage Menu

        /// <summary>
        /// Casts each factory interface to its concrete core class and sets CurrentOwner only on
        /// those that match; a factory of another type is skipped without error. Passing null
        /// clears the owner.
        /// </summary>
        private void SetCurrentFactoryOwners(string iOwner)
        {
            // The four casts are independent, so a mix of core and other factories is allowed.
            var _loRibbonFactory = CofApplication.RibbonFactory as RibbonFactory;
            var _loBackstageFactory = CofApplication.BackstageFactory as BackstageFactory;
            var _loContextMenuFactory = CofApplication.ContextMenuFactory as ContextMenuFactory;
            var _loCommandFactory = CofApplication.CommandFactory as DrameVel.Cof.Core.CustomUI.Commands.CommandFactory;

            // Owners are written in the order ribbon, context menu, backstage, command; the order
            // has no effect because each write is separate.
            if (_loRibbonFactory != null)
            {
                _loRibbonFactory.CurrentOwner = iOwner;
            }
            if (_loContextMenuFactory != null)
            {
                _loContextMenuFactory.CurrentOwner = iOwner;
            }
            if (_loBackstageFactory != null)
            {
                _loBackstageFactory.CurrentOwner = iOwner;
            }
            if (_loCommandFactory != null)
            {
                _loCommandFactory.CurrentOwner = iOwner;
            }
        }
    }
}
