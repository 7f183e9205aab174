/*
 * Keeps one shared instance per slash-separated logging category path, rooted at
 * "/Applications/BI". The static constructor builds the root and puts it into a class-wide map.
 * create joins a parent's full name and a sub name into a key, then returns the cached instance
 * for that key or builds and stores a new one. The map set-up and every lookup run under the lock
 * on the class object, so concurrent callers asking for the same path get the same instance. Each
 * instance keeps its full name and its path segments.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.runtime;


namespace dramevel.ip.bi.@base.service.logging
{
	using dramevel.ip.bi.@base.exception;
	using dramevel.ip.bi.util;

	using java.lang;
	using java.util;


	/// <summary>
	/// This class is a holder for symbolic names to help building a hierarchy of logging categories consistently.
	/// <p>
	/// This class is immutable.
	/// </summary>
	sealed public class CategoryName : Object
	{
		/// <summary>
		/// Root category, built in the static constructor before the map is seeded and exposed
		/// through CATEGORY_BASE_APPLICATION_BI.
		/// </summary>
		internal static CategoryName iex;
		/// <summary>
		/// Full path, for example "/Applications/BI/Query" for the sub category "Query" of the
		/// root. ToString returns it, and create builds cache keys from it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string categoryName;
		/// <summary>
		/// Path segments without separators, for example ["Applications", "BI", "Query"]. Callers
		/// only ever receive copies.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string[] categoryNameParts;
		/// <summary>
		/// Maps each full path to its instance. initialize creates it lazily and no entry is ever
		/// removed, so every category created stays cached.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;" + "Lcom/sap/ip/bi/base/service/logging/CategoryName;>;")]
		private static Map CATEGORY_NAMES;

		private const string CATEGORY_SEPARATOR = "/";
		private const string ROOT_NAME = "/Applications/BI";
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void iez()
		{
		}

		public static CategoryName CATEGORY_BASE_APPLICATION_BI
		{
			[HideFromJava]
			get
			{
				return iex;
			}
		}

		/// <summary>
		/// Returns the sub category of the given category, creating and caching it when needed.
		/// </summary>
		/// <param name="categoryName">parent category</param>
		/// <param name="subCategoryName">name of the sub category</param>
		[LineNumberTable(new byte[] { 159, 119, 191, 3, 141, 165, 113, 102, 199, 104, 141 }), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static CategoryName create(CategoryName categoryName, string subCategoryName)
		{
			string canonicalizedCategoryName;

		    lock (Util.getClassFromTypeHandle(typeof(CategoryName).TypeHandle)) {
				// Fails before touching the cache when the sub name is null or contains "/".
				canonicalizedCategoryName = getCanonicalCategoryName(categoryName.categoryName, subCategoryName);
				// Makes sure the map exists. The class lock is already held here, and initialize
				// re-enters the same lock without blocking.
				initialize();
				CategoryName subCategory = (CategoryName)CATEGORY_NAMES.get(canonicalizedCategoryName);
				if (subCategory != null)
				{
					return subCategory;
				}

				// Not cached yet, so the child is built from the parent and stored under the same
				// key. Later calls with this parent and name return this instance.
				subCategory = new CategoryName(categoryName, subCategoryName);
				CATEGORY_NAMES.put(canonicalizedCategoryName, subCategory);
		        return subCategory;
			}
		}

		/// <summary>
		/// Cannot be accessed from outside.
		/// </summary>
		[LineNumberTable(new byte[] { 1, 104, 135, 108, 145, 130, 101, 103, 105, 228, 61, 232, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
		private CategoryName(string categoryName) : base()
		{
			this.categoryName = categoryName;
			// StringTokenizer skips empty tokens, so the leading "/" of "/Applications/BI" yields
			// just two parts, "Applications" and "BI".
			StringTokenizer st = new StringTokenizer(categoryName, CATEGORY_SEPARATOR);
			categoryNameParts = new string[st.countTokens()];
			int i = 0;
			while (st.hasMoreTokens())
			{
				string token = st.nextToken();
				categoryNameParts[i] = token;
				i++;
			}
		}

		[LineNumberTable(new byte[] { 159, 126, 191, 3, 106, 145, 149 }), MethodImpl(MethodImplOptions.NoInlining)]
		private static void initialize()
		{
		    lock (Util.getClassFromTypeHandle(typeof(CategoryName).TypeHandle)) {
				// The null check makes repeated calls harmless. Only the first call creates the
				// map, sized through the helper for 20 entries, and registers the root under its
				// own name.
				if (CATEGORY_NAMES == null)
				{
					CATEGORY_NAMES = new HashMap(CollectionUtils.calculateHashMapSize(20));
					CATEGORY_NAMES.put(ROOT_NAME, CATEGORY_BASE_APPLICATION_BI);
				}
			}
		}

		[LineNumberTable(new byte[] { 81, 108, 203, 113, 191, 18, 159, 2 }), Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), MethodImpl(MethodImplOptions.NoInlining)]
		private static string getCanonicalCategoryName(string categoryName, string subCategoryName)
		{
			if (categoryName == null || subCategoryName == null)
			{
				throw Throwable.__unmap(new NullPointerException());
			}

			// A sub name must be a single segment. Any "/" in it raises BIBaseRuntimeException
			// with key "CategoryName_0001" and the name and separator as arguments.
			if (String.instancehelper_indexOf(subCategoryName, CATEGORY_SEPARATOR) != -1)
			{
				BIBaseRuntimeException.ne();
				throw Throwable.__unmap(new BIBaseRuntimeException(Util.getClassFromTypeHandle(typeof(CategoryName).TypeHandle), "CategoryName_0001", (object[])new object[]
				{
					subCategoryName,
					CATEGORY_SEPARATOR
				}));
			}

			// Example: parent "/Applications/BI" with sub "Query" gives the key
			// "/Applications/BI/Query".
			string canonicalizedCategoryName = new StringBuilder(String.valueOf((object)categoryName)).append(CATEGORY_SEPARATOR).append(subCategoryName).ToString();
			return canonicalizedCategoryName;
		}

		/// <summary>
		/// Cannot be accessed from outside.
		/// </summary>
		[LineNumberTable(new byte[] { 24, 104, 159, 12, 148, 103, 48, 206, 111 }), MethodImpl(MethodImplOptions.NoInlining)]
		private CategoryName(CategoryName category, string subCategoryName) : base()
		{
			// Builds the same string as getCanonicalCategoryName, so an instance's name always
			// equals its cache key. The parts are the parent's parts with the sub name appended.
			categoryName = new StringBuilder(String.valueOf((object)category.categoryName)).append(CATEGORY_SEPARATOR).append(subCategoryName).ToString();
			categoryNameParts = new string[category.categoryNameParts.Length + 1];
			for (int i = 0; i < category.categoryNameParts.Length; i++)
			{
				categoryNameParts[i] = category.categoryNameParts[i];
			}
			categoryNameParts[category.categoryNameParts.Length] = subCategoryName;
		}

		[LineNumberTable(new byte[] { 159, 177, 175, 101 })]
		static CategoryName()
		{
			// The root must exist before initialize runs, because initialize stores
			// CATEGORY_BASE_APPLICATION_BI, which reads this field, into the map.
			iex = new CategoryName(ROOT_NAME);
			initialize();
		}

		[LineNumberTable(new byte[] { 68, 141, 103, 43, 206 })]
		public string[] getCategoryNameParts()
		{
			// Returns a new array on each call, so callers cannot change the instance's segments.
			string[] parts = new string[categoryNameParts.Length];
			for (int i = 0; i < categoryNameParts.Length; i++)
			{
				parts[i] = categoryNameParts[i];
			}
			return parts;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return categoryName;
		}
	}

}
