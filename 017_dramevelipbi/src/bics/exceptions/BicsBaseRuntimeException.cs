/*
 * Defines the BICS runtime exception base, which passes every message key, argument list and root
 * cause up to BIBaseRuntimeException. Apart from the root-cause-only constructor, each constructor
 * also passes the shared BICS category, which is built once in the static constructor under the
 * base application category. The public constructors name this class as the resource class. The
 * protected ones take the resource class from a subclass, as BicsResourceRelRuntimeException does
 * with its own class.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.logging;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.exceptions
{
    public class BicsBaseRuntimeException : BIBaseRuntimeException
    {
        // Has no body; calling it runs this class's static initialization first.
        internal static void dky()
        {
        }

        /// <summary>
        /// Written only by the static constructor below and read through the CATEGORY_BICS
        /// property.
        /// </summary>
        internal static CategoryName categoryBics; 

        private const long serialVersionUID = 8093870349957018774L; 

        /// <summary>
        /// Has no body. A subclass such as BicsResourceRelRuntimeException calls it from its own
        /// static constructor so that this class's category is created before the subclass is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void triggerStaticInitialization()
        {
        }

        /// <summary>
        /// The public overloads pass this class itself as the resource class, using the IKVM
        /// type-handle lookup.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            159, 176, 118
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsBaseRuntimeException(string key) : base(Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), key, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [LineNumberTable(new byte[]
        {
            0, 119
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsBaseRuntimeException(string key, object[] arguments) : base(Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), key, arguments, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        public static CategoryName CATEGORY_BICS
        {
            [HideFromJava]
            get
            {
                return BicsBaseRuntimeException.categoryBics;
            }
        }

        /// <summary>
        /// BIBaseRuntimeException.ne() is called before CATEGORY_BASE_APPLICATION_BI is read. The
        /// BICS category is then created as a child of that category under the name "BI Consumer
        /// Services".
        /// </summary>
        [LineNumberTable((ushort) 20)]
        static BicsBaseRuntimeException()
        {
            BIBaseRuntimeException.ne();
            BicsBaseRuntimeException.categoryBics = CategoryName.create(BIBaseRuntimeException.CATEGORY_BASE_APPLICATION_BI, "BI Consumer Services");
        }

        /// <summary>
        /// Lets a subclass supply its own resource class in place of this one, while the BICS
        /// category is still added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)V")]
        [LineNumberTable(new byte[]
        {
            159, 169, 109
        })]
        protected internal BicsBaseRuntimeException(Class resourceClass, string key) : base(resourceClass, key, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [Signature("(Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 184, 110
        })]
        protected internal BicsBaseRuntimeException(Class resourceClass, string key, object[] arguments) : base(resourceClass, key, arguments, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            8, 110
        })]
        [Signature("(Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Throwable;)V")]
        protected internal BicsBaseRuntimeException(Class resourceClass, string key, Exception rootCause) : base(resourceClass, key, rootCause, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [LineNumberTable(new byte[]
        {
            16, 119
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsBaseRuntimeException(string key, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), key, rootCause, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [LineNumberTable(new byte[]
        {
            25, 112
        })]
        [Signature("(Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Throwable;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal BicsBaseRuntimeException(Class resourceClass, string key, object[] arguments, Exception rootCause) : base(resourceClass, key, arguments, rootCause, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        [LineNumberTable(new byte[]
        {
            34, 120
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsBaseRuntimeException(string key, object[] arguments, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), key, arguments, rootCause, BicsBaseRuntimeException.CATEGORY_BICS)
        {
        }

        /// <summary>
        /// Uses the fixed key "0000" with this class as the resource class. Unlike the other
        /// constructors, it hands no category to the base constructor.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            41, 118
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsBaseRuntimeException(Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsBaseRuntimeException).TypeHandle), "0000", rootCause)
        {
        }
    }
}
