/*
 * Loads a native XLL library found under the configured library folder and gives it a COM pointer
 * to a managed Excel-functions object. It then binds the library's exports to delegates, which the
 * public methods forward to. Init must run first: it creates the functions object and fills every
 * delegate field, and the other methods call through those fields. If the library cannot be found
 * or loaded, a critical message goes to the session messenger and the same exception is thrown.
 * The optional xlIntl export is looked up and called only when the configuration flag is set.
 */
namespace dramevel.ip.bi.pioneer.excel.main
{
    using dramevel.ip.bi.formulas;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.common.settingsService;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.main;
    using BiExcelBase.Configuration;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Concrete Excel Add In
    /// </summary>
    public class EaXllAddin : IEaXllAddin
    {
        #region definitions

        //calls into C++ dll
        private NativeTypes.GetSheetId mGetSheetId;
        /// <summary>
        /// These delegate fields stay null until Init binds them to the library's exports, so the
        /// forwarding methods below depend on Init having completed.
        /// </summary>
        private NativeTypes.EnableFormulasForSheet mEnableFormulasForSheet;
        private NativeTypes.DisableFormulasForSheet mDisableFormulasForSheet;

        private NativeTypes.ShutdownXll mShutdownXll;

        //handle of the XLL dll
        private IntPtr xllHandle;

        //hold the System providet excel functions
        private EaExcelFunctions mExcelFunctions;


        /// <summary>
        /// name of the XLL dll
        /// </summary>
        public const string xllName = "BiXLLFunctions.dll";

        #endregion definitions

        #region implementation of IEaXllAddin

        /// <summary>
        /// initializes XLL from DLL
        /// </summary>
        public void Init()
        {
            // The functions object is created before the library loads so it can be handed to the
            // native Callback export, and GetExcelFunctions later returns this same instance.
            mExcelFunctions = new EaExcelFunctions();
            IEaExcelFunctions mExcelFunctionsI = mExcelFunctions;
            // get the XLL from the output path
            string libraryPath = new DirectoryInfo(CoSettingsService.LibraryFolder).GetFiles(xllName,SearchOption.AllDirectories).FirstOrDefault()?.FullName;
            // FirstOrDefault yields null when no file of that name exists anywhere beneath the
            // library folder. If several copies exist, the first one the recursive search returns
            // is used.
            if (String.IsNullOrEmpty(libraryPath) || !System.IO.File.Exists(libraryPath))
            {
                int iNumber = 105081;
                // The library path fills Var1 and the {0} placeholder of the localized text. The
                // exception is both attached to the message and thrown.
                CoMessengerConfig errorBoxMsgConfig = new CoMessengerConfig(CoeMessageType.Critical, iNumber);
                errorBoxMsgConfig.Var1 = libraryPath;
                errorBoxMsgConfig.Exception = new Exception(CoLanguageOptions.GetLocalizedText("msg.xll.notfind.err",
                    "Could not find the {0} file in your computer", libraryPath));

                CrSession.Instance.Messenger.Add(errorBoxMsgConfig);
                throw errorBoxMsgConfig.Exception;
            }

            // This is written just before loading, so if the process dies inside LoadLibrary it is
            // the last logfile entry.
            CoLogger.Write("Try to LoadLibrary. If this is the last line of the logfile, please see SAP Note 2719461: https://launchpad.support.example/#/notes/2719461");

            try
            {
                xllHandle = NativeTypes.LoadLibrary(libraryPath);
            }
            catch (Exception e)
            {
                // An exception from the interop call itself is logged twice, as its message and as
                // the full exception. It is then rethrown with its stack trace intact.
                CoLogger.Write("LoadLibrary threw an exception: " + e.Message, CoLogger.Severity.Error);
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw;
            }

            CoLogger.Write("LoadLibrary returned " + xllHandle.ToString());
            // LoadLibrary reports failure by returning a zero handle rather than by throwing, so
            // this check is separate from the catch above.
            if (xllHandle.ToInt64() == 0)
            {
                int iNumber = 105082;
                CoMessengerConfig errorBoxMsgConfig = new CoMessengerConfig(CoeMessageType.Critical, iNumber);
                errorBoxMsgConfig.Var1 = libraryPath;
                // The Win32 error code recorded by the LoadLibrary call fills Var2 and the {1}
                // placeholder of the text.
                int foo = Marshal.GetLastWin32Error();
                errorBoxMsgConfig.Var2 = foo;
                errorBoxMsgConfig.Exception = new Exception(CoLanguageOptions.GetLocalizedText("msg.xll.notloaded.err", "Could not load the {0} dll. the method exist with {1} error", libraryPath, foo));
                CrSession.Instance.Messenger.Add(errorBoxMsgConfig);
                throw errorBoxMsgConfig.Exception;
            }

            // get all function pointers
            IntPtr functionHandle;

            // The Callback export receives the IUnknown pointer of the functions object, which
            // gives the native code a COM reference for calling back into managed code.
            functionHandle = NativeTypes.GetProcAddress(xllHandle, "Callback");

            NativeTypes.CallbackDelegate callbackFunction =
                  (NativeTypes.CallbackDelegate)Marshal.GetDelegateForFunctionPointer(
                      functionHandle, typeof(NativeTypes.CallbackDelegate));

            // register com objects
            callbackFunction(Marshal.GetIUnknownForObject(mExcelFunctionsI));

            // Each export is looked up by its exact name and wrapped in a delegate, whose declared
            // signature must match the native export.
            functionHandle = NativeTypes.GetProcAddress(xllHandle, "GetSheetId");
            mGetSheetId =
                (NativeTypes.GetSheetId)Marshal.GetDelegateForFunctionPointer(
                    functionHandle, typeof(NativeTypes.GetSheetId));

            functionHandle = NativeTypes.GetProcAddress(xllHandle, "EnableFormulasForSheet");
            mEnableFormulasForSheet =
                (NativeTypes.EnableFormulasForSheet)Marshal.GetDelegateForFunctionPointer(
                    functionHandle, typeof(NativeTypes.EnableFormulasForSheet));

            functionHandle = NativeTypes.GetProcAddress(xllHandle, "DisableFormulasForSheet");
            mDisableFormulasForSheet =
                (NativeTypes.DisableFormulasForSheet)Marshal.GetDelegateForFunctionPointer(
                    functionHandle, typeof(NativeTypes.DisableFormulasForSheet));

            functionHandle = NativeTypes.GetProcAddress(xllHandle, "ShutdownXll");
            mShutdownXll =
                (NativeTypes.ShutdownXll)Marshal.GetDelegateForFunctionPointer(
                    functionHandle, typeof(NativeTypes.ShutdownXll));

            // A new XllConfiguration is read during Init. When its flag is true, the matching
            // export is bound and called once with no arguments.
            if (new XllConfiguration().AlwaysCallSheetIdUsingXlIntl.Value)
            {
                functionHandle = NativeTypes.GetProcAddress(xllHandle, "AlwaysCallSheetIdUsingXlIntl");
                NativeTypes.AlwaysCallSheetIdUsingXlIntl alwaysCallXlIntlFunction =
                    (NativeTypes.AlwaysCallSheetIdUsingXlIntl)Marshal.GetDelegateForFunctionPointer(
                        functionHandle, typeof(NativeTypes.AlwaysCallSheetIdUsingXlIntl));

                alwaysCallXlIntlFunction();
            }
        }

        /// <summary>
        /// returns the object that implements system provided Excel functions.
        /// </summary>
        /// <returns>Excel functions</returns>
        public EaExcelFunctions GetExcelFunctions()
        {
            // This is null until Init has run.
            return mExcelFunctions;
        }

        /// <summary>
        /// get sheet id from xll
        /// </summary>
        /// <param name="iSheetName">name of the sheet</param>
        /// <returns>sheet id</returns>
        public long GetSheetId(string iSheetName)
        {
            // The sheet name is marshaled as a UTF-16 string, as the delegate declares, and the
            // native 64-bit result is returned unchanged.
            return mGetSheetId(iSheetName);
        }

        /// <summary>
        /// enable formulas for a given sheet
        /// </summary>
        /// <param name="iSheetId">id of the sheet</param>
        public void EnableFormulasForSheet(long iSheetId)
        {
            // The id is passed straight to the native export without any check here.
            mEnableFormulasForSheet(iSheetId);
        }

        /// <summary>
        /// disable formulas for a given sheet
        /// </summary>
        /// <param name="iSheetId">id of the sheet</param>
        public void DisableFormulasForSheet(long iSheetId)
        {
            mDisableFormulasForSheet(iSheetId);
        }

        /// <summary>
        /// shutdown xll
        /// </summary>
        public void ShutdownXll()
        {
            // This only forwards to the native export. The library handle and the bound delegates
            // remain in their fields afterwards.
            mShutdownXll();
        }
        #endregion implementation of IEaXllAddin

        #region native_types

        /// <summary>
        /// Contains types that are needed to call into C++ dll
        /// </summary>
        internal static class NativeTypes
        {
            /// <summary>
            /// These delegate types mirror the native export signatures. Without an
            /// UnmanagedFunctionPointer attribute, they use the platform default calling
            /// convention.
            /// </summary>
            internal delegate void CallbackDelegate(IntPtr obj);

            /// <summary>
            /// SetLastError makes the failure code available through Marshal.GetLastWin32Error,
            /// which Init reads when the handle is zero.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true)]
            internal static extern IntPtr LoadLibrary(string lpFileName);

            /// <summary>
            /// GetProcAddress exists only as an ANSI export, so the procedure name is marshaled as
            /// ANSI and ExactSpelling stops any A/W suffix lookup.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
            internal static extern IntPtr GetProcAddress([In] IntPtr hModule, string procName);

            /// <summary>
            /// C# long is 64-bit, so the native GetSheetId must return a 64-bit integer for the
            /// value to arrive intact.
            /// </summary>
            internal delegate long GetSheetId(
                [In][MarshalAs(UnmanagedType.LPWStr)] string iSheetName);

            /// <summary>
            /// The sheet id travels as a 64-bit value, matching the value returned through
            /// GetSheetId.
            /// </summary>
            internal delegate void DisableFormulasForSheet([In] long iSheetId);
            internal delegate void EnableFormulasForSheet([In] long iSheetId);

            internal delegate void ShutdownXll();

            internal delegate void AlwaysCallSheetIdUsingXlIntl();
        }

        #endregion native_types
    }
}
