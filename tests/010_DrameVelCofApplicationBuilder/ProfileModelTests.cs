/*
 * Checks rules of the custom ribbon model directly on model objects. It covers which children a
 * tab and each control type accept, and that an image search of a profile with only empty tab,
 * context-menu and backstage lists finds nothing. It also checks that setting a size property's
 * display text stores the matching enum value.
 */
using System;
using System.Collections.Generic;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using Xunit;

namespace Program.Tests.ApplicationBuilder
{
    /// <summary>
    /// The rules of the custom ribbon model that hold without a window. Saving and reading a profile
    /// goes through serializers that reach the WPF image types, which do not run here.
    /// </summary>
    public class ProfileModelTests
    {
        public ProfileModelTests()
        {
            // The null-coalescing keeps an adapter that another test class already installed in
            // the shared static and only creates one when none is set.
            LocalisationGlobals.CofTexts = LocalisationGlobals.CofTexts ?? new DesignXmlTranslationServiceAdapter();
        }

        [Fact]
        public void ACustomTabTakesOnlyGroupsAndOnlyContainersTakeChildren()
        {
            var tab = new CustomTab();

            tab.AddChild(new CustomGroup());
            // A button is rejected with InvalidOperationException, and the failed add leaves the
            // tab's Controls holding only the group.
            Assert.Throws<InvalidOperationException>(() => tab.AddChild(new CustomButton()));
            Assert.Single(tab.Controls);
            Assert.True(ControlType.Group.CanHaveChildren());
            Assert.True(ControlType.Gallery.CanHaveChildren());
            Assert.False(ControlType.ToggleButton.CanHaveChildren());
        }

        [Fact]
        public void AProfileWithoutSidePanelsIsSearchedForImages()
        {
            // Only the three lists are set and the side panels are left unset; the image search is
            // expected to cope with that and report no images.
            var customUi = new CofCustomUi
            {
                CofTabs = new List<Tab>(),
                CofContextMenus = new List<CofPluginContextMenu>(),
                CofBackstageTabs = new List<CofBackstageTab>()
            };

            Assert.False(customUi.HasImageData());
            Assert.Empty(customUi.GetAllImageInfo());
        }

        [Fact]
        public void ChoosingTheShownSizeStoresTheSize()
        {
            var size = new SizeProperty();

            // The display strings are capitalised while the enum members are lower-case, so
            // setting DisplayValue maps the shown name to the stored value.
            size.DisplayValue = "Large";
            Assert.Equal(SizePropertyEnum.large, size.Value);
            size.DisplayValue = "Normal";
            Assert.Equal(SizePropertyEnum.normal, size.Value);
        }
    }
}
