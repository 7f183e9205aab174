/*
 * Sends bytes straight to a TCP client's network stream through a BinaryWriter instead of
 * collecting them. The base class array from the default constructor stays unused, so nothing
 * written is kept in memory. The members that read collected data, reset, size, writeTo,
 * toByteArray and two ToString overloads, throw NotImplementedException. The parameterless
 * ToString is inherited and reads only the unused base array.
 */
using System;
using System.IO;
using System.Net.Sockets;
namespace java.io
{
    class ByteArrayOutputStreamWrapper : ByteArrayOutputStream
    {

        public ByteArrayOutputStreamWrapper(TcpClient iClient)
        {
            mStreamWriter = new BinaryWriter(iClient.GetStream());
        }

        public override void flush()
        {
            // Flushing the BinaryWriter also flushes the network stream beneath it.
            mStreamWriter.Flush();
        }



        public override void close()
        {
            // Closing the BinaryWriter also closes the network stream it wraps.
            mStreamWriter.Close();
        }

        public override void write(byte[] b)
        {
            // Writes every byte of b, with no length prefix.
            mStreamWriter.Write(b);
        }

        public override void write(int b)
        {
            // Only the low 8 bits of b are sent.
            mStreamWriter.Write((byte)b);
        }

        public override void write(byte[] b, int off, int len)
        {
            mStreamWriter.Write(b, off, len);
        }



        public override void reset()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");
        }

        public override int size()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");

        }

        public override void writeTo(OutputStream @out)
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");
        }

        public override byte[] toByteArray()
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");
        }

        public override string ToString(int hibyte)
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");
        }

        public override string ToString(string enc)
        {
            throw new NotImplementedException("Not directly supportes by System.IO.BinaryWriter");
        }

       private BinaryWriter mStreamWriter;
    }
}
