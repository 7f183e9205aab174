using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.service.impl;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using List = java.util.List;
using Map = java.util.Map;
using Class = java.lang.Class;
using System;
namespace dramevel.ip.bi.@base.service.objectfactory
{

///<summary>* Abstract base class for a factory that creates objects of given Java type
/// * and additional object descriptions.
/// * <pre>
/// * Observes the {@link QualityOfService} of object instantiation. The following
/// * behavior can be expected:
/// * </p>
/// * The instantiation methods supply a duration for the initialization time
/// * of the object. Duration can only be 'long','normal' or 'short'.
/// * </p>
/// * If an object instantiation is requested with a duration of only 'short' and
/// * if the object factory has already created objects for that type, the object
/// * factory tries to return an existing object instance for reuse. All other
/// * wishs for a duration are ignored. Until 6.40, this was the default behavior.
/// * </p>
/// * If an object instantiation is requested with a duration of 'long', the
/// * creation of a new object is forced although there are already objects for
/// * that type available. Use this behavior only, if you are very sure, that you
/// * don't want to implement thread safety in the object.
/// * </p>
/// * If the duration is set to 'normal' the default behavior is applied.
/// * </p>
///</summary>
    [Implements(new String[] { "dramevel.ip.bi.base.service.objectfactory.IObjectFactory" })]
    public abstract class ObjectFactoryService : CoreService, IObjectFactory
    {
        // Holds the one shared factory instance for the whole process, typed to
        // IObjectFactoryBase; every static accessor below delegates to it.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactoryBase;>;")]
        private static ServiceSingleton SINGLETON;
        // Set once in the static constructor and not reassigned in the shown code; MONITOR_LOCK
        // exposes it outside the class.
        internal static Object monitorLock;

        /// <summary>* Create an instance of a class whose name is given as String.
        /// * Use this method to instantiate objects for the dramevel.ip.bi.base.table package
        /// * to avoid compilation errors in non-BI systems.
        /// *
        /// * @param classname String with the full java class name. Classes are loaded
        /// * using classloaders. If you are using multiple classloaders the class has to
        /// * be accessible in that classloader hierarchy
        /// * @param constructorArguments arguments that shall be passed to the target object
        /// * constructor
        /// * @return the java object created or null if no object type was found by the specified name
        /// * @since 4.0 MIII
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateType(System.String p0, System.String p1);
        // Same as the two-string overload but also takes constructor parameter types and argument
        // values; the two arrays are expected to match in length and order.
        [HideFromReflectionAttribute]
        public abstract Object instantiateType(System.String p0, System.String p1, java.lang.Class[] p2, Object[] p3);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java object type name.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// * 
        /// * @param javaObjectTypeName consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(System.String p0);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java object type name.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param javaObjectTypeName consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(ISessionAnchor p0, System.String p1);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java object type name. If instantiation is not possible <code>null</code> is returned.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param javaObjectTypeName consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObjectIfPossible(ISessionAnchor p0, System.String p1);
        // Overload without a session anchor that passes constructor parameter types and argument
        // values; the two arrays are expected to line up by index.
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(System.String p0, Class[] p1, Object[] p2);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java object type name.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// * 
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param javaObjectTypeName consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @param constructorArguments java objects that shall be passed to the instantiated
        /// * object's constructor. The constructor signature is deducted from the classes
        /// * of the java objects. Although the constructor executed might not use these parameters,
        /// * it is necessary to provide them, since the constructor signature might be expected
        /// * from the java objects, for e.g. constructors with null parameters.
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(ISessionAnchor p0, System.String p1, Class[] p2, Object[] p3);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java object type name.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param javaObjectTypeName consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @param constructorArguments java objects that shall be passed to the instantiated
        /// * object's constructor. The constructor signature is deducted from the classes
        /// * of the java objects. Although the constructor executed might not use these parameters,
        /// * it is necessary to provide them, since the constructor signature might be expected
        /// * from the java objects, for e.g. constructors with null parameters.
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObjectIfPossible(ISessionAnchor p0, System.String p1, Class[] p2, Object[] p3);

        /// <summary>* Returns a new instance of {@link Object} for the given object description
        /// * java object type name.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// * 
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param objectDescription consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(ISessionAnchor p0, IObjectDescription p1);

        /// <summary>* Returns a new instance of {@link Object} for the given object description
        /// * java object type name having a different {@link QualityOfService} applied.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param objectDescription consisting of the java package name and the classname
        /// * e.g. bi.base.table.ITable
        /// * @param useSameContext<code>true</code> if the object must refer to the same
        /// * context if a context exists, otherwise <code>false</code> a new context is created
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract IObjectTypeSupport instantiateObject(ISessionAnchor p0, IObjectDescription p1, bool p2);

        /// <summary>* Returns a new instance of {@link Object} for the given
        /// * java class.
        /// * <p>
        /// * If an object with the given java object name is already available in a resource
        /// * container of the factory and the provided quality of service does not require
        /// * a new instance, then, the existing instance will be returned.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param javaObjectClass
        /// * @return Object
        /// * @throws PerformanceUnavailableException if object can not be created with the given QoS
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract Object instantiateObject(ISessionAnchor p0, Class p1);
        // Looks up a class by name; the OrException variant below is the counterpart for callers
        // that want a failed lookup reported as an exception.
        [HideFromReflectionAttribute]
        public abstract Class getClass(System.String p0);
        // Counterpart of getClass for callers that want an exception when the class cannot be
        // resolved.
        [HideFromReflectionAttribute]
        public abstract Class getClassOrException(System.String p0);
        // Returns the parameter list of a named group; getGroups lists the names accepted here.
        [HideFromReflectionAttribute]
        public abstract IParameterList getGroup(System.String p0);
        // Lists the group names that getGroup and instantiateObjectsForGroup accept.
        [HideFromReflectionAttribute]
        public abstract System.String[] getGroups();
        // Lists the type names for one argument; getSubtypes narrows this by a second argument.
        [HideFromReflectionAttribute]
        public abstract System.String[] getTypes(System.String p0);
        // Takes the same first argument as getTypes plus a type name, and returns the names one
        // level below it.
        [HideFromReflectionAttribute]
        public abstract System.String[] getSubtypes(System.String p0, System.String p1);
        // Resolves one class name from two keys; the three-argument overload adds a third key for
        // a finer lookup.
        [HideFromReflectionAttribute]
        public abstract System.String getClassName(System.String p0, System.String p1);
        // Map form of getClassName with the same two keys, for callers that need every match
        // instead of one.
        [HideFromReflectionAttribute]
        public abstract Map getClassNames(System.String p0, System.String p1);
        // Adds a third key to the two-key lookup for a more specific class name.
        [HideFromReflectionAttribute]
        public abstract System.String getClassName(System.String p0, System.String p1, System.String p2);
        // Map form of the three-key getClassName.
        [HideFromReflectionAttribute]
        public abstract Map getClassNames(System.String p0, System.String p1, System.String p2);
        // Adds a listener that is told when the factory's configuration changes; remove it again
        // with unregisterChangeListener.
        [HideFromReflectionAttribute]
        public abstract void registerChangeListener(IChangeListener p0);
        // Counterpart to registerChangeListener; call it with the same listener object that was
        // registered.
        [HideFromReflectionAttribute]
        public abstract void unregisterChangeListener(IChangeListener p0);

        /// <summary>* Returns a list of new instances of {@link Object} for the given
        /// * group (0, .., n objects) with respect to preconditions.
        /// *
        /// * @param sessionAnchor the anchor of the session the object requesting the
        /// * instantiation resides in
        /// * @param group to instantiate
        /// * @return list of new instantiated objects if present
        /// *</summary>
        [HideFromReflectionAttribute]
        public abstract List instantiateObjectsForGroup(ISessionAnchor p0, System.String p1);

        // Intentionally empty: calling this static method makes the runtime run the static
        // constructor first, so SINGLETON and monitorLock are set before other code depends on
        // them.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ensureClassInitialized()
        {
        }

        // Kept for callers that still synchronize on the factory's lock; it returns monitorLock
        // itself, not a copy.
        [Obsolete]
        public static Object MONITOR_LOCK
        {
            [HideFromJava]
            get
            {
                // Reads the field set by the static constructor, which the runtime completes
                // before the static getter can run, so the value here is not null unless
                // getMonitorLock returned null.
                Object result_0 = monitorLock;
                return result_0;
            }
        }

        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159,
            167,
            244,
            109
        })]
        static ObjectFactoryService()
        {
            // Must run before monitorLock is read on the next line, because the lock is taken from
            // this SINGLETON; swapping the two lines would read a field that is still null.
            SINGLETON = new ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectFactoryBase).TypeHandle));
            // monitorLock is the same lock object the shared singleton uses, so code that locks on
            // it is serialized with that singleton's own locking.
            monitorLock = SINGLETON.getMonitorLock();
        }

        // Protected so only subclasses can create a factory; the shared instance is installed
        // separately through setInstance, setInstanceIfNotSet or grantInstance.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159,
            159,
            134
        })]
        protected internal ObjectFactoryService()
            : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Protected)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159,
            173,
            107
        })]
        protected internal static void setInstance(IObjectFactoryBase instance)
        {
            // Replaces the shared instance regardless of whether one is already set; callers that
            // must not replace an instance already in use should call setInstanceIfNotSet instead.
            SINGLETON.setInstance((Object)instance);
        }

        /// <summary>* Set instance to the given instance only if it has not been used until now (getInstance not invoked useSingletonBase).
        /// *
        /// * @param instance IObjectFactory
        /// * @return instance set if setting successfully or instance created before
        /// *</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(41)]
        [IKVM.Attributes.Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Protected)]
        protected internal static IObjectFactoryBase setInstanceIfNotSet(IObjectFactoryBase instance)
        {
            // Returns whatever instance SINGLETON now holds: the given one if it was stored,
            // otherwise the existing one. Callers should use the return value rather than their
            // own argument.
            IObjectFactoryBase result_0 = (IObjectFactoryBase)SINGLETON.setInstanceIfNotSet((Object)instance);
            // The cast repeats the one on the line above; a null result stays null because a cast
            // on null does not throw.
            return (IObjectFactoryBase)result_0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [IKVM.Attributes.LineNumberTable(48)]
        public static IObjectFactory getInstance()
        {
            // The cast to IObjectFactory throws InvalidCastException if the stored instance
            // implements only IObjectFactoryBase; getInstanceBase avoids that cast.
            IObjectFactory result_0 = (IObjectFactory)SINGLETON.getInstance();
            return (IObjectFactory)result_0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            5,
            106
        })]
        public static void release()
        {
            // Releases the shared instance held by SINGLETON; after this, what getInstance returns
            // depends on SINGLETON's handling of its released state.
            SINGLETON.release();
        }

        /// <summary>* This special
        /// * factory implementation ensures that all additional states are synchronized to the state in
        /// * the workspaces.
        /// *
        /// * @param  factory
        /// * @return the one and only object factory
        /// *</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactoryBase;>;)Lcom/sap/ip/bi/base/service/objectfactory/IObjectFactoryBase;")]
        [IKVM.Attributes.LineNumberTable(65)]
        public static IObjectFactoryBase grantInstance(ServiceSingleton.Factory factory)
        {
            // Delegates the whole grant to SINGLETON, which receives the factory callback and
            // decides whether to call it; the result is the instance SINGLETON holds afterwards.
            IObjectFactoryBase result_0 = (IObjectFactoryBase)SINGLETON.grantInstance(factory);
            return (IObjectFactoryBase)result_0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
        [IKVM.Attributes.LineNumberTable(77)]
        public static IObjectFactoryBase getInstanceBase()
        {
            // Same lookup as getInstance but without the cast to IObjectFactory, so it also works
            // for instances that implement only the base interface.
            IObjectFactoryBase result_0 = (IObjectFactoryBase)SINGLETON.getInstance();
            return (IObjectFactoryBase)result_0;
        }
    }
}
