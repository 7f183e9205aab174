/*
 * Gives static access to one shared BaseInternalStringBuilderFactory, which the static constructor
 * creates and sets to setOnlyMedium(true) before any other member runs. The getNextAvailable
 * overloads ask that factory for a builder and cast the result to BiStringBuilder. The
 * getNotReusable overloads instead record the calling class name with the factory and construct a
 * new BiStringBuilder directly. The init overloads and getSizes forward to the same factory, so
 * settings applied through init affect every later request.
 */
using System;

namespace dramevel.ip.bi.util.builder.bi
{
	using dramevel.ip.bi.util.builder;
	using IKVM.Attributes;
	using global::java.lang;
	using Class = java.lang.Class;
	using Object = java.lang.Object;

	public class UtilsExclusiveStringBuilderFactory : Object
	{
		/// <summary>
		/// Shared by every caller in the process. Each method here reads or configures this one
		/// object.
		/// </summary>
		private static BaseInternalStringBuilderFactory factory;
		/// <summary>
		/// Equal to the literal 5000 that the getNotReusable overloads pass as the default
		/// capacity.
		/// </summary>
		private const int DEFAULT_INITIAL_SIZE_NO_REUSE = 5000;

		[LineNumberTable(new byte[] { 159, 151, 170, 107 })]
		static UtilsExclusiveStringBuilderFactory()
		{
			factory = new BaseInternalStringBuilderFactory();
			factory.setOnlyMedium(true);
		}

		[LineNumberTable(5)]
		public UtilsExclusiveStringBuilderFactory() : base()
		{
		}

		[Signature("(Ljava/lang/Class<*>;I)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(37)]
		public static BiStringBuilder getNextAvailable(Class c, int capacity)
		{
			// The cast throws InvalidCastException if the factory returns some other builder type.
			return (BiStringBuilder)UtilsExclusiveStringBuilderFactory.factory.getNextAvailable(c, capacity);
		}

		[Signature("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(33)]
		public static BiStringBuilder getNextAvailable(Class c)
		{
			return (BiStringBuilder)UtilsExclusiveStringBuilderFactory.factory.getNextAvailable(c);
		}

		[LineNumberTable(new byte[] { 5, 113, 102 })]
		public static BiStringBuilder getNextAvailableNoMemoryCheck(Class c)
		{
			// Turns off the memory check on the returned builder before handing it out; otherwise
			// the call matches getNextAvailable(Class).
			BiStringBuilder biStringBuilder = (BiStringBuilder)factory.getNextAvailable(c);
			biStringBuilder.deactivateMemoryCheck();
			return biStringBuilder;
		}

		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(new byte[] { 159, 183, 98, 113 })]
		public static BiStringBuilder getNextAvailable(Class c, string s)
		{
			// Takes no capacity argument, so the builder comes from the one-argument factory call,
			// and the string is appended before the builder is returned.
			BiStringBuilder biStringBuilder = (BiStringBuilder)factory.getNextAvailable(c);
			return biStringBuilder.append(s);
		}

		[Signature("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(17)]
		public static BiStringBuilder getNotReusable(Class c)
		{
			return getNotReusable(c, 5000);
		}

		[Signature("(Ljava/lang/Class<*>;I)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(new byte[] { 159, 170, 113 })]
		public static BiStringBuilder getNotReusable(Class c, int i)
		{
			// Reads c.getName(), so a null class throws NullPointerException before the count is
			// updated or a builder is created. Each call adds 1 to the count kept under that name.
			factory.updateWhoDoesNotReuse(c.getName(), 1);
			// Passes false, the class name and the shared factory to the new builder, which is
			// created here rather than taken from the factory's pool.
			return new BiStringBuilder(i, false, c.getName(), factory);
		}

		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;"), LineNumberTable(new byte[] { 159, 164, 108 })]
		public static BiStringBuilder getNotReusable(Class c, string s)
		{
			// Uses the default capacity of 5000 and then appends the string, so the usage count is
			// updated just as in the other overloads.
			BiStringBuilder biStringBuilder = getNotReusable(c, 5000);
			return biStringBuilder.append(s);
		}

		[LineNumberTable(new byte[] { 11, 107 })]
		public static void init(int stringReuseActive)
		{
			UtilsExclusiveStringBuilderFactory.factory.init(stringReuseActive);
		}

		[LineNumberTable(new byte[] { 1, 114 })]
		public static void init(int stringReuseActive, int stringReusSmallBufferSize, int stringReuseMediumBufferSize, int stringReuseBigBufferSize, int stringReuseHugeBufferSize, int stringReuseBufferCapacity)
		{
			factory.init(stringReuseActive, stringReusSmallBufferSize, stringReuseMediumBufferSize, stringReuseBigBufferSize, stringReuseHugeBufferSize, stringReuseBufferCapacity);
		}

		/// <summary>
		/// Returns the factory's own report unchanged.
		/// </summary>
		[LineNumberTable(47)]
		public static string getSizes()
		{
			return UtilsExclusiveStringBuilderFactory.factory.getSizes();
		}
	}
}
