/*
 * Writes text to a new file in the given directory without overwriting an existing file: it picks
 * a numbered name when the plain name is taken and returns the full path it wrote.
 */
using System;
using System.IO;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class DirectoryInfoExtensions
    {
        public static string WriteContentToFile(
            this DirectoryInfo directoryInfo,
            string fileName,
            string fileExtension,
            string content)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("fileName");
            }

            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentException("fileExtension");
            }

            if (string.IsNullOrWhiteSpace(content))
            {
                throw new ArgumentException("content");
            }

            var filePath = Path.Combine(directoryInfo.FullName, fileName + '.' + fileExtension);
            // Numbering starts at 2. With report.txt and report_2.txt present, fileName "report"
            // and extension "txt" end at report_3.txt, and each further clash raises the number by
            // one.
            var count = 2;
            while (File.Exists(filePath))
            {
                filePath = Path.Combine(directoryInfo.FullName, $"{fileName}_{count}.{fileExtension}");
                ++count;
            }

            using (var streamWriter = File.CreateText(filePath))
            {
                streamWriter.Write(content);
            }
            return filePath;
        }
    }
}
