/*
 * Startup and shutdown of the PowerPoint add-in, driving the shared PaSession singleton. The host
 * assigns PptApplication before calling Startup. Startup installs the Office accessor, binds the
 * application on first run and initializes the session, all between CallbackStart and CallbackEnd.
 * Shutdown unhooks the callback handler, shuts the session down and stops the current thread's
 * dispatcher.
 */
using System;
using DrameVel.Cof.Interfaces.Ppt;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;

namespace dramevel.ip.bi.pioneer.powerpoint.main
{
	[ComVisible(false)]
	public class PaOfficeAddin
	{
		private IPaPptApplication mPptApplication;
		private object mRealPptApplication;
		
		public IPaPptApplication PptApplication
		{
			get { return mPptApplication; }
			set { mPptApplication = value; }
		}

		public object RealPptApplication
		{
			get { return mRealPptApplication; }
			set { mRealPptApplication = value; }
		}
		
		public void Startup()
		{
			CoLogger.Write("PaOfficeAddin startup", CoLogger.Severity.Performance);
			// The ticker is started only when performance logging is enabled.
			if (CoLogger.IsLogged(CoLogger.Severity.Performance))
			{
				CoTicker.StartTime("OfficeAdd.Startup");
			}

			try
			{
				// initialize session
				PaSession paPptSession = PaSession.Instance;
				// must be done before initializing office
				paPptSession.OfficeAccessor = new CrOfficeAccessor();  
				
				// Records the thread culture as it was at startup, before session initialization
				// runs.
				paPptSession.OriginalCultureInfo = Thread.CurrentThread.CurrentCulture;

				paPptSession.CallbackStart();
				PaProtectionCheck.Initialize();

				// Binding happens only while the session has no application, so a repeated Startup
				// keeps the first one; the same object serves as both PptApplication and
				// OfficeApplication.
				if (paPptSession.PptApplication == null)
				{
					// initialize cof
					paPptSession.PptApplication = mPptApplication;
					paPptSession.OfficeApplication = mPptApplication;

					LanguageConfiguration languageConfiguration = new LanguageConfiguration();
					CoLogger.Write("Office Version: " + CrCofGlobals.CofApplication.OfficeVersion, CoLogger.Severity.Information);
				}

				paPptSession.Initialize();

				CoLogger.Write("PaSession initialized successfully", CoLogger.Severity.Information);
			}
			catch (Exception e)
			{
				// Startup errors are handed to the session and do not reach the caller.
				PaSession.Instance.ProcessUnhandledException(e);
			}
			finally
			{
				// Runs even after a failure, so every CallbackStart above gets its matching
				// CallbackEnd.
				PaSession.Instance.CallbackEnd("Startup");
			}

			CoLogger.Write("PaOfficeAddin startup finished", CoLogger.Severity.Performance);
		}
		
		public void Shutdown()
		{
			// The callback handler is unhooked before the session is shut down.
			PaSession.Instance.PptCallbackHandler.Unhook();
			PaSession.Instance.Shutdown();
			// Any exception from stopping the dispatcher is caught and dropped, so Shutdown does
			// not throw from this step.
			try
			{
				Dispatcher.CurrentDispatcher.InvokeShutdown();
			}
			catch (Exception)
			{
			}
		}

	}
}
