/*
 * Walks the window tree from the desktop window through every top-level XLMAIN window and its
 * XLDESK children, collecting handles by class name with GetWindowHandles from the shared
 * HandleProvider base. One provider stops at the XLDESK level; the other goes one level deeper to
 * the EXCEL7 children and logs what it found. Both return null when the desktop handle fails the
 * validity check or no XLMAIN list comes back, so callers have to tell null apart from an empty
 * list.
 */
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace dramevel.ip.bi.pioneer.excel.utils.lowlevel
{
	internal sealed class DesktopWindowHandleProvider : HandleProvider
	{
		public DesktopWindowHandleProvider(IWindowsApi windowsApiAdapter) : base(windowsApiAdapter)
		{ }

		public override List<IntPtr> ControlHwndList
		{
			get
			{
				IntPtr desktopWindow = _windowsApi.GetDesktopWindow();

				if (!IsValidHandle(desktopWindow))
				{
					return null;
				}

				List<IntPtr> cachedApplicationHandles = GetWindowHandles(desktopWindow, "XLMAIN");
				if (cachedApplicationHandles == null)
				{
					return null;
				}

				var cachedDesktopHandles = new List<IntPtr>();
				foreach (IntPtr hwnd in cachedApplicationHandles)
				{
					// A null list for one XLMAIN window is skipped rather than ending the walk.
					List<IntPtr> currentDesktopHandles = GetWindowHandles(hwnd, "XLDESK");
					if (currentDesktopHandles != null)
					{
						cachedDesktopHandles.AddRange(currentDesktopHandles);
					}
				}

				return cachedDesktopHandles;
			}
		}
	}

	internal sealed class StandardWorkbookWindowHandleProvider : HandleProvider
	{
		public StandardWorkbookWindowHandleProvider(IWindowsApi windowsApiAdapter) : base(windowsApiAdapter)
		{ }

		public override List<IntPtr> ControlHwndList
		{
			get
			{
				IntPtr desktopWindow = _windowsApi.GetDesktopWindow();
				if (!IsValidHandle(desktopWindow))
				{
					return null;
				}

				List<IntPtr> cachedApplicationHandles = GetWindowHandles(desktopWindow, "XLMAIN");
				if (cachedApplicationHandles == null)
				{
					return null;
				}

				var cachedWorkbookHandles = new List<IntPtr>();
				foreach (IntPtr hwnd in cachedApplicationHandles)
				{
					List<IntPtr> currentDesktopHandles = GetWindowHandles(hwnd, "XLDESK");
					if (currentDesktopHandles != null)
					{
						foreach (IntPtr currentDesktopHandle in currentDesktopHandles)
						{
							List<IntPtr> currentWorkbookHandles = GetWindowHandles(currentDesktopHandle, "EXCEL7");
							if (currentWorkbookHandles != null && currentWorkbookHandles.Any())
							{
								cachedWorkbookHandles.AddRange(currentWorkbookHandles);
							}
						}
					}
				}

				// Handles are logged at verbose level, joined with "; ", before the list is
				// returned.
				string foundWorkbookHandles = string.Join<IntPtr>("; ", cachedWorkbookHandles);
				CoLogger.Write("StandardWorkbookWindowHandleProvider.ControlHwndList: " + foundWorkbookHandles, CoLogger.Severity.Verbose);

				return cachedWorkbookHandles;
			}
		}
	}
}
