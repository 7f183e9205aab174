/*
 * Declares a backstage menu and the groups inside it. A menu keeps an ordered list of groups, and
 * each group takes buttons, check boxes, nested menus and toggle buttons through typed add
 * methods.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageMenu : ICustomUiElement, IBackstageControl, ISupportInsertPositionProperty,
        ISupportEnableProperty, ISupportImageProperties, ISupportLabelProperty, ISupportGetLabelCallback,
        ISupportVisibleProperty, ISupportApiVisibleProperty, ISupportApiProperties, ISupportKeytipProperty,
        ISupportTipProperties, ISupportTagProperty
    {
        List<IBackstageMenuGroup> MenuGroups { get; }
        void AddMenuGroup(IBackstageMenuGroup iGroup);
    }

    public interface IBackstageMenuGroup : ICustomUiElement, IBackstageControl, ISupportLabelProperty,
        ISupportTagProperty, ISupportItemSizeProperty, IBackstageContainer
    {
        void AddButton(IBackstageButton iButton);

        void AddCheckBox(IBackstageCheckBox iCheckBox);

        /// <summary>
        /// Because a group accepts another IBackstageMenu, menus can nest through their groups.
        /// </summary>
        void AddMenu(IBackstageMenu iMenu);

        void AddToggleButton(IBackstageToggleButton iToggleButton);
    }
}
