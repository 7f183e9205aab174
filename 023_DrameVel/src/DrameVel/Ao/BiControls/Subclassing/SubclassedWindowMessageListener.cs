namespace DrameVel.Ao.BiControls.Subclassing
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using dramevel.ip.bi.pioneer.common.Configuration;
  using dramevel.ip.bi.pioneer.common.Logging;
  using dramevel.ip.bi.pioneer.controls.main;
  using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
  using DrameVel.Cof.Interfaces.Logging;
  using Message = System.Windows.Forms.Message;

  public class SubclassedWindowMessageListener : ISubclassedWindowMessageListener
  {
    private readonly IEnumerable<IHandleProvider> _handleProviderList;
    private readonly IWindowsApi _windowsApi;
    private bool _leftButtonDown;
    private bool _mouseInWindow = true;
    private bool _isSubclassingActive;
    /// <summary>
    /// One native window per handle, so a handle is never subclassed twice by this listener.
    /// </summary>
    private readonly Dictionary<IntPtr, SubclassedNativeWindow> _procedureTupleList;

    public delegate void WndProcDelegate(ref Message m);

    /// <summary> Called when we receive a message that is intercepted. </summary>
    public event MouseDownEventHandler MouseDown;

    /// <summary>
    /// The mouse up.
    /// </summary>
    public event MouseUpEventHandler MouseUp;

    /// <summary>
    /// The mouse double click.
    /// </summary>
    public event MouseDoubleClickEventHandler MouseDoubleClick;

    /// <summary>
    /// The mouse leave.
    /// </summary>
    public event MouseLeaveEventHandler MouseLeave;

    /// <summary>
    /// The mouse move.
    /// </summary>
    public event MouseMoveEventHandler MouseMove;

    /// <summary>
    /// The mouse enter.
    /// </summary>
    public event MouseEnterEventHandler MouseEnter;

    /// <summary>
    /// The window resize.
    /// </summary>
    public event WindowResizeEventHandler Resize;

    /// <summary>
    /// The window move.
    /// </summary>
    public event WindowMoveEventHandler Move;

    /// <summary>
    /// The window paint.
    /// </summary>
    public event PaintedEventHandler Paint;

    /// <summary>
    /// The window activate.
    /// </summary>
    public event WindowActivatedHandler WindowActivated;

    /// <summary>
    /// The window destroy.
    /// </summary>
    public event WindowDestroyedEventHandler Destroyed;

    /// <summary>
    /// The system color changed.
    /// </summary>
    public event SystemColorChangedHandler SystemColorChanged;

    /// <summary>
    /// The child window created.
    /// </summary>
    public event ChildWindowCreatedEventHandler ChildWindowCreated;

    /// <summary>
    /// The on child window destroyed.
    /// </summary>
    public event ChildWindowDestroyedEventHandler ChildWindowDestroyed;

    /// <summary>
    /// Initializes a new instance of the <see cref="SubclassedWindowMessageListener"/> class.
    /// </summary>
    /// <param name="handleProviderList">The collection of native handles to watch.</param>
    /// <param name="windowsApi">win api facade</param>
    public SubclassedWindowMessageListener(IEnumerable<IHandleProvider> handleProviderList,
        IWindowsApi windowsApi)
    {
      this._handleProviderList = handleProviderList ?? throw new ArgumentNullException(nameof(handleProviderList));

      if (!this._handleProviderList.Any())
      {
        throw new ArgumentException("List mustn't be empty", nameof(handleProviderList));
      }

      this._windowsApi = windowsApi ?? throw new ArgumentNullException(nameof(windowsApi));
      this._procedureTupleList = new Dictionary<IntPtr, SubclassedNativeWindow>();
    }

    /// <summary>
    /// The start subclassing.
    /// </summary>
    public void StartSubclassing()
    {
      // Handles are gathered fresh on each call and duplicates across providers are removed.
      var handles = this._handleProviderList.SelectMany(l => l.ControlHwndList).Distinct().ToList();
      // Drops windows whose hook has been removed (for example by WM_NCDESTROY) so their handles
      // can be hooked again below.
      this.CleanProcedureList();

      // With no handles the active flag is left unchanged.
      if (!handles.Any())
      {
        return;
      }

      foreach (IntPtr handle in handles)
      {
        // Handles already hooked are skipped, so repeated calls only add new windows.
        if (!this._procedureTupleList.ContainsKey(handle))
        {
          var subclassedNativeWindow = new SubclassedNativeWindow(handle, this, this._windowsApi);
          this._procedureTupleList.Add(handle, subclassedNativeWindow);
        }
      }

      this._isSubclassingActive = true;
    }

    /// <summary>
    /// The stop subclassing.
    /// </summary>
    public void StopSubclassing()
    {
      // Without a prior successful start there is nothing to release.
      if (!this._isSubclassingActive)
      {
        return;
      }

      // Iterate over the dictionary of native windows, releasing the handle and clear the dictionary.
      foreach (var p in this._procedureTupleList)
      {
        // A window already released by WM_NCDESTROY ignores this call.
        p.Value?.ReleaseHandle();
      }

      this._procedureTupleList.Clear();

      this._isSubclassingActive = false;
    }

    /// <summary>
    /// The clean procedure list.
    /// </summary>
    private void CleanProcedureList()
    {
      if (this._procedureTupleList == null || this._procedureTupleList.Count == 0)
      {
        return;
      }

      // ReSharper disable once ConvertClosureToMethodGroup Because neccessary to have consistent usage
      var procedureTupleListToDelete = this._procedureTupleList.Where(tpl => tpl.Value == null || !tpl.Value.IsSubclassingActive).ToList();
      foreach (var toDelete in procedureTupleListToDelete)
      {
        this._procedureTupleList.Remove(toDelete.Key);
      }
    }

    /// <inheritdoc/>
    /// <param name="m">
    /// (by ref) - the windows message to process.
    /// </param>
    /// <param name="wndProc">
    /// - default WndProc method
    /// </param>
    void ISubclassedWindowMessageListener.WndProcHandler(ref Message m, WndProcDelegate wndProc)
    {
      //// If for any reason an exception is thrown while Excel handles the message, the effect might be
      //// that the task pane loses the Mouse Up event. As a result, all further doc opens and wm_PAINT 
      //// messages result in an exception since we expect a midle button up. as a workaround restore
      //// sender state to default values.

      if (CnSession.Instance == null || CnSession.Instance.ExceptionStore != null)
      { 
        // Avoid hanging in endless loop if there is an active exception handling
        wndProc(ref m);
        return;
      }
      // Any exception from a handler is logged and swallowed; in that case the host's handler may
      // not have been called and the message result stays unset.
      try
      {

        IntPtr hWnd = m.HWnd;
        int msg = m.Msg;
        IntPtr wParam = m.WParam;
        bool cancel = false;

        // Cursor position is in screen coordinates, not the client coordinates carried in lParam.
        var locX = Cursor.Position.X;
        var locY = Cursor.Position.Y;

        // A pending press is ended by the first message other than mouse move or hit test, so a
        // lost button-up still produces one MouseUp.
        if (this._leftButtonDown)
        {
          if (msg != (int) Win32Messages.WM_MOUSEMOVE && msg != (int) Win32Messages.WM_NCHITTEST)
          {
            this._leftButtonDown = false;

            if (msg != (int) Win32Messages.WM_LBUTTONUP)
            {
              var mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);
              this.MouseUp?.Invoke(null, mouseArgs, ref cancel);
            }
          }
        }

        switch (msg)
        {
          case (int) Win32Messages.WM_MOUSELEAVE:
            {
              this._mouseInWindow = false;
              cancel = false;
              var mausLeaveArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);
              this.MouseLeave?.Invoke(hWnd, mausLeaveArgs, ref cancel);
              if (cancel)
              {
                return;
              }

              wndProc(ref m);
              break;
            }

          case (int) Win32Messages.WM_PAINT:
          {
            // Paint cannot be cancelled; handlers run before the host paints.
            this.Paint?.Invoke(hWnd);

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_WINDOWPOSCHANGED:
          {
            cancel = false;
            this.Resize?.Invoke(hWnd, ref cancel);
            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_MOVE:
          {
            cancel = false;
            this.Move?.Invoke(hWnd, ref cancel);
            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_PARENTNOTIFY:
          {
            cancel = false;

            // For WM_PARENTNOTIFY the low word of wParam holds the child event; only the low word
            // is compared.
            long eventMessage = wParam.ToInt64() & 0xFFFF;
            if (eventMessage == (int) Win32Messages.WM_CREATE)
            {
              // The handle passed is the parent's, not the child's.
              this.ChildWindowCreated?.Invoke(hWnd, ref cancel);
            }

            if (eventMessage == (int) Win32Messages.WM_DESTROY)
            {
              this.ChildWindowDestroyed?.Invoke(hWnd, ref cancel);
            }

            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_DESTROY:
          {
            cancel = false;
            this.Destroyed?.Invoke(hWnd, ref cancel);
            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_MOUSEMOVE:
          {
            cancel = false;
            var mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);

            // WM_MOUSELEAVE clears the flag, so the next move raises MouseEnter once before
            // MouseMove.
            if (!this._mouseInWindow)
            {
              this.MouseEnter?.Invoke(hWnd, mouseArgs);
              this._mouseInWindow = true;
            }

            this.MouseMove?.Invoke(hWnd, mouseArgs, ref cancel);


            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_SYSCOLORCHANGE:
          {
            this.SystemColorChanged?.Invoke(hWnd);

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_SETFOCUS:
          {
            this.WindowActivated?.Invoke(hWnd);

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_LBUTTONDOWN:
          {
            // Configuration is read anew for each button-down message.
            var cfg = new UtilitiesConfiguration();

            if (cfg.DebugMouseEvents.Value)
            {
              TraceLog.Debug(AoPluginLogCategory.Default, "Mouse down pressed.");
            }

            cancel = false;
            var mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);

            // The pressed state is tracked only when a MouseDown handler exists, so no synthetic
            // MouseUp follows otherwise.
            if (this.MouseDown != null)
            {
              this._leftButtonDown = true;

              if (cfg.DebugMouseEvents.Value)
              {
                TraceLog.Debug(AoPluginLogCategory.Default, "Mouse down. Raising event.");
              }

              this.MouseDown(hWnd, mouseArgs, ref cancel);
            }

            if (cancel)
            {
              if (cfg.DebugMouseEvents.Value)
              {
                TraceLog.Debug(AoPluginLogCategory.Default, "Mouse down. Cancelled. Excels handler is not called.");
              }
              
              return;
            }

            if (cfg.DebugMouseEvents.Value)
            {
              TraceLog.Debug(AoPluginLogCategory.Default, "Mouse down. Call Excels handler.");
            }

            wndProc(ref m);

            if (cfg.DebugMouseEvents.Value)
            {
              TraceLog.Debug(AoPluginLogCategory.Default, "Mouse down. Excels handler returned, returning now.");
            }
            return;
          }

          case (int) Win32Messages.WM_LBUTTONUP:
          {
            cancel = false;
            var mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);

            // Mouse-up and double-click events get a null window handle, unlike the other events.
            this.MouseUp?.Invoke(null, mouseArgs, ref cancel);

            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          case (int) Win32Messages.WM_LBUTTONDBLCLK:
          {
            cancel = false;
            var mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, locX, locY, 0);

            this.MouseDoubleClick?.Invoke(null, mouseArgs, ref cancel);

            if (cancel)
            {
              return;
            }

            wndProc(ref m);
            break;
          }

          default:
          {
            wndProc(ref m);
            break;
          }
        }
      }
      catch (Exception ex)
      {
        CoLogger.Write(ex, CoLogger.Severity.Error);
      }
    }
  }
}
