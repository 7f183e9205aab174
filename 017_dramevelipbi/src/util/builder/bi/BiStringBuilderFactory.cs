/*
 * Provides static access to one shared BaseInternalStringBuilderFactory, created in the static
 * constructor and used by every call. Reusable builders come from that factory's getNextAvailable,
 * with overloads that also set a capacity, append a first string, or switch off the builder's
 * memory check. Non-reusable builders are constructed here directly, 5000 characters by default,
 * after the requesting class name is recorded with the factory as one that does not reuse. The
 * init overloads and getSizes forward configuration and size reporting to the shared factory.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.util.builder.bi
{
	public class BiStringBuilderFactory : java.lang.Object
	{
		 
		 /// <summary>
		 /// The shared factory returns an object that is cast to BiStringBuilder before it is
		 /// handed back.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/util/builder/bi/BiS" + "tringBuilder;")]
		[LineNumberTableAttribute(29)]
		public static BiStringBuilder getNextAvailable(java.lang.Class c)
		{
			return (BiStringBuilder)factory.getNextAvailable(c);
		}
		
		 /// <summary>
		 /// Same as getNextAvailable(c), but calls deactivateMemoryCheck on the builder before
		 /// returning it.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {1, 113, 102})]
		public static BiStringBuilder getNextAvailableNoMemoryCheck
			(java.lang.Class c)
		{
			BiStringBuilder builder = (BiStringBuilder)factory.
				getNextAvailable(c);
			builder.deactivateMemoryCheck();
			return builder;
		}
		
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/Class<*>;I)Lcom/sap/ip/bi/util/builder/bi/B" + "iStringBuilder;")]
		[LineNumberTableAttribute(33)]
		public static BiStringBuilder getNextAvailable(java.lang.Class c, 
			int capacity)
		{
			return (BiStringBuilder)factory.getNextAvailable(c, capacity);
		}
		
		 /// <summary>
		 /// Fetches a reusable builder and returns the result of appending s to it.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi" + "/util/builder/bi/BiStringBuilder;")]
		[LineNumberTableAttribute(new byte[] {159, 179, 98, 113})]
		public static BiStringBuilder getNextAvailable(java.lang.Class c, 
			string s)
		{
			BiStringBuilder biStringBuilder = (BiStringBuilder)factory.
				getNextAvailable(c);
			return biStringBuilder.append(s);
		}
		
		 /// <summary>
		 /// Uses DEFAULT_INITIAL_SIZE_NO_REUSE, so the builder starts with capacity 5000.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/Class<*>;)Lcom/sap/ip/bi/util/builder/bi/BiS" + "tringBuilder;")]
		[LineNumberTableAttribute(13)]
		public static BiStringBuilder getNotReusable(java.lang.Class c)
		{
			return getNotReusable(c, DEFAULT_INITIAL_SIZE_NO_REUSE);
		}
		
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/lang/Class<*>;Ljava/lang/String;)Lcom/sap/ip/bi/" + "util/builder/bi/BiStringBuilder;")]
		[LineNumberTableAttribute(new byte[] {159, 160, 108})]
		public static BiStringBuilder getNotReusable(java.lang.Class c, string
			 s)
		{
			BiStringBuilder biStringBuilder = getNotReusable(c, 
				DEFAULT_INITIAL_SIZE_NO_REUSE);
			return biStringBuilder.append(s);
		}
		
		 /// <summary>
		 /// Records one non-reusing request under c.getName() before constructing the builder with
		 /// capacity i, false, that name and the shared factory; a null class throws at getName
		 /// before anything is recorded.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 166, 113})]
		[SignatureAttribute("(Ljava/lang/Class<*>;I)Lcom/sap/ip/bi/util/builder/bi/B" + "iStringBuilder;")]
		public static BiStringBuilder getNotReusable(java.lang.Class c, int
			 i)
		{
			factory.updateWhoDoesNotReuse(c.getName(), 1);
			return new BiStringBuilder(i, false, c.getName(), factory);
		}
		
		[LineNumberTableAttribute(9)]
		static BiStringBuilderFactory()
		{
			factory = new BaseInternalStringBuilderFactory();
		}

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(5)]
		public BiStringBuilderFactory()
			: base()
		{
		}

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(43)]
		public static string getSizes()
		{
			return factory.getSizes();
		}
		
		 /// <summary>
		 /// Passes all six reuse settings to the shared factory unchanged.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 189, 114})]
		public static void init(int stringReuseActive, int 
			stringReusSmallBufferSize, int stringReuseMediumBufferSize, 
			int stringReuseBigBufferSize, int stringReuseHugeBufferSize
			, int stringReuseBufferCapacity)
		{
			factory.init(stringReuseActive, stringReusSmallBufferSize, 
				stringReuseMediumBufferSize, stringReuseBigBufferSize, 
				stringReuseHugeBufferSize, stringReuseBufferCapacity);
		}
		
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {7, 107})]
		public static void init(int stringReuseActive)
		{
			factory.init(stringReuseActive);
		}
		
		/// <summary>
		/// Set once in the static constructor and shared by every static method, so init changes
		/// behaviour for all callers.
		/// </summary>
		private static BaseInternalStringBuilderFactory factory;
		
		 /// <summary>
		 /// Initial capacity used by the getNotReusable overloads that take no size.
		 /// </summary>
		 private const int DEFAULT_INITIAL_SIZE_NO_REUSE = 5000;
	}
}
