/*
 * Describes one method reflectively: declaring class, name, parameter, return and exception types,
 * and modifiers. ToString renders these as a Java-style signature. invoke checks access, then
 * obtains a MethodAccessor on first use and calls through it. Copies made by copy() point back to
 * a root Method, so an accessor created on any copy is passed up the chain and reused by later
 * copies. Before the call, string arguments bound to CharSequence parameters are converted, and
 * host null dereferences are rethrown as NullPointerException.
 */
using System;
using System.Text;
using sun.reflect;
using Java.runtime;

namespace java.lang.reflect
{
    public sealed class Method : AccessibleObject, Member
    {
        private int slot;
        private Class clazz;
        private string name;
        private Class[] parameterTypes;
        private Class returnType;
        private string signature;
        private int modifiers;
        private Class[] exceptionTypes;
        /// <summary>
        /// The Method this one was copied from, or null for an original; accessors set here are
        /// also pushed to it.
        /// </summary>
        private Method root;
        /// <summary>
        /// Null until the first invoke, unless inherited from the root at copy time.
        /// </summary>
        private sun.reflect.MethodAccessor methodAccessor;
        /// <summary>
        /// Looks the class object up by name on every access rather than caching it.
        /// </summary>
        public static Class @class
        {
            get
            {
                return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Method");
            }
        }
        /// <summary>
        /// The three trailing byte arrays are accepted but not stored.
        /// </summary>
        internal Method(Class clazz, string iMethodName, Class[] iParameterTypes, Class iClassReturnType, Class[] iExceptionTypes, int iModifiers, int iSlot, string iSignature, byte[] aa, byte[] aaa, byte[] aaaa)
        {
            this.clazz = clazz;
            name = iMethodName;
            parameterTypes = iParameterTypes;
            returnType = iClassReturnType;
            exceptionTypes = iExceptionTypes;
            modifiers = iModifiers;
            slot = iSlot;
            signature = iSignature;
        }
        public Class getDeclaringClass()
        {
            return clazz;
        }
        public string getName()
        {
            return name;
        }
        public int getModifiers()
        {
            return modifiers;
        }
        public bool isSynthetic()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Method", "isSynthetic()bool");
        }
        public Class getReturnType()
        {
            return returnType;
        }

        public Class[] getParameterTypes()
        {
            return (Class[])parameterTypes.Clone();
        }

        public Class[] getExceptionTypes()
        {
            return (Class[])exceptionTypes.Clone();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Builds "&lt;modifiers&gt; &lt;return&gt;
        /// &lt;class&gt;.&lt;name&gt;(&lt;p1&gt;,&lt;p2&gt;) throws &lt;e1&gt;,&lt;e2&gt;", with no
        /// space after commas.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Zero modifiers are left out entirely, so the string does not start with a space.
            if (modifiers != 0)
            {
                sb.Append(Modifier.ToString(modifiers)).Append(" ");
            }
            sb.Append(Field.getTypeName(returnType)).Append(" ");
            sb.Append(Field.getTypeName(clazz)).Append(".");
            sb.Append(name).Append("(");
            var parameterTypes = this.parameterTypes;
            for (var i = 0; i < parameterTypes.Length; i++)
            {
                sb.Append(Field.getTypeName(parameterTypes[i]));
                // Commas go only between entries: with three parameters they follow indices 0 and
                // 1.
                if (i < parameterTypes.Length - 1)
                {
                    sb.Append(",");
                }
            }
            sb.Append(")");
            var exceptionTypes = this.exceptionTypes;
            // With no exception types the " throws " part is omitted.
            if (exceptionTypes.Length != 0)
            {
                sb.Append(" throws ");
                for (var i = 0; i < exceptionTypes.Length; i++)
                {
                    // Exception types use getName, not Field.getTypeName as the other types do.
                    sb.Append(exceptionTypes[i].getName());
                    if (i < exceptionTypes.Length - 1)
                    {
                        sb.Append(",");
                    }
                }
            }
            return sb.ToString();
        }

        public object invoke(object obj, params object[] args)
        {
            object result;
            // Access passes if @override is set or quickCheckMemberAccess accepts the class and
            // modifiers; otherwise a plain System.Exception is thrown.
            if (@override || Reflection.quickCheckMemberAccess(clazz, modifiers))
            {
                if (methodAccessor == null)
                {
                    setLocalMethodAccessor();
                }
                // String entries may be replaced in place, so an array the caller passed in can be
                // changed.
                if (args != null)
                {
                    check4CharSequence(args);
                }
                try
                {
                    result = methodAccessor.invoke(obj, args);
                }
                catch (NullReferenceException ex)
                {
                    // The host null dereference becomes the Java NullPointerException, with the
                    // original exception's text as its message.
                    throw new NullPointerException(ex.ToString());
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                throw new System.Exception();
            }
            return result;
        }
        internal Method copy()
        {
            // The copy shares the same type arrays, records this method as root and starts with
            // whatever accessor this method has now.
            return new Method(clazz, name, parameterTypes, returnType, exceptionTypes, modifiers, slot, signature, null, null, null) { root = this, methodAccessor = methodAccessor };
        }
        internal MethodAccessor getMethodAccessor()
        {
            return methodAccessor;
        }
        /// <summary>
        /// Walks up the root chain so the original and every copy in between get the same accessor.
        /// </summary>
        internal void setMethodAccessor(MethodAccessor lmethodaccessor)
        {
            methodAccessor = lmethodaccessor;
            if (root != null)
            {
                root.setMethodAccessor(lmethodaccessor);
            }
        }

        /// <summary>
        /// A string passed where the parameter's type name is CharSequence is replaced by the
        /// result of CharSequence.Cast. With more arguments than parameters the index error is
        /// reported as IllegalArgumentException; fewer arguments are not checked here.
        /// </summary>
        private void check4CharSequence(object[] args)
        {
            try
            {
                for (var i = 0; i < args.Length; i++)
                {
                    var pType = ((IKVM.Internal.TypeWrapper)this.parameterTypes[i].typeWrapper).Name;
                    if (args[i] is string && pType == IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.CharSequence")
                    {
                        args[i] = CharSequence.Cast(args[i]);
                    }
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                throw new IllegalArgumentException(ex.ToString());
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        private void setLocalMethodAccessor()
        {
            // Prefers the root's accessor; only when there is none is a new one made by
            // reflectionFactory and stored through setMethodAccessor, which also hands it to the
            // root.
            var lMethodAccessor = (MethodAccessor)null;
            if (root != null)
            {
                lMethodAccessor = root.getMethodAccessor();
            }
            if (lMethodAccessor != null)
            {
                // Stored only locally, since the root already holds it.
                methodAccessor = lMethodAccessor;
                return;
            }
            lMethodAccessor = (MethodAccessor)reflectionFactory.newMethodAccessor(this);
            setMethodAccessor(lMethodAccessor);
        }
    }
}
