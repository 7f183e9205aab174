/*
 * Checks that Java-style streams over a socket, a file and a string report the end of their data
 * as Java expects: read gives -1 at the end, a read-only file open never creates the file, and
 * skip returns only what it skipped. The socket and file tests stop the listener, close the file
 * and delete the temporary file in finally blocks.
 */
using System.Net;
using System.Net.Sockets;
using java.io;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules by which streams, readers and files report their end.
    /// </summary>
    public class IoTests
    {
        [Fact]
        public void ASocketStreamReportsTheEndOfTheConnectionAsMinusOne()
        {
            // Port 0 lets the system choose a free port, and the real port is read back from
            // LocalEndpoint for the connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                TcpClient client = new TcpClient();
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                // Disposing the peer after its single byte closes its side, so the client sees
                // byte 7 and then the end of the connection.
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    peer.GetStream().Write(new byte[] { 7 }, 0, 1);
                }
                ByteArrayInputStreamWrapper stream = new ByteArrayInputStreamWrapper(client);
                Assert.Equal(7, stream.read());
                // Once the connection has ended, both the single read and the array read return
                // -1, not 0.
                Assert.Equal(-1, stream.read());
                Assert.Equal(-1, stream.read(new byte[4], 0, 4));
                stream.close();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ARandomAccessFileOpenedToReadNeitherCreatesTheFileNorReadsPastItsEnd()
        {
            // The "N" format gives 32 hex digits with no hyphens, a name that is not yet in the
            // temp folder.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            // Mode "r" on a missing path throws FileNotFoundException, and the next check confirms
            // that no empty file was left.
            Assert.Throws<FileNotFoundException>(() => new RandomAccessFile(path, "r"));
            Assert.False(System.IO.File.Exists(path));
            System.IO.File.WriteAllBytes(path, new byte[] { 1, 2 });
            RandomAccessFile file = new RandomAccessFile(path, "r");
            try
            {
                byte[] buffer = new byte[4];
                // The first read into a 4-byte buffer returns the 2 bytes the file holds. The next
                // read, at the end, returns -1.
                Assert.Equal(2, file.read(buffer));
                Assert.Equal(-1, file.read(buffer));
            }
            finally
            {
                file.close();
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ReaderSkipsToTheEndForAnyLargeCount()
        {
            // skip returns the number of chars actually skipped, capped by the 3 that remain, not
            // the count requested.
            Assert.Equal(3L, new StringReader("abc").skip(long.MaxValue));
        }
    }
}
