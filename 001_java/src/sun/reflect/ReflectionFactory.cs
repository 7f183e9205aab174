/*
 * Single shared factory that builds and copies reflection objects. The static constructor creates
 * the instance that getReflectionFactory returns and caches the Class for java.lang.Class. Field,
 * method and constructor accessors come from native code, except that abstract classes and
 * java.lang.Class get an accessor that always throws. The copy and new* methods forward to a
 * LangReflectAccess, which must first be supplied through setLangReflectAccess. mergePublicMethods
 * combines public method arrays and drops entries whose name and string form match one already
 * kept.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class ReflectionFactory
    {
        private static global::sun.reflect.ReflectionFactory soleInstance;
        
        /// <summary>
        /// Static, so the value set through any instance is seen by every call on the shared
        /// factory.
        /// </summary>
        private static global::sun.reflect.LangReflectAccess mlangReflectAccess;
        
        private static global::java.lang.Class mClassRTH;
        
        /// <summary>
        /// mClassRTH caches the runtime Class for java.lang.Class, so newConstructorAccessor can
        /// refuse to instantiate it.
        /// </summary>
        static ReflectionFactory()
        {
            global::sun.reflect.ReflectionFactory.soleInstance = new global::sun.reflect.ReflectionFactory();
            global::sun.reflect.ReflectionFactory.mClassRTH = ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.Class).TypeHandle);
        }
        
        public virtual global::sun.reflect.FieldAccessor newFieldAccessor(global::java.lang.reflect.Field f, bool b)
        {
            // The factory passes itself and both arguments to native code and casts the result.
            return ((global::sun.reflect.FieldAccessor)(global::IKVM.NativeCode.sun.reflect.ReflectionFactory.newFieldAccessor(this, f, b)));
        }
        
        public virtual global::sun.reflect.ConstructorAccessor newConstructorAccessor(global::java.lang.reflect.Constructor c)
        {
            global::java.lang.Class clazz = c.clazz;
            // The abstract check runs first. Any abstract class, even one with an accessible
            // constructor, gets an accessor that throws InstantiationException with no message.
            if (global::java.lang.reflect.Modifier.isAbstract(clazz.getModifiers()))
            {
                return new global::sun.reflect.InstantiationExceptionConstructorAccessorImpl(null);
            }
            
            // Reference comparison against the Class cached by the static constructor.
            // Instantiating java.lang.Class fails with a fixed message.
            if ((clazz == global::sun.reflect.ReflectionFactory.mClassRTH))
            {
                return new global::sun.reflect.InstantiationExceptionConstructorAccessorImpl("Can not instantiate java.lang.Class");
            }
            
            // Only concrete classes other than Class reach the native accessor.
            return this.newConstructorAccessor0(c);
        }
        
        private global::sun.reflect.ConstructorAccessor newConstructorAccessor0(global::java.lang.reflect.Constructor constructor)
        {
            return ((global::sun.reflect.ConstructorAccessor)(global::IKVM.NativeCode.sun.reflect.ReflectionFactory.newConstructorAccessor0(this, constructor)));
        }
        
        public virtual global::java.lang.reflect.Field copyField(global::java.lang.reflect.Field field)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().copyField(field);
        }
        
        public virtual void setLangReflectAccess(global::sun.reflect.LangReflectAccess access)
        {
            global::sun.reflect.ReflectionFactory.mlangReflectAccess = access;
        }
        
        public virtual global::sun.reflect.MethodAccessor newMethodAccessor(global::java.lang.reflect.Method m)
        {
            return ((global::sun.reflect.MethodAccessor)(global::IKVM.NativeCode.sun.reflect.ReflectionFactory.newMethodAccessor(this, m)));
        }
        
        public virtual global::java.lang.reflect.Method copyMethod(global::java.lang.reflect.Method method)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().copyMethod(method);
        }
        
        public virtual global::java.lang.reflect.Constructor copyConstructor(global::java.lang.reflect.Constructor constructor)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().copyConstructor(constructor);
        }
        
        /// <summary>
        /// Builds a new array of the same length and copies each constructor separately through
        /// LangReflectAccess. An empty input gives an empty array.
        /// </summary>
        public virtual global::java.lang.reflect.Constructor[] copyConstructors(global::java.lang.reflect.Constructor[] cs)
        {
            global::java.lang.reflect.Constructor[] copies = new global::java.lang.reflect.Constructor[cs.Length];
            for (int i = 0; (i < cs.Length); i = (i + 1))
            {
                copies[i] = global::sun.reflect.ReflectionFactory.langReflectAccess().copyConstructor(cs[i]);
            }
            
            return copies;
        }
        
        public virtual object newConstructor(global::java.lang.Class declaringClass, global::java.lang.Class[] parameterTypes, global::java.lang.Class[] checkedExceptions, int modifiers, int slot, global::System.String signature, byte[] annotations, byte[] parameterAnnotations)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().newConstructor(declaringClass, parameterTypes, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations);
        }
        
        /// <summary>
        /// Returns whatever setLangReflectAccess last stored. Every copy and new* method
        /// dereferences it, so it has to be set before any of them is called.
        /// </summary>
        private static global::sun.reflect.LangReflectAccess langReflectAccess()
        {
            if ((global::sun.reflect.ReflectionFactory.mlangReflectAccess == null))
            {
                global::java.lang.reflect.Modifier.isPublic(1);
            }
            
            return global::sun.reflect.ReflectionFactory.mlangReflectAccess;
        }
        
        public virtual object newMethod(global::java.lang.Class declaringClass, global::System.String name, global::java.lang.Class[] parameterTypes, global::java.lang.Class returnType, global::java.lang.Class[] checkedExceptions, int modifiers, int slot, global::System.String signature, byte[] annotations, byte[] parameterAnnotations, byte[] annotationDefault)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().newMethod(declaringClass, name, parameterTypes, returnType, checkedExceptions, modifiers, slot, signature, annotations, parameterAnnotations, annotationDefault);
        }
        
        public virtual object newField(global::java.lang.Class declaringClass, global::System.String name, global::java.lang.Class type, int modifiers, int slot, global::System.String signature, byte[] annotations)
        {
            return global::sun.reflect.ReflectionFactory.langReflectAccess().newField(declaringClass, name, type, modifiers, slot, signature, annotations);
        }
        
        /// <summary>
        /// Returns the instance created in the static constructor, the same object on every call.
        /// </summary>
        public static global::sun.reflect.ReflectionFactory getReflectionFactory()
        {
            return global::sun.reflect.ReflectionFactory.soleInstance;
        }
        
        /// <summary>
        /// Keeps all public declared methods first, then adds superclass and interface methods
        /// whose getName and ToString both differ from every method kept so far. Example: declared
        /// [public foo, private bar] and superPublic [foo with equal strings, baz] give [foo, baz].
        /// </summary>
        public global::java.lang.reflect.Method[] mergePublicMethods(global::java.lang.reflect.Method[] declared, global::java.lang.reflect.Method[] superPublic, global::java.lang.reflect.Method[][] intf, int estimate)
        {
            // estimate must be at least the number of methods kept, or the writes below index past
            // the end of this array.
            global::java.lang.reflect.Method[] merged = new global::java.lang.reflect.Method[estimate];
            int count = 0;
            // declared is not null-checked, and its own entries are not compared with each other.
            foreach (global::java.lang.reflect.Method declaredMethod in declared)
            {
                if (global::java.lang.reflect.Modifier.isPublic(declaredMethod.getModifiers()))
                {
                    merged[count++] = declaredMethod;
                }
            }
            
            // superPublic may be null. Each candidate is checked against every method kept so far
            // with a linear scan.
            if ((superPublic != null))
            {
                foreach (global::java.lang.reflect.Method superMethod in superPublic)
                {
                    bool found = false;
                    for (int i = 0; (i < count); i = (i + 1))
                    {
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
            
            // intf may be null. Interface candidates are also checked against methods added from
            // earlier interfaces, so a method shared by two interfaces is kept once.
            if ((intf != null))
            {
                foreach (global::java.lang.reflect.Method[] interfaceMethods in intf)
                {
                    foreach (global::java.lang.reflect.Method interfaceMethod in interfaceMethods)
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
            
            // Trims the oversized working array to the number of methods actually kept.
            global::java.lang.reflect.Method[] result = new global::java.lang.reflect.Method[count];
            global::java.lang.System2.arraycopy(merged, 0, result, 0, count);
            return result;
        }
        
        /// <summary>
        /// Privileged action whose run, implemented explicitly for PrivilegedAction, returns the
        /// shared factory instance.
        /// </summary>
        public class GetReflectionFactoryAction : global::java.security.PrivilegedAction
        {
            object java.security.PrivilegedAction.run()
            {
                return global::sun.reflect.ReflectionFactory.getReflectionFactory();
            }
            
            public GetReflectionFactoryAction()
            {
            }
        }
    }
}
