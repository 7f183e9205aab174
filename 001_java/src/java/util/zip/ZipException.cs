namespace java.util.zip
{
	/// <summary> Signals that an error has occurred while reading or writing
	/// a ZIP file.
	/// </summary>
	public class ZipException:java.io.IOException
	{
        /// <summary>
        /// Deriving from IOException means handlers for I/O errors also catch ZIP errors.
        /// </summary>
        public ZipException()
            : base()
		{
		}

        public ZipException(System.String s)
            : base(s)
		{
		}
	}
}
