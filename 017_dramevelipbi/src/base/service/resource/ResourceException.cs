/*
 * Specializes the base runtime exception for resource errors by supplying CATEGORY_RESOURCE as the
 * category name. The four public constructors fix that category. The protected ones take a
 * category, so subclasses can pass their own. Every constructor chains to the matching base
 * constructor, so building one runs the base class's localization lookup and construction-time
 * logging. CATEGORY_RESOURCE is built once in the static constructor from the base application
 * category and the name Resource.
 */
using System.Runtime;
using IKVM.Attributes;
using IKVM.Internal;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.service.resource
{
	public class ResourceException : BIBaseRuntimeException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void ng()
		{
		}

		public static CategoryName CATEGORY_RESOURCE
		{
			[HideFromJava]
			get
			{
				return categoryResourceName;
			}
		}

		[LineNumberTable(19)]
		
		static ResourceException()
		{
			// Runs before the first constructor call or property read, so the public constructors
			// always receive this combined name.
			categoryResourceName = CategoryName.create(CategoryName.CATEGORY_BASE_APPLICATION_BI, "Resource");
		}

		[LineNumberTable(new byte[]
		{
			159, 174, 109
		})]
		
		public ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key)
			: base(classForExceptionAndLocalization, key, CATEGORY_RESOURCE)
		{
			
		}

		/// <summary>
		/// The base class stores the arguments and later passes them to the localization lookup for
		/// the key.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 191, 110
		})]
		
		public ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments)
			: base(classForExceptionAndLocalization, key, arguments, CATEGORY_RESOURCE)
		{
			
		}

		/// <summary>
		/// No arguments are given here, so the base class substitutes an empty array.
		/// </summary>
		[LineNumberTable(14)]
		
		public ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, global::java.lang.Exception rootCause)
			: base(classForExceptionAndLocalization, key, rootCause, CATEGORY_RESOURCE)
		{
			
		}

		[LineNumberTable(32)]
		[Signature("(Ljava/lang/Class<Lcom/sap/ip/bi/util/PropertiesUtils;>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Throwable;)V")]
		
		public ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::java.lang.Exception rootCause)
			: base(classForExceptionAndLocalization, key, arguments, rootCause, CATEGORY_RESOURCE)
		{
			
		}

		/// <summary>
		/// These protected overloads let a subclass choose its own category name in place of
		/// CATEGORY_RESOURCE, while still going through this class.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			47, 105
		})]
		
		protected internal ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, CategoryName categoryName)
			: base(classForExceptionAndLocalization, key, categoryName)
		{
			
		}

		[LineNumberTable(new byte[]
		{
			65, 107
		})]
		
		protected internal ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, CategoryName categoryName)
			: base(classForExceptionAndLocalization, key, arguments, categoryName)
		{
			
		}

		[LineNumberTable(new byte[]
		{
			81, 107
		})]
		
		protected internal ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, global::java.lang.Exception rootCause, CategoryName categoryName)
			: base(classForExceptionAndLocalization, key, rootCause, categoryName)
		{
			
		}

		[LineNumberTable(new byte[]
		{
			100, 109
		})]
		
		protected internal ResourceException(global::java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, global::java.lang.Exception rootCause, CategoryName categoryName)
			: base(classForExceptionAndLocalization, key, arguments, rootCause, categoryName)
		{
			
		}

		internal static CategoryName categoryResourceName;

		private const long serialVersionUID = 1883098532794595549L;
	}
}
