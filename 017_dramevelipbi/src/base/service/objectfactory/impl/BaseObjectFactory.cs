/*
 * Resolves class names from a tree of string mappings (group, then type, then optional subtype)
 * and builds objects from them by reflection. Mappings are merged in or taken out from Properties
 * under a single static lock, and each change clears all lookup caches before the tree is touched.
 * Lookups such as getGroup, getTypes, getSubtypes and getClassName fill lazily per-key caches that
 * also remember misses as null. The instantiate methods turn a resolved class name into a Class
 * through the class loader service and invoke a matching public constructor. init registers one
 * shared instance with ObjectFactoryService.
 */
using java.lang;
using java.lang.reflect;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.classloader;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.service.objectfactory.impl
{
	public class BaseObjectFactory
		: ObjectFactoryService
		, IObjectFactoryBase
		, IObjectFactory
		, ICoreService
	{
		/// <summary>
		/// Static, so one lock guards every instance's mappings, caches and listeners; C# lock is
		/// reentrant, which lets addMappings call resetCaches and getChangeListeners while already
		/// holding it.
		/// </summary>
		private static readonly object MONITOR_LOCK;

		/// <summary>
		/// Zero-length parameter-type array used to look up the public no-argument constructor in
		/// instantiateObject(ISessionAnchor, Class).
		/// </summary>
		private static readonly Class[] EMPTY_SIGNATURE;

		/// <summary>
		/// Listeners notified after each addMappings; registerChangeListener keeps out entries that
		/// are equal to one already present.
		/// </summary>
		private readonly List m_changeListeners;

		/// <summary>
		/// Mapping tree; the top-level names are groups, their children are types and grandchildren
		/// subtypes, and any node may hold a value (a class name), children, or both, under one or
		/// more indices.
		/// </summary>
		private readonly IParameterList m_mappings;

		/// <summary>
		/// Read and written without taking MONITOR_LOCK.
		/// </summary>
		private IRegistrationActivator m_registrationActivator;

		/// <summary>
		/// Group name to an unmodifiable copy of its child list, or null for a group that was
		/// looked up but not found.
		/// </summary>
		private readonly Map m_cachedGroupLists;

		/// <summary>
		/// Group name to its type names; a null value records a group that does not exist.
		/// </summary>
		private readonly Map m_cachedTypes;

		private readonly Map m_cachedSubtypes;

		/// <summary>
		/// Group name to a map of type name to class name, shared by getClassName(group, type) and
		/// getClassNames(group, type).
		/// </summary>
		private readonly Map m_cachedClassNames;

		/// <summary>
		/// Group name to type name to a map of subtype name to class name; null values mark
		/// subtypes already found missing.
		/// </summary>
		private readonly Map m_cachedSubtypeClassNames;

		/// <summary>
		/// Top-level group names, filled on first getGroups call and set back to null by
		/// resetCaches.
		/// </summary>
		private string[] m_cachedGroups;

		private const string THIS_REF = "dramevel.ip.bi.base.service.objectfactory.ObjectFactoryService.getInstance()";

		private const int INITAL_CACHE_SIZE = 10;

		static BaseObjectFactory()
		{
			MONITOR_LOCK = new Object();
			EMPTY_SIGNATURE = new Class[0];
		}

		/// <summary>
		/// Creates and registers the shared factory only if ObjectFactoryService has none yet;
		/// later calls ignore their properties and return the registered instance, and the lock
		/// keeps two concurrent first calls from both creating one.
		/// </summary>
		public static IObjectFactoryBase init(Properties properties)
		{
			lock (MONITOR_LOCK)
			{
				if (ObjectFactoryService.getInstance() == null)
				{
					BaseObjectFactory baseObjectFactory;
					// Without properties the factory starts with an empty mapping tree.
					if (properties == null)
					{
						baseObjectFactory = new BaseObjectFactory();
					}
					else
					{
						baseObjectFactory = new BaseObjectFactory(properties);
					}
					ObjectFactoryService.setInstance(baseObjectFactory);
				}
				return ObjectFactoryService.getInstanceBase();
			}
		}

		public static IObjectFactoryBase init()
		{
			return BaseObjectFactory.init(null);
		}

		/// <summary>
		/// Sets up empty mappings and caches; the Properties overload then merges its mappings with
		/// overwrite enabled.
		/// </summary>
		public BaseObjectFactory()
		{
			this.m_changeListeners = new ArrayList();
			this.m_mappings = ParameterFactory.createParameterList();
			this.m_registrationActivator = null;
			this.m_cachedGroupLists = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
			this.m_cachedTypes = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
			this.m_cachedSubtypes = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
			this.m_cachedClassNames = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
			this.m_cachedSubtypeClassNames = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
		}

		public BaseObjectFactory(Properties mappings) : this()
		{
			this.addMappings(mappings);
		}

		public virtual void addMappings(Properties newMappings)
		{
			this.addMappings(newMappings, true);
		}

		/// <summary>
		/// Merges source into target node by node: for each name and each of its indices, ensures a
		/// target node, copies the value by the overwrite rule, recurses into children, then drops
		/// the target node if it ended up with neither value nor children.
		/// </summary>
		private void addMappingsRecursive(IParameterList target, IParameterList source, bool overwrite)
		{
			StringEnumeration nameEnumeration = source.getNameEnumeration();
			while (nameEnumeration.hasMoreElements())
			{
				string name = nameEnumeration.nextElement();
				int[] indices = source.getIndices(name);
				for (int i = 0; i < indices.Length; i++)
				{
					int index = indices[i];
					// Creates a null-valued placeholder so getParameter below has a node to merge
					// into; if the source entry is empty too, the pruning step at the end removes
					// it again.
					if (!target.exists(name, index))
					{
						target.@set(name, (string)null, index);
					}
					IParameter parameter = target.getParameter(name, index);
					string value = parameter.getValue();
					IParameter parameter2 = source.getParameter(name, index);
					string value2 = parameter2.getValue();
					// A conflict is two different non-null values; it is logged as an error only
					// when logging and localization services are available, and the merge goes on.
					if (value != null && value2 != null && !value2.Equals(value))
					{
						ILogging iLogging = LoggingService.getInstance();
						ILocalization iLocalization = LocalizationService.getInstance(Locale.ENGLISH);
						if (iLogging != null && iLocalization != null)
						{
							iLogging.getLocation(base.getClass()).log(Severity.ERROR, iLocalization.getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0015", new object[]
							{
								name
							}));
						}
					}
					// With overwrite the source value replaces the target one; without it, only an
					// empty target takes it. For example target X, source Y: overwrite gives Y,
					// otherwise X stays, and both cases log the conflict.
					if (value2 != null && (overwrite || value == null))
					{
						parameter.setValue(value2);
					}
					IParameterList childList = parameter.getChildList();
					IParameterList childList2 = parameter2.getChildList();
					this.addMappingsRecursive(childList, childList2, overwrite);
					// Prunes nodes that hold nothing after the merge, such as placeholders for
					// valueless, childless source entries.
					if (childList.isEmpty() && parameter.getValue() == null)
					{
						target.@remove(name, index);
					}
				}
			}
		}

		/// <summary>
		/// Null input is ignored with no cache reset and no listener call.
		/// </summary>
		public virtual void addMappings(Properties newMappings, bool enforceOverwrite)
		{
			if (newMappings == null)
			{
				return;
			}
			lock (MONITOR_LOCK)
			{
				// Caches are cleared before the tree changes so no lookup under this lock can
				// return a result computed from the old mappings.
				this.resetCaches();
				IParameterList parameterList = ParameterConverter.createFromProperties(newMappings);
				this.addMappingsRecursive(this.m_mappings, parameterList, enforceOverwrite);
				// Listeners run on a snapshot while the lock is still held; the first one that
				// throws stops the rest, wrapped in BIBaseRuntimeException, after the mappings are
				// already merged.
				IChangeListener[] changeListeners = this.getChangeListeners();
				for (int i = 0; i < changeListeners.Length; i++)
				{
					IChangeListener iChangeListener = changeListeners[i];
					try
					{
						iChangeListener.notifyChange();
					}
					catch (Exception e)
					{
						throw new BIBaseRuntimeException(e);
					}
				}
			}
		}

		/// <summary>
		/// Converts the properties to a parameter tree and takes its entries out of the mappings;
		/// unlike addMappings it notifies no listeners.
		/// </summary>
		public virtual void removeMappings(Properties mappings)
		{
			lock (MONITOR_LOCK)
			{
				this.resetCaches();
				IParameterList parameterList = ParameterConverter.createFromProperties(mappings);
				this.removeMappingsRecursive(this.m_mappings, parameterList);
			}
		}

		/// <summary>
		/// Clears every lookup cache, including the group-name array, so the next lookup reads the
		/// current mapping tree.
		/// </summary>
		private void resetCaches()
		{
			lock (MONITOR_LOCK)
			{
				this.m_cachedGroupLists.clear();
				this.m_cachedGroups = null;
				this.m_cachedTypes.clear();
				this.m_cachedSubtypes.clear();
				this.m_cachedClassNames.clear();
				this.m_cachedSubtypeClassNames.clear();
			}
		}

		/// <summary>
		/// Returns a copy so callers can iterate while listeners are registered or removed.
		/// </summary>
		protected internal IChangeListener[] getChangeListeners()
		{
			lock (MONITOR_LOCK)
			{
				IChangeListener[] array = new IChangeListener[this.m_changeListeners.size()];
				array = (IChangeListener[])this.m_changeListeners.toArray(array);
				return array;
			}
		}

		/// <summary>
		/// Walks source alongside target; names or indices missing in target are skipped, the
		/// others lose their value and are pruned once empty.
		/// </summary>
		private void removeMappingsRecursive(IParameterList target, IParameterList source)
		{
			StringEnumeration nameEnumeration = source.getNameEnumeration();
			while (nameEnumeration.hasMoreElements())
			{
				string name = nameEnumeration.nextElement();
				int[] indices = source.getIndices(name);
				if (indices.Length > 0)
				{
					for (int i = 0; i < indices.Length; i++)
					{
						int index = indices[i];
						if (target.exists(name, index))
						{
							IParameter parameter = target.getParameter(name, index);
							string value = parameter.getValue();
							IParameter parameter2 = source.getParameter(name, index);
							string value2 = parameter2.getValue();
							// A source value for a target node without a value raises
							// BIBaseRuntimeException, leaving the parts already handled removed.
							if (value == null && value2 != null)
							{
								throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "DefaultObjectFactory_0015", new object[]
								{
									name
								});
							}
							// Any non-null source value clears the target value; the two values
							// are not compared.
							if (value2 != null)
							{
								parameter.setValue((string)null);
							}
							IParameterList childList = parameter.getChildList();
							IParameterList childList2 = parameter2.getChildList();
							this.removeMappingsRecursive(childList, childList2);
							// Removes a node left with no value and no children so lookups treat
							// it as absent.
							if (childList.isEmpty() && parameter.getValue() == null)
							{
								target.@remove(name, index);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up the class for a type in a group and caches it, null included; when the type
		/// node has children the value of its first child is used instead of the type's own value.
		/// </summary>
		public override string getClassName(string group, string type)
		{
			if (group == null || type == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				// The per-group map is created on first use even when the group turns out not to
				// exist.
				Map map = (Map)this.m_cachedClassNames.@get(group);
				if (map == null)
				{
					map = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					this.m_cachedClassNames.put(group, map);
				}
				string className = null;
				// containsKey rather than a null check, so a cached miss stored as null is not
				// looked up again.
				if (map.containsKey(type))
				{
					className = (string)map.@get(type);
				}
				else
				{
					if (this.m_mappings.exists(group))
					{
						IParameterList childList = this.m_mappings.getParameter(group).getChildList();
						IParameter parameter = childList.getParameter(type);
						if (parameter != null)
						{
							// A type with children, as in group.type.sub=Cls, resolves to the
							// first child's value.
							if (parameter.hasChildren())
							{
								IParameterList childList2 = parameter.getChildList();
								className = childList2.getParameters().nextElement().getValue();
							}
							else
							{
								className = childList.getValueWithDefault(type, (string)null);
							}
						}
					}
					map.put(type, className);
				}
				return className;
			}
		}

		/// <summary>
		/// Returns null when the mapping has no class name; otherwise constructor lookup or
		/// invocation failures throw.
		/// </summary>
		public override object instantiateType(string group, string type, Class[] signature, object[] parameters)
		{
			string className = this.getClassName(group, type);
			if (className == null)
			{
				return null;
			}
			return this.instantiateObject(className, signature, parameters);
		}

		public override object instantiateType(string group, string type)
		{
			return this.instantiateType(group, type, IObjectFactory.EMPTY_CLASS_ARRAY, IObjectFactory.EMPTY_OBJECT_ARRAY);
		}

		public sealed override object instantiateObject(string className, Class[] signature, object[] parameters)
		{
			return this.instantiateObject(null, className, signature, parameters);
		}

		/// <summary>
		/// Picks an IObjectTypeSupport for a description from the OBJECT_TYPE group, trying
		/// candidate classes until one reports itself applicable, then initializes it with the
		/// description.
		/// </summary>
		public override IObjectTypeSupport instantiateObject(ISessionAnchor sessionAnchor, IObjectDescription objectDescription, bool gracefullFailure)
		{
			if (objectDescription == null)
			{
				if (gracefullFailure)
				{
					return null;
				}
				throw new BIBaseRuntimeException("No object description given");
			}
			else
			{
				// A missing OBJECT_TYPE group always throws, whatever gracefullFailure says.
				IParameterList group = this.getGroup("OBJECT_TYPE");
				if (group == null)
				{
					throw new BIBaseRuntimeException("No entries found at all for 'OBJECT_TYPE_xxx'");
				}
				// The object type's name selects the type entry within OBJECT_TYPE.
				string objectTypeName = objectDescription.getObjectType().getName();
				IParameter parameter;
				if (group.exists(objectTypeName))
				{
					parameter = group.getParameter(objectTypeName);
				}
				else
				{
					if (gracefullFailure)
					{
						return null;
					}
					throw new BIBaseRuntimeException(new StringBuilder().append("No entry found for 'OBJECT_TYPE_").append(objectTypeName).append("' in mapping.properties.").ToString());
				}
				IObjectTypeSupport objectTypeSupport = null;
				// With a subtype only the child named by that subtype is tried; without one the
				// type's own value comes first, then each child value in order.
				if (objectDescription.hasSubType() && objectDescription.getSubType() != null)
				{
					if (!parameter.hasChildren())
					{
						if (gracefullFailure)
						{
							return null;
						}
						throw new BIBaseRuntimeException(new StringBuilder().append("No entry found for 'OBJECT_TYPE_").append(objectTypeName).append("' in mapping.properties.").ToString());
					}
					else
					{
						// The subtype child's value is passed as a class name to
						// checkAndCreateService.
						string value = parameter.getChildList().getValue(objectDescription.getSubType());
						objectTypeSupport = this.checkAndCreateService(sessionAnchor, value, objectDescription);
					}
				}
				else
				{
					if (parameter.hasValue())
					{
						objectTypeSupport = this.checkAndCreateService(sessionAnchor, parameter.getValue(), objectDescription);
					}
					// Children are only tried when the type's own value gave no applicable
					// instance.
					if (objectTypeSupport == null && parameter.hasChildren())
					{
						IParameterList childList = parameter.getChildList();
						ParameterEnumeration parameters = childList.getParameters();
						while (parameters.hasMoreElements())
						{
							IParameter parameter2 = parameters.nextElement();
							if (parameter2.hasValue())
							{
								objectTypeSupport = this.checkAndCreateService(sessionAnchor, parameter2.getValue(), objectDescription);
								if (objectTypeSupport != null)
								{
									break;
								}
							}
						}
					}
				}
				// Returns null without throwing when no candidate applies, even if
				// gracefullFailure is false; initialization errors are wrapped.
				if (objectTypeSupport != null)
				{
					try
					{
						objectTypeSupport.initialization(objectDescription);
					}
					catch (Exception cause)
					{
						throw new BIBaseRuntimeException("Object Initialization", cause);
					}
				}
				return objectTypeSupport;
			}
		}

		public override object instantiateObject(ISessionAnchor sessionAnchor, IObjectDescription objectDescription)
		{
			return this.instantiateObject(sessionAnchor, objectDescription, false);
		}

		/// <summary>
		/// Returns an unmodifiable copy of a group's children, cached per group; missing groups are
		/// cached as null.
		/// </summary>
		public override IParameterList getGroup(string group)
		{
			if (group == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				IParameterList groupList = (IParameterList)this.m_cachedGroupLists.@get(group);
				if (groupList == null && !this.m_cachedGroupLists.containsKey(group))
				{
					if (this.m_mappings.exists(group))
					{
						IParameter parameter = this.m_mappings.getParameter(group);
						// Copy plus setUnmodifiable keeps callers from changing the mapping tree
						// through the returned list.
						groupList = parameter.getChildList().copy().setUnmodifiable();
					}
					this.m_cachedGroupLists.put(group, groupList);
				}
				return groupList;
			}
		}

		/// <summary>
		/// Returns a clone of the cached names so a caller that writes into the array cannot change
		/// the cache.
		/// </summary>
		public override string[] getGroups()
		{
			lock (MONITOR_LOCK)
			{
				if (this.m_cachedGroups == null)
				{
					this.m_cachedGroups = this.m_mappings.getNames();
				}
				return (string[])this.m_cachedGroups.Clone();
			}
		}

		/// <summary>
		/// Returns the type names of a group, caching them and caching null for a missing group.
		/// </summary>
		public override string[] getTypes(string group)
		{
			if (group == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				string[] array = (string[])this.m_cachedTypes.@get(group);
				if (array == null && !this.m_cachedTypes.containsKey(group))
				{
					if (this.m_mappings.exists(group))
					{
						array = this.m_mappings.getParameter(group).getChildList().getNames();
					}
					this.m_cachedTypes.put(group, array);
				}
				return array;
			}
		}

		/// <summary>
		/// Any failure while loading, constructing or casting is logged, when logging is available,
		/// and reported as null, so callers can move on to the next candidate; not applicable also
		/// yields null.
		/// </summary>
		private IObjectTypeSupport checkAndCreateService(ISessionAnchor sessionAnchor, string className, IObjectDescription objectDescription)
		{
			try
			{
				IObjectTypeSupport objectTypeSupport = (IObjectTypeSupport)this.instantiateObject(sessionAnchor, className);
				if (objectTypeSupport.isApplicable(objectDescription))
				{
					return objectTypeSupport;
				}
			}
			catch (Exception cause)
			{
				if (LoggingService.getInstance() != null)
				{
					LoggingService.getInstance().getLocation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectType).TypeHandle)).catching(cause);
				}
			}
			return null;
		}

		public override object instantiateObject(ISessionAnchor sessionAnchor, string className)
		{
			return this.instantiateObject(sessionAnchor, className, IObjectFactory.EMPTY_CLASS_ARRAY, IObjectFactory.EMPTY_OBJECT_ARRAY);
		}

		/// <summary>
		/// Finds a public constructor matching the signature and invokes it; an unknown class
		/// throws from getClass, a missing constructor throws here.
		/// </summary>
		public override object instantiateObject(ISessionAnchor sessionAnchor, string className, Class[] signature, object[] parameters)
		{
			Constructor constructor = this.checkConstructorExistance(className, signature);
			if (constructor == null)
			{
				// Builds a readable signature for the error, e.g. java.lang.String and int give
				// (java.lang.String,int), and an empty signature gives ().
				string signatureText = "(";
				for (int i = 0, count = signature.Length; i < count; i++)
				{
					signatureText = signatureText + signature[i].getName();
					if (i + 1 != count)
					{
						signatureText = signatureText + ",";
					}
				}
				signatureText = signatureText + ")";
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0009", new object[]
				{
					className,
					signatureText
				});
			}
			return this.createObject(sessionAnchor, className, parameters, constructor);
		}

		/// <summary>
		/// Same as instantiateObject but returns null when no matching constructor exists; an
		/// unknown class or a failing constructor still throws.
		/// </summary>
		public override object instantiateObjectIfPossible(ISessionAnchor sessionAnchor, string className, Class[] signature, object[] parameters)
		{
			Constructor constructor = this.checkConstructorExistance(className, signature);
			if (constructor == null)
			{
				return null;
			}
			return this.createObject(sessionAnchor, className, parameters, constructor);
		}

		public override object instantiateObjectIfPossible(ISessionAnchor sessionAnchor, string className)
		{
			return this.instantiateObjectIfPossible(sessionAnchor, className, IObjectFactory.EMPTY_CLASS_ARRAY, IObjectFactory.EMPTY_OBJECT_ARRAY);
		}

		/// <summary>
		/// Returns null only for a missing constructor; class loading errors propagate from
		/// getClass.
		/// </summary>
		private Constructor checkConstructorExistance(string className, Class[] signature)
		{
			Class @class = this.getClass(className);
			try
			{
				return @class.getConstructor(signature);
			}
			catch (NoSuchMethodException)
			{
				return null;
			}
		}

		/// <summary>
		/// Wraps every reflective failure in BIBaseRuntimeException naming the class.
		/// </summary>
		private object createObject(ISessionAnchor sessionAnchor, string className, object[] parameters, Constructor constructor)
		{
			try
			{
				return constructor.newInstance(parameters);
			}
			catch (InvocationTargetException ex)
			{
				// Unwraps the exception thrown inside the constructor so it becomes the cause,
				// falling back to the wrapper when there is none.
				Exception cause = (Exception)ex.getTargetException();
				if (cause == null)
				{
					cause = ex;
				}
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0010", new object[]
				{
					className
				}, cause);
			}
			catch (IllegalAccessException ex)
			{
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0010", new object[]
				{
					className
				}, ex);
			}
			catch (InstantiationException ex)
			{
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0010", new object[]
				{
					className
				}, ex);
			}
		}

		/// <summary>
		/// Turns ClassNotFoundException into BIBaseRuntimeException naming the class.
		/// </summary>
		public override Class getClass(string className)
		{
			try
			{
				return this.getClassOrException(className);
			}
			catch (ClassNotFoundException ex)
			{
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BaseObjectFactory).TypeHandle), "DefaultObjectFactory_0008", new object[]
				{
					className
				}, ex);
			}
		}

		/// <summary>
		/// Loader order: the ClassLoaderService instance, else this class's own loader, else
		/// Class.forName.
		/// </summary>
		public override Class getClassOrException(string className)
		{
			ClassLoader classLoader = ClassLoaderService.getInstance();
			if (classLoader == null)
			{
				classLoader = base.getClass().getClassLoader();
			}
			Class @class;
			if (classLoader == null)
			{
				@class = Class.forName(className);
			}
			else
			{
				@class = classLoader.loadClass(className);
			}
			return @class;
		}

		public override object instantiateObject(string className)
		{
			return this.instantiateObject(null, className, IObjectFactory.EMPTY_CLASS_ARRAY, IObjectFactory.EMPTY_OBJECT_ARRAY);
		}

		/// <summary>
		/// Calls the public no-argument constructor; a missing one throws RuntimeException with an
		/// empty message, other failures are wrapped in RuntimeException.
		/// </summary>
		public override object instantiateObject(ISessionAnchor session, Class clazz)
		{
			Constructor constructor;
			try
			{
				constructor = clazz.getConstructor(EMPTY_SIGNATURE);
			}
			catch (NoSuchMethodException)
			{
				throw new RuntimeException("");
			}
			try
			{
				return constructor.newInstance(new object[0]);
			}
			catch (InvocationTargetException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (IllegalAccessException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (InstantiationException ex)
			{
				throw new RuntimeException(ex);
			}
		}

		/// <summary>
		/// Returns the child names under a type in a group, caching each result; null means the
		/// group or type is missing.
		/// </summary>
		public override string[] getSubtypes(string group, string type)
		{
			if (group == null || type == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				Map map = (Map)this.m_cachedSubtypes.@get(group);
				if (map == null)
				{
					map = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					this.m_cachedSubtypes.put(group, map);
				}
				string[] array = (string[])map.@get(type);
				if (array == null)
				{
					if (!map.containsKey(type))
					{
						if (this.m_mappings.exists(group))
						{
							IParameterList childList = this.m_mappings.getParameter(group).getChildList();
							if (childList.exists(type))
							{
								array = childList.getParameter(type).getChildList().getNames();
							}
						}
						map.put(type, array);
					}
				}
				return array;
			}
		}

		/// <summary>
		/// Resolves and caches the type's own value, then returns the whole per-group cache map,
		/// holding every type looked up so far in that group and shared with getClassName, whose
		/// entries are returned as they stand.
		/// </summary>
		public override Map getClassNames(string group, string type)
		{
			if (group == null || type == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				Map map = (Map)this.m_cachedClassNames.@get(group);
				if (map == null)
				{
					map = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					this.m_cachedClassNames.put(group, map);
				}
				string className = (string)map.@get(type);
				if (className == null)
				{
					if (!map.containsKey(type))
					{
						if (this.m_mappings.exists(group))
						{
							IParameterList childList = this.m_mappings.getParameter(group).getChildList();
							className = childList.getValueWithDefault(type, (string)null);
						}
						map.put(type, className);
					}
				}
				return map;
			}
		}

		/// <summary>
		/// Resolves a subtype's class name and caches it, null included, per group, type and
		/// subtype.
		/// </summary>
		public override string getClassName(string group, string type, string subtype)
		{
			if (group == null || type == null || subtype == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				Map map = (Map)this.m_cachedSubtypeClassNames.@get(group);
				if (map == null)
				{
					map = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					this.m_cachedSubtypeClassNames.put(group, map);
				}
				Map map2 = (Map)map.@get(type);
				if (map2 == null)
				{
					map2 = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					map.put(type, map2);
				}
				string className = (string)map2.@get(subtype);
				if (className == null)
				{
					if (!map2.containsKey(subtype))
					{
						if (this.m_mappings.existsAny(group))
						{
							int[] groupIndices = this.m_mappings.getIndices(group);
							if (groupIndices.Length > 0)
							{
								// When a name has several indices the last one wins at each level;
								// group indices [0, 2] select index 2.
								int groupIndex = groupIndices[groupIndices.Length - 1];
								IParameterList childList = this.m_mappings.getParameter(group, groupIndex).getChildList();
								if (childList.existsAny(type))
								{
									int[] typeIndices = childList.getIndices(type);
									if (typeIndices.Length > 0)
									{
										int typeIndex = typeIndices[typeIndices.Length - 1];
										IParameterList childList2 = childList.getParameter(type, typeIndex).getChildList();
										int[] subtypeIndices = childList2.getIndices(subtype);
										if (subtypeIndices.Length > 0)
										{
											int subtypeIndex = subtypeIndices[subtypeIndices.Length - 1];
											className = childList2.getValueWithDefault(subtype, subtypeIndex, (string)null);
										}
									}
								}
							}
						}
						map2.put(subtype, className);
					}
				}
				return className;
			}
		}

		/// <summary>
		/// Same lookup as getClassName with a subtype, but returns the per-type map of subtype to
		/// class name, including every subtype cached so far.
		/// </summary>
		public override Map getClassNames(string group, string type, string subtype)
		{
			if (group == null || type == null || subtype == null)
			{
				return null;
			}
			lock (MONITOR_LOCK)
			{
				Map map = (Map)this.m_cachedSubtypeClassNames.@get(group);
				if (map == null)
				{
					map = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					this.m_cachedSubtypeClassNames.put(group, map);
				}
				Map map2 = (Map)map.@get(type);
				if (map2 == null)
				{
					map2 = new HashMap(CollectionUtils.calculateHashMapSize(INITAL_CACHE_SIZE));
					map.put(type, map2);
				}
				string className = (string)map2.@get(subtype);
				if (className == null)
				{
					if (!map2.containsKey(subtype))
					{
						if (this.m_mappings.existsAny(group))
						{
							int[] groupIndices = this.m_mappings.getIndices(group);
							if (groupIndices.Length > 0)
							{
								int groupIndex = groupIndices[groupIndices.Length - 1];
								IParameterList childList = this.m_mappings.getParameter(group, groupIndex).getChildList();
								if (childList.existsAny(type))
								{
									int[] typeIndices = childList.getIndices(type);
									if (typeIndices.Length > 0)
									{
										int typeIndex = typeIndices[typeIndices.Length - 1];
										IParameterList childList2 = childList.getParameter(type, typeIndex).getChildList();
										int[] subtypeIndices = childList2.getIndices(subtype);
										if (subtypeIndices.Length > 0)
										{
											int subtypeIndex = subtypeIndices[subtypeIndices.Length - 1];
											className = childList2.getValueWithDefault(subtype, subtypeIndex, (string)null);
										}
									}
								}
							}
						}
						map2.put(subtype, className);
					}
				}
				return map2;
			}
		}

		/// <summary>
		/// Instantiates, through its no-argument constructor, the class of each type named in the
		/// group, keeping non-null results in enumeration order.
		/// </summary>
		public override List instantiateObjectsForGroup(ISessionAnchor sessionAnchor, string group)
		{
			IParameterList group2 = this.getGroup(group);
			ArrayList arrayList = new ArrayList();
			StringEnumeration nameEnumeration = group2.getNameEnumeration();
			for (int i = 0; i < nameEnumeration.size(); i++)
			{
				string key = nameEnumeration.nextElement();
				string className = this.getClassName(group, key);
				if (className != null)
				{
					object instance = this.instantiateObject(className);
					if (instance != null)
					{
						arrayList.add(instance);
					}
				}
			}
			return arrayList;
		}

		public virtual IRegistrationActivator getRegistrationActivator()
		{
			return this.m_registrationActivator;
		}

		public virtual void setRegistrationActivator(IRegistrationActivator baseActivator)
		{
			this.m_registrationActivator = baseActivator;
		}

		public override void serviceShutdown()
		{
		}

		/// <summary>
		/// Registration is idempotent for listeners equal to one already held.
		/// </summary>
		public override void registerChangeListener(IChangeListener changeListener)
		{
			lock (MONITOR_LOCK)
			{
				if (!this.m_changeListeners.contains(changeListener))
				{
					this.m_changeListeners.add(changeListener);
				}
			}
		}

		/// <summary>
		/// Removes one matching listener; an unknown listener leaves the list as it is.
		/// </summary>
		public override void unregisterChangeListener(IChangeListener changeListener)
		{
			lock (MONITOR_LOCK)
			{
				this.m_changeListeners.remove(changeListener);
			}
		}

		/// <summary>
		/// Reads the mappings under the lock so the text is not built while a merge or removal is
		/// under way.
		/// </summary>
		public override string ToString()
		{
			lock (MONITOR_LOCK)
			{
				return this.m_mappings.ToString();
			}
		}
	}
}
