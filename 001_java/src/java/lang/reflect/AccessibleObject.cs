/*
 * Provides reflection helpers: an accessibility flag with a shared reflection factory, array
 * access by reflection, and a reflective constructor. AccessibleObject's static constructor
 * obtains the factory once, and Constructor later asks it for accessors. Array adds no logic of
 * its own and hands every call to the native array helper. A Constructor keeps the metadata it was
 * built with and gets a ConstructorAccessor on its first newInstance call. Constructors made by
 * copy point back to their source through root, so the first accessor created anywhere in that
 * chain is stored upward and reused.
 */
namespace java.lang.reflect
{
    using Java.runtime;

    public class AccessibleObject : Object, AnnotatedElement
    {
        /// <summary>
        /// Set once in the static constructor and shared by every subclass. Constructor uses it to
        /// build an accessor when no root already holds one.
        /// </summary>
        internal static readonly sun.reflect.ReflectionFactory reflectionFactory;

        /// <summary>
        /// Holds the last flag that setAccessible(bool) accepted. A refused request leaves the
        /// earlier value in place.
        /// </summary>
        internal bool @override;

        static AccessibleObject()
        {
            // doPrivileged runs the factory action with this class's own privileges, not those of
            // whichever caller first triggers static initialization.
            reflectionFactory = 
                (sun.reflect.ReflectionFactory)
                    java.security.AccessController.doPrivileged(new sun.reflect.ReflectionFactory.GetReflectionFactoryAction());
        }

        public static void setAccessible(AccessibleObject[] array, bool flag)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccssibleObject", "setAccessible([],bool)");
        }

        /// <summary>
        /// Making the constructor of Class accessible is refused. Setting false is always allowed,
        /// and so is any other member.
        /// </summary>
        public void setAccessible(bool flag)
        {
            // The declaring class is compared by reference with the Class object for the Class
            // type.
            if (flag && this is Constructor && (object)((Constructor)this).getDeclaringClass() == (object)ikvm.runtime.Util.getClassFromTypeHandle(typeof(Class).TypeHandle))
            {
                // The throw comes before the field write, so a refused call never sets @override
                // to true.
                throw new SecurityException("you cannot make the constructor of java.lang.Class accessible");
            }
            else
            {
                @override = flag;
            }
        }

        public bool isAccessible()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccssibleObject", "isAccessible");
        }

        public virtual java.lang.annotation.Annotation getAnnotation(Class c)
        {
            // A null class is rejected with its own NullPointerException message before any other
            // work.
            if (c == null)
                throw new NullPointerException("given class is null");
            else
                throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccessibleObject", "getAnnotation(Class)", "The method or operation is not implemented.");
        }

        public virtual java.lang.annotation.Annotation[] getAnnotations()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccessibleObject", "getAnnotations", "The method or operation is not implemented.");
        }

        public virtual java.lang.annotation.Annotation[] getDeclaredAnnotations()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccessibleObject", "getDeclaredAnnotations", "The method or operation is not implemented.");
        }

        public bool isAnnotationPresent(Class c)
        {
            // The null check mirrors getAnnotation, so both methods report a null argument the
            // same way.
            if (c == null)
                throw new NullPointerException("given class is null");
            else
                throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.AccessibleObject", "isAnnotationPresent(Class)", "The method or operation is not implemented.");
        }

        public AccessibleObject()
        {
        }
    }

    /// <summary>
    /// Holds only static methods that pass their arguments straight to the native array helper.
    /// This class adds no type, index or null checks, so all such failures come from that helper.
    /// </summary>
    public sealed class Array : Object
    {
        public static object newInstance(Class componentType, int length)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.newArray(componentType, length);
        }

        public static object newInstance(Class componentType, int[] dimensions)
        {
            // The dimensions array is passed through unchanged and not copied here.
            return IKVM.NativeCode.java.lang.reflect.Array.multiNewArray(componentType, dimensions);
        }

        public static int getLength(object array)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getLength(array);
        }

        public static object get(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.get(array, index);
        }

        public static bool getBoolean(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getBoolean(array, index);
        }

        public static byte getByte(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getByte(array, index);
        }

        public static char getChar(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getChar(array, index);
        }

        public static short getShort(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getShort(array, index);
        }

        public static int getInt(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getInt(array, index);
        }

        public static long getLong(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getLong(array, index);
        }

        public static float getFloat(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getFloat(array, index);
        }

        public static double getDouble(object array, int index)
        {
            return IKVM.NativeCode.java.lang.reflect.Array.getDouble(array, index);
        }

        public static void set(object array, int index, object value)
        {
            IKVM.NativeCode.java.lang.reflect.Array.set(array, index, value);
        }

        public static void setBoolean(object array, int index, bool z)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setBoolean(array, index, z);
        }

        public static void setByte(object array, int index, byte b)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setByte(array, index, b);
        }

        public static void setChar(object array, int index, char c)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setChar(array, index, c);
        }

        public static void setShort(object array, int index, short s)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setShort(array, index, s);
        }

        public static void setInt(object array, int index, int i)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setInt(array, index, i);
        }

        public static void setLong(object array, int index, long l)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setLong(array, index, l);
        }

        public static void setFloat(object array, int index, float f)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setFloat(array, index, f);
        }

        public static void setDouble(object array, int index, double d)
        {
            IKVM.NativeCode.java.lang.reflect.Array.setDouble(array, index, d);
        }

        public Array()
        {
        }
    }

    /// <summary>
    /// Reflective constructor. Copies share one root, and an accessor created for any copy is
    /// pushed up the root chain so it can be reused.
    /// </summary>
    public sealed class Constructor : AccessibleObject, Member
    {
        /// <summary>
        /// Stays null until the first newInstance, unless copy already passed it in from the source
        /// constructor. Once set, every later call reuses it.
        /// </summary>
        private sun.reflect.ConstructorAccessor constructorAccessor;
        /// <summary>
        /// Only copy sets this, on the new object. A constructor built directly keeps a null root
        /// and asks the factory itself.
        /// </summary>
        private Constructor root;
        internal Class clazz;
        private int slot;
        private Class[] parameterTypes;
        private Class[] exceptionTypes;
        private int modifiers;
        [System.NonSerialized]
        private string signature;
        private byte[] annotations;
        private byte[] parameterAnnotations;

        /// <summary>
        /// The arrays are stored as given, without cloning. Callers must not change them
        /// afterwards, because getParameterTypes and Equals read these same references.
        /// </summary>
        internal Constructor(
            Class iClass,
            Class[] iParameterTypes,
            Class[] iExceptionTypes,
            int iModifiers,
            int iSlot,
            string iSignature,
            byte[] iAnnotations,
            byte[] iParameterAnnotations)
        {
            clazz = iClass;
            parameterTypes = iParameterTypes;
            exceptionTypes = iExceptionTypes;
            modifiers = iModifiers;
            slot = iSlot;
            signature = iSignature;
            annotations = iAnnotations;
            parameterAnnotations = iParameterAnnotations;
        }

        public Class getDeclaringClass()
        {
            return clazz;
        }

        /// <summary>
        /// Returns a clone, so callers cannot change the stored parameter types.
        /// </summary>
        public Class[] getParameterTypes()
        {
            // The clone is shallow: the array is new, but its Class objects are the same
            // instances.
            return (Class[])parameterTypes.Clone();
        }

        /// <summary>
        /// The accessor is fetched lazily on first use, taken from the root if it has one, so
        /// repeated calls skip the factory.
        /// </summary>
        public object newInstance(object[] initargs)
        {
            if (constructorAccessor == null)
            {
                acquireConstructorAccessor();
            }
            // For example, on the first call for a copy whose root already holds an accessor,
            // acquireConstructorAccessor takes that accessor and no factory call happens. Every
            // later call on that copy skips straight to this line.
            return constructorAccessor.newInstance(initargs);
        }

        public int getModifiers()
        {
            return modifiers;
        }

        public string getName()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Constructor", "getName");
        }

        public bool isSynthetic()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Constructor", "isSynthetic");
        }

        public Class[] getExceptionTypes()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Constructor", "getExceptionTypes");
        }

        [IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object obj)
        {
            // Two constructors are equal when they share a declaring class and have the same
            // parameter Class objects, compared by identity in order; exception types and
            // modifiers are not compared.
            if (obj != null && obj is Constructor)
            {
                Constructor other = (Constructor)obj;
                // Comparing by identity relies on one Class object existing per type.
                if ((object)getDeclaringClass() == (object)other.getDeclaringClass())
                {
                    // Avoid unnecessary cloning
                    Class[] params1 = parameterTypes;
                    Class[] params2 = other.parameterTypes;
                    // Lists of different lengths fall through to false. For example, (int) and
                    // (int, int) differ even though their first types match.
                    if (params1.Length == params2.Length)
                    {
                        for (int i = 0; i < params1.Length; i++)
                        {
                            // The first position with a mismatch returns false at once, and the
                            // remaining entries are not checked.
                            if ((object)params1[i] != (object)params2[i])
                                return false;
                        }
                        // Two parameterless constructors of the same class also reach this line
                        // and compare equal.
                        return true;
                    }
                }
            }
            return false;
        }

        [IKVM.Attributes.NameSig("hashCode", "()I")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override int GetHashCode()
        {
            // Uses the declaring class name alone, so all constructors of one class hash alike,
            // which stays consistent with Equals.
            return getDeclaringClass().getName().GetHashCode();
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.reflect.Constructor", "ToSting");
        }

        private void acquireConstructorAccessor()
        {
            // tmp stays null when there is no root or the root holds no accessor yet. Both cases
            // lead to the factory branch.
            sun.reflect.ConstructorAccessor tmp = null;
            // Reuses the accessor the root already holds. The setter below also stores a new
            // accessor on the root, so later copies share it.
            if (root != null) tmp = root.Constructor_Accessor;
            if (tmp != null)
            {
                // The field is written directly here because the accessor already belongs to the
                // root, so there is nothing to push upward.
                constructorAccessor = tmp;
            }
            else
            {
                // This assignment goes through the property, not the field, so the setter also
                // stores the accessor on root and then on root's root. For a copy of a copy, one
                // factory call fills all three objects.
                Constructor_Accessor = AccessibleObject.reflectionFactory.newConstructorAccessor(this);
            }
        }

        internal sun.reflect.ConstructorAccessor Constructor_Accessor
        {
            get { return constructorAccessor; }
            // Assigning null here would clear the accessor on every ancestor too, because the
            // value travels up the chain unchanged.
            set
            {
                constructorAccessor = value;
                // The recursion stops at the first constructor with a null root, which is the one
                // built directly rather than by copy.
                if (root != null) root.Constructor_Accessor = value;
            }
        }

        /// <summary>
        /// The new copy shares the parameter and exception arrays with this constructor, so they
        /// must never be changed in place.
        /// </summary>
        internal Constructor copy()
        {
            // Every constructor argument is passed through from this object, so the copy has the
            // same declaring class, slot, signature and annotation bytes.
            Constructor res = new Constructor(clazz,
                                              parameterTypes,
                                              exceptionTypes,
                                              modifiers,
                                              slot,
                                              signature,
                                              annotations,
                                              parameterAnnotations);
            // Links the copy to this constructor so the accessor is created once and shared by
            // every copy.
            res.root = this;
            // Might as well eagerly propagate this if already present
            res.constructorAccessor = constructorAccessor;
            // The copy's accessor can still be null here; it is then filled on first use through
            // the root link.
            return res;
        }
    }
}
