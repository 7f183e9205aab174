using System;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections;

using java.lang;

namespace java.util {
	/// <summary> This is a internal (default) subclass of ResourceBundle. It is used by
	/// the the variations of ResourceBundle where the bundle is passed as an
	/// InputStream to its constructor.
	/// </summary>
	internal class ResourceBundleImpl : ResourceBundle {
		// Hashtable containing all key value pairs.
		private System.Collections.Hashtable keys;

		// Basename of this resource bundle.
		private string lbaseName;

		// Locale of this resource bundle.
		private Locale lLocale;

		// Class loader that was used to load this resource bundle.
		private ClassLoader lLoader;

		// Which file was used to construct this resource bundle.
		private FoundInWhichFile lFoundInWhichFile;

		// Constructor based on an input stream containing the key value pairs.
		/// <summary> 
		/// Construct a ResourceBundleImpl with the key value pairs provided in the inputstream.
		/// </summary>
		public ResourceBundleImpl(string baseName, Locale locale, ClassLoader loader, Stream inputstream, FoundInWhichFile whichfile) {
			// Store arguments.
			lbaseName = baseName;
			lLocale = locale;
			lLoader = loader;
			lFoundInWhichFile = whichfile;
			// Initialize vector containing key value pairs.
			keys = new System.Collections.Hashtable();
			string content;
			// Parse the input stream as resources.
			ResourceReader rreader = new ResourceReader(inputstream);
			// Store key value pairs in 'keys'.
			IDictionaryEnumerator enumerator = rreader.GetEnumerator();
				// 'content' is a string containing the key value pairs, where each pair is separated by a line break.
			while (enumerator.MoveNext()) {
				// Each resource entry's value is read as UTF-8 bytes; the cast throws if an entry
				// holds anything other than a byte array.
				content = System.Text.Encoding.UTF8.GetString((byte[])enumerator.Value);
				// Unicode notations such as '\u002D' are replaced by their character ('-').
				{
					Regex UnicodeDash = new Regex(@"\\[uU]([0-9A-Fa-f]{4})");

					content = UnicodeDash.Replace(content, match => ((char)int.Parse(match.Value.Substring(2), NumberStyles.HexNumber)).ToString());
				}
				// Split 'content' into lines and process each line.
				string[] value = ResourceBundleHelper.splitIntoLines(content);
				for (int i = 0; i < value.Length; i++) {
					ResourceBundleHelper.KeyValuePair keyvalue = ResourceBundleHelper.getKeyValuePair(value[i]);
					if (keyvalue != null) { // If the line contains a key value pair.
						// A later line with the same key overwrites the earlier value, so the last
						// occurrence wins.
						keys[keyvalue.getKey()] = keyvalue.getValue();
					}
					else { // If the line contains no key value pair, assume the key is the key and the value is meant to be the key as well.
						// The whole raw line is stored as both key and value, including blank
						// lines that the helper did not turn into a pair.
						keys[value[i]] = value[i];
					}
				}
			}
			// The reader is closed only after every entry is read. An exception thrown while
			// parsing leaves it open.
			rreader.Close();
		}

		// This method returns an enumeration of the keys contained in the bundle.
		/// <summary> 
		/// Returns an enumeration of the keys.
		/// </summary>
		public override Enumeration getKeys() {
		    throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.ResourceBundleImpl", "getKeys()");
		    	}

		// This method returns the object that is associated with the key given as parameter.
		/// <summary> 
		/// Gets an object for the given key from this resource bundle or one of its parents.
		/// </summary>
		protected override object handleGetObject(string key) {
			// If the given key is known (i.e. the key, value pair has been loaded from one of the files), return the associated value.
			if (keys.ContainsKey(key))
				return keys[key];
			// If a file is missing, look for value of the given key in one of the parent files.
			string value = null;
			// NOT_FOUND and STANDARD_FILE have no fallback file to search, so an unknown key fails
			// at once.
			if (lFoundInWhichFile == FoundInWhichFile.NOT_FOUND | lFoundInWhichFile==FoundInWhichFile.STANDARD_FILE) {
				throw new MissingResourceException("Cannot find resource bundle", "", key);
			}
			else if (lFoundInWhichFile == FoundInWhichFile.GIVEN_LOCALE_FILE) {
				// Find value for given key in 'basename_lLanguage.properties'
				Stream s = ResourceBundle.asm.GetManifestResourceStream("ikvm__" + lbaseName.Replace(".", "!") + "_" + Locale.getDefault().getLanguage() + ".properties");
				// The fallback uses the language of the current default locale, not of the locale
				// this bundle was loaded for.
				value = findkeyinStream(key, s);
				if (value != null) {
					s.Close();
					return value;
				}

				// Find value for given key in 'basename.properties'
				s = ResourceBundle.asm.GetManifestResourceStream("ikvm__" + lbaseName.Replace(".", "!") + ".properties");
				value = findkeyinStream(key, s);
				if (value != null) {
					s.Close();
					return value;
				}
			}
			else if (lFoundInWhichFile == FoundInWhichFile.DEFAULT_LOCALE_FILE) {
				// Find value for given key in 'basename.properties'
				Stream s = ResourceBundle.asm.GetManifestResourceStream("ikvm__" + lbaseName.Replace(".", "!") + ".properties");
				value = findkeyinStream(key, s);
				if (value != null) {
					s.Close();
					return value;
				}
			}
			// Throw an exception, because the given key cannot be found in any resource bundle. 
			throw new MissingResourceException("Cannot find resource bundle", "", key);
		}

		/// <summary>
		/// Returns the first value whose key equals the given key within a resource entry, and null
		/// when the stream is null or the key is absent. A match in a later entry replaces one
		/// found in an earlier entry.
		/// </summary>
		private string findkeyinStream(string key, Stream stream) {
			// If the stream does not exist, return null.
			if (stream == null) {
				return null;
			}
			string value = null;
			ResourceReader rreader = new ResourceReader(stream);
			IDictionaryEnumerator enumerator = rreader.GetEnumerator();
			while (enumerator.MoveNext()) { // For each pair of key and value (where value represents all non-unicode key value pairs of the current file).
				string content = new Regex(@"\\[uU]([0-9A-Fa-f]{4})").Replace(System.Text.Encoding.UTF8.GetString((byte[])enumerator.Value), match => ((char)int.Parse(match.Value.Substring(2), NumberStyles.HexNumber)).ToString()); // Unicode notations are replaced by their character.
				string[] lines = ResourceBundleHelper.splitIntoLines(content); // Split value into key value pairs.
				for (int i = 0; i < lines.Length; i++) {
					ResourceBundleHelper.KeyValuePair keyvalue = ResourceBundleHelper.getKeyValuePair(lines[i]); // A pair of a key and the corresponding value.
					// Lines that are not key value pairs are skipped here, unlike in the
					// constructor, where they map to themselves.
					if (keyvalue != null && keyvalue.getKey() == key) { // If the key of the current pair of key value is the key that has been given as a parameter.
						value = keyvalue.getValue(); // Assign the value of the current keyvalue pair.
						break; // Stop searching for 'key' in the current file.
					}
				}
			}
			return value;
		}
	}
}
