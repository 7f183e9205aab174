/*
 * Wraps a raw window handle in an IWin32Window; the handle can only be set through the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.core.office
{
	public class CrWin32Window : IWin32Window
	{
		public CrWin32Window(IntPtr handle)
		{
			this.Handle = handle;
		}

		public IntPtr Handle { get; private set; }
	}
}
