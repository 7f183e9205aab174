/*
 * Container for a Backstage group's items. Buttons and check boxes are added with their backstage
 * types. Combo boxes, drop-downs, edit boxes, group boxes, hyperlinks, images, labels, layout
 * containers and radio groups accept any custom UI element. GetXML renders the items.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    public interface IBackstageGroupItems : IBackstageContainer
    {
        void AddButton(IBackstageButton iButton);
        void AddCheckBox(IBackstageCheckBox iCheckBox);
        void AddComboBox(ICustomUiElement iComboBox);
        void AddDropDown(ICustomUiElement iDropDown);
        void AddEditBox(ICustomUiElement iEditBox);
        void AddGroupBox(ICustomUiElement iGroupBox);
        void AddHyperlink(ICustomUiElement iHyperlink);
        void AddImageControl(ICustomUiElement iImageControl);
        void AddLabelControl(ICustomUiElement iLabelControl);
        void AddLayoutContainer(ICustomUiElement iLayoutContainer);
        void AddRadioGroup(ICustomUiElement iRadioGroup);

        string GetXML();
    }
}
