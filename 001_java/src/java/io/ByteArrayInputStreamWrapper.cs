/*
 * Reads from a TCP client's network stream through a BinaryReader instead of an array. The base
 * class gets an empty array, so its inherited fields hold no data. Only the read methods and close
 * are backed by the network stream; skip, mark, available, markSupported and reset throw
 * NotImplementedException.
 */
using System;
using System.IO;
using System.Net.Sockets;
using IKVM.Attributes;
namespace java.io
{
    public class ByteArrayInputStreamWrapper : ByteArrayInputStream
    {

        public ByteArrayInputStreamWrapper(TcpClient iClient) : base(new byte[0])
        {
            mStreamReader = new BinaryReader(iClient.GetStream());
        }

        /// <summary>
        /// Blocks until data arrives or the connection ends, and may return fewer bytes than len.
        /// </summary>
        public override int read(byte[] b, int off, int len)
        {
            // BinaryReader.Read returns 0 at end of stream; report that as -1.
            int n = mStreamReader.Read(b, off, len);
            return (n == 0 && len > 0) ? -1 : n;
        }

        public override void close()
        {
            // Closing the BinaryReader also closes the network stream it wraps.
            mStreamReader.Close();
        }

        public override int read(byte[] b)
        {
            // Fills as much of b as one read delivers.
            return read(b, 0, b.Length);
        }

        public override int read()
        {
            // Stream.ReadByte returns -1 at end of stream.
            return mStreamReader.BaseStream.ReadByte();
        }
        public override long skip(long n)
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryReader");
        }

        public override void mark(int readlimit)
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryReader");
        }

        public override int available()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryReader");
        }

        public override bool markSupported()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryReader");
        }

		public override void reset()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryReader");
        }

		private BinaryReader mStreamReader;
    }
}
