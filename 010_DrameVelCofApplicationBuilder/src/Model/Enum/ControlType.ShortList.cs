/*
 * Lists the kinds of control an element can be, as used by an element's Type and by CanContain
 * checks.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.CofElements;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Enum
{
    public enum ControlType
    {
        /// <summary>
        /// None has the numeric value 0, so it is the default of an unassigned ControlType field.
        /// </summary>
        None,

        BackstageGroup,

        BackstageTab,

        Box,

        Button,

        ButtonGroup,

        CheckBox,

        ComboBox,

        Command, // only for gallery items

        Commands,

        ContextualTabs,

        Control,

        CustomUi,

        DialogBoxLauncher,

        DocumentControls,

        DropDown,

        DynamicMenu,

        EditBox,

        FirstColumn, // for TabSets

        Item,

        Gallery,

        BackstageGroupButton,

        BackstageGroupMenu,

        Group,

        LabelControl,

        Menu,

        MenuGroup,

        MenuSeparator,

        OfficeMenu,

        PrimaryItem, // for TabSets

        Qat,

        Ribbon,

        SecondColumn,

        Separator,

        SharedControls,

        SplitButton,

        Tab,

        Tabs,

        TabSet,

        ToggleButton,

        /// <summary>
        /// Members take consecutive implicit values from 0, so inserting a member anywhere but the
        /// end shifts the numeric value of every member after it.
        /// </summary>
        SidePanel
    }
}
