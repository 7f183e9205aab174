/*
 * Keeps one process-wide table that maps a service class name to its registered instance and
 * registration time, plus a log of lookup errors. Every public static method that touches the
 * table or the log first fills classLock with the ServiceRegistry class object if it is still
 * null, then holds that object's monitor while it works. Failed adds, removes and lookups go
 * through createException, which records the exception before the caller throws it. getExceptions
 * later hands back a copy of that record.
 */
using System.Threading;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.service.impl
{
	public sealed class ServiceRegistry : Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string CREATION_TIME;

		/// <summary>
		/// Holds every exception built by createException, in creation order. Nothing in this class
		/// removes entries, so the list grows with each failed call.
		/// </summary>
		[Signature("Ljava/util/List<Ljava/lang/RuntimeException;>;")]
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static List EXCEPTIONS;

		/// <summary>
		/// Keys are Class.getName() strings from the add, set and remove methods, so
		/// getServiceInstance and getServiceCreationTime must be given the same name form, for
		/// example "a.b.Outer$Inner" for a nested class.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/service/impl/ServiceRegistry$ServiceInfo;>;")]
		private static Map SERVICES;

		/// <summary>
		/// Stays null until the first guarded call. It then holds the ServiceRegistry class object,
		/// whose monitor guards SERVICES and EXCEPTIONS.
		/// </summary>
		[SpecialName]
		private static object classLock;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		/// <summary>
		/// Replaces rather than adds. A null instance removes the entry and raises nothing even
		/// when the name is absent. Any other instance overwrites an existing entry with a new
		/// ServiceInfo, so the creation time reported later restarts at this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 115, 127, 3, 103, 102, 108, 101,
			146
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static void setServiceInstance(Class serviceClass, object serviceInstance)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			try
			{
				string name = serviceClass.getName();
				if (serviceInstance == null)
				{
					SERVICES.remove((object)name);
				}
				else
				{
					SERVICES.put((object)name, (object)new ServiceInfo(serviceInstance));
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Builds the message for a missing or duplicate service, records the exception and returns
		/// it for the caller to throw. For "a.B" with serviceAlreadyExists true, the message is
		/// "Service a.B does already exist.". Every caller holds the class monitor while calling
		/// this, so the append to EXCEPTIONS happens under that lock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 127, 67, 102, 127, 1, 101, 191,
			1, 103, 108
		})]
		private static RuntimeException createException(string serviceClassName, bool serviceAlreadyExists)
		{
			bool alreadyExists = serviceAlreadyExists;
			string message;
			if (alreadyExists)
			{
				message = new StringBuilder("Service ").append(serviceClassName).append(" does already exist.").ToString();
			}
			else
			{
				message = new StringBuilder("Service ").append(serviceClassName).append(" does not exist.").ToString();
			}
			RuntimeException ex = new RuntimeException(message);
			EXCEPTIONS.add((object)ex);
			return ex;
		}

		[LineNumberTable(new byte[]
		{
			159, 161, 239, 69, 234, 69
		})]
		static ServiceRegistry()
		{
			CREATION_TIME = new Date().ToString();
			EXCEPTIONS = new ArrayList();
			SERVICES = new HashMap();
		}

		[LineNumberTable(15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServiceRegistry()
		{
		}

		public static string getCreationTime()
		{
			return CREATION_TIME;
		}

		/// <summary>
		/// Refuses duplicates: if the name is already registered, the existing entry stays
		/// untouched and a recorded exception is thrown. A null instance is stored as given, so a
		/// later getServiceInstance for that name returns null instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[LineNumberTable(new byte[]
		{
			159, 123, 159, 3, 135, 112, 173, 114
		})]
		public static void addServiceInstance(Class serviceClass, object serviceInstance)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			try
			{
				string name = serviceClass.getName();
				if (SERVICES.containsKey((object)name))
				{
					throw Throwable.__unmap(createException(name, true));
				}
				SERVICES.put((object)name, (object)new ServiceInfo(serviceInstance));
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Map.remove returns the previous ServiceInfo, which is never null for a stored entry. A
		/// null result therefore means the name was not registered, and an exception is recorded
		/// and thrown.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 119, 127, 3, 135, 113, 102, 141
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void removeServiceInstance(Class serviceClass)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			try
			{
				string name = serviceClass.getName();
				if ((object)SERVICES.remove((object)name) == null)
				{
					throw Throwable.__unmap(createException(name, false));
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Returns a snapshot sized to the current count. Its order follows HashMap iteration, not
		/// registration order, and an empty registry yields an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 112, 191, 3, 127, 5
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static string[] getServiceClassNames()
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			Monitor.Enter(classLock);
			string[] result2;
			try
			{
				string[] array = (string[])SERVICES.keySet().toArray(new string[SERVICES.size()]);
				result2 = array;
			}
			finally
			{
				Monitor.Exit(classLock);
			}
			return result2;
		}

		/// <summary>
		/// Looks the name up exactly as stored. An unknown name records and throws a "does not
		/// exist" exception rather than returning null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 109, 159, 3, 113, 102, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static object getServiceInstance(string serviceClassName)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			lock (classLock)
			{
				ServiceInfo serviceInfo = (ServiceInfo)SERVICES.get((object)serviceClassName);
				object instance = (serviceInfo != null) ? serviceInfo.getServiceInstance() : throw Throwable.__unmap(createException(serviceClassName, false));
                return instance;
            }
		}

		/// <summary>
		/// Reports when this name's current ServiceInfo was built, meaning its last add or set, not
		/// the registry-wide CREATION_TIME. Unknown names throw as in getServiceInstance.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 105, 95, 3, 113, 102, 141
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getServiceCreationTime(string serviceClassName)
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			string result2;
			try
			{
				ServiceInfo serviceInfo = (ServiceInfo)SERVICES.get((object)serviceClassName);
				if (serviceInfo != null)
				{
					result2 = serviceInfo.getCreationDateAsString();
				}
				else
				{
					throw Throwable.__unmap(createException(serviceClassName, false));
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result2;
		}

		/// <summary>
		/// Copies the log while holding the lock, so exceptions recorded afterwards do not appear
		/// in the returned array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 102, 127, 3, 127, 0
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static RuntimeException[] getExceptions()
		{
			if (classLock == null)
			{
				classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ServiceRegistry).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = classLock);
			RuntimeException[] result2;
			try
			{
				RuntimeException[] array = (RuntimeException[])(object)EXCEPTIONS.toArray((object[])new RuntimeException[EXCEPTIONS.size()]);
				result2 = array;
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result2;
		}

		/// <summary>
		/// Pairs a registered instance with the Date taken in its constructor.
		/// getCreationDateAsString turns that date into text on each call.
		/// </summary>
		[InnerClass((string)null, Modifiers.Private | Modifiers.Static)]
		[SourceFile("ServiceRegistry.java")]
		internal sealed class ServiceInfo : Object
		{
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private Date creationDate;

			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private object serviceInstance;

			[LineNumberTable(new byte[]
			{
				159, 178, 8, 171, 103
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ServiceInfo(object serviceInstance)
			{
				ServiceInfo serviceInfo;
				(serviceInfo = this).creationDate = new Date();
				serviceInfo.serviceInstance = serviceInstance;
			}

			public object getServiceInstance()
			{
				return serviceInstance;
			}

			[LineNumberTable(45)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string getCreationDateAsString()
			{
				return creationDate.ToString();
			}
		}
	}
}
