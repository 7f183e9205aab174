namespace java.io
{
    /// <summary>
    /// Reads the characters of a file in the platform's charset.
    /// </summary>
    public class FileReader : InputStreamReader
    {
        public FileReader(string fileName) : base(new FileInputStream(fileName)) { }

        public FileReader(File file) : base(new FileInputStream(file)) { }
    }
}
