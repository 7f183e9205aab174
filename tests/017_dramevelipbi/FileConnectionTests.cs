/*
 * Builds file connections through StandaloneConnectionFactoryFileSystem from a Properties object.
 * Connect always sets CONNECTION_TYPE to FILE and then adds the given settings. One test names a
 * file in the working folder by its bare name. The other checks that a name with no mapping finds
 * no resource.
 */
using System;
using System.IO;
using dramevel.ip.bi.@base.application.service.connection.file;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// File connections as the connection factory builds them from a system's settings.
    /// </summary>
    public class FileConnectionTests
    {
        private static IResourceConnection Connect(params string[] settings)
        {
            var parameters = new java.util.Properties();
            parameters.put("CONNECTION_TYPE", "FILE");
            // Settings are read as name/value pairs. An odd count makes settings[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < settings.Length; i += 2)
            {
                parameters.put(settings[i], settings[i + 1]);
            }
            return (IResourceConnection)new StandaloneConnectionFactoryFileSystem().createConnection("FILES", parameters);
        }

        [Fact]
        public void APathNamingAFileInTheWorkingFolderByItsBareNameMakesThatFileTheDefaultResource()
        {
            string name = Guid.NewGuid().ToString("N") + ".csv";
            // The file is written into the current directory because PATH gives only its bare
            // name. The finally block deletes it even when the assertion fails.
            File.WriteAllText(Path.Combine(Environment.CurrentDirectory, name), "A;B");
            try
            {
                IResourceConnection connection = Connect("PATH", name);

                Assert.Equal("A;B", connection.getDefaultResource().getContentAsString());
            }
            finally
            {
                File.Delete(Path.Combine(Environment.CurrentDirectory, name));
            }
        }

        [Fact]
        public void ANameMissingFromTheNameMappingFindsNoResource()
        {
            // PATH_SALES maps the name SALES to sales.csv. COSTS has no entry, so both lookups
            // return null.
            IResourceConnection connection = Connect("PATH", Path.GetTempPath(), "PATH_SALES", "sales.csv");

            Assert.Null(connection.getResource("COSTS"));
            Assert.Null(connection.getResourceWithPostfix("COSTS", "_metadata"));
        }
    }
}
