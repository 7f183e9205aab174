/*
 * Reports whether a file on disk holds exactly the text of a string given up front. The
 * constructor stores both, and IsSameContent reads the whole file as UTF-8 and compares it with
 * the stored string.
 */
using System;
using System.IO;
using System.Text;

namespace DrameVel.Cof.Core.Support
{
    public class FileStringCompare
    {

        private readonly string _origContent;
        private readonly string _pathOfFileToCompare;

        public FileStringCompare(string origContent, string pathOfFileToCompare)
        {
            // A null or empty path is rejected at construction, so IsSameContent always has a path
            // to test.
            if (string.IsNullOrEmpty(pathOfFileToCompare))
            {
                throw new ArgumentException(nameof(pathOfFileToCompare));
            }
            _pathOfFileToCompare = pathOfFileToCompare;
            _origContent = origContent;
        }

        public bool IsSameContent()
        {
            // A null or empty original string counts as different, even when the file is empty
            // too.
            if (string.IsNullOrEmpty(_origContent))
            {
                return false;
            }

            // A missing file gives false instead of letting File.Open throw.
            if (!File.Exists(_pathOfFileToCompare))
            {
                return false;  //no compare possible
            }
            string sourceContent;
            using (var fs = File.Open(_pathOfFileToCompare, FileMode.Open, FileAccess.Read))
            {
                using (var textReader = new StreamReader(fs, Encoding.UTF8))
                {
                    sourceContent = textReader.ReadToEnd();
                }
            }

            // Equality follows invariant-culture comparison rules, not an ordinal byte-by-byte
            // check.
            return string.Compare(_origContent, sourceContent, StringComparison.InvariantCulture) == 0;
        }
    }
}
