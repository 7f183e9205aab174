using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

using System;
using System.IO;
using System.Text;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    /// <summary>
    /// Contains basic structure for using custom <see cref="Encoding"/> when loading file content
    /// </summary>
    public abstract class FileContentLoaderBase : IFileContentLoader
    {
        private readonly string _path;

        /// <param name="path">Path to saplogon ini file (to get the file content from)</param>
        /// <exception cref="ArgumentNullException">if <paramref name="path"/> is null</exception>
        protected FileContentLoaderBase(string path)
        {
            // A null path is rejected here, so GetContent never works on a null path.
            _path = path ?? throw new ArgumentNullException($"{nameof(path)} is NULL but should hold the path to saplogon.ini file");
        }

        /// <summary>
        /// This encoding will be used for <see cref="File.ReadAllText(string, Encoding)"/> 
        /// </summary>
        /// <returns>an <see cref="Encoding"/> instance</returns>
        protected abstract Encoding GetEncodingToUse();

        public string GetContent()
        {
            // A missing file is logged and yields empty content instead of an exception, so
            // parsing then finds no sections.
            if (!File.Exists(_path))
            {
                TraceLog.Error(FrameworkLogCategory.Default, $"The file {_path} does not exist ");
                return string.Empty;
            }

            Encoding encoding = GetEncodingToUse();
            return File.ReadAllText(_path, encoding);
        }

        public override string ToString()
        {
            return _path;
        }
    }
}
