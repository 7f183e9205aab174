/*
 * Implements the runtime class object that reflection, resource lookup and enum support are built
 * on. Most queries delegate to static helpers in IKVM.NativeCode.java.lang.Class. Their field,
 * method and constructor arrays are cached lazily in the underscore fields, where null means not
 * yet computed. Public methods and fields are gathered recursively from the superclass and
 * interfaces, and each class caches its own result. Results are mostly copied through
 * ReflectionFactory, but getConstructors, getPublicMethods and getPublicFields return their cached
 * arrays directly. MethodArray is a growable method buffer with duplicate checks and hole removal.
 */
using global::java.lang.reflect;
using global::sun.reflect;
using global::Java.runtime;
using global::IKVM.Attributes;

namespace java.lang {
    public sealed class Class: Object, java.io.Serializable {

        /// <summary>
        /// Filled on the first getName call from getName0 and reused afterwards; if getName0
        /// returns null it stays null and is fetched again on every call.
        /// </summary>
        private string name;
        private object constantPool;
        private java.security.ProtectionDomain pd;

        private static ReflectionFactory reflectionFactory;
        private static bool useCaches;

        private Constructor[] publicConstructors;

        private Method[] publicMethods;

        private Constructor[] declaredConstructors;

        private Method[] declaredPublicMethods;

        private Method[] declaredMethods;

        public object mObj;
        /// <summary>
        /// Holds this class's IKVM.Internal.TypeWrapper; isArray casts it directly, so it must hold
        /// a TypeWrapper before isArray is called.
        /// </summary>
        internal object typeWrapper;
        /// <summary>
        /// Lazy caches for the reflection queries: null means not computed yet, and once set each
        /// array is reused for the life of this Class object.
        /// </summary>
        private Constructor[] _declaredConstructors;
        private Constructor _defaultConstructor;
        private Constructor[] _publicConstructors;
        private Field[] _publicFields;
        private Field[] _declaredFields;
        private Method[] _publicMethods;
        private Method[] _declaredMethods;

        /// <summary>
        /// Captured once when the type is initialized, so the one-argument forName resolves every
        /// name through this same loader, whoever calls it.
        /// </summary>
        private static ClassLoader callerClassLoader = ClassLoader.getCallerClassLoader();

        /// <summary>
        /// The class of a CLR type, so a typeof expression stands where a class literal is expected.
        /// </summary>
        public static implicit operator Class(global::System.Type type) => ikvm.runtime.Util.getFriendlyClassFromType(type);

        /// <summary>
        /// Looks the class up by name on every access through the one-argument forName, so a failed
        /// lookup surfaces as ClassNotFoundException.
        /// </summary>
        public static Class @class => forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class");

        /** store the temporary assembly. */
        public static global::System.Reflection.Assembly mTempAssembly = null;

        static Class() {
            useCaches = true;
        }

        private Class() {
        }

        /// <summary>
        /// Initializes the found class and catches any exception from forName0, replacing it with a
        /// ClassNotFoundException whose message is "Class not found:" followed by the name; the
        /// original exception is not kept.
        /// </summary>
        public static Class forName(string name) {

            try {
                return (Class)IKVM.NativeCode.java.lang.Class.forName0(name, true, callerClassLoader);
            } catch (global::System.Exception) {
                throw new java.lang.ClassNotFoundException("Class not found:" + name);
            }
        }


        /// <summary>
        /// Unlike the one-argument form, exceptions from forName0 reach the caller unchanged, and
        /// the caller chooses the loader and whether to initialize.
        /// </summary>
        public static Class forName(string name, bool initialize, ClassLoader loader) {
            return (Class)IKVM.NativeCode.java.lang.Class.forName0(name, initialize, loader);
        }

        public bool desiredAssertionStatus() {
            return IKVM.NativeCode.java.lang.Class.desiredAssertionStatus0(this);
        }

        public Class[] getClasses() => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getClasses()");


        public Class getComponentType() {
            return (Class)IKVM.NativeCode.java.lang.Class.getComponentType(this);
        }

        public java.lang.Package getPackage() {
            return java.lang.Package.getPackage(this);
        }

        public int getModifiers() {
            return IKVM.NativeCode.java.lang.Class.getModifiers(this);
        }

        public string getName() {
            if (name == null) this.name = IKVM.NativeCode.java.lang.Class.getName0(this);
            return name;
        }

        /// <summary>
        /// Tries up to four manifest resource keys and stops at the first hit. First the static
        /// mTempAssembly, under the class name with "cli." removed, a dot and the file name. Then
        /// the calling assembly under "ikvm__", the package with dots turned into "!", another "!"
        /// and the file name. Then "ikvm__" plus the path with "/" turned into "!", and then that
        /// path alone. For class a.b.C and file x/y.txt the second key is "ikvm__a!b!x/y.txt" and
        /// the third is "ikvm__x!y.txt".
        /// </summary>
        public java.io.InputStream getResourceAsStream(string iFilename)
        {
            global::System.IO.Stream resourcestream = null;

            /* if temporary assembly is set, lets handle it first */
            if (mTempAssembly != null)
            {
                resourcestream = mTempAssembly.GetManifestResourceStream(this.getName().Replace("cli.", "") + "." + iFilename);
            }

            /* as assembly might be the current one, we might find it */
            if (resourcestream == null)
            {
                // GetCallingAssembly gives the assembly whose code called this method; the last
                // three keys are looked up there.
                global::System.Reflection.Assembly myAssembly = global::System.Reflection.Assembly.GetCallingAssembly();
                // Skipped when the class name has no dot, because LastIndexOf returns -1 then.
                resourcestream = this.getName().LastIndexOf(".") < 0 ? null : myAssembly.GetManifestResourceStream("ikvm__" + this.getName().Substring(0, this.getName().LastIndexOf(".")).Replace(".", "!") + "!" + iFilename);

                /* resource is not found, so may be we can look into the complete resource pool of the calling assembly */
                if (resourcestream == null)
                {
                    // A leading slash is dropped before the path-based keys, so "/x.txt" and
                    // "x.txt" find the same resource.
                    if (iFilename.StartsWith("/"))
                    {
                        iFilename = iFilename.Substring(1);
                    }

                    resourcestream = myAssembly.GetManifestResourceStream("ikvm__" + iFilename.Replace("/", "!"));
                    if (resourcestream == null)
                    {
                        resourcestream = myAssembly.GetManifestResourceStream(iFilename.Replace("/", "!"));
                        // All four keys failed, so a MissingResourceException is raised whose key
                        // is the class name without "cli." joined to the file name by a dot.
                        if (resourcestream == null)
                        {
                            /* again nothing, so the resource is missing */
                            throw new java.util.MissingResourceException("Resource '" + this.getName().Replace("cli.", "") + "." + iFilename + "' is missing", this.getName().Replace("cli.", "") + "." + iFilename, "");
                        }
                    }
                }
            }


            // Decodes the stream into a char buffer sized by the stream's Length. Slots the reader
            // does not fill stay '\0', and the next loop strips them along with any real trailing
            // zeros.
            global::System.IO.StreamReader reader = new global::System.IO.StreamReader(resourcestream);
            char[] thechars = new char[resourcestream.Length];
            reader.Read(thechars, 0, (int)resourcestream.Length);

            /* we are looking for any trailing 0s */
            int padded = 0;
            // Counts '\0' chars back from the end until it meets a non-zero one. For a 10-slot
            // buffer ending in three zeros, padded is 3 and the string keeps the first 7 chars; an
            // all-zero buffer gives an empty string.
            for (; padded < resourcestream.Length; padded++)
            {
                if (thechars[((int)resourcestream.Length) - padded - 1] != 0)
                {
                    break;
                }
            }

            string done = java.lang.String.newhelper(thechars, 0, (int)resourcestream.Length - padded);

            /* if string contains special marker, lets cut of the front (java appedend) */
            java.io.InputStream objecttoget;

            // When the "@BaliRes@" marker occurs, the text up to and including its first
            // occurrence is dropped, 9 being the marker's length, so "head@BaliRes@body" yields
            // "body". In both branches the remaining chars become bytes through
            // StringConvertCharArrayToByteArray and are served from a ByteArrayInputStream.
            if (done.IndexOf("@BaliRes@") > -1)
            {
                objecttoget = new java.io.ByteArrayInputStream(classesToRemove.Runtime.StringConvertCharArrayToByteArray(done.Substring(done.IndexOf("@BaliRes@") + 9).ToCharArray()));

            } else
            {
                objecttoget = new java.io.ByteArrayInputStream(classesToRemove.Runtime.StringConvertCharArrayToByteArray(done.ToCharArray()));
            }

            return objecttoget;
        }

        public Class getSuperclass() {
            return (Class)IKVM.NativeCode.java.lang.Class.getSuperclass(this);
        }

        public Class[] getInterfaces() {
            return (Class[])IKVM.NativeCode.java.lang.Class.getInterfaces(this);
        }

        public bool isInterface() {
            return IKVM.NativeCode.java.lang.Class.isInterface(this);
        }

        /// <summary>
        /// Needs both the modifier bit and a direct superclass of java.lang.Enum, so a subclass of
        /// an enum type fails the second test.
        /// </summary>
        public bool isEnum() => (getModifiers() & 16384) != 0 && (object)getSuperclass() == (object)ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.Enum).TypeHandle);

        public bool isPrimitive() {
            return IKVM.NativeCode.java.lang.Class.isPrimitive(this);
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.Modifiers(Modifiers.Public)]
        public override string ToString() => new StringBuilder().append((!this.isInterface() ? (!this.isPrimitive() ? "class " : "") : "interface ")).append(getName()).ToString();

        public override int GetHashCode() => base.GetHashCode();

        public bool isInstance(object obj) => IKVM.NativeCode.java.lang.Class.isInstance(this, obj);

        /// <summary>
        /// Linear search of the cached declared fields by exact name. The match is returned as a
        /// ReflectionFactory copy, so the cached root Field is not handed out. No match throws
        /// NoSuchFieldException carrying the name, and a null name fails in name.Equals.
        /// </summary>
        public Field getDeclaredField(string name) {

            foreach (Field field in java_getDeclaredFields())
            {
                if (name.Equals(field.getName()))
                {
                    return ReflectionFactory.getReflectionFactory().copyField(field);
                }
            }
            throw new java.lang.NoSuchFieldException(name.ToString());

        }

        /// <summary>
        /// Calls getDeclaredFields0 on every call instead of using the _declaredFields cache, then
        /// copies each element through the factory.
        /// </summary>
        public Field[] getDeclaredFields() {

            Field[] fields = (Field[])IKVM.NativeCode.java.lang.Class.getDeclaredFields0(this, false);
            Field[] copy = new Field[fields.Length];

            ReflectionFactory factory = getReflectionFactory();
            for (int i = 0; i < fields.Length; i++)
            {
                copy[i] = factory.copyField(fields[i]);
            }

            return copy;



        }

        /// <summary>
        /// Searches the cached public methods, which include inherited and interface methods, and
        /// copies the match; NoSuchMethodException from findMatchingMethod propagates.
        /// </summary>
        public Method getMethod(string name, params Class[] parameterTypes) => ReflectionFactory.getReflectionFactory().copyMethod(findMatchingMethod(getPublicMethods(), name, parameterTypes));

        /// <summary>
        /// Builds a fresh array of factory copies, so this method never hands out the cached
        /// _publicMethods array or its elements.
        /// </summary>
        public Method[] getMethods() {

            Method[] methods = getPublicMethods();
            Method[] copy = new Method[methods.Length];

            ReflectionFactory factory = getReflectionFactory();
            for (int i = 0; i < methods.Length; i++)
            {
                copy[i] = (Method)factory.copyMethod(methods[i]);
            }

            return copy;

        }

        public Method getDeclaredMethod(string name, Class[] parameterTypes) => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getDeclardMethod(name,parameterTypes)");

        public Method[] getDeclaredMethods() {
            // Fetches afresh with false as the second argument, whereas the cached
            // java_getDeclaredMethods passes true, so this method does not share that cache.
            Method[] methods = (Method[])IKVM.NativeCode.java.lang.Class.getDeclaredMethods0(this, false);
            Method[] copy = new Method[methods.Length];

            ReflectionFactory factory = getReflectionFactory();
            for (int i = 0; i < methods.Length; i++)
            {
                copy[i] = factory.copyMethod(methods[i]);
            }

            return copy;

        }

        public object[] getSigners() => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getSigners");


        /// <summary>
        /// Arrays recurse on the component type and append "[]", so a two-dimensional String array
        /// yields "String[][]". Otherwise the text after the last dot is kept. With no dot,
        /// LastIndexOf gives -1 and the whole name survives, and a nested name such as p.Outer$In
        /// yields "Outer$In".
        /// </summary>
        public string getSimpleName() {
            string returnstring = "";
            if (this.isArray())
            {
                returnstring = this.getComponentType().getSimpleName() + "[]";
            } else
            {
                string name = getName();
                returnstring = getName().Substring(name.LastIndexOf(".") + 1, name.Length - (name.LastIndexOf(".") + 1));
            }
            return returnstring;
        }

        /// <summary>
        /// Searches getPublicFields, so public fields of the superclass chain and every field the
        /// interfaces report are found too. The match is copied, and no match throws
        /// NoSuchFieldException.
        /// </summary>
        public Field getField(string name)
        {
            foreach (var field in getPublicFields())
            {
                if (name.Equals(field.getName()))
                {
                    return getReflectionFactory().copyField(field);
                }
            }
            throw new java.lang.NoSuchFieldException(name.ToString());
        }

        public Field[] getFields() => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getFields()");

        /// <summary>
        /// getDeclaredConstructorInternal finds the exact parameter-type match or throws
        /// NoSuchMethodException, and the result is copied again before it is returned.
        /// </summary>
        public Constructor getDeclaredConstructor(params Class[] parameterTypes) => ReflectionFactory.getReflectionFactory().copyConstructor(getDeclaredConstructorInternal(parameterTypes));

        /// <summary>
        /// Copies the cached root constructors, as java_getDeclaredConstructors requires, so they
        /// are not handed out.
        /// </summary>
        public Constructor[] getDeclaredConstructors() => ReflectionFactory.getReflectionFactory().copyConstructors(java_getDeclaredConstructors());

        /// <summary>
        /// Returns the first public constructor whose parameter types match exactly, comparing each
        /// Class by reference. A constructor whose parameter types raise LinkageError is skipped.
        /// When nothing matches, the result is null rather than an exception.
        /// </summary>
        public Constructor getConstructor(params Class[] parameterTypes)
        {
            Constructor[] publicconstructors = java_getPublicConstructors();
            for (int i = 0; i < publicconstructors.Length; i++)
            {
                try
                {
                    if (isTypeMatches(parameterTypes, publicconstructors[i].getParameterTypes()))
                    {
                        return ReflectionFactory.getReflectionFactory().copyConstructor(publicconstructors[i]);
                    }
                }
                catch (LinkageError)
                {
                }
            }

            return null;
        }


        /// <summary>
        /// Returns the cached public-constructor array itself rather than a copy.
        /// </summary>
        public Constructor[] getConstructors() => java_getPublicConstructors();

        public string getCanonicalName() => getName();


        /// <summary>
        /// Anonymous means an enclosing method exists and the text after the last '$' is all
        /// digits: p.Outer$1 qualifies, p.Outer$1Local does not.
        /// </summary>
        public bool isAnonymousClass() => isLocalOrAnonymousClass() && isAllDigits(getName().Substring(getName().LastIndexOf("$") + 1));

        private static bool isAllDigits(string s)
        {
            // An empty suffix, as for a name ending in '$', counts as not all digits.
            if (s.Length == 0) return false;
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }


        /// <summary>
        /// True when there is an enclosing method and the class is not anonymous.
        /// </summary>
        public bool isLocalClass() => isLocalOrAnonymousClass() && !isAnonymousClass();


        /// <summary>
        /// A non-null result from getEnclosingMethod0 is the only test for a local or anonymous
        /// class.
        /// </summary>
        private bool isLocalOrAnonymousClass() => IKVM.NativeCode.java.lang.Class.getEnclosingMethod0(this) != null;


        public Class[] getDeclaredClasses() => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getDeclaredClasses");


        /// <summary>
        /// Resolves through this class's TypeWrapper and returns null when there is no declaring
        /// wrapper. It throws IllegalAccessError when the declaring wrapper is not accessible from
        /// this one, and IncompatibleClassChangeError when the declaring class does not list this
        /// one among its InnerClasses. A RetargetableJavaException from these steps is rethrown as
        /// its Java exception through ToJava.
        /// </summary>
        public Class getDeclaringClass()
        {
            object clazz;
            try
            {
                global::IKVM.Internal.TypeWrapper tw = global::IKVM.Internal.TypeWrapper.FromClass(this);
                global::IKVM.Internal.TypeWrapper TypeWrapper = tw.DeclaringTypeWrapper;
                if (TypeWrapper == null)
                {
                    return null;
                }
                if (!TypeWrapper.IsAccessibleFrom(tw))
                {
                    throw new IllegalAccessError(global::System.String.Format("tried to access class {0} from class {1}", TypeWrapper.Name, tw.Name));
                }
                // The declaring wrapper is finished before its InnerClasses list is read for the
                // consistency check.
                TypeWrapper.Finish();
                if (global::System.Array.IndexOf(TypeWrapper.InnerClasses, tw) == -1)
                {
                    throw new IncompatibleClassChangeError(global::System.String.Format("{0} and {1} disagree on InnerClasses attribute", TypeWrapper.Name, tw.Name));
                }
                clazz = TypeWrapper.ClassObject;
            }
            catch (global::IKVM.Internal.RetargetableJavaException x)
            {
                throw x.ToJava();
            }
            return (Class)clazz;
        }

        public java.net.URL getResource(string name) => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getResource(name)");


        /// <summary>
        /// A null loader from getClassLoader0 is passed back as null.
        /// </summary>
        public ClassLoader getClassLoader()
        {
            object loader = (ClassLoader)IKVM.NativeCode.java.lang.Class.getClassLoader0(this);
            if (loader == null)
            {
                return null;
            }
            return (ClassLoader)loader;
        }

        public bool isArray() {
            return ((global::IKVM.Internal.TypeWrapper)this.typeWrapper).IsArray;
        }

        [IKVM.Attributes.Signature("(Ljava/lang/Class<*>;)Z")]
        [IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Native)]
        public bool isAssignableFrom(Class c) {
            return IKVM.NativeCode.java.lang.Class.isAssignableFrom(this, c);
        }

        /// <summary>
        /// Relies on a public constructor with no parameters, found by getConstructor, and invokes
        /// it with null arguments.
        /// </summary>
        public object newInstance() => getConstructor(global::System.Array.Empty<Class>()).newInstance(null);


        public java.security.ProtectionDomain getProtectionDomain() => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "getProtectionDomain");


        /// <summary>
        /// Null always passes and is returned. Any other object must satisfy isInstance, or a
        /// ClassCastException without a message is thrown.
        /// </summary>
        public object cast(object obj)
        {
            if (obj != null && !isInstance(obj))
            {
                throw new ClassCastException();
            }
            return obj;
        }

        /// <summary>
        /// Null and empty arrays count as equal parameter lists. Otherwise the lengths must match
        /// and each pair of Class objects must be the same reference. So (null, []) and ([], null)
        /// are true, while (null, [int]) is false.
        /// </summary>
        private static bool isTypeMatches(Class[] t1, Class[] t2)
        {
            if (t1 == null)
            {
                return (t2 == null || t2.Length == 0);
            } else
            {
                if (t2 == null)
                {
                    return (t1 == null || t1.Length == 0);
                }

                if (t1.Length != t2.Length)
                {
                    return false;
                }
                for (int i = 0; i < t2.Length; i++)
                {
                    if (t1[i] != t2[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the methods in array order, matching by name and exact parameter types. A later
        /// match replaces the current one when its return type is assignable to the current one's:
        /// with a match returning Object, a later one returning String wins. Once a match exists,
        /// the first method from another declaring class ends the search, so methods of one
        /// declaring class must sit next to each other in the array.
        /// </summary>
        private static Method findMatchingMethod(Method[] methods, string methodName, Class[] argumentTypes)
        {
            Method res = null;

            for (int i = 0; i < methods.Length; i++)
            {
                Method method = methods[i];
                // bail early if we already have found a method and the
                // next one doesn't have the same declaring class
                if (res != null && res.getDeclaringClass() != method.getDeclaringClass())
                {
                    return res;
                }

                try
                {
                    if (methodName.Equals(method.getName()))
                    {
                        if (isTypeMatches(argumentTypes, method.getParameterTypes()))
                        {
                            if (res == null || res.getReturnType().isAssignableFrom(method.getReturnType()))
                            {
                                res = method;
                            }
                        }
                    }
                }
                catch (LinkageError)
                {
                    // an underlying class couldn't be resolved (because it was compiled
                    // from source and uses a new API or has been moved, for instance),
                    // so just ignore the method
                }
            }

            if (res == null)
            {
                throw new java.lang.NoSuchMethodException(methodName.ToString());
            }
            return res;
        }

        /** supporting method to search for a specific method based on method, parameter & return type */
        private static Method searchMethods(Method[] methodArray, string methodname, Class[] parameterArray)
        {
            // Takes the first method whose name and parameter array match under ArraysAreEqual and
            // stops there. The match is returned as a factory copy, or null when none is found.
            Method res = null;
            for (int i = 0; i < methodArray.Length; i++)
            {
                Method method = methodArray[i];

                if (method.getName() == methodname)
                {
                    /* parameter array types and return value */
                    object[] paramarray = parameterArray;
                    // test keeps the requested parameter types, while paramarray is reused for the
                    // candidate's own types.
                    object[] test = paramarray;
                    paramarray = method.getParameterTypes();

                    /* if equals, we have found a list and we will return the first item */
                    if (Class.ArraysAreEqual(test, paramarray))
                    {
                        if (res == null || res.getReturnType().isAssignableFrom(method.getReturnType()))
                        {
                            res = method;
                            break;
                        }
                    }
                }
            }


            if (res != null)
            {
                return getReflectionFactory().copyMethod(res);
            }

            return null;
        }

        /** support method to load a specific field at a defined field array */
        private Field findFieldatFieldArray(Field[] fieldArray, string fieldname)
        {
            /* loop thru all fields of the defart array */
            for (int i = 0; i < fieldArray.Length; i++)
            {
                // Null slots are skipped and names compare by string value. The first match comes
                // back as a factory copy, or null when none matches.
                if (fieldArray[i] != null && fieldArray[i].getName() == fieldname)
                {
                    /* found, return it */
                    return getReflectionFactory().copyField(fieldArray[i]);
                }
            }

            return null;
        }

        /* support method to retrieve the reflectionfactory in a save way */
        private static ReflectionFactory getReflectionFactory()
        {
            // Created on first use through AccessController.doPrivileged and kept in the static
            // field, which every Class instance shares for later calls.
            if (reflectionFactory == null)
            {
                reflectionFactory = (ReflectionFactory)java.security.AccessController.doPrivileged(new ReflectionFactory.GetReflectionFactoryAction());
            }
            return reflectionFactory;
        }

        /* support method to compare two objects array */
        private static bool ArraysAreEqual(object[] array1, object[] array2)
        {
            // Same null-versus-empty rules as isTypeMatches, with elements compared by reference:
            // ([a], [b]) is false unless a and b are the same object.
            if (array1 == null)
            {
                if (array2 != null && array2.Length != 0)
                {
                    return false;
                }
                return true;
            }
            if (array2 == null)
            {
                return array1.Length == 0;
            }
            if (array1.Length != array2.Length)
            {
                return false;
            }
            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }
            return true;
        }


        /** returns a map of the constants of an ENUM class where the key is the enum name and the value is the enum constant. */
        internal java.util.Map enumConstantDirectory()
        {

            /* we want to call the method values of the ENUM class */
            object[] values = null;

            /* check if it's an enum */
            if (this.isEnum())
            {

                /* initializing values method from java class */
                Method valuesmethod = this.getMethod("values");

                // getMethod with no parameter types finds the parameterless values method. It is
                // made accessible, then invoked statically with a null target and null arguments.
                valuesmethod.setAccessible(true);

                values = (object[])valuesmethod.invoke(null, null);

            } else
            {
                // A non-enum class fails here, before any map is built.
                throw new IllegalArgumentException(this.getName() + " is not an enum type");
            }


            // The initial capacity is twice the constant count, and each constant is keyed by its
            // name(), so constants RED and GREEN give a two-entry map.
            java.util.HashMap map = new java.util.HashMap(2 * values.Length);

            /* go thru all enums */
            foreach (object value in values)
            {
                map.put(((Enum)value).name(), value);
            }

            return map;
        }

        /* get the correct primitive class */
        internal static object getPrimitiveClass(string name)
        {
            // Maps the nine Java primitive keywords, void included, to their PrimitiveTypeWrapper
            // class objects. Any other name, such as "Integer", throws ArgumentException carrying
            // that name.
            switch (name)
            {
                case "byte":
                    /* byte matches to primitive byte that is pretending to be a real wrapper of a byte object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.BYTE.ClassObject;
                case "char":
                    /* char matches to primitive char that is pretending to be a real wrapper of a char object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.CHAR.ClassObject;
                case "double":
                    /* double matches to primitive double that is pretending to be a real wrapper of a double object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.DOUBLE.ClassObject;
                case "float":
                    /* float matches to primitive float that is pretending to be a real wrapper of a float object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.FLOAT.ClassObject;
                case "int":
                    /* int matches to primitive int that is pretending to be a real wrapper of a int object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.INT.ClassObject;
                case "long":
                    /* long matches to primitive long that is pretending to be a real wrapper of a long object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.LONG.ClassObject;
                case "short":
                    /* short matches to primitive short that is pretending to be a real wrapper of a short object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.SHORT.ClassObject;
                case "boolean":
                    /* boolean matches to primitive boolean that is pretending to be a real wrapper of a boolean object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.BOOLEAN.ClassObject;
                case "void":
                    /* void matches to primitive void that is pretending to be a real wrapper of a void object */
                    return global::IKVM.Internal.PrimitiveTypeWrapper.VOID.ClassObject;
                default:
                    throw new global::System.ArgumentException(name);
            }

        }

        /// <summary>
        /// Memoized per class. On the first call it gathers the cached declared methods, the
        /// superclass's public methods and each interface's public methods, recursing up both
        /// chains, and passes them with their summed count to mergePublicMethods. For 3 declared
        /// methods, 10 from the superclass and interfaces with 2 and 1, the count passed is 16.
        /// </summary>
        public Method[] getPublicMethods()
        {
            Method[] publicMethods = _publicMethods;
            if (publicMethods != null)
            {
                return publicMethods;
            }
            Method[] declaredMethods = java_getDeclaredMethods();
            int length = declaredMethods.Length;
            Class superclass = getSuperclass();
            Method[] inheritedMethods = null;
            if (superclass != null)
            {
                inheritedMethods = superclass.getPublicMethods();
                length += inheritedMethods.Length;
            }
            Class[] interfaces = getInterfaces();
            Method[][] inheritedInterfaceMethods = null;
            if (interfaces.Length != 0)
            {
                inheritedInterfaceMethods = new Method[interfaces.Length][];
                for (int i = 0; i < interfaces.Length; i++)
                {
                    Class iface = interfaces[i];
                    inheritedInterfaceMethods[i] = iface.getPublicMethods();
                    length += inheritedInterfaceMethods[i].Length;
                }
            }
            return _publicMethods = (Method[])ReflectionFactory.getReflectionFactory().mergePublicMethods(declaredMethods, inheritedMethods, inheritedInterfaceMethods, length);
        }


        /// <summary>
        /// Memoized like getPublicMethods but merged through a HashSet, so a field reached along
        /// two paths is stored once when Field equality treats the two as equal. Declared and
        /// superclass fields are filtered to public ones, while interface fields are all added. The
        /// result's order follows the set's iteration, not declaration order.
        /// </summary>
        public Field[] getPublicFields()
        {
            Field[] publicFields = _publicFields;
            if (publicFields != null)
            {
                return publicFields;
            }
            Field[] declaredFields = java_getDeclaredFields();
            int length = declaredFields.Length;
            Class superclass = getSuperclass();
            Field[] inheritedFields = null;
            if (superclass != null)
            {
                inheritedFields = superclass.getPublicFields();
                length += inheritedFields.Length;
            }
            Class[] interfaces = getInterfaces();
            java.util.HashSet set = new java.util.HashSet(length);
            foreach (Field f in declaredFields)
            {
                if (java.lang.reflect.Modifier.isPublic(f.getModifiers()))
                {
                    set.add(f);
                }
            }

            foreach (Class c in interfaces)
            {
                foreach (Field f in c.getPublicFields())
                {
                    set.add(f);
                }
            }

            if (inheritedFields != null)
            {
                foreach (Field f in inheritedFields)
                {
                    if (java.lang.reflect.Modifier.isPublic(f.getModifiers()))
                    {
                        set.add(f);
                    }
                }
            }

            return _publicFields = (Field[])set.toArray(new Field[set.size()]);
        }

        /// <summary>
        /// Caches the native declared fields as root objects; getDeclaredField and getField copy
        /// them before returning them.
        /// </summary>
        private Field[] java_getDeclaredFields()
        {
            Field[] fields = _declaredFields;
            if (fields == null)
            {
                return _declaredFields = (Field[])IKVM.NativeCode.java.lang.Class.getDeclaredFields0(this, false);
            }
            return fields;
        }

        /// <summary>
        /// Unlike the field cache, this stores factory copies of the methods fetched with true as
        /// the second argument.
        /// </summary>
        private Method[] java_getDeclaredMethods()
        {
            Method[] methods = _declaredMethods;
            if (methods != null)
            {
                return methods;
            }

            Method[] copy = (Method[])IKVM.NativeCode.java.lang.Class.getDeclaredMethods0(this, true);
            Method[] temp = new Method[copy.Length];

            ReflectionFactory fact = getReflectionFactory();
            for (int i = 0; i < copy.Length; i++)
            {
                temp[i] = fact.copyMethod(copy[i]);
            }

            _declaredMethods = temp;
            return temp;
        }

        // Returns an array of "root" constructors. These Constructor
        // objects must NOT be propagated to the outside world, but must
        // instead be copied via ReflectionFactory.copyConstructor.
        private Constructor[] java_getDeclaredConstructors()
        {
            Constructor[] constructors = _declaredConstructors;
            return constructors != null ? constructors : _declaredConstructors = (Constructor[])IKVM.NativeCode.java.lang.Class.getDeclaredConstructors0(this, false);
        }

        /// <summary>
        /// Filters getDeclaredConstructors, which already returns copies, down to the public ones
        /// and caches the result. An array sized to the list is passed to toArray, so toArray fills
        /// that array.
        /// </summary>
        private Constructor[] java_getPublicConstructors()
        {

            Constructor[] constructors = _publicConstructors;
            if (constructors != null)
            {
                return constructors;
            }

            Constructor[] copy = getDeclaredConstructors();
            java.util.ArrayList constructorlist = new java.util.ArrayList(copy.Length);


            /* copy only public ones */
            for (int i = 0; i < copy.Length; i++)
            {
                Constructor item = copy[i];
                if (java.lang.reflect.Modifier.isPublic(item.getModifiers()))
                {
                    constructorlist.add(item);
                }
            }

            /* convert and store as items */
            Constructor[] items = new Constructor[constructorlist.size()];

            return _publicConstructors = (Constructor[])constructorlist.toArray(items);
        }

        /// <summary>
        /// Returns the first declared constructor with exactly the requested parameter types; the
        /// NoSuchMethodException carries only the class name.
        /// </summary>
        private Constructor getDeclaredConstructorInternal(Class[] argumentTypes)
        {
            Constructor[] constructors = getDeclaredConstructors();
            for (int i = 0; i < constructors.Length; i++)
            {
                if (isTypeMatches(argumentTypes, constructors[i].getParameterTypes()))
                {
                    return constructors[i];
                }
            }
            throw new java.lang.NoSuchMethodException(getName());
        }


        /// <summary>
        /// Growable method buffer. Length counts used slots, including slots nulled by
        /// removeByNameAndSignature. compactAndTrim moves the non-null entries to the front and
        /// shrinks the backing array to their number.
        /// </summary>
        internal sealed class MethodArray: Object
        {
            private int Length;

            private Method[] methods = new Method[20];

            internal MethodArray() { }

            internal void @add(Method method)
            {
                // A full buffer doubles, so the 21st add grows 20 slots to 40.
                if (Length == methods.Length)
                    methods = (Method[])java.util.Arrays.copyOf(methods, 2 * methods.Length);

                methods[Length++] = method;
            }

            internal void addAll(Method[] methodsToAdd)
            {
                for (int i = 0; i < methodsToAdd.Length; i++)
                {
                    @add(methodsToAdd[i]);
                }
            }

            internal void addAll(MethodArray methodarray)
            {
                for (int i = 0; i < methodarray.length(); i++)
                {
                    @add(methodarray.@get(i));
                }
            }

            internal void addAllIfNotPresent(MethodArray methodsToAdd)
            {
                for (int i = 0; i < methodsToAdd.length(); i++)
                {
                    Method tmp = methodsToAdd.@get(i);
                    // Null entries in the source are skipped, so its holes are not copied.
                    if (tmp != null)
                    {
                        addIfNotPresent(tmp);
                    }
                }
            }

            internal void addIfNotPresent(Method method)
            {
                for (int i = 0; i < Length; i++)
                {
                    Method m = methods[i];
                    // The same reference or an Equals match counts as already present; null slots
                    // are passed over.
                    if (object.ReferenceEquals(m, method) || m != null && m.Equals(method))
                    {
                        return;
                    }
                }
                @add(method);
            }

            internal void compactAndTrim()
            {
                int j = 0;
                for (int i = 0; i < Length; i++)
                {
                    Method m = methods[i];
                    if (m != null)
                    {
                        if (i != j)
                        {
                            methods[j] = m;
                        }
                        j++;
                    }
                }
                if (j != methods.Length)
                {
                    methods = (Method[])java.util.Arrays.copyOf(methods, j);
                }
            }

            internal Method @get(int index) => methods[index];

            /// <summary>
            /// Returns the backing array itself, which holds unused null slots past Length until
            /// compactAndTrim trims it.
            /// </summary>
            internal Method[] getArray() => methods;

            internal int length() => Length;

            internal void removeByNameAndSignature(Method givenmethod)
            {
                for (int i = 0; i < Length; i++)
                {
                    Method m = methods[i];
                    // A match needs the same return type reference, an equal name and parameter
                    // lists equal under ArraysAreEqual. Matches are nulled rather than removed,
                    // leaving holes for compactAndTrim.
                    if (m != null && object.ReferenceEquals(m.getReturnType(), givenmethod.getReturnType()) && m.getName() == givenmethod.getName())
                    {
                        object[] params1 = m.getParameterTypes();
                        object[] params2 = params1;
                        params1 = givenmethod.getParameterTypes();
                        if (Class.ArraysAreEqual(params2, params1))
                        {
                            methods[i] = null;
                        }
                    }
                }
            }
        }
    }
}
