/*
 * Forwards calls to public static methods of a type named PluginWrapper in namespace
 * pluginwrapper, found by reflection in a PluginWrapper.dll under a Plugins subfolder next to this
 * assembly. The static constructor loads the library once and stores the type; every public
 * method, whether reached statically or through IPluginWrapper, then invokes a member of that type
 * by name. When loading fails or the type is absent, value-returning calls give defaults and void
 * calls do nothing.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace DrameVel.Cof.ConnectionService {
    public class PluginWrapper: IPluginWrapper {
        private static readonly Type _runtimeType;
        private static BindingFlags _bindingFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
        /// <summary>
        /// Field initializers run before the static constructor body, so this is true on entry; the
        /// constructor sets it to false once loading has been attempted.
        /// </summary>
        private static readonly bool _doInitialization = true;

        static PluginWrapper() {
            if (!_doInitialization) {
                return;
            }

            //------------------------------------------------------------------------
            // try to load plugin.dll file
            //------------------------------------------------------------------------
            var startDirectory = Path.GetDirectoryName((new Uri(Assembly.GetExecutingAssembly().CodeBase)).LocalPath);

            // Without a directory no path can be built, so loading is skipped and _runtimeType
            // stays null.
            if (startDirectory == null) {
                DrameVel.Cof.Interfaces.Logging.TraceLog.Info(DrameVel.Cof.Framework.Logging.FrameworkLogCategory.Default,
                    "Failed to retrieve directory of pluginwrapper.dll");
                _doInitialization = false;
                return;
            }

            //----------------------------
            //---------------- load full path from connection service and join it to the request dll
            var fullPathToPluginWrapperDll = Path.Combine(startDirectory, Path.Combine("Plugins\\AnalysisOffice", "PluginWrapper.dll"));

            //----------------------
            //---------------- try load dll
            try {
                // Any failure here, including a missing file or a type that cannot be loaded
                // during GetTypes, lands in the catch and leaves _runtimeType null.
                var lAssembly = Assembly.LoadFile(fullPathToPluginWrapperDll);
                // Null when no type matches by both name and namespace; forwarding is then
                // disabled just as after a load failure.
                _runtimeType = lAssembly.GetTypes()
                    .FirstOrDefault(x => x.Name == "PluginWrapper" && x.Namespace == "pluginwrapper");
                DrameVel.Cof.Interfaces.Logging.TraceLog.Info(DrameVel.Cof.Framework.Logging.FrameworkLogCategory.Default,
                    "Loaded pluginwrapper.dll successfully from " + fullPathToPluginWrapperDll);
            }
            catch (Exception) {
                DrameVel.Cof.Interfaces.Logging.TraceLog.Info(DrameVel.Cof.Framework.Logging.FrameworkLogCategory.Default,
                    "Failed to load pluginwrapper.dll from " + fullPathToPluginWrapperDll);
                _runtimeType = null;
            }
            finally {
                //end try to load plugin.dll file
                //------------------------------------------------------------------------
                _doInitialization = false;
            }
        }

        /// <summary>
        /// Returns default(T) when no type was loaded, e.g. false for the flag getters, 0 for
        /// getTraceLevel and null for the string methods.
        /// </summary>
        private static T InvokeMember<T>(string methodName, object[] arguments = null) {
            if (_runtimeType == null) {
                return default(T);
            }
            // Calls a public static method by name with a null target; a missing method throws
            // MissingMethodException, an exception inside it surfaces wrapped in
            // TargetInvocationException, and the returned object is cast to T.
            return (T)_runtimeType.InvokeMember(methodName, _bindingFlags, null, null, arguments ?? new object[0]);
        }
        private static void InvokeMember(string methodName, object[] arguments = null) {
            if (_runtimeType == null) {
                return;
            }
            _runtimeType.InvokeMember(methodName, _bindingFlags, null, null, arguments ?? new object[0]);
        }

        /// <summary>
        /// Explicit interface members only forward to the static methods, so instance and static
        /// callers share the one loaded type.
        /// </summary>
        bool IPluginWrapper.getInstrumented() {
            return getInstrumented();
        }

        public static bool getInstrumented() {
            return InvokeMember<bool>("getInstrumented");
        }

        bool IPluginWrapper.getSessionTrace() {
            return getSessionTrace();
        }

        public static bool getSessionTrace() {
            return InvokeMember<bool>("getSessionTrace");
        }

        uint IPluginWrapper.getTraceLevel() {
            return getTraceLevel();
        }

        public static uint getTraceLevel() {
            return InvokeMember<uint>("getTraceLevel");
        }

        void IPluginWrapper.setProtocolType(string protocolType) {
            setProtocolType(protocolType);
        }

        public static void setProtocolType(string protocolType) {
            InvokeMember("protocolType", new object[]{protocolType});
        }

        string IPluginWrapper.prepareRequest() {
            return prepareRequest();
        }

        public static string prepareRequest() {
            return InvokeMember<string>("prepareRequest");
        }

        string IPluginWrapper.startRequest(string target, string reqHeader, string repHeader) {
            return startRequest(target, reqHeader, repHeader);
        }

        public static string startRequest(string target, string reqHeader, string repHeader) {
            return InvokeMember<string>("startRequest", new object[] { target, reqHeader, repHeader });
        }

        void IPluginWrapper.updateRequest(uint flag, string key, uint responseTime, uint retCode, uint sentBytes, uint recvBytes,
            string reqHeaders, string rspHeaders) {
            updateRequest(flag, key, responseTime, retCode, sentBytes, recvBytes,
                reqHeaders, rspHeaders);
        }

        public static void updateRequest(uint flag, string key, uint responseTime, uint retCode, uint sentBytes,
            uint recvBytes, string reqHeaders, string rspHeaders) {
            // Arguments are passed in this order as uint and string values, so the target method
            // must accept the same signature.
            InvokeMember("updateRequest",
                new object[] { flag, key, responseTime, retCode, sentBytes, recvBytes, reqHeaders, rspHeaders });
        }
    }
}
