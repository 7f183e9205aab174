namespace DrameVel.Ao.BiControls.Subclassing
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Runtime.ConstrainedExecution;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using dramevel.ip.bi.pioneer.common.Logging;
  using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;

  /// <summary>
  /// A native window providing subclassing methods.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Note that there is no protection from a client subclassing a single window
  /// multiple times. In the case of multiple subclassing, the handlers will get
  /// invoked in reverse sequence of assignment. 
  /// </para>
  /// <para>
  /// The subclass procedure must be implemented in a way that will prevent
  /// stack overflow, by ensuring that it does not manipulate the window state
  /// in a way that will cause reentrancy such as resizing the window during
  /// paint handling, which would occur each time the handling code calls
  /// the paint method. Such tight-loop calling causes stack overflow.
  /// </para>
  /// </remarks>
  [DebuggerDisplay("{nameof(Handle)} = {Handle}, {nameof(IsSubclassingActive)} = {IsSubclassingActive}, " +
                                         "WndProcHandle = {_windowProcHandle}")]
  internal class SubclassedNativeWindow : MarshalByRefObject, IWin32Window
  {
    /// <summary>
    /// Tracks instances that still have a hook or a callback on the stack; only read at process
    /// exit for logging.
    /// </summary>
    private static readonly HashSet<SubclassedNativeWindow> _instancesInUse;
    /// <summary>
    /// Counts the installed hook plus each callback still running, so the instance leaves the
    /// tracking set only when nothing uses it.
    /// </summary>
    private int _usages;

    /// <summary>
    /// The callback delegate - stored in a variable to assure it's not getting garbage-collected
    /// while in use by the native window.
    /// </summary>
    private DrameVel.Cof.Framework.Utilities.WindowsApi.SUBCLASSPROC _windowProc;

    /// <summary>
    /// Holds the pointer of the unmanaged function.
    /// </summary>
    private IntPtr _windowProcHandle;

    /// <summary>
    /// The listener that receives the window messages.
    /// </summary>
    private readonly ISubclassedWindowMessageListener _windowMessageListener;

    /// <summary>
    /// The win api facade.
    /// </summary>
    private readonly IWindowsApi _windowsApi;

    /// <summary>
    /// Initializes a new instance of the <see cref="SubclassedNativeWindow"/> class.
    /// </summary>
    /// <param name="hwnd">The handle of the window to subclass.</param>
    /// <param name="windowMessageListener">The window message listener to be subclassed.</param>
    /// <param name="windowsApi">The win api facade.</param>
    public SubclassedNativeWindow(IntPtr hwnd, ISubclassedWindowMessageListener windowMessageListener, IWindowsApi windowsApi)
    {
      this._windowsApi = windowsApi ?? throw new ArgumentNullException(nameof(windowsApi));
      this._windowMessageListener = windowMessageListener ?? throw new ArgumentNullException(nameof(windowMessageListener));

      // A zero handle cannot be subclassed, and a zero Handle also means "released" for this
      // class.
      if (hwnd == IntPtr.Zero)
      {
        throw new ArgumentNullException(nameof(hwnd));
      }

      this.AssignHandle(hwnd);
    }

    /// <summary>
    /// Initializes static members of the <see cref="SubclassedNativeWindow"/> class.
    /// </summary>
    static SubclassedNativeWindow()
    {
      _instancesInUse = new HashSet<SubclassedNativeWindow>();
      // Logs at process exit if any window still holds a hook.
      AppDomain.CurrentDomain.ProcessExit += OnShutdown;
    }

    /// <summary>
    /// Gets the native window handle.
    /// </summary>
    public IntPtr Handle { get; private set; }

    /// <summary>
    /// Gets a value indicating whether subclassing is active.
    /// </summary>
    public bool IsSubclassingActive => Handle != IntPtr.Zero;

    /// <summary>
    /// Assigns a given handle to this window.
    /// </summary>
    /// <param name="handle">The handle to assign.</param>
    public void AssignHandle(IntPtr handle)
    {
      // A second assignment on an active instance would lose the first hook's pointer, so it is
      // refused.
      this.CheckReleased();

      // The first usage registers the instance; later ones only raise the counter.
      if (this._usages == 0)
      {
        lock (_instancesInUse)
        {
          _instancesInUse.Add(this);
        }
      }

      this._usages++;

      this.Handle = handle;

      // The delegate is stored before its pointer is taken so it stays alive as long as the hook
      // does.
      this._windowProc = this.Callback;
      this._windowProcHandle = Marshal.GetFunctionPointerForDelegate(this._windowProc);
      // Subclass id zero is also passed to RemoveWindowSubclass, so both calls must use the same
      // id.
      this._windowsApi.SetWindowSubclass(handle, this._windowProcHandle, UIntPtr.Zero, UIntPtr.Zero);
      this.OnHandleChange();
    }

    /// <summary>
    /// Callback method for unmanaged function.
    /// </summary>
    /// <param name="hWnd"> The <c>hWnd</c>. </param>
    /// <param name="msg"> The    <c>message</c>. </param>
    /// <param name="wParam"> The extra parameter. </param>
    /// <param name="lParam"> The extra parameter. </param>
    /// <param name="uIdSubclass">Type: UINT_PTR, The subclass ID</param>
    /// <param name="dwRefData">Type: DWORD_PTR, The reference data</param>
    /// <returns>
    /// Returns a LRESULT return code.
    /// </returns>
    private IntPtr Callback(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, UIntPtr uIdSubclass, UIntPtr dwRefData)
    {
      // Held for the whole call so a release during the message does not drop the instance from
      // tracking while it is still on the stack.
      this._usages++;

      try
      {
        Message m = Message.Create(hWnd, msg, wParam, lParam);

        this.WndProc(ref m);
        return m.Result;
      }
      catch (Exception e)
      {
        // Exceptions must not cross back into native code; the message then returns zero.
        this.OnThreadException(e);

        return IntPtr.Zero;
      }
      finally
      {
        // 0x82 is WM_NCDESTROY, the last message a window receives; the hook is removed here after
        // the handler has run.
        if (msg == 0x82 && this.Handle != IntPtr.Zero)
        {
          // The system is requesting that we remove our hook.
          // This message shoud NOT be passed to DefWindowProc.
          this.InternalReleaseHandle();
        }

        // Releases this call's usage; if the hook is also gone the instance stops being tracked.
        if (--this._usages == 0)
        {
          lock (_instancesInUse)
          {
            _instancesInUse.Remove(this);
          }
        }
      }
    }

    /// <summary>
    /// Checks if the Handle exists.
    /// </summary>
    /// <exception cref="InvalidOperationException"> If handle already exists. </exception>
    private void CheckReleased()
    {
      if (this.Handle != IntPtr.Zero)
      {
        throw new InvalidOperationException("Window handle already exists.");
      }
    }

    /// <summary>
    /// The def wnd proc.
    /// </summary>
    /// <param name="m"> The m. </param>
    public void DefWndProc(ref Message m)
    {
      // Passes the message on to the next handler in the subclass chain, which is where the host's
      // own handling runs.
      m.Result = this._windowsApi.DefSubclassProc(m.HWnd, m.Msg, m.WParam, m.LParam);
    }

    /// <summary>
    /// Called when the window handle has changed.
    /// </summary>
    protected virtual void OnHandleChange()
    {
    }

    /// <summary> The on shutdown.
    /// Checks if subclassing was properly uninstalled. </summary>
    /// <param name="sender"> The sender. </param>
    /// <param name="e"> The e. </param>
    [PrePrepareMethod]
    private static void OnShutdown(object sender, EventArgs e)
    {
      // Count is read without the lock, since this only feeds a debug log at exit.
      if (_instancesInUse.Count > 0)
      {
        CoLogger.Write($"There are still {_instancesInUse.Count} instances of {nameof(SubclassedNativeWindow)} in use", CoLogger.Severity.Verbose);
      }
    }

    /// <summary>
    /// The on thread exception.
    /// </summary>
    /// <param name="ex"> The    <c>Exception</c>. </param>
    protected virtual void OnThreadException(Exception ex)
    {
      CoLogger.Write("Exception in SubclassedNativeWindow", ex, CoLogger.Severity.Error);
    }

    /// <summary>
    /// The in external release handle.
    /// </summary>
    private void InternalReleaseHandle()
    {
      // Must use the same function pointer and id as SetWindowSubclass, or the hook is not found.
      this._windowsApi.RemoveWindowSubclass(this.Handle, this._windowProcHandle, UIntPtr.Zero);

      this._windowProc = null;
      this.Handle = IntPtr.Zero;
      this.OnHandleChange();
      // Drops the usage taken by AssignHandle; callers decide whether to untrack.
      this._usages--;
    }

    /// <summary>
    /// Releases the handle - called by client.
    /// </summary>
    public void ReleaseHandle()
    {
      // Releasing twice is a no-op, so both the client and WM_NCDESTROY may release.
      if (this.Handle != IntPtr.Zero)
      {
        this.InternalReleaseHandle();
        // Non-zero here means a callback is still on the stack; its finally block will untrack the
        // instance.
        if (this._usages == 0)
        {
          lock (_instancesInUse)
          {
            _instancesInUse.Remove(this);
          }
        }
      }
    }

    /// <summary>
    /// Processes Windows messages.
    /// <param name="m">
    /// (by ref)  - the windows message to process.
    /// </param>
    /// </summary>
    /// <remarks>
    /// Should contain exactly one line of code.
    /// </remarks>
    /// <example>This sample shows how to implement a Windows message pre-processor.
    /// <code lang="CS">base.WndProc(ref m);</code>
    /// </example>
    protected virtual void WndProc(ref Message m)
    {
      // The listener decides whether DefWndProc is called; if it is not, the host never sees the
      // message.
      this._windowMessageListener.WndProcHandler(ref m, this.DefWndProc);
    }
  }
}
