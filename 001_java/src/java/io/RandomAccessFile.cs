/*
 * Wraps a System.IO.FileStream opened from a Java-style mode string. The length, read(byte[]),
 * seek, setLength, close and byte writes pass straight through to that stream. readDouble and
 * readFloat reinterpret bits from readLong and readInt, and writeBoolean and writeByte go through
 * write(int). Failures while opening become FileNotFoundException, and .NET I/O errors in length
 * and read(byte[]) become Java IOException. Many typed read and write members throw
 * MethodNotImplementedException.
 */
#region Using Directives


using java.lang;



#endregion

namespace java.io
{
	[Java.runtime.PanicPoint("cannot implement all methods because type FileChannel is missing")]
	public class RandomAccessFile : java.lang.Object
	// extends Object
	{
        private System.IO.FileStream mStream;

		public RandomAccessFile(string name, string mode) : base()
		{
		    try
		    {
		        // A mode other than r, rw, rws or rwd leaves access at 0, which is not a valid
		        // FileAccess value. FileStream then rejects it, and the catch below reports
		        // FileNotFoundException.
		        System.IO.FileAccess access = 0;
		        switch (mode)
		        {
		                // Read-only mode opens with FileMode.Open, so a missing file fails here.
		                case "r":
		                    access = System.IO.FileAccess.Read;
		                    break;
		                // rws and rwd open exactly like rw; no extra syncing is requested.
		                case "rw":
		                case "rws":
		                case "rwd":
		                    access = System.IO.FileAccess.ReadWrite;
		                    break;
		        }
		        // OpenOrCreate creates the file when it does not exist yet, except in read-only mode.
		        mStream = new System.IO.FileStream(name, access == System.IO.FileAccess.Read ? System.IO.FileMode.Open : System.IO.FileMode.OpenOrCreate, access);
		    }
		    catch (System.Exception)
		    {
		        // Any exception during opening surfaces as FileNotFoundException with the given
		        // name, whether the file is missing, the path is invalid or access is denied.
		        throw new java.io.FileNotFoundException(name);
		    }
		}
		
		public RandomAccessFile(File file, string mode) : base()
		{
		    try
		    {
		        System.IO.FileAccess access = 0;
		        switch (mode)
		        {
		            case "r":
		                access = System.IO.FileAccess.Read;
		                break;
		            case "rw":
		            case "rws":
		            case "rwd":
		                access = System.IO.FileAccess.ReadWrite;
		                break;
		        }
		        // Same mode mapping as the string constructor, applied to file.getPath().
		        mStream = new System.IO.FileStream(file.getPath(), access == System.IO.FileAccess.Read ? System.IO.FileMode.Open : System.IO.FileMode.OpenOrCreate, access);
		    }
            catch (System.Exception)
		    {
		        // The exception message carries file.getName(), not the full path.
		        throw new java.io.FileNotFoundException(file.getName());
		    }
		}

        /// <summary>
        /// Returns length of the stream
        /// </summary>
        /// <returns></returns>
        public virtual long length()
        {
            try
            {
                // Length is the file's total size in bytes, whatever the current position is.
                return mStream.Length;
            }
            catch (System.IO.IOException )
            {
                throw new java.io.IOException();
            }
        }

        /// <summary>
        /// Reads bytes from the file into b
        /// </summary>
        /// <param name="b">byte[] to be read</param>
        /// <returns>Number of bytes that have been read</returns>
        public virtual int read(byte[] b)
        {
            if (b == null)
            {
                // A null array is rejected here with Java's NullPointerException before it reaches
                // FileStream.
                throw new NullPointerException();
            }
            try
            {
                // Reads at most b.Length bytes and may return fewer. Returns -1 at end
                // of file.
                int n = mStream.Read(b, 0, b.Length);
                // With an 8-byte buffer at end of file, Read returns 0 and this returns -1. With
                // an empty buffer it returns 0, not -1.
                return (n == 0 && b.Length > 0) ? -1 : n;
            }
            catch (System.IO.IOException)
            {
                // The .NET IOException is replaced by a Java IOException with no message.
                throw new IOException();
            }            
        }

        /// <summary>
        /// Closes the file
        /// </summary>
        public virtual void close()
        {
            mStream.Close();
        }

public FileDescriptor getFD()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public virtual long getFilePointer()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public virtual int read()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public virtual int read(byte[] b, int off, int len)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public bool readBoolean()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public byte readByte()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public char readChar()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public double readDouble()
{
// Reinterprets the 64 bits from readLong as a double. readLong currently throws
// MethodNotImplementedException, so this call does too.
return Double.longBitsToDouble(readLong());
}

public float readFloat()
{
// Reinterprets the 32 bits from readInt as a float. readInt currently throws
// MethodNotImplementedException, so this call does too.
return Float.intBitsToFloat(readInt());
}

public void readFully(byte[] b)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void readFully(byte[] b, int off, int len)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public int readInt()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public string readLine()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public long readLong()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public short readShort()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public int readUnsignedByte()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public int readUnsignedShort()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public string readUTF()
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

        public virtual void seek(long pos)
        {
            // The offset is measured from the start of the file, and the next read or write
            // happens there.
            mStream.Seek(pos, System.IO.SeekOrigin.Begin);
        }

        public virtual void setLength(long newLength)
        {
            // Truncates or extends the file. If the position lies past the new length, FileStream
            // moves it back to the end.
            mStream.SetLength(newLength);
        }

public virtual int skipBytes(int n)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

        public virtual void write(byte[] b)         
        {
            // Writes the whole array through the ranged overload.
            write(b, 0, b.Length);
        }

        public virtual void write(byte[] b, int off, int len)
        {
            mStream.Write(b, off, len);
        }

        public virtual void write(int b)
        {
            // Only the low 8 bits are written. For example, 0x1FF and -1 both write 0xFF.
            mStream.WriteByte((byte)b);
        }


        
public void writeBoolean(bool v)
{
// Writes a single byte, 1 for true and 0 for false.
if (v)
{
    this.write(1); 
}
else
{
    this.write(0);
}
}

        /// <summary>
        /// Writes byte to output stream
        /// </summary>
        /// <param name="v">Int/Byte to be written</param>
        public void writeByte(int v)
        {
            // Keeps the same low-8-bit truncation as write(int).
            this.write(v);
        }

public void writeBytes(string s)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeChar(int v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeChars(string s)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeDouble(double v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeFloat(float v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeInt(int v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeLong(long v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeShort(int v)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

public void writeUTF(string str)
{
throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
}

    }
}
