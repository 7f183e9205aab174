/*
 * Keeps a process-wide registry of application objects in two levels: an outer map from key to an
 * inner map from subKey to IApplicationBase. Every public method first takes the monitor of the
 * class object, so all reads, writes and pruning are serialized against each other. Lookups go
 * through assureKeyExists, which creates an empty inner map for an unseen key, so even a miss
 * leaves that key registered. getApplication treats entries whose isAlive() is false as absent and
 * deletes them, and containsApplication depends on that pruning.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using java;
using java.util;
using Object = java.lang.Object;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.impl;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.impl
{
	public class ApplicationHandling : java.lang.Object
	{
		public const string KM_APP_KEY = "KM-INTEGRATION";

		/// <summary>
		/// Returns the stored inner map for key, creating it on first use; because it is the stored
		/// map, entries put into it are seen by later calls. A null key gets its own inner map,
		/// since Java HashMap accepts null keys.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			139,
			191,
			3,
			112,
			182,
			102,
			109
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/base/application/IApplicationBase;>;")]
		public static HashMap assureKeyExists(string key)
		{
			// The class object is fetched once and reused as the one monitor for every method
			// here.
			if (ApplicationHandling.classLock == null)
			{
				ApplicationHandling.classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationHandling).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = ApplicationHandling.classLock);
			HashMap result;
			try
			{
				if (ApplicationHandling.instances.containsKey((object)key))
				{
					result = (HashMap)ApplicationHandling.instances.get((object)key);
				}
				else
				{
					HashMap applications = new HashMap();
					ApplicationHandling.instances.put((object)key, (object)applications);
					result = applications;
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result;
		}

		/// <summary>
		/// Returns the entry only while it reports itself alive. Example: after
		/// setApplication("A","x",app) and app.isAlive() turning false, getApplication("A","x")
		/// removes "x" and returns null, and later calls find nothing.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			134,
			191,
			3,
			135,
			109,
			107,
			199,
			136
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IApplicationBase getApplication(string key, string subKey)
		{
			if (ApplicationHandling.classLock == null)
			{
				ApplicationHandling.classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationHandling).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = ApplicationHandling.classLock);
			IApplicationBase result;
			try
			{
				// The monitor is re-entrant, so calling assureKeyExists while already holding the
				// same lock does not block.
				HashMap applications = ApplicationHandling.assureKeyExists(key);
				IApplicationBase applicationBase = (IApplicationBase)applications.get((object)subKey);
				if (applicationBase != null && applicationBase.isAlive())
				{
					result = applicationBase;
				}
				else
				{
					applications.remove((object)subKey);
					result = null;
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result;
		}

		[LineNumberTable(12)]
		static ApplicationHandling()
		{
			ApplicationHandling.instances = new HashMap();
		}

		[LineNumberTable(7)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationHandling()
		{
		}

		/// <summary>
		/// Returns true only when subKey is stored and still alive; a stored but dead entry gives
		/// false and is removed as a side effect of getApplication.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			136,
			127,
			3,
			135,
			104,
			102,
			154
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool containsApplication(string key, string subKey)
		{
			if (ApplicationHandling.classLock == null)
			{
				ApplicationHandling.classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationHandling).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = ApplicationHandling.classLock);
			bool result;
			try
			{
				HashMap applications = ApplicationHandling.assureKeyExists(key);
				bool containsSubKey = applications.containsKey((object)subKey);
				if (containsSubKey)
				{
					bool isAlive = ApplicationHandling.getApplication(key, subKey) != null;
					if (isAlive)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = containsSubKey;
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
			return result;
		}

		/// <summary>
		/// Replaces any earlier entry for the same key and subKey; a stored null is later treated
		/// as absent by getApplication and removed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			130,
			127,
			3,
			135,
			105
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setApplication(string key, string subKey, IApplicationBase applicationForContext)
		{
			if (ApplicationHandling.classLock == null)
			{
				ApplicationHandling.classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationHandling).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = ApplicationHandling.classLock);
			try
			{
				HashMap applications = ApplicationHandling.assureKeyExists(key);
				applications.put((object)subKey, (object)applicationForContext);
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Only key and subKey decide what is removed; linkedApplication is not compared with the
		/// stored entry.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			129,
			191,
			3,
			135,
			108,
			136
		})]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void removeApplication(string key, string subKey, IApplicationBase linkedApplication)
		{
			if (ApplicationHandling.classLock == null)
			{
				ApplicationHandling.classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(ApplicationHandling).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = ApplicationHandling.classLock);
			try
			{
				HashMap applications = ApplicationHandling.assureKeyExists(key);
				bool containsSubKey = applications.containsKey((object)subKey);
				if (containsSubKey)
				{
					applications.remove((object)subKey);
				}
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Outer registry, filled only through assureKeyExists and guarded by the classLock
		/// monitor.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/base/application/IApplicationBase;>;>;")]
		private static HashMap instances;

		[System.Runtime.CompilerServices.SpecialName]
		private static object classLock;
	}
}
