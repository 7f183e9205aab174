/*
 * Lists the kinds of element a profile's UI tree can hold, and offers a check for whether a given
 * kind may contain child controls. During profile upgrade, the check runs when a loaded control's
 * type differs from the type of the standard control with the same id.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;

namespace DrameVel.Cof.ApplicationBuilder.Model.Enum
{
	[Flags, OnTheFly]
	public enum ControlType
	{
		None = 0,
		/// <summary>
		/// Every later member is unnumbered, so each is one more than the member before it
		/// (BackstageGroupButton = 2, Button = 3). Inserting a member shifts the values of all
		/// members after it.
		/// </summary>
		BackstageGroup = 1,
		BackstageGroupButton,
		Button,
		CheckBox,
		Command, // only for gallery items
		CommandGroup,
		ContextMenu,
		ContextMenuSeparator,
		CustomMenu,
		DynamicMenu,
		EditBox,
		Group,
		Item,
		LabelControl,
		Menu,
		MenuSeparator,
		PrimaryItem, // for TabSets
		Tab,
		Separator,
		SidePanel,
		ToggleButton,
		Panel,
		CustomPanel,
        FileEditor,
        MultiSelect,
		BackstageTab,
		Box,
		ButtonGroup,
		ComboBox,
		Commands,
		ContextualTabs,
		Control,
		CustomUi,
		DialogBoxLauncher,
		DocumentControls,
		DropDown,
		FirstColumn, // for TabSets
		Gallery,
		BackstageGroupMenu,
		MenuGroup,
		OfficeMenu,
		Qat,
		Ribbon,
		SecondColumn,
		SharedControls,
		SplitButton,
		Tabs,
		TabSet
    }

	public static class ControlTypeExtension
	{
		/// <summary>
		/// Returns false for the twelve leaf kinds listed below. Every other value falls through to
		/// true, including None and any undeclared numeric value.
		/// </summary>
		public static bool CanHaveChildren(this ControlType controlType)
		{
			switch (controlType)
			{
				case ControlType.Button:
				case ControlType.CheckBox:
				case ControlType.Command:
				case ControlType.DynamicMenu:
				case ControlType.EditBox:
				case ControlType.Item:
				case ControlType.BackstageGroupButton:
				case ControlType.LabelControl:
				case ControlType.MenuSeparator:
				case ControlType.PrimaryItem:
				case ControlType.Separator:
				case ControlType.ToggleButton:
					return false;
			}

			return true;
		}
	}
}
