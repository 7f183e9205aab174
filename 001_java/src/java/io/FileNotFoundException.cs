/*
 * The IOException that the file stream constructors throw when a file cannot be opened.
 */
namespace java.io
{
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }

        public FileNotFoundException(string s) : base(s) { }
    }
}
