/*
 * Holds the single control, a button or a menu, shown as a Backstage group's primary item. Each
 * Add replaces the previous control, and GetXML wraps it in primaryItem or returns empty when none
 * is set.
 */
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
	public class BackstageGroupPrimaryItem : IBackstageGroupPrimaryItem
	{
		#region Property
		public IBackstageControl Control { get; private set; }
		#endregion

		#region Methods
		public void AddButton(IBackstageButton iButton)
		{
			// Only a BackstageButton is accepted here. ShowTips makes it export getScreentip and
			// getSupertip instead of getDescription.
			var button = (BackstageButton)iButton;
			button.ShowTips = true;
			Control = iButton;
		}

		public void AddMenu(IBackstageMenu iMenu)
		{
			Control = iMenu;
		}

		public string GetXML()
		{
			if (Control == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder();
			sb.Append("<primaryItem>");
			sb.Append(((CustomUiElement)Control).GetXML());
			sb.Append("</primaryItem>");
			return sb.ToString();
		}
		#endregion
	}
}
