using System;
using System.Linq;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// Context menu which selects its first item and hides redundant separators when opened.
	/// </summary>
	public class CnContextMenuStrip : ContextMenuStrip
	{
		public CnContextMenuStrip(System.ComponentModel.IContainer icontainer)
			: base(icontainer)
		{
		}

		public CnContextMenuStrip()
			: base()
		{
		}

		/// <summary>
		/// Selecting the first item and focusing the menu lets the keyboard work at once. The
		/// separator pass runs before the width pass.
		/// </summary>
		protected override void OnOpened(EventArgs e)
		{
			base.OnOpened(e);

			//Select first item 			
			if (Items.Count > 0)
			{
				Items[0].Select();
			}

			//Setting focus on context menu
			Focus();
			CheckAndUpdateSeparatorVisibility();
			AdjustMenuStripWidth();
		}

		/// <summary>
		/// A separator is hidden if it leads the menu, follows another separator, or has no visible
		/// item since the last shown separator. A separator left trailing at the end is hidden
		/// afterwards.
		/// </summary>
		private void CheckAndUpdateSeparatorVisibility()
		{
			bool invisibleSeparatorStreak = false;
			int? firstSeparatorIndex = null;
			bool visibleItemFound = false;
			foreach (var item in Items)
			{
				ToolStripSeparator separator = item as ToolStripSeparator;
				if (separator != null)
				{
					if (!visibleItemFound || invisibleSeparatorStreak)
					{
						separator.Visible = false;
						continue;
					}

					separator.Visible = true;
					invisibleSeparatorStreak = true;
					firstSeparatorIndex = Items.IndexOf(separator);
					visibleItemFound = false;
				}
				else
				{
					ToolStripItem noSeparator = item as ToolStripItem;
					if (noSeparator != null)
					{
						invisibleSeparatorStreak = false;
						if (noSeparator.Visible)
						{
							// Hidden items do not count. A separator between two hidden-only
							// groups is therefore hidden.
							visibleItemFound = noSeparator.Visible;
						}
					}
				}
			}

			if (invisibleSeparatorStreak)
			{
				if (firstSeparatorIndex.HasValue)
				{
					Items[firstSeparatorIndex.Value].Visible = false;
				}
			}
		}

		protected void AdjustMenuStripWidth()
		{
			// Make sure the context menu is atleast as wide as the button
			int newWidth = Width;

			// Find the widest item
			foreach (var item in Items)
			{
				// Use the TextRenderer to measure the width, this should be more accurate than the graphics method because it uses the appropriate format flags and DropDown text font
				int itemWidth = TextRenderer.MeasureText(item.ToString(), Font, Size, TextFormatFlags.NoPrefix).Width;

				if (newWidth < itemWidth)
				{
					// The item is wider, use its width
					newWidth = itemWidth;
				}
			}

			// Apply the width
			Width = newWidth;
		}
	}
}
