/*
 * Defines the runtime exception of the KM area. A static category named "KM" under
 * CATEGORY_BASE_APPLICATION_BI is created once. Each constructor that takes a class and a key
 * passes that category to the base class; the constructors taking only text or a cause do not pass
 * it.
 */
namespace dramevel.ip.bi.km.@base
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using dramevel.ip.bi.@base.exception;
	using CategoryName = dramevel.ip.bi.@base.service.logging.CategoryName;
	using java;

	public class BIKmBaseException : global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void cwu()
		{
		}

		/// <summary>
		/// Category for this exception, built in the static constructor before any instance exists.
		/// </summary>
		private static CategoryName CATEGORY;
		private const long serialVersionUID = 4723437894184634890L;
		[LineNumberTable(20)]
		static BIKmBaseException()
		{
			BIKmBaseException.CATEGORY = CategoryName.create(CategoryName.CATEGORY_BASE_APPLICATION_BI, "KM");
		}
		[LineNumberTable(new byte[] { 159, 170, 103 })]
		public BIKmBaseException(string text) : base(text)
		{
		}
		[LineNumberTable(new byte[] { 159, 180, 104 })]
		public BIKmBaseException(string text, java.lang.Exception throwable) : base(text, throwable)
		{
		}
		[LineNumberTable(new byte[] { 159, 189, 103 })]
		public BIKmBaseException(java.lang.Exception throwable) : base(throwable)
		{
		}
		/// <summary>
		/// Takes a class and a key and adds the KM category before handing them to the base class.
		/// </summary>
		[LineNumberTable(new byte[] { 11, 109 })]
		public BIKmBaseException(java.lang.Class classForExceptionAndLocalization, string key) : base(classForExceptionAndLocalization, key, BIKmBaseException.CATEGORY)
		{
		}
		/// <summary>
		/// Same as above, with an arguments array that is passed on as given.
		/// </summary>
		[LineNumberTable(new byte[] { 29, 110 })]
		public BIKmBaseException(java.lang.Class classForExceptionAndLocalization, string key, object[] arguments) : base(classForExceptionAndLocalization, key, arguments, BIKmBaseException.CATEGORY)
		{
		}
		/// <summary>
		/// Passes rootCause on together with the key and the KM category.
		/// </summary>
		[LineNumberTable(new byte[] { 44, 110 })]
		public BIKmBaseException(java.lang.Class classForExceptionAndLocalization, string key, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, rootCause, BIKmBaseException.CATEGORY)
		{
		}
		[LineNumberTable(new byte[] { 62, 112 })]
		public BIKmBaseException(java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, arguments, rootCause, BIKmBaseException.CATEGORY)
		{
		}
	}
}
