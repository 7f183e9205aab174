/*
 * Loads a properties-format bundle stored as a manifest resource and resolves keys through a chain
 * of parent bundles. getBundle picks the most specific resource name it can find, hands its stream
 * to ResourceBundleImpl and records which locale actually matched. The first call caches the
 * assembly to search in the static asm. getObject asks the subclass through handleGetObject, then
 * the parent chain, and throws MissingResourceException when every level returns null. getString,
 * getStringArray and containsKey build on getObject.
 */
using java.lang;
using java.io;

using Java.runtime;

using static java.util.ResourceBundle.FoundInWhichFile;

using System;
using System.Reflection;
using Locale = java.util.Locale;


namespace java.util
{
	public abstract class ResourceBundle : java.lang.Object
	{
		/// <summary>
		/// Set from the calling assembly of the first getBundle call that finds it null, then used
		/// for every later lookup.
		/// </summary>
		internal static System.Reflection.Assembly  asm;

		/// <summary>
		/// Records which resource matched. Higher numbers mean a more locale-specific file.
		/// </summary>
		public enum FoundInWhichFile : int
		{
			GIVEN_LOCALE_FILE = 3,
			DEFAULT_LOCALE_FILE = 2,
			STANDARD_FILE = 1,
			NOT_FOUND = 0
		}

		private Locale mLocale;

		protected ResourceBundle parent;

		public ResourceBundle()
		{
		}

		public static ResourceBundle getBundle(string baseName)
		{
			if ( asm == (System.Reflection.Assembly) null ) {
				asm = System.Reflection.Assembly.GetCallingAssembly();
			} // if ( asm == (System.Reflection.Assembly) null )

			return getBundle(baseName, Locale.getDefault());
		}

		public static ResourceBundle getBundle(string baseName, Locale locale)
		{
			if ( asm == (System.Reflection.Assembly) null ) {
				asm = System.Reflection.Assembly.GetCallingAssembly();
			} // if ( asm == (System.Reflection.Assembly) null )

			return getBundle(baseName, locale, java.lang.ClassLoader.getCallerClassLoader());
		}

		public static ResourceBundle getBundle(string baseName, Locale locale, ClassLoader loader)
		{
			if (baseName == null) {
				throw new NullPointerException("The specified base name is null.");
			} // if (baseName == null)
			if (locale == null) {
				throw new NullPointerException("The specified locale is null.");
			} // if (locale == null)



			if ( asm == (System.Reflection.Assembly) null ) {
				asm = System.Reflection.Assembly.GetCallingAssembly();
			} // if ( asm == (System.Reflection.Assembly) null )

			System.IO.Stream resStream = (System.IO.Stream) null;

			FoundInWhichFile foundWhere = NOT_FOUND;

			try {
				if ( Locale.getDefault() != locale ) {
					// For baseName "a.b" and language "fr", the resource name is
					// "ikvm__a!b_fr.properties". The given-locale file is tried only when locale
					// differs from the default by !=.
					resStream = asm.GetManifestResourceStream("ikvm__" + baseName.Replace(".", "!") + "_" + locale.getLanguage() + ".properties");
					foundWhere = GIVEN_LOCALE_FILE;
				}
				// Falls back to the default locale's language, then below to the name with no
				// language suffix. foundWhere records the last attempt made.
				if ( resStream == (System.IO.Stream) null ) {
	                resStream = asm.GetManifestResourceStream("ikvm__" + baseName.Replace(".", "!") + "_" + Locale.getDefault().getLanguage() + ".properties");
					foundWhere = DEFAULT_LOCALE_FILE;
				} // if ( resStream == (System.IO.Stream) null )
				if ( resStream == (System.IO.Stream) null ) {
                    resStream = asm.GetManifestResourceStream("ikvm__" + baseName.Replace(".", "!") + ".properties");
					foundWhere = STANDARD_FILE;
				} // if ( resStream == (System.IO.Stream) null )
				if (resStream == null) {
					throw new NullPointerException("The input stream is null.");
				} // if (resStream == null)

				ResourceBundle impl = new ResourceBundleImpl( baseName, locale, loader, resStream, foundWhere);
				// The bundle's locale is the one whose file matched. The suffix-free file maps to
				// the root locale, new Locale("").
				impl.mLocale = (foundWhere == GIVEN_LOCALE_FILE) ? locale : (foundWhere == DEFAULT_LOCALE_FILE) ? Locale.getDefault() : new Locale("");
				resStream.Close();
				return impl;
			} // try
			catch (System.Exception) {
				// Any failure, including the null-stream case above, surfaces as
				// MissingResourceException with an empty key.
				throw (new MissingResourceException("Cannot find resource bundle " + baseName + " with locale " + locale, baseName, ""));
			}
		}

		public virtual Locale getLocale()
		{
			return this.mLocale;
		}

		public object getObject(string key)
		{
			object obj = this.handleGetObject(key);
			// When this bundle returns null, the parent is asked, and it recurses up its own
			// parents before giving up.
			if (obj == null)
			{
				if (this.parent != null)
				{
					obj = this.parent.getObject(key);
				}
				if (obj == null)
				{
					throw new MissingResourceException("Can't find resource for bundle", "className", key);
				}
			}
			return obj;
		}

		public string getString(string key)
		{
			// The cast throws InvalidCastException when the stored object is not a string.
			return (string)this.getObject(key);
		}

		public string[] getStringArray(string key)
		{
			return (string[])this.getObject(key);
		}

		protected internal virtual void setParent(ResourceBundle parent)
		{
			this.parent = parent;
		}

		protected abstract object handleGetObject(string key);

		public abstract Enumeration getKeys();


		public bool containsKey(string key) {
			try {
				// getObject throws rather than returning null, so a missing key is reported
				// through the catch below.
				if ( getObject(key) == null ) {
					return false;
				} // if ( getObject(key) == null )

				return true;
			} // try
			catch (MissingResourceException) {
				return false;
          	}
		}
	}
}
