using System.IO;
using System.Reflection;

namespace dramevel.ip.bi.pioneer.core
{
    /// <summary>
    /// Texts that ship embedded in the assembly: the launcher file schema and the page that the
    /// local server shows at the end of a logon in the external browser.
    /// </summary>
    internal static class Resources
    {
        internal static string AoLauncher => Read("AoLauncher.xsd");

        internal static string ResponseTemplate => Read("ResponseTemplate.html");

        private static string Read(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).Namespace + ".Resources." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
