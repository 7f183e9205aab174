/*
 * Adds a tab with one group and one button to the Backstage through the injected factory, but only
 * when the Office configuration reports SupportCommonUI. The tab is created with an insert
 * position naming TabInfo, the group goes into the tab's first column, and the button is the
 * group's primary item. Labels and the tab title come from the localisation text lookup.
 */
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Core.CustomUI.Backstage
{
    /// <summary>
    /// Class to create Cof backstage content
    /// 
    /// CofBackstageContent is creating the cof tab, groups and buttons. 
    /// </summary>
    public class CofBackstageContent
    {
        #region Members

        private IBackstageFactory BackstageFactory { get; set; }

        #endregion

        #region Constructor

        public CofBackstageContent(IBackstageFactory backstageFactory)
        {
            BackstageFactory = backstageFactory;
        }

        #endregion

        #region Methods

        public void ConfigureCofBackstage()
        {
            OfficeConfiguration officeConfiguration = new OfficeConfiguration();
            // If common UI is not supported, nothing is created, so the factory's GetXML returns
            // an empty string unless other tabs exist.
            if (!officeConfiguration.SupportCommonUI.Value)
            {
                return;
            }
            // CreateTab returns an existing tab with this id, matched case-insensitively, so a
            // repeated call reuses the same tab.
            IBackstageTab cofTab = BackstageFactory.CreateTab("CofTab", new InsertPosition(InsertPosition.InsertPositionEnum.InsertBeforeMso, "TabInfo"));
            cofTab.Label = LocalisationGlobals.CofTexts.GetLocalizedText("mni.LumiraTabLabe", "Sap Lumira");
            cofTab.Title = LocalisationGlobals.CofTexts.GetLocalizedText("mni.LumiraTabTitle", "Sap Lumira");
            cofTab.Visible = true;
            cofTab.Enabled = true;

            IBackstageGroup backstageGroup = BackstageFactory.CreateGroup("cof.group");
            backstageGroup.Label = LocalisationGlobals.CofTexts.GetLocalizedText("grp.OpenOnServer", "Open on server");
            backstageGroup.Visible = true;
            // Groups go into a column of the tab; creating the group only registers it with the
            // factory.
            cofTab.FirstColumn.AddGroup(backstageGroup);

            IBackstageButton backstageButton = BackstageFactory.CreateButton("cof.button");
            backstageButton.Label = LocalisationGlobals.CofTexts.GetLocalizedText("btn.OpenOnServer", "Open");
            backstageButton.OnButtonAction += delegate (ICustomUiElement control) { };
            backstageButton.Image = null;
            backstageButton.Visible = true;
            backstageButton.Enabled = true;
            backstageButton.IsDefinitive = true;
            // The button is placed in the group's PrimaryItem, not in its top or bottom items.
            backstageGroup.PrimaryItem.AddButton(backstageButton);

        }

        #endregion

    }

}
