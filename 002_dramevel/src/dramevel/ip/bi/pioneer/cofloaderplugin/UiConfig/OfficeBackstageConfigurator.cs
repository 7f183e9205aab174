/*
 * Builds an "Analysis" tab in the Office Backstage view through the injected factory and collects
 * the buttons it creates into a dictionary keyed by command id. Init gets or creates the tab, then
 * fills its first column through hooks a derived class implements, and fills its second column
 * with Options, statistics, protection and Help entries. Each button gets translation keys from
 * the inherited language service and an image from GetImage, and is registered with
 * AddControlToDictionary under a RibbonEntry flagged for Enabled. Nothing is built until Init
 * runs; the constructor only stores its arguments.
 */
using dramevel.ip.bi.pioneer.common.Images;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig
{
  public abstract class OfficeBackstageConfigurator : OfficeUiConfigurator
  {
    #region Properties

    #region button ids

    /// <summary>
    /// Ids form a dotted hierarchy under AO_BACKSTAGE: the two group ids sit one level down and the
    /// button ids two levels down. GROUP_SETTINGS_STATISTICS is used as a button id, not a group
    /// id.
    /// </summary>
    public const string AO_BACKSTAGE = "Backstage.AOPlugin";

    public const string GROUP_SETTINGS = "Backstage.AOPlugin.Settings";
    public const string GROUP_HELP = "Backstage.AOPlugin.Help";
    public const string GROUP_SETTINGS_SETTINGS = "Backstage.AOPlugin.Settings.Settings";
    public const string GROUP_HELP_HELP = "Backstage.AOPlugin.Help.Help";
    public const string GROUP_SETTINGS_STATISTICS = "Backstage.AOPlugin.Settings.Statistics";
    #endregion

    protected IBackstageFactory mFactory;
    protected bool mIsActivated;

    /// <summary>
    /// Each derived host supplies its own tab keytip and the command id under which the Options
    /// button is registered.
    /// </summary>
    protected abstract String BackstageTabKeytip { get; }
    protected abstract String ShowUserPreferencesCommand { get; }
    #endregion

    #region CreateMethods

    /// <summary>
    /// Hooks the derived class fills in; Init reaches them through CreateFirstColumn and
    /// CreateSecondColumn.
    /// </summary>
    protected abstract void CreateOpenEntries(IBackstageTabFirstColumn iFirstColumn);
    protected abstract void CreateSaveEntries(IBackstageTabFirstColumn iFirstColumn);
    protected abstract void CreateProtectionButton(IBackstageTabSecondColumn iSecondColumn);

    #endregion

    #region constructor

    public OfficeBackstageConfigurator(IBackstageFactory iFactory, CustomUiLanguageUpdateService iCustomUiLanguageUpdateService, Boolean iIsActivated) : base(iCustomUiLanguageUpdateService)
    {
      mFactory = iFactory;
      mIsActivated = iIsActivated;
    }
    #endregion

    /// <summary>
    /// Runs the tab, first-column and second-column steps in that order and then returns the
    /// inherited mControls. Every button built here is passed to AddControlToDictionary as a
    /// RibbonEntry with UpdatePropertyFlags.Enabled.
    /// </summary>
    public Dictionary<String, List<RibbonEntry>> Init()
    {
      IBackstageTab tabAo = CreateTab();

      CreateFirstColumn(tabAo.FirstColumn);
      CreateSecondColumn(tabAo.SecondColumn);

      return mControls;

    }
    #region Tabs

    /// <summary>
    /// Returns the COF object for the Analysis tab. If the tab does not exist, it is created.
    /// </summary>
    private IBackstageTab CreateTab()
    {
      // "AoTab" serves as both the lookup key and the creation id, so a later call finds the tab
      // made by an earlier one.
      IBackstageTab tabAo = mFactory.GetTab("AoTab");

      if (tabAo == null)
      {
        // InsertAfterMso "TabInfo" places the Analysis tab after the built-in Info tab.
        tabAo = mFactory.CreateTab("AoTab", new InsertPosition(InsertPosition.InsertPositionEnum.InsertAfterMso, "TabInfo"));
        // Title, label, visibility and keytip are set only when the tab is newly created; a tab
        // returned by GetTab keeps the values it already has.
        tabAo.Title = "Analysis";
        tabAo.Label = "Analysis";
        tabAo.Visible = true;
        tabAo.Enabled = true;

        tabAo.KeyTip = BackstageTabKeytip;
      }

      return tabAo;
    }

    #endregion

    #region FirstColumn

    /// <summary>
    /// Open entries go in before save entries, so any order among them that depends on the sequence
    /// of additions comes from this call order.
    /// </summary>
    private void CreateFirstColumn(IBackstageTabFirstColumn iFirstColumn)
    {
      CreateOpenEntries(iFirstColumn);
      CreateSaveEntries(iFirstColumn);
    }

    #endregion 

    #region SecondColumn
    /// <summary>
    /// The customize and explore steps attach buttons to menu groups fetched from the factory by
    /// id; only the protection and Help steps use the column passed in.
    /// </summary>
    private void CreateSecondColumn(IBackstageTabSecondColumn iSecondColumn)
    {
      CreateAoButtonsToCustomizeDropDownButton();
      CreateAoButtonsToExploreDropDownButton(iSecondColumn);
      CreateProtectionButton(iSecondColumn);
      CreateHelpButton(iSecondColumn);    
    }

    private void CreateAoButtonsToExploreDropDownButton(IBackstageTabSecondColumn iSecondColumn)
    {
      mFactory.GetControl("Backstage.Cof.CustomizeUserInterface.Menu.MenuGroup");
      // The statistics button goes into the Support menu group returned by the factory.
      ICustomUiElement menuGroup = mFactory.GetControl("Backstage.Cof.Support.Menu.MenuGroup");

      IBackstageButton buttonWbAnalysis = mFactory.CreateButton(GROUP_SETTINGS_STATISTICS);
      // The label text is registered under two keys, and the one sTip2 key is registered for both
      // Screentip and Supertip, so one translation fills both tips.
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.statistics", "Show Workbook Profiling Statistics", TranslationKeyBase.TranslationTextType.Label, buttonWbAnalysis);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.stat.grp.lb", "Show Workbook Profiling Statistics", TranslationKeyBase.TranslationTextType.Label, buttonWbAnalysis);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.stat.grp.sTip2", "Show BW statistics", TranslationKeyBase.TranslationTextType.Screentip, buttonWbAnalysis);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.bck.stat.grp.sTip2", "Show BW statistics", TranslationKeyBase.TranslationTextType.Supertip, buttonWbAnalysis);


      buttonWbAnalysis.Image = GetImage("Workbook_Profiling_Statistics", CoSharedImageList.ImageSizesEnum.Image32x32);
      buttonWbAnalysis.Visible = true;
      buttonWbAnalysis.Enabled = true; //will be updated later
      
      // Keytip "ST" differs from the "SE" of the Options button and the "H" of the Help button.
      buttonWbAnalysis.KeyTip = "ST";

      ((IBackstageMenuGroup)menuGroup).AddButton(buttonWbAnalysis);

      // Registered under a fixed command id, unlike the Options button, whose id comes from the
      // derived class.
      AddControlToDictionary("dramevel.ip.bi.pioneer.control.command.showStatistics", new RibbonEntry(buttonWbAnalysis, RibbonEntry.UpdatePropertyFlags.Enabled)); //will be updated later
    }


    private void CreateAoButtonsToCustomizeDropDownButton() 
    {
      // The Options button uses GROUP_SETTINGS_SETTINGS as its control id.
      IBackstageButton buttonCustomize = mFactory.CreateButton(GROUP_SETTINGS_SETTINGS);


      // The InsertBeforeQ position puts Options ahead of the "CustomizeMode" entry inside the
      // customize menu group.
      buttonCustomize.InsertPosition = new InsertPosition(InsertPosition.InsertPositionEnum.InsertBeforeQ, "x:Backstage.Cof.CustomizeUserInterface.Menu.MenuGroup.CustomizeMode");

      // Same pattern as the statistics button: a label under two keys, and one tip key used for
      // both Screentip and Supertip.
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.setting25", "Options", TranslationKeyBase.TranslationTextType.Label, buttonCustomize);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.lb25", "Options", TranslationKeyBase.TranslationTextType.Label, buttonCustomize);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.sTip25", "Change the options for the Analysis plug-in", TranslationKeyBase.TranslationTextType.Screentip, buttonCustomize);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.sTip25", "Change the options for the Analysis plug-in", TranslationKeyBase.TranslationTextType.Supertip, buttonCustomize);


      buttonCustomize.Image = GetImage("Customize_Settings", CoSharedImageList.ImageSizesEnum.Image32x32);
      buttonCustomize.Visible = true;
      buttonCustomize.Enabled = true; //will be updated later

      buttonCustomize.KeyTip = "SE";

      ICustomUiElement customizeMenuGroup = mFactory.GetControl("Backstage.Cof.CustomizeUserInterface.Menu.MenuGroup");

      // If the customize menu group is not found, the button is not attached anywhere, but it is
      // still registered below under ShowUserPreferencesCommand.
      if (customizeMenuGroup != null)
      {
        ((IBackstageMenuGroup)customizeMenuGroup).AddButton(buttonCustomize);
      }

      AddControlToDictionary(ShowUserPreferencesCommand, new RibbonEntry(buttonCustomize, RibbonEntry.UpdatePropertyFlags.Enabled)); //will be updated later
    }

    private void CreateSettingsButton(IBackstageTabSecondColumn iColumn)
    {
      IBackstageGroup group = mFactory.CreateGroup(GROUP_SETTINGS);

      group.Visible = true;

      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.setting", "Settings", TranslationKeyBase.TranslationTextType.Label, group);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.sTip2", "Customize Analysis to meet your needs", TranslationKeyBase.TranslationTextType.HelperText, group);


      group.InsertPosition = new InsertPosition(InsertPosition.InsertPositionEnum.InsertBeforeQ, "x:Backstage.Cof.CustomizeUserInterface");
      iColumn.AddGroup(group);


      IBackstageButton buttonSetting = mFactory.CreateButton(GROUP_SETTINGS_SETTINGS);


      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.setting", "Settings", TranslationKeyBase.TranslationTextType.Label, buttonSetting);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.lb", "Settings", TranslationKeyBase.TranslationTextType.Label, buttonSetting);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rb.set.grp.sTip2", "Customize Analysis to meet your needs", TranslationKeyBase.TranslationTextType.Screentip, buttonSetting);


      buttonSetting.Image = GetImage("settings", CoSharedImageList.ImageSizesEnum.Image32x32);
      buttonSetting.Visible = true;
      buttonSetting.Enabled = true; //will be updated later
      buttonSetting.KeyTip = "SE";

      group.PrimaryItem.AddButton(buttonSetting);

      AddControlToDictionary(ShowUserPreferencesCommand, new RibbonEntry(buttonSetting, RibbonEntry.UpdatePropertyFlags.Enabled)); //will be updated later
    }
    /// <summary>
    /// The group is created, translated and added to the column first; the button is then placed
    /// into the group's PrimaryItem.
    /// </summary>
    private void CreateHelpButton(IBackstageTabSecondColumn iSecondColumn)
    {
      IBackstageGroup group = mFactory.CreateGroup(GROUP_HELP);

      group.Visible = true;

      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.help.menu", "Help", TranslationKeyBase.TranslationTextType.Label, group);
      // The group's descriptive text is HelperText, while the button below uses the same key as a
      // Screentip.
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.help.sTip2", "Get Help for the usage of Analysis", TranslationKeyBase.TranslationTextType.HelperText, group);


      iSecondColumn.AddGroup(group);


      IBackstageButton buttonHelp = mFactory.CreateButton(GROUP_HELP_HELP);


      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.help.menu", "Help", TranslationKeyBase.TranslationTextType.Label, buttonHelp);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.help.menu", "Help", TranslationKeyBase.TranslationTextType.Label, buttonHelp);
      mCustomUiLanguageUpdateService.AddTranslationKey("btn.xl.rbn.help.sTip2", "Get Help for the usage of Analysis", TranslationKeyBase.TranslationTextType.Screentip, buttonHelp);


      // Help is drawn at 32x32, the same size as the other buttons in this class.
      buttonHelp.Image = GetImage("help", CoSharedImageList.ImageSizesEnum.Image32x32);
      buttonHelp.Visible = true;
      buttonHelp.Enabled = true; //will be updated later
      buttonHelp.KeyTip = "H";

      group.PrimaryItem.AddButton(buttonHelp);

      // Help is registered under a fixed command id from the common namespace, not under an id
      // supplied by the derived class.
      AddControlToDictionary("dramevel.ip.bi.pioneer.common.command.ShowHelp", new RibbonEntry(buttonHelp, RibbonEntry.UpdatePropertyFlags.Enabled)); //will be updated later
    }

    #endregion
  }
}
