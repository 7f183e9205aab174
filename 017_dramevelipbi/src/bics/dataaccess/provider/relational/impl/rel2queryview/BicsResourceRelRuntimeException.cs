/*
 * Defines an exception that passes its own class as the resource class to the BICS base exception,
 * together with a message key and optional arguments and root cause; the base exception then adds
 * the BICS category. The static constructor forces the base class's static setup first, so the
 * category exists before any constructor here runs.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.exceptions;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
    public class BicsResourceRelRuntimeException : BicsBaseRuntimeException
    {
        private const long serialVersionUID = -2413558446973890044L; 

        /// <summary>
        /// Has no body. Calling it runs the static constructor below, which in turn initialises the
        /// base class.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new static void triggerStaticInitialization()
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 160, 113
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsResourceRelRuntimeException(string key) : base(Util.getClassFromTypeHandle(typeof(BicsResourceRelRuntimeException).TypeHandle), key)
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 168, 114
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsResourceRelRuntimeException(string key, object[] arguments) : base(Util.getClassFromTypeHandle(typeof(BicsResourceRelRuntimeException).TypeHandle), key, arguments)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159, 177, 115
        })]
        public BicsResourceRelRuntimeException(string key, object[] arguments, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsResourceRelRuntimeException).TypeHandle), key, arguments, rootCause)
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 185, 114
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsResourceRelRuntimeException(string key, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsResourceRelRuntimeException).TypeHandle), key, rootCause)
        {
        }

        /// <summary>
        /// Only this overload leaves out the own-class argument, so the base constructor it reaches
        /// uses the base class and the fixed key "0000".
        /// </summary>
        [LineNumberTable(new byte[]
        {
            0, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsResourceRelRuntimeException(Exception rootCause) : base(rootCause)
        {
        }

        /// <summary>
        /// Runs the static setup of BicsBaseRuntimeException, which creates CATEGORY_BICS, before
        /// this type is used.
        /// </summary>
        [HideFromJava]
        static BicsResourceRelRuntimeException()
        {
            BicsBaseRuntimeException.triggerStaticInitialization();
        }
    }
}
