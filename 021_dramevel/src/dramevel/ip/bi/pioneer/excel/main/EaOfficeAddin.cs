using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;
using DrameVel.Cof.Core.Localisation;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using System.Text.RegularExpressions;

using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.automation;

namespace dramevel.ip.bi.pioneer.excel.main
{
  /// <summary>
  /// Base class for ExcelAddIn.
  /// </summary>
  [ComVisible(false)]
  public abstract class EaOfficeAddin
  {
    /// <summary>
    /// The office application.
    /// </summary>
    private IXlApplication mXlApplicationWrap;
    /// <summary>
    /// Set from outside through RealXlApplication; this class only stores it.
    /// </summary>
    private Object mRealXlApplication;
    private IPptAddInFinder mPptAddInFinder;

    /// <summary>
    /// The addin instance of this add-in.
    /// This member is needed only for web services.
    /// </summary>
    private ICrCOMAddIn mAddInInstance;

    /// <summary>
    /// Menu holder.
    /// </summary>
    private EaMenu mMenu;

    /// <summary>
    /// Initialization done flag.
    /// </summary>
    internal bool mInitializedDone; // internal and not out of laziness but because it is set by a test...argh...

    /// <summary>
    /// Set only after Startup has run to the end; Shutdown skips the session teardown while it is
    /// false.
    /// </summary>
    private Boolean mStartupFinished = false;

    public EaOfficeAddin()
    {
    }

    public EaMenu Menu
    {
      get { return this.mMenu; }
      set { this.mMenu = value; }
    }

    public IXlApplication XlApplicationWrap
    {
      set { this.mXlApplicationWrap = value; }
      get { return this.mXlApplicationWrap; }
    }

    public Object RealXlApplication
    {
      get { return mRealXlApplication; }
      set { mRealXlApplication = value; }
    }

    /// <summary>
    /// Needed only for web services.
    /// </summary>
    public ICrCOMAddIn Addin
    {
      get { return this.mAddInInstance; }
      set { this.mAddInInstance = value; }
    }

    /// <summary>
    /// Does all the addin magic.
    /// </summary>
    public virtual void BeforeStartup()
    {
    }

    /// <summary>
    /// Exceptions are turned into an error message rather than thrown. The finally block always
    /// makes Excel interactive again and sets mInitializedDone, so ExcelWaitHandel stops waiting
    /// even when startup fails.
    /// </summary>
    public void Startup()
    {
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoTicker.StartTime("OfficeAdd.Startup");
      }

      try
      {
        // get session singleton
        EaSession lSession = EaSession.Instance;

        // The accessor must be assigned to the session before the wrapper reads it on the next
        // line.
        lSession.OfficeAccessor = new EaExcelAccessor();

        // put wrap to session
        mXlApplicationWrap.ExcelAccessor = lSession.OfficeAccessor;

        // preserve initialized CultureInfo from MainThread in session space
        lSession.OriginalCultureInfo = DrameVel.Cof.Core.Localisation.Locale.CurrentThreadCulture;

				/* this is MS Excel context. PowerPoint and the rest of our bi-shared-services puts the culture info of the thread.
         * Therefore, we should remember this thread culture info rather than copying the LCID in MS Excel and creating a dirty copy here.
         * See NativeCore class */
        if (lSession.OriginalCultureInfo != null)
        {
          CoLogger.Write("CurrentThread OriginalCultureInfo: " +
            "Name: " + lSession.OriginalCultureInfo.Name +
            " LCID: " + lSession.OriginalCultureInfo.LCID, CoLogger.Severity.Verbose);

          if (lSession.OriginalCultureInfo.NumberFormat != null)
          {
            CoLogger.Write("Number format from OriginalCultureInfo: " + "Group separator: " +
              lSession.OriginalCultureInfo.NumberFormat.NumberGroupSeparator +
              " Decimal Separator: " + lSession.OriginalCultureInfo.NumberFormat.NumberDecimalSeparator, CoLogger.Severity.Verbose);
          }
        }
        // get the UiAccess.ThreadingBehaviour from CofConfig.xml.
        // This setting makes it possible to decide between the new C++/CLI approach and the old MMF and windows message approach for UI Access.
        UtilitiesConfiguration lConfiguration = new UtilitiesConfiguration();
        // The UI synchronization context and the hidden 1x1 form are only set up when a threading
        // behaviour is configured.
        if (!string.IsNullOrEmpty(lConfiguration.UiAccessThreadingBehaviour.Value))
        {
          // store the SyncronizationContext for UI Thread in Session for UI Access.
          CrSession.Instance.UiContext = System.Threading.SynchronizationContext.Current;

          // create and show a dummy form, since the UiContext is only created for a form.
          // It is important that the form must be created in the main thread!!!
          CrSession.Instance.Form = new Form
          {
            Height = 1,
            Width = 1,
          };
          // Showing and then hiding the form creates its handle on the main thread without leaving
          // a visible window.
          CrSession.Instance.Form.Show();
          CrSession.Instance.Form.Hide();
        }

        // inform COF not to block background threads during Excel startup
        lSession.CallbackStart();

        // check for session already being initialized due to a former Workspace opening process
        if (lSession.XlApplication == null)
        {
          // notify session to listen to application events
          new LanguageConfiguration();

          // store Application instance 
          lSession.XlApplication = mXlApplicationWrap;
          ((IXlApplication)(lSession.XlApplication)).RegisterEventHandler();

          // store Session covariant OfficeApplication instance 
          lSession.OfficeApplication = mXlApplicationWrap as ICrOfficeApplication;

          // now put PPT AddIn to eaSession
          lSession.PptAddInFinder = mPptAddInFinder;

          CoLogger.Write("Office Version: " + CrCofGlobals.CofApplication.OfficeVersion, CoLogger.Severity.Information);
        }

        // If this fails, startup still goes on; the finally block reads Interactive again and
        // turns it back on.
        try
        {
          // Excel is kept non-interactive during initialization; interactive is switched back on afterwards.
          mXlApplicationWrap.Interactive = false;
        }
        catch (Exception ex)
        {
          CoLogger.Write("Setting interactive = false during StartUp failed. Trying to continue with startup anyway.", ex, CoLogger.Severity.Warning);
        }

        // creates toolbar etc.
        EaXllAddin lXllAddin = new EaXllAddin();
        // Init runs before the session gets the instance, so other code sees only a fully
        // initialised XLL add-in.
        lXllAddin.Init();
        EaSession.Instance.XllAddin = lXllAddin;
        EaSession.Instance.Menu = this.Menu;

        // Restore culture will be performed in Dispatch message
        new CoCultureSwitchPack();

        // This path is used only in the error text; RegisterXLL is given the bare file name.
        String lFunctionDll = Path.Combine(CoSettingsService.LibraryFolder, "BiXLLFunctions.dll");

        bool lIsRegistered = mXlApplicationWrap.RegisterXLL("BiXLLFunctions.dll");

        CoLogger.Write("RegisterXLL returned " + lIsRegistered.ToString(), CoLogger.Severity.Verbose);

        // A failed registration is thrown so the catch below logs it and shows an error message to
        // the user.
        if (!lIsRegistered)
        {
          throw new Exception("BiXllFunctions registration failed. Path: " + lFunctionDll);
        }
      }
      catch (Exception lException)
      {
        CoLogger.Write(lException);
        EaSession.Instance.Messenger.Add(new CoMessengerConfig(
          CoeMessageType.Error, lException));
      }
      finally
      {
        // Runs whether or not startup succeeded, so Excel never stays non-interactive.
        if (!this.mXlApplicationWrap.Interactive)
          this.mXlApplicationWrap.Interactive = true;

        // Startup finished, a waiting thread may continue
        mInitializedDone = true;

        // Reset critical section flags
        EaSession.Instance.CallbackEnd("Startup");
      }

      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write(CoTicker.EndTime("OfficeAdd.Startup") + ": OfficeAdd.Startup()", CoLogger.Severity.Verbose);
      }

      // We are after Startup of all components
      mStartupFinished = true;

      CoLogger.Write("Startup END");
    }


    /// <summary>
    /// Does the last bit in the startup process.
    /// </summary>
    public virtual void FinishStartup()
    {
    }

    /// <summary>
    /// WPF is shut down even when startup did not finish, and the session singleton is always
    /// released in finally.
    /// </summary>
    public void Shutdown()
    {
      try
      {
        this.ShutDownWpf();

        // Without a finished startup the session was never fully set up, so only the WPF shutdown
        // and the release in finally take place.
        if (!mStartupFinished)
        {
          CoLogger.Write(
            "AO Shutdown cancelled because Startup wasn't completed - normally caused because Excel is running in embedded mode.",
            CoLogger.Severity.Information);
          return;
        }

        // shutdown COF
        EaSession.Instance.Disable();
        EaSession.Instance.PptAddInFinder = null;
        mPptAddInFinder = null;
        this.MyShutdown();
        EaSession.Instance.ShutDown();
      }
      catch (Exception lException)
      {
        CoLogger.Write(lException);
      }
      finally
      {
        // release COF session singleton 
        CrSession.SetInstance(null);
      }
    }

    /// <summary>
    /// Shuts down the dispatcher of the calling thread only; errors are logged and never stop
    /// Shutdown.
    /// </summary>
    private void ShutDownWpf()
    {
      try
      {
        // http://stackoverflow.com/questions/629696/how-to-properly-shutdown-wpf-application

        Dispatcher.CurrentDispatcher.InvokeShutdown();
      }
      catch (Exception ex)
      {
        CoLogger.Write("Exception during WPF ShutDown.", ex, CoLogger.Severity.Error);
      }
    }

    /// <summary>
    /// To be called from native world, before the taskpane gets disposed.
    /// </summary>
    public void BeforeTaskpaneDispose()
    {
      try
      {
        // When no taskpane is active, the first one in the list is used so a size and position
        // still get saved.
        CnAbstractTaskpaneBase activeTaskpane = EaSession.Instance.TaskpaneManager.GetActiveTaskpane();
        if (activeTaskpane == null)
        {
          List<CnAbstractTaskpaneBase> lTaskpanes = EaSession.Instance.TaskpaneManager.GetTaskpanes();
          if (lTaskpanes.Count > 0)
          {
            activeTaskpane = lTaskpanes[0];
          }
        }
        // save position and size of taskpane to session
        if (activeTaskpane != null)
        {
          activeTaskpane.SaveSizeAndPosition();
        }
        // Taskpanes are cleared even when none was saved; any exception is only logged.
        EaSession.Instance.TaskpaneManager.ClearTaskPanes();
      }
      catch (Exception lException)
      {
        CoLogger.Write(lException);
      }
    }

    public virtual void MyShutdown()
    {
    }

  }
}
