namespace moon.reflect
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Singleton that makes accessors through IKVM native code and copies reflection objects
    /// through a LangReflectAccess that callers must register first.
    /// </summary>
    public class ReflectionFactory
    {
        private static global::moon.reflect.ReflectionFactory soleInstance;
        
        private static global::moon.reflect.LangReflectAccess mlangReflectAccess;
        
        private static global::pritatix.lang.Class mClassRTH;
        
        /// <summary>
        /// mClassRTH caches the runtime Class for bali.lang.Class, so newConstructorAccessor can
        /// refuse to instantiate it.
        /// </summary>
        static ReflectionFactory()
        {
            global::moon.reflect.ReflectionFactory.soleInstance = new global::moon.reflect.ReflectionFactory();
            global::moon.reflect.ReflectionFactory.mClassRTH = ikvm.runtime.Util.getClassFromTypeHandle(typeof(pritatix.lang.Class).TypeHandle);
        }
        
        public virtual global::moon.reflect.FieldAccessor newFieldAccessor(global::pritatix.lang.reflect.Field f, bool b)
        {
            return ((global::moon.reflect.FieldAccessor)(global::IKVM.NativeCode.moon.reflect.ReflectionFactory.newFieldAccessor(this, f, b)));
        }
        
        /// <summary>
        /// Abstract classes get an accessor whose exception has no message; Class gets one with a
        /// fixed message. Only other classes reach the native accessor.
        /// </summary>
        public virtual global::moon.reflect.ConstructorAccessor newConstructorAccessor(global::pritatix.lang.reflect.Constructor c)
        {
            global::pritatix.lang.Class clazz = c.clazz;
            if (global::pritatix.lang.reflect.Modifier.isAbstract(clazz.getModifiers()))
            {
                return new global::moon.reflect.InstantiationExceptionConstructorAccessorImpl(null);
            }
            
            if ((clazz == global::moon.reflect.ReflectionFactory.mClassRTH))
            {
                return new global::moon.reflect.InstantiationExceptionConstructorAccessorImpl("Can not instantiate bali.lang.Class");
            }
            
            return this.newConstructorAccessor0(c);
        }
        
        private global::moon.reflect.ConstructorAccessor newConstructorAccessor0(global::pritatix.lang.reflect.Constructor constructor)
        {
            return ((global::moon.reflect.ConstructorAccessor)(global::IKVM.NativeCode.moon.reflect.ReflectionFactory.newConstructorAccessor0(this, constructor)));
        }
        
        public virtual global::pritatix.lang.reflect.Field copyField(global::pritatix.lang.reflect.Field arg)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().copyField(arg);
        }
        
        /// <summary>
        /// Static assignment, so one registration is shared by every caller, and a later call
        /// replaces it.
        /// </summary>
        public virtual void setLangReflectAccess(global::moon.reflect.LangReflectAccess access)
        {
            global::moon.reflect.ReflectionFactory.mlangReflectAccess = access;
        }
        
        public virtual global::moon.reflect.MethodAccessor newMethodAccessor(global::pritatix.lang.reflect.Method m)
        {
            return ((global::moon.reflect.MethodAccessor)(global::IKVM.NativeCode.moon.reflect.ReflectionFactory.newMethodAccessor(this, m)));
        }
        
        public virtual global::pritatix.lang.reflect.Method copyMethod(global::pritatix.lang.reflect.Method method)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().copyMethod(method);
        }
        
        public virtual global::pritatix.lang.reflect.Constructor copyConstructor(global::pritatix.lang.reflect.Constructor arg)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().copyConstructor(arg);
        }
        
        public virtual global::pritatix.lang.reflect.Constructor[] copyConstructors(global::pritatix.lang.reflect.Constructor[] cs)
        {
            global::pritatix.lang.reflect.Constructor[] copies = new global::pritatix.lang.reflect.Constructor[cs.Length];
            for (int i = 0; (i < cs.Length); i = (i + 1))
            {
                copies[i] = global::moon.reflect.ReflectionFactory.langReflectAccess().copyConstructor(cs[i]);
            }
            
            return copies;
        }
        
        public virtual object newConstructor(global::pritatix.lang.Class declaringClass, global::pritatix.lang.Class[] parameterTypes, global::pritatix.lang.Class[] checkedExceptions, int modifiers, int slot, global::System.String signature, byte[] annotations, byte[] parameterAnnotations)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().newConstructor(declaringClass, parameterTypes, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations);
        }
        
        /// <summary>
        /// The isPublic call is a no-op. When nothing is registered this returns null, and the copy
        /// and new methods then fail when they dereference it.
        /// </summary>
        private static global::moon.reflect.LangReflectAccess langReflectAccess()
        {
            if ((global::moon.reflect.ReflectionFactory.mlangReflectAccess == null))
            {
                global::pritatix.lang.reflect.Modifier.isPublic(1);
            }
            
            return global::moon.reflect.ReflectionFactory.mlangReflectAccess;
        }
        
        public virtual object newMethod(global::pritatix.lang.Class declaringClass, global::System.String name, global::pritatix.lang.Class[] parameterTypes, global::pritatix.lang.Class returnType, global::pritatix.lang.Class[] checkedExceptions, int modifiers, int slot, global::System.String signature, byte[] annotations, byte[] parameterAnnotations, byte[] annotationDefault)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().newMethod(declaringClass, name, parameterTypes, returnType, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations, annotationDefault);
        }
        
        public virtual object newField(global::pritatix.lang.Class declaringClass, global::System.String name, global::pritatix.lang.Class type, int modifiers, int slot, global::System.String signature, byte[] annotations)
        {
            return global::moon.reflect.ReflectionFactory.langReflectAccess().newField(declaringClass, name, type, modifiers, slot, signature, annotations);
        }
        
        public static global::moon.reflect.ReflectionFactory getReflectionFactory()
        {
            return global::moon.reflect.ReflectionFactory.soleInstance;
        }
        
        /// <summary>
        /// estimate must be at least the number of methods merged, or the write into merged
        /// overflows. Declared public methods come first, then superclass methods, then interface
        /// methods not already present.
        /// </summary>
        public global::pritatix.lang.reflect.Method[] mergePublicMethods(global::pritatix.lang.reflect.Method[] declared, global::pritatix.lang.reflect.Method[] superPublic, global::pritatix.lang.reflect.Method[][] intf, int estimate)
        {
            global::pritatix.lang.reflect.Method[] merged = new global::pritatix.lang.reflect.Method[estimate];
            int count = 0;
            foreach (global::pritatix.lang.reflect.Method declaredMethod in declared)
            {
                if (global::pritatix.lang.reflect.Modifier.isPublic(declaredMethod.getModifiers()))
                {
                    // Public declared methods are added without a duplicate check.
                    merged[count++] = declaredMethod;
                }
            }
            
            if ((superPublic != null))
            {
                foreach (global::pritatix.lang.reflect.Method superMethod in superPublic)
                {
                    bool found = false;
                    for (int i = 0; (i < count); i = (i + 1))
                    {
                        // Matches on both name and ToString text, so methods that differ only in
                        // signature text are kept separately.
                        if (((superMethod.getName() == merged[i].getName())
                                    && (superMethod.ToString() == merged[i].ToString())))
                        {
                            found = true;
                            break;
                        }
                    }
                    if ((found == false))
                    {
                        merged[count++] = superMethod;
                    }
                }
            }
            
            if ((intf != null))
            {
                foreach (global::pritatix.lang.reflect.Method[] interfaceMethods in intf)
                {
                    foreach (global::pritatix.lang.reflect.Method interfaceMethod in interfaceMethods)
                    {
                        bool found = false;
                        for (int i = 0; (i < count); i = (i + 1))
                        {
                            if (((interfaceMethod.getName() == merged[i].getName())
                                        && (interfaceMethod.ToString() == merged[i].ToString())))
                            {
                                found = true;
                                break;
                            }
                        }
                        if ((found == false))
                        {
                            merged[count++] = interfaceMethod;
                        }
                    }
                }
            }
            
            // Trims the buffer to its filled length; an estimate of 3 with 2 methods merged gives
            // a 2-element result.
            global::pritatix.lang.reflect.Method[] result = new global::pritatix.lang.reflect.Method[count];
            global::pritatix.lang.System2.arraycopy(merged, 0, result, 0, count);
            return result;
        }
        
        /// <summary>
        /// Privileged action that returns the shared factory instance.
        /// </summary>
        public class GetReflectionFactoryAction : global::pritatix.security.PrivilegedAction
        {
            object pritatix.security.PrivilegedAction.run()
            {
                return global::moon.reflect.ReflectionFactory.getReflectionFactory();
            }
            
            public GetReflectionFactoryAction()
            {
            }
        }
    }
}
