/*
 * Writer that collects text in a System.IO.StringWriter. ToString returns the text gathered so
 * far, and getBuffer copies that text into a new StringBuffer. Ranged writes turn .NET
 * ArgumentOutOfRangeException into IndexOutOfBoundsException. Close and flush go straight to the
 * inner writer.
 */
#region Using Directives


using java.lang;




#endregion

namespace java.io
{
	[Java.runtime.PanicPoint("class nearly java6 compliant just 3 append methods missing")]
	public class StringWriter : Writer
	// extends Writer
	{
	    System.IO.StringWriter mSW;
	    int mInitialSize;
	    
	    
	    public StringWriter() : base() {
            mSW = new System.IO.StringWriter();
		}


        public StringWriter(int initialSize) : base()
        {
            mSW = new System.IO.StringWriter();
            // The initial size is only stored; the inner writer is created the same way as in the
            // no-argument constructor.
            this.mInitialSize = initialSize;
        }
        

		public override void close() {
            mSW.Close();
        }
        
		public override void flush() {
            mSW.Flush();
        }

		public virtual StringBuffer getBuffer() {
            // Builds the buffer from a string snapshot of the current text, so later writes do not
            // show up in the returned StringBuffer.
            StringBuffer sb = new StringBuffer(mSW.GetStringBuilder().Length);
            char[] data = new char[mSW.GetStringBuilder().Length];
            data = mSW.ToString().ToCharArray();
            sb.append(data);
            
            return sb;
		}
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            return mSW.ToString();
        }
        
		public override void write(int c) { 
            // The cast keeps the low 16 bits of c as a single char.
            mSW.Write((char) c);
        }
        
		public override void write(string str) {
            mSW.Write(str);
        }

		public override void write(char[] cbuf, int off, int len) {
            try
            {
                mSW.Write(cbuf, off, len);
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                // Turns the .NET range error into Java's IndexOutOfBoundsException.
                throw new IndexOutOfBoundsException();
            }
		}

		public override void write(string str, int off, int len) {
            try
            {
                // Copies str into an array and writes len chars starting at off. For example,
                // ("hello", 1, 3) appends "ell".
                mSW.Write(str.ToCharArray(), off, len);
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                throw new IndexOutOfBoundsException();
            }            
		}
    }

}
