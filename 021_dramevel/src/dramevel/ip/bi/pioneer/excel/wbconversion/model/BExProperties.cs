/*
 * Keeps workbook property values only for keys on a fixed supported list, which holds the single
 * key #NV exposed as NonExistingValuesDisplay. The constructor copies matching entries from a
 * given dictionary and drops the rest. Reads return null for absent keys, and enumeration yields
 * the stored pairs.
 */
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
    internal class BExProperties : IBExProperties
    {
        private const string NonExistingValuesDisplayKey = "#NV";

        /// <summary>
        /// This list is static and shared by every instance. Both the constructor's filter and
        /// SupportedProperties use it.
        /// </summary>
        private static readonly List<string> _supportedProperties = new List<string>(new string[] { NonExistingValuesDisplayKey });
        private IDictionary<string, string> _properties;

        public BExProperties()
        {
            _properties = new Dictionary<string, string>(_supportedProperties.Count);
        }

        public BExProperties(IDictionary<string, string> propertiesInBExWorkbook) : this()
        {
            if (propertiesInBExWorkbook != null)
            {
                foreach (var entry in propertiesInBExWorkbook)
                {
                    if (_supportedProperties.Contains(entry.Key))
                    {
                        // A dictionary's keys are unique, so Add cannot hit a duplicate here.
                        _properties.Add(entry);
                    }
                }
            }
        }

        public ICollection<string> SupportedProperties
        {
            get
            {
                return _supportedProperties;
            }
        }

        public string NonExistingValuesDisplay
        {
            get { return GetPropertyValue(NonExistingValuesDisplayKey); }
            set { SetPropertyValue(NonExistingValuesDisplayKey, value); }
        }

        public string Get(string key)
        {
            return GetPropertyValue(key);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private string GetPropertyValue(string key)
        {
            string value;
            // TryGetValue leaves value null when the key is absent, so callers get null instead of
            // an exception; a null key still throws.
            _properties.TryGetValue(key, out value);
            return value;
        }

        private void SetPropertyValue(string key, string value)
        {
            _properties[key] = value;
        }
    }
}
