/*
 * Finds a top-level window that belongs to a given process and has a given window class name.
 * Execute resets the per-search state, enumerates windows with EnumWindowsCallBack as the
 * callback, logs what was found at debug level, and returns the matched handle or -1.
 */
using System;
using System.Text;
using System.Diagnostics;

using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Launcher;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.addins.launcher;

namespace DrameVel.Cof.Launcher{
    public class FindWindowHandle{
        private int mProcessId;
        private string mClassName;
        /// <summary>
        /// A value of -1 means no match; Execute resets it before each search.
        /// </summary>
        private int mTopWindowHandle = -1;
        private string mLogText = "";

		public FindWindowHandle(int iProcessId, string iClassName){
            mProcessId = iProcessId;
            mClassName = iClassName;
        }

        public int Execute(){
            mLogText = System.Environment.NewLine + "Start search for window handle for ProcessId=" + mProcessId + " and ClassName=" + mClassName + System.Environment.NewLine;
            mTopWindowHandle = -1;
			// Runs the callback synchronously once per top-level window until it returns false;
			// lParam is not read by the callback.
			WindowsApi.EnumWindows(new WindowsApi.HandlerCallBackPtr(EnumWindowsCallBack), 0);
            mLogText += "Search for window handle finished, TopWindowHandle=" + mTopWindowHandle;
            TraceLog.Debug(LauncherLogCategory.Default, mLogText);

            return mTopWindowHandle;
        }

        public bool EnumWindowsCallBack(int iHwnd, int lParam){
            const int keMaxLength = 100;
            int aProcessId = 0;
			WindowsApi.GetWindowThreadProcessId(iHwnd, ref aProcessId);
            // The class name is fetched for logging only when trace is enabled, which saves a call
            // per window otherwise.
            if(TraceLog.IsLogEnabled(LauncherLogCategory.Default, LogLevel.Trace)){
                StringBuilder aClassNameBuilder = new StringBuilder(keMaxLength);
				WindowsApi.GetClassName(new IntPtr(iHwnd), aClassNameBuilder, aClassNameBuilder.Capacity);
                mLogText += "    Found hwnd=" + iHwnd + " ProcessId=" + aProcessId + " ClassName=" + aClassNameBuilder + System.Environment.NewLine;
            }
            bool aContinue = true;
            if(aProcessId == mProcessId){
                mLogText += "        processId matches" + System.Environment.NewLine;
                StringBuilder aClassName = new StringBuilder(100);
				int aLength = WindowsApi.GetClassName(new IntPtr(iHwnd), aClassName, aClassName.Capacity);
                // A zero length means GetClassName returned nothing. Because the buffer holds 100
                // characters including the terminator, names longer than 99 characters are cut
                // short and never match.
                if (aLength != 0 && aClassName != null && aClassName.ToString() == mClassName){
                    mTopWindowHandle = iHwnd;
                    mLogText += "       ClassName matches, WindowHandle:" + iHwnd + System.Environment.NewLine;
                    // Returning false stops the enumeration, so only the first matching window of
                    // the process is kept.
                    aContinue = false;
                }
            }
            return aContinue;
        }
    }
}
