/*
 * Writes characters to a wrapped OutputStream by encoding them with the charset's .NET Encoding
 * and passing the resulting bytes on. Every write overload ends in the char-array form. Close and
 * flush go to the wrapped stream, and close also clears the charset.
 */
#region Using Directives

using java.lang;

using java.nio.charset;



#endregion

namespace java.io
{
	[Java.runtime.PanicPoint("not all methods available because missing type CharsetEncoder")]
	public class OutputStreamWriter : Writer
	// extends Writer
	{
	    private OutputStream localin;
	    private Charset charset;


        public OutputStreamWriter(OutputStream @out)
            : this(@out, Charset.defaultCharset())
        {


        }

        public OutputStreamWriter(OutputStream @out, Charset cs)
        {
            this.localin = @out;
            this.charset = cs;
        }

        public OutputStreamWriter(OutputStream @out, string charsetName)
            : this(@out, Charset.forName(charsetName))
        {
        }

public override void close()
{
localin.close();
// After close, getEncoding returns null because the charset is cleared here.
charset = null;
}

public override void flush()
{
localin.flush();
}

public virtual string getEncoding()
{
if (charset == null)
{
return null;
}
return charset.name();
}

public override void write(char[] cbuf, int off, int len)
{
// Encodes only the len chars starting at off, then writes all of the bytes produced.
byte[] bytes = charset.Encoding.GetBytes(cbuf, off, len);
localin.write(bytes, 0, bytes.Length);

}

public override void write(int c)
{
// The cast keeps the low 16 bits of c. For example, 0x10041 becomes 'A' (0x0041).
write(new char[] { (char)c }, 0, 1);
}

public override void write(string str, int off, int len)
{
// off and len index into the copied char array. For example, ("hello", 1, 3) writes "ell".
write(str.ToCharArray(), off, len);
}
	}
}
