/*
 * Wraps a callable method that is either a script-declared method or a native reflective Method.
 * Each constructor fills one field and leaves the other null, and getType reports which kind was
 * given.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.scriptengine.parser;
using java;
using java.lang.reflect;
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
    [Implements(new string[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsMethod" })]
    public class EcsMethod : java.lang.Object, IEcsMethod 
    {
        private IEcsExpDeclareMethod m_scriptMethod;

        private Method m_nativeMethod;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 171, 104, 103 })]
        public EcsMethod(IEcsExpDeclareMethod scriptMethod)
        {
            m_scriptMethod = scriptMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 180, 104, 103 })]
        public EcsMethod(Method nativeMethod)
        {
            m_nativeMethod = nativeMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 186, 107, 134 })]
        public virtual IEcsMethod.Type getType()
        {
            // Decided only by the native field: an instance built with a null Method reports
            // SCRIPT, and then both getters return null.
            if (m_nativeMethod != null)
            {
                return IEcsMethod.Type.NATIVE;
            }
            return IEcsMethod.Type.SCRIPT;
        }


        // Null when the instance wraps a native method.
        public virtual IEcsExpDeclareMethod getScriptMethod()
        {
            return m_scriptMethod;
        }

        // Null when the instance wraps a script method.
        public virtual Method getNativeMethod()
        {
            return m_nativeMethod;
        }
    }
}
