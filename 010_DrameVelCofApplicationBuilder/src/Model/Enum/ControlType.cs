using System;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;

namespace DrameVel.Cof.ApplicationBuilder.Model.Enum
{
	/// <summary>
	/// The values run 1, 2, 3 rather than powers of two, so combining them with bitwise operations
	/// gives overlapping meanings.
	/// </summary>
	[Flags, OnTheFly]
	public enum ControlType
	{
		BackstageGroup = 1,
		BackstageGroupButton,
		Button,
		CheckBox,
		Command,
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
		PrimaryItem,
		Tab,
		Separator,
		SidePanel,
		ToggleButton,
		Panel,
		CustomPanel,
        FileEditor,
        MultiSelect
    }

	public static class ControlTypeExtension
	{
		public static bool CanHaveChildren(this ControlType controlType)
		{
			// Any type not listed, including values added to the enum later, is treated as a
			// container.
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
