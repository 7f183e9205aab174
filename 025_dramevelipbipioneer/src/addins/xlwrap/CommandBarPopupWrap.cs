/*
 * Wraps an Office command bar popup for the add-in. Instance members run their Office calls
 * through the session's office accessor. Instances come only from Create, which keeps one wrapper
 * per popup per active workbook in a shared cache, so repeated lookups of the same popup return
 * the same object. UpdateEnabled keeps a dynamic menu's enabled state in line with its children.
 * Dispose walks the child controls and disposes their wrappers before dropping the popup
 * reference.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Microsoft.Office.Core;

using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
	public class CommandBarPopupWrap : CommandBarControlWrap,
	                                          ICrCommandBarPopup,
	                                          IDisposable
	{
		#region static methods

		/// <summary>
		/// Synchronized on a static method locks on the type, so concurrent calls to this method
		/// cannot both miss the cache and build separate wrappers for one popup.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static CommandBarPopupWrap Create(CommandBarPopup xlCommandBarControl)
		{
			// The cache key is the active workbook's id, which falls back to String.Empty when
			// there is no application or no active workbook, so all such lookups share that one
			// bucket.
			String id = CrCofGlobals.CofExcelApplication?.ActiveWorkbook?.Id ?? String.Empty;

            // The inner dictionary holds base CommandBarControlWrap values, so an entry for this
            // control may exist but be of another wrapper type.
            var byControl = Cache.GetOrAdd(id, s => new ConcurrentDictionary<CommandBarControl, CommandBarControlWrap>());
            // Only a cached wrapper that is already a popup wrap is reused; an entry of any other
            // wrapper type is overwritten below.
            if (byControl.TryGetValue(xlCommandBarControl, out var control) && control is CommandBarPopupWrap popup)
                return popup;

            popup = new CommandBarPopupWrap(xlCommandBarControl);
            byControl[xlCommandBarControl] = popup;
            return popup;
        }

		/// <summary>
		/// Private so that wrappers are built only through Create and end up in the cache.
		/// </summary>
		private CommandBarPopupWrap(CommandBarPopup xlCommandBarPopup) : base(xlCommandBarPopup)
		{}

		#endregion //static methods


		#region CommandBar public members

		public ICrCommandBar CommandBar
		{
			get
			{
				// Each read builds a new CommandBarWrap around the popup's own command bar;
				// nothing is cached.
				return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
					delegate { return new CommandBarWrap(((CommandBarPopup)_xlCommandBarControl).CommandBar); });
			}
		}

		public ICrCommandBarControls Controls
		{
			get
			{
				// A new controls wrapper is built on each read and is given this popup as its
				// owner through CommandBarPopup.
				return GetOfficeAccessor().AccessXlReturn<ICrCommandBarControls>(
					delegate { return new CommandBarControlsWrap((CommandBarPopup) _xlCommandBarControl){CommandBarPopup = this}; });
			}
		}

		#endregion //CommandBar public members

		#region ICrCommandBarPopup	members

		/// <summary>
		/// Only stored here; UpdateEnabled acts only when it is true.
		/// </summary>
		public bool IsDynamicMenu
		{
			get
			{
				return mIsDynamicMenu;
			}
			set
			{
				mIsDynamicMenu = value;
			}
		}

		public void Reset()
		{
		}

		public void UpdateEnabled()
		{
			GetOfficeAccessor().AccessXlVoid(
				delegate
				{

					// Static menus keep whatever enabled state Office already has.
					if (!mIsDynamicMenu)
					{
						return;
					}

					// An enabled popup is disabled when no child is enabled, and a disabled one is
					// re-enabled when at least one child is. Example: a popup whose three children
					// are all disabled ends disabled; enable one child, call again, and the popup
					// is enabled.
					if (_xlCommandBarControl.Enabled)
					{
						// Here the flag starts true and is cleared at the first enabled child, so
						// it stays true only when no child is enabled, which is the case that
						// disables the popup.
						bool hasEnabledChild = true;
						foreach (CommandBarControl child in ((CommandBarPopup) _xlCommandBarControl).Controls)
						{
							if (child.Enabled)
							{
								hasEnabledChild = false;
								break;
							}
						}
										
						if (hasEnabledChild)
						{
							_xlCommandBarControl.Enabled = false;
						}
					}
					else
					{
						bool hasEnabledChild = false;
						foreach (CommandBarControl child in ((CommandBarPopup) _xlCommandBarControl).Controls)
						{
							if (child.Enabled)
							{
								hasEnabledChild = true;
								break;
							}
						}
										
						if (hasEnabledChild)
						{
							_xlCommandBarControl.Enabled = true;
						}
					}
				});
		}

		#endregion //ICrCommandBarPopup	members

		#region IDisposable members

		public void Dispose()
		{
			// The popup's own cleanup runs before the base class's, while the Office reference is
			// still set.
			Dispose(true);
			base.Dispose();

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Children are disposed first because the Controls getter needs the Office reference that
		/// is cleared afterwards; once mDisposed is set, later calls skip the body.
		/// </summary>
		private void Dispose(bool disposing)
		{
			GetOfficeAccessor().AccessXlVoid(
				delegate
				{
					if (!mDisposed)
					{
						if (disposing)
						{
							CommandBarPopupWrap wrapPopup;
							CommandBarButtonWrap wrapButton;
							// Only popup and button wrappers are disposed; child wrappers of other
							// types are skipped, and nested popups recurse through their own
							// Dispose.
							foreach (ICrCommandBarControl childControlWrap in Controls)
							{
								if ((wrapPopup = childControlWrap as CommandBarPopupWrap) != null)
								{
									wrapPopup.Dispose();
								}
								else if ((wrapButton = childControlWrap as CommandBarButtonWrap) != null)
								{
									wrapButton.Dispose();
								}
							}

							_xlCommandBarControl = null;
						}
                        mDisposed = true;
                    }
				});
		}

		#endregion //IDisposable members

		#region Equals override

		public override bool Equals(Object other)
		{
			return GetOfficeAccessor().AccessXlReturn<bool>(
				delegate
				{
					bool result = false;

					if (other is CommandBarPopupWrap)
					{
						CommandBarPopupWrap wrap = (CommandBarPopupWrap) other;

						// Equality and the hash code both come from the wrapped Office object, so
						// wrappers of the same popup agree on both.
						result = this._xlCommandBarControl.Equals(wrap._xlCommandBarControl);
					}

					return result;
				});
		}

		#endregion

		#region Hashcode override

		public override int GetHashCode()
		{
			return GetOfficeAccessor().AccessXlReturn<int>(
				delegate
				{
					return _xlCommandBarControl.GetHashCode();
				});
		}

		#endregion


		#region Implementation

		/// <summary>
		/// Looked up on each call, so the current session's accessor is always the one used.
		/// </summary>
		private CrOfficeAccessor GetOfficeAccessor()
		{
			return CrSession.Instance.OfficeAccessor;
		}

		#endregion private methods

		#region fields

		private bool mIsDynamicMenu;

		private bool mDisposed = false;
		#endregion
	}
}
