/*
 * Wraps a java.lang.StringBuffer created and driven entirely through reflection. The constructor
 * resolves the class and its int-capacity constructor and makes the instance held in o. append,
 * replace and indexOf each look up their method once on first use. Class, constructor and methods
 * are cached in static fields shared by all wrappers. Checked failures from lookup or invocation
 * are rethrown as BIBaseRuntimeException with the message "Internal error".
 */
namespace dramevel.ip.bi.util
{
    using java;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using dramevel.ip.bi.@base.exception;
    
    
    public class StringBuffer14 : java.lang.Object
    {
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.lang.Class[] CONSTRUCTOR_SIGNATURE;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.lang.Class[] APPEND_SIGNATURE;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.lang.Class[] REPLACE_SIGNATURE;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.lang.Class[] INDEX_OF_SIGNATUR;
        
        /// <summary>
        /// Set only in the constructor; the instance methods rely on it already being resolved,
        /// which holds because they need a constructed wrapper.
        /// </summary>
        private static java.lang.Class CLASS;
        
        private static java.lang.reflect.Constructor CONSTRUCTOR;
        
        /// <summary>
        /// The wrapped StringBuffer, reached only through the reflected methods and toString.
        /// </summary>
        private object o;
        
        private static java.lang.reflect.Method APPEND_METHOD;
        
        private static java.lang.reflect.Method REPLACE_METHOD;
        
        private static java.lang.reflect.Method INDEX_OF_METHOD;
        
        [LineNumberTable(new byte[] {
                159, 155, 147, 152, 159, 9, 248, 74})]
        static StringBuffer14()
        {
            // Parameter lists used for lookup: a primitive int capacity, append(String),
            // replace(int, int, String) and indexOf(String); they must match the public signatures
            // exactly or getConstructor and getMethod fail.
            CONSTRUCTOR_SIGNATURE = new java.lang.Class[] {
                    java.lang.Integer.TYPE};
            APPEND_SIGNATURE = new java.lang.Class[] {
                    ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle)};
            REPLACE_SIGNATURE = new java.lang.Class[] {
                    java.lang.Integer.TYPE,
                    java.lang.Integer.TYPE,
                    ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle)};
            INDEX_OF_SIGNATUR = new java.lang.Class[] {
                    ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.String).TypeHandle)};
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159, 178, 168, 106, 175, 106, 180, 127, 61, 102, 
                150})]
        public StringBuffer14(int size)
        {
            {
                try
                {
                    {
                        if (CLASS == null)
                        {
                            CLASS = java.lang.Class.forName("java.lang.StringBuffer");
                        }
                        if (CONSTRUCTOR == null)
                        {
                            CONSTRUCTOR = CLASS.getConstructor(CONSTRUCTOR_SIGNATURE);
                        }
                        // The boxed size is passed as the single argument to the primitive int
                        // constructor parameter, so for example 16 gives an empty buffer with that
                        // initial capacity.
                        o = CONSTRUCTOR.newInstance(new java.lang.Integer[] {
                                    new java.lang.Integer(size)});
                        return;
                    }
                }
                catch (System.Exception e)
                {
                    java.lang.Exception t = ((java.lang.Exception)(java.lang.Throwable.__map(e, typeof(java.lang.Exception), true)));
                    // A failure that maps to no java.lang.Exception is rethrown unchanged;
                    // anything that does map is wrapped.
                    if (t == null)
                    {
                        throw;
                    }
                    throw new BIBaseRuntimeException("Internal error", t);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                8, 106, 185, 107, 127, 48, 102, 150})]
        public virtual void append(string s)
        {
            {
                try
                {
                    object[] arguments;
                    {
                        // Lazy lookup on first call; later calls on any wrapper reuse the cached
                        // Method.
                        if (APPEND_METHOD == null)
                        {
                            APPEND_METHOD = CLASS.getMethod("append", APPEND_SIGNATURE);
                        }
                        arguments = new object[] {
                                s};
                        APPEND_METHOD.invoke(o, arguments);
                        return;
                    }
                }
                catch (System.Exception e)
                {
                    java.lang.Exception t = ((java.lang.Exception)(java.lang.Throwable.__map(e, typeof(java.lang.Exception), true)));
                    if (t == null)
                    {
                        throw;
                    }
                    throw new BIBaseRuntimeException("Internal error", t);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                26, 106, 185, 125, 127, 48, 102, 150})]
        public virtual void replace(int start, int end, string r)
        {
            {
                try
                {
                    object[] arguments;
                    {
                        if (REPLACE_METHOD == null)
                        {
                            REPLACE_METHOD = CLASS.getMethod("replace", REPLACE_SIGNATURE);
                        }
                        // Ints are boxed for the reflective call; StringBuffer.replace swaps
                        // characters from start up to end - 1 for r, so its index errors come back
                        // wrapped and end up as BIBaseRuntimeException here.
                        arguments = new object[] {
                                new java.lang.Integer(start),
                                new java.lang.Integer(end),
                                r};
                        REPLACE_METHOD.invoke(o, arguments);
                        return;
                    }
                }
                catch (System.Exception e)
                {
                    java.lang.Exception t = ((java.lang.Exception)(java.lang.Throwable.__map(e, typeof(java.lang.Exception), true)));
                    if (t == null)
                    {
                        throw;
                    }
                    throw new BIBaseRuntimeException("Internal error", t);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                43, 106, 185, 107, 114, 103, 103, 127, 45, 98})]
        public virtual int indexOf(string s)
        {
            {
                try
                {
                    object[] arguments;
                    object result;
                    java.lang.Integer integerValue;
                    int idx;
                    {
                        if (INDEX_OF_METHOD == null)
                        {
                            INDEX_OF_METHOD = CLASS.getMethod("indexOf", INDEX_OF_SIGNATUR);
                        }
                        arguments = new object[] {
                                s};
                        // The reflective call returns a boxed Integer, unboxed below;
                        // StringBuffer.indexOf yields -1 when s is absent.
                        result = INDEX_OF_METHOD.invoke(o, arguments);
                        integerValue = ((java.lang.Integer)(result));
                        int value = integerValue.intValue();
                        idx = value;
                        return ((int)(idx));
                    }
                }
                catch (System.Exception e)
                {
                    java.lang.Exception t = ((java.lang.Exception)(java.lang.Throwable.__map(e, typeof(java.lang.Exception), true)));
                    if (t == null)
                    {
                        throw;
                    }
                    throw new BIBaseRuntimeException("Internal error", t);
                }
            }
        }
        
        /// <summary>
        /// Delegates straight to the wrapped buffer's toString, outside any try block, so it has no
        /// exception wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(112)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return java.lang.Object.instancehelper_toString(this.o);
        }
    }
}
