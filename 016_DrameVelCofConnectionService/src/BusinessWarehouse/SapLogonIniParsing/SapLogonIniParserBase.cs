using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    /// <summary>
    /// Represents the base class for a parser of saplogon.ini file.
    /// </summary>
    /// <remarks>
    /// Supports the structure within [MSSYSTEM][MSSYSID][MSSYSNAME] anyway, eventough the file format provides this:
    ///<example>
    ///<code>
    ///<![CDATA[
    ///[MSSYSTEM]
    ///Item1=BW7;BW7;A
    ///Item2=QAS;QAS;A
    ///[MSSYSID]
    ///Item1=BW7=ms://msgserver:9051
    ///Item2=BW7=ms://msgserver2:9051
    ///[MSSYSNAME]
    ///Item1=BW7=BW7
    ///Item2=BW7=PreDevelopment
    ///]]>
    ///</code>
    ///</example>
    /// </remarks>
    public abstract class SapLogonIniParserBase
    {
        private const string ExceptionMessageSuffix = "Please check your saplogon.ini file";

        private Dictionary<string, Dictionary<string, string>> _masterDictionary;
        protected string _fileContent;

        protected HashSet<string> _singleSystemKeys = new HashSet<string>();

        /// <param name="fileContentLoader">Implementation of <see cref="IFileContentLoader"/>, which is responsible for fetching file content</param>
        /// <exception cref="ArgumentNullException">if <paramref name="fileContentLoader"/> is null</exception>
        protected SapLogonIniParserBase(IFileContentLoader fileContentLoader)
        {
            if (fileContentLoader == null) throw new ArgumentNullException(nameof(fileContentLoader));

            // The file is read once, in the constructor. Derived classes must call
            // InitMasterDictionary before PerformParsing.
            _fileContent = fileContentLoader.GetContent();
        }

        /// <summary>
        /// Starts up process of parsing of saplogon.ini file.
        /// </summary>
        protected void PerformParsing()
        {
            using (var stringReader = new StringReader(_fileContent))
            {
                // Item lines that come before any section are filed under an empty key, which has
                // no dictionary, so AddSubEntry throws for them.
                string parentKey = string.Empty;
                string lineStr;

                while ((lineStr = stringReader.ReadLine()) != null)
                {
                    lineStr = lineStr.Trim();

                    if (lineStr == string.Empty)
                    {
                        continue;
                    }

                    // Any line starting with "[" is taken as a section header, even if it has no
                    // closing "]".
                    if (lineStr.StartsWith("["))
                    {
                        lineStr = CleanLine(lineStr);
                        EnsureParentDictionary(lineStr);

                        // Every following entry line belongs to this section until the next
                        // header.
                        parentKey = lineStr;
                        continue;
                    }
                    AddSubEntry(parentKey, lineStr);
                }
            }
        }

        /// <summary>
        /// Should be called in constructor of child classes to avoid null reference 
        /// while adding sub entry to this dictionary.
        /// </summary>
        protected void InitMasterDictionary()
        {
            _masterDictionary = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Removes [ and ] from saplogon.ini line containing sectionName such as [MSSystem]
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        protected string CleanLine(string line)
        {
            if (line.StartsWith("["))
                line = line.Remove(0, 1);

            if (line.EndsWith("]"))
                line = line.Remove(line.Length - 1, 1);

            return line;
        }

        /// <summary>
        /// Gets a value of provided <paramref name="systemKey"/> and
        /// <paramref name="propertyName"/> from saplogon.ini file.
        /// <para></para>
        /// <para>Example: For systemKey = 'ProEnterprise', propertyName = 'MSSystem':</para>
        /// <para>[MSSystem]</para>
        /// <para>ItemX=ProEnterprise;;P</para>
        /// </summary>
        /// <param name="systemKey">The system's key (i.e. its ID) to get the value for</param>
        /// <param name="propertyName">Property name to find the value for a provided system</param>
        /// <returns>a value of provided properties</returns>
        /// <exception cref="SapLogonIniParserException">if an entry with provided key does not exist</exception>
        protected string GetIniValue(string systemKey, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            // An unknown section gives null, but a known section without the system key throws.
            if (!_masterDictionary.ContainsKey(propertyName)) return null;

            string value = null;

            if (!_masterDictionary[propertyName].TryGetValue(systemKey, out value))
            {
                throw new SapLogonIniParserException($"The childDictionary for '{propertyName}' does not have an entry for '{systemKey}'. {ExceptionMessageSuffix}");
            }

            return value;
        }

        /// <summary>
        /// Adds property value to an existing dictionary entry
        /// </summary>
        /// <param name="propertyName">Property name to find the value for a provided system</param>
        /// <param name="line">line from <see cref="SapLogonIniParserBase._fileContent"/> that contains sub entry</param>
        /// <exception cref="SapLogonIniParserException">if an entry with provided key does not exist</exception>
        private void AddSubEntry(string propertyName, string line)
        {
            // Keys are stored in upper case, so "Item1" and "ITEM1" in one section count as
            // duplicates and throw.
            string lineUpper = line.ToUpper();

            // Lines that do not start with "ITEM" in any case, and lines with no "=", are ignored.
            if (!lineUpper.StartsWith("ITEM")) return;

            int signIndex = lineUpper.IndexOf("=");

            if (signIndex < 0) return;

            string key = lineUpper.Substring(0, signIndex);

            int remainingPart = lineUpper.Length - (signIndex + 1);

            string value = string.Empty;
            // "Item1=" stores an empty value. The value keeps its original case.
            if (remainingPart > 0)
            {
                // key  value pair is case sensitive so use the input string 
                value = line.Substring(signIndex + 1, remainingPart);
            }

            if (!_masterDictionary.TryGetValue(propertyName, out var childDictionary))
            {
                throw new SapLogonIniParserException($"The MasterDictionary does not have a child dictionary entry for '{propertyName}'. {ExceptionMessageSuffix}. Missing key in [MSSysName] section could have caused the issue.");
            }
            // A repeated item key within one section throws instead of overwriting the earlier
            // value.
            if (childDictionary.ContainsKey(key))
            {
                throw new SapLogonIniParserException($"The childDictionary for '{propertyName}' already exists an entry for '{key}'. {ExceptionMessageSuffix}");
            }

            childDictionary.Add(key, value);
            // Collects item keys from all sections into one set, without duplicates.
            if (!_singleSystemKeys.Contains(key))
            {
                _singleSystemKeys.Add(key);
            }
        }

        /// <summary>
        /// Checks whether line exists and is not already be saved in the <see cref="_masterDictionary"/>,
        /// if so adds an entry into the dictionary
        /// </summary>
        /// <param name="line"></param>
        private void EnsureParentDictionary(string line)
        {
            // An empty header such as "[]" adds no section.
            if (string.IsNullOrEmpty(line)) return;
            // A section that appears twice is merged into the first one, so its items must not
            // repeat keys.
            if (_masterDictionary.ContainsKey(line)) return;

            _masterDictionary.Add(line, new Dictionary<string, string>());
        }
    }

    /// <summary xml:lang="en">
    /// Exception specific to <see cref="SapLogonIniParserBase"/>
    /// </summary>
    [Serializable]
    public class SapLogonIniParserException : Exception
    {
        /// <inheritdoc/>
        public SapLogonIniParserException() { }

        /// <inheritdoc/>
        public SapLogonIniParserException(string message) : base(message) { }

        /// <inheritdoc/>
        public SapLogonIniParserException(string message, Exception inner) : base(message, inner) { }

        /// <inheritdoc/>
        protected SapLogonIniParserException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
