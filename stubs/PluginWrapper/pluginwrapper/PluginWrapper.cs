// Stand-in for the trace agent's PluginWrapper type: only the members the program calls; no agent runs.
namespace pluginwrapper
{
    public class PluginWrapper
    {
        public static bool getInstrumented()
        {
            return false;
        }

        public static bool getSessionTrace()
        {
            return false;
        }

        /// <summary>
        /// Without an agent no correlation id or passport is handed out: the empty answer.
        /// </summary>
        public static string startRequest(string target, string reqHeader, string repHeader)
        {
            return "";
        }

        public static void updateRequest(uint flag, string key, uint responseTime, uint retCode, uint sentBytes,
            uint recvBytes, string reqHeaders, string rspHeaders)
        {
        }
    }
}
