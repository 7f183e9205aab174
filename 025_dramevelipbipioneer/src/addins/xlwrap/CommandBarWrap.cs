/*
 * Wraps a single Office command bar behind the ICrCommandBar interface. Each wrapper holds only
 * the Office object and runs its reads, writes and calls through the session's office accessor,
 * except the Controls getter, which builds its wrapper directly. FindControl turns a found Office
 * control into the matching wrapper type. Equality follows the wrapped Office object.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Office.Core;


using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
	public class CommandBarWrap : ICrCommandBar
	{
		public CommandBarWrap(CommandBar iXlCommandBar)
		{
			mXlCommandBar = iXlCommandBar;
		}

		#region ICrCommandBar public members

		public void Reset()
		{
			GetOfficeAccessor().AccessXlVoid(
			    () =>
			        {
			            // Failures of Reset are written to the error log and swallowed, so callers
			            // never see them; Delete, by contrast, lets Office exceptions propagate.
			            try
			            {
			                mXlCommandBar.Reset();
			            }
			        catch (Exception e)
			            {
			                CoLogger.Write(e.ToString(), CoLogger.Severity.Error);
			            }
			        });
		}

		public void Delete()
		{
			GetOfficeAccessor().AccessXlVoid(
				delegate
				{
					mXlCommandBar.Delete();
				});
		}

		public ICrCommandBarControl FindControl(object iType, object iId, object iTag, object iVisible, object iRecursive)
		{
			return GetOfficeAccessor().AccessXlReturn<ICrCommandBarControl>(
				delegate
				{
					ICrCommandBarControl crCommandBarControl = null;

					try
					{
						// The five arguments are passed unchanged to the Office FindControl call.
						CommandBarControl xlCommandBarControl = mXlCommandBar.FindControl(iType, iId, iTag, iVisible, iRecursive);
						if (xlCommandBarControl != null)
						{
							// The control type chooses the wrapper: buttons and popups go through
							// their own Create methods, where the popup one returns the cached
							// wrapper for the active workbook. Anything else goes through the base
							// CommandBarControlWrap.Create.
							if (xlCommandBarControl.Type == MsoControlType.msoControlButton)
							{
								crCommandBarControl = CommandBarButtonWrap.Create((CommandBarButton) xlCommandBarControl);
							}
							else if (xlCommandBarControl.Type == MsoControlType.msoControlPopup)
							{
								crCommandBarControl = CommandBarPopupWrap.Create((CommandBarPopup) xlCommandBarControl);
							}
							else
							{
								crCommandBarControl = CommandBarControlWrap.Create(xlCommandBarControl);
							}
						}
					}
						// ReSharper disable once EmptyGeneralCatchClause
						// Exceptions are suppressed because they signal calling code that control is not available.
						// If exceptions are needed, they could be thrown in this spot.
					catch (Exception)
					{}

				                // Null means nothing was found or the Office call threw.
				                return crCommandBarControl;
				});
		}

		public void ShowPopup()
		{
			GetOfficeAccessor().AccessXlVoid(
				delegate
				{
					// Type.Missing omits both optional coordinate arguments of the Office
					// ShowPopup call.
					mXlCommandBar.ShowPopup(Type.Missing, Type.Missing);
				});
		}

		public ICrCommandBarControls Controls
		{
			get
			{
				// Built on each read around the same Office command bar, outside the accessor.
				return new CommandBarControlsWrap(mXlCommandBar);
			}
		}

		public string Name
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<string>(
					delegate { return mXlCommandBar.Name; });
			}
		}

		public CrMsoBarPositionEnum Position
		{
			get
			{
				// The cast relies on CrMsoBarPositionEnum having the same numeric values as the
				// Office position enum.
				return GetOfficeAccessor().AccessXlReturn<CrMsoBarPositionEnum>(
					delegate { return (CrMsoBarPositionEnum) mXlCommandBar.Position; });
			}
		}

		public int RowIndex
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<int>(
					delegate { return mXlCommandBar.RowIndex; });
			}
			set
			{
				GetOfficeAccessor().AccessXlVoid(
					delegate { mXlCommandBar.RowIndex = value; });
			}
		}

		public bool Visible
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<bool>(
					delegate { return mXlCommandBar.Visible; });
			}
			set
			{
				GetOfficeAccessor().AccessXlVoid(
					delegate { mXlCommandBar.Visible = value; });
			}
		}

		public bool Enabled
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<bool>(
					delegate { return mXlCommandBar.Enabled; });
			}
			set
			{
				GetOfficeAccessor().AccessXlVoid(
					delegate { mXlCommandBar.Enabled = value; });
			}
		}

		public int Width
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<int>(
					delegate { return mXlCommandBar.Width; });
			}
		}

		public int Index
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<int>(
					delegate { return mXlCommandBar.Index; });
			}
		}

		#endregion //CrCommandBar public members

		#region Equals override

		public override bool Equals(Object iOther)
		{
			return GetOfficeAccessor().AccessXlReturn<bool>(
				delegate
				{
					bool result = false;

					CommandBarWrap wrap;
					if ((wrap = iOther as CommandBarWrap) != null)
					{
						// Two wrappers are equal when they hold equal Office command bars, and
						// GetHashCode uses that same object, keeping the two consistent.
						result = mXlCommandBar.Equals(wrap.mXlCommandBar);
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
					return mXlCommandBar.GetHashCode();
				});
		}

		#endregion

		#region Implementation

		private CrOfficeAccessor GetOfficeAccessor()
		{
			return CrSession.Instance.OfficeAccessor;
		}

		#endregion private methods

		#region fields

		/// <summary>
		/// Internal, so other types in this assembly can reach the wrapped Office object directly.
		/// </summary>
		internal CommandBar mXlCommandBar;

		#endregion
	}
}
