/*
 * Routes mouse-wheel messages to a callback for a registered control instead of letting them reach
 * whichever control would normally get them. Add installs one application-wide message filter per
 * control and keeps it in the shared mFilters dictionary. Remove uninstalls it, and the control's
 * Disposed event calls Remove. Each filter sees every message before dispatch and consumes the
 * wheel message (0x020A) only when three things hold: the control's top-level window is the
 * foreground window, the cursor is inside the control, and no sibling covers the control at that
 * point.
 */
namespace dramevel.ip.bi.pioneer.controls
{
  using System;
  using System.Runtime.InteropServices;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  // End of Using Statements

  public static class CnMouseWheelHandler
  {
    [DllImport("user32.dll")]
    static extern IntPtr GetForegroundWindow();
    /// <summary>
    /// Shared by all callers and keyed by control, so each control can have at most one filter;
    /// adding the same control again makes Dictionary.Add throw ArgumentException.
    /// </summary>
    private static Dictionary<Control, CnMouseWheelMessageFilter> mFilters =
      new Dictionary<Control, CnMouseWheelMessageFilter>();

    private class CnMouseWheelMessageFilter : IMessageFilter
    {
      #region Data Members

      private readonly Control mControl;
      private readonly Action<MouseEventArgs> mOnMouseWheel;

      #endregion

      #region Constructors and Destructor

      public CnMouseWheelMessageFilter(Control iControl, Action<MouseEventArgs> iOnMouseWheel)
      {
        this.mControl = iControl;
        this.mOnMouseWheel = iOnMouseWheel;
      }
      #endregion

      #region IMessageFilter Members

      /// <summary>
      /// Returning true consumes the message, so it is not dispatched further; returning false lets
      /// normal processing continue.
      /// </summary>
      public bool PreFilterMessage(ref Message m)
      {
        Control lParentControl =
          this.mControl.Parent;

        IntPtr lForeGroundWindow = CnMouseWheelHandler.GetForegroundWindow();
        // Walks up to the root parent so the comparison below checks the form that contains the
        // control, not the control's own handle.
        IntPtr lControlHandly = this.GetTopWindowHandle(this.mControl);

        if (m.Msg == 0x020A && lForeGroundWindow == lControlHandly)
        {
          // LParam carries screen coordinates, with x in the low 16 bits and y in the next 16; the
          // short casts keep negative values, e.g. 0x0064FFF6 gives x = -10, y = 100.
          Point lPoint =
            new Point(unchecked((short)(m.LParam.ToInt64() & 0xffff)), unchecked((short)((m.LParam.ToInt64() >> 16) & 0xffff)));
          Point lClientPoint =
            this.mControl.PointToClient(lPoint);

          // Handled only if the cursor is inside the control and no sibling lies above it at that
          // point. A control without a parent has no siblings.
          if (this.mControl.ClientRectangle.Contains(lClientPoint) &&
            (lParentControl == null ||
            this.mControl == lParentControl.GetChildAtPoint(lParentControl.PointToClient(lPoint))))
          {
            // On 64-bit, IntPtr.ToInt32 throws when the value does not fit in an int, so the low
            // 32 bits are taken by truncating ToInt64 instead.
            int lWParam =
              Environment.Is64BitProcess ? (int)m.WParam.ToInt64() : m.WParam.ToInt32();

            MouseButtons lButtons =
              this.GetPressedMouseButtons(lWParam);
            // The arithmetic shift keeps the sign of the high word, e.g. a high word of 0xFF88
            // gives a delta of -120.
            int lDelta =
              lWParam >> 16;
            // The click count is 0, and the coordinates are converted to the control's client
            // space.
            MouseEventArgs lArgs =
              new MouseEventArgs(lButtons, 0, lClientPoint.X, lClientPoint.Y, lDelta);

            this.mOnMouseWheel(lArgs);

            return true;
          }
        }
        return false;
      }

      private MouseButtons GetPressedMouseButtons(int wParam)
      {
        // Combines one flag per button, e.g. wParam low bits 0x0011 give Left | Middle.
        return
          this.GetPressedMouseButton(wParam, 0x0001) |
          this.GetPressedMouseButton(wParam, 0x0010) |
          this.GetPressedMouseButton(wParam, 0x0002) |
          this.GetPressedMouseButton(wParam, 0x0020) |
          this.GetPressedMouseButton(wParam, 0x0040);
      }

      private MouseButtons GetPressedMouseButton(int wParam, int flag)
      {
        // The mask yields either 0 or the flag itself, so only the flag cases and 0 can occur.
        switch (wParam & flag)
        {
          case 0x0000:
            return MouseButtons.None;
          case 0x0001:
            return MouseButtons.Left;
          case 0x0002:
            return MouseButtons.Right;
          case 0x0010:
            return MouseButtons.Middle;
          case 0x0020:
            return MouseButtons.XButton1;
          case 0x0040:
            return MouseButtons.XButton2;
          default:
            return MouseButtons.None;
        }
      }

      /// <summary>
      /// Returns IntPtr.Zero for null; otherwise follows Parent until there is none and returns the
      /// handle of that root control.
      /// </summary>
      private IntPtr GetTopWindowHandle(Control iControl)
      {
        if (null == iControl)
          return IntPtr.Zero;

        Control lTopWindow =
          iControl;
        while (true)
        {
          Control lTempWindow =
            this.GetParentControl(lTopWindow);
          if (null == lTempWindow)
          {
            break;
          }

          lTopWindow =
            lTempWindow;
        }
        return lTopWindow.Handle;
      }

      private Control GetParentControl(Control iControl)
      {
        return iControl.Parent;
      }

      #endregion
    }

    public static void Add(Control iControl, Action<MouseEventArgs> iOnMouseWheel)
    {
      if (iControl == null || iOnMouseWheel == null)
        throw new ArgumentNullException();

      CnMouseWheelMessageFilter lFilter =
        new CnMouseWheelMessageFilter(iControl, iOnMouseWheel);
      // The filter is registered before the dictionary entry, so a duplicate key throws only after
      // a second filter has been installed.
      Application.AddMessageFilter(lFilter);
      mFilters.Add(iControl, lFilter);

      // Ties the filter's lifetime to the control so a disposed control no longer receives
      // callbacks.
      iControl.Disposed += (s, e) =>
      {
        Remove(iControl);
      };
    }

    /// <summary>
    /// Does nothing for null or for a control that was never added.
    /// </summary>
    public static void Remove(Control iControl)
    {
      CnMouseWheelMessageFilter lFilter;
      if (iControl == null || !mFilters.TryGetValue(iControl, out lFilter))
      {
        return;
      }
      Application.RemoveMessageFilter(lFilter);
      mFilters.Remove(iControl);
    }
  }
}
