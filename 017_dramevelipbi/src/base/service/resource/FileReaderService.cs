/*
 * Declares the file and folder reading operations of a file reader service and holds its
 * process-wide instance in a static ServiceSingleton built for the IFileReader class. Reads take a
 * plain path, a Class plus a path, or, for the mime variants, two strings, and return bytes, name
 * arrays, existence flags or a Reader. getInstance, setInstance, setInstanceIfNotSet,
 * grantInstance and release all forward to that one SINGLETON, so every caller shares whatever
 * instance it holds. getResourceInstance prefers that instance when it also implements
 * IResourceReader and otherwise falls back to a separately stored resource reader set through
 * setResourceSingleton.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.service.resource
{
	[Implements(new string[] { "dramevel.ip.bi.base.service.resource.IFileReader" })]
	public abstract class FileReaderService : CoreService, IFileReader
	{
		[HideFromReflection]
		public abstract byte[] getFileContent(string p0);

		[HideFromReflection]
		public abstract bool existsFile(string p0);

		[HideFromReflection]
		public abstract string[] getFolderNames(string p0);

		[HideFromReflection]
		public abstract string[] getFileNames(string p0);

		[HideFromReflection]
		public abstract bool existsFolder(string p0);

		[HideFromReflection]
		public abstract byte[] getFileContent(Class p0, string p1);

		[HideFromReflection]
		public abstract bool existsFile(Class p0, string p1);

		[HideFromReflection]
		public abstract byte[] getMimeContent(string p0, string p1);

		[HideFromReflection]
		public abstract bool existsMime(string p0, string p1);

		[HideFromReflection]
		public abstract string[] getMimeFolderNames(string p0, string p1);

		[HideFromReflection]
		public abstract string[] getMimeFileNames(string p0, string p1);

		[HideFromReflection]
		public abstract bool existsMimeFolder(string p0, string p1);

		[HideFromReflection]
		public abstract string getMimeRootPath();

		[HideFromReflection]
		public abstract string getUrMimeRootPath();

		[HideFromReflection]
		public abstract Reader getReader(string p0, string p1);
		
		// Returns the lock object taken from SINGLETON during static initialization, so it is
		// never null once the class is loaded.
		[Obsolete]
		public static object MONITOR_LOCK
		{
			[HideFromJava]
			get
			{
				return monitorLock;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Public)]
		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IFileReader getInstance()
		{
			// SINGLETON is untyped, so its result is cast back to IFileReader here.
			return (IFileReader)SINGLETON.getInstance();
		}
		
		[LineNumberTable(new byte[]
		{
			3, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static)]
		protected internal static void setInstance(IFileReader instance)
		{
			SINGLETON.setInstance(instance);
		}
		
		[Modifiers(Modifiers.Protected | Modifiers.Static)]
		[LineNumberTable(63)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static IFileReader setInstanceIfNotSet(IFileReader instance)
		{
			// Returns whatever SINGLETON.setInstanceIfNotSet returns for this call, cast to
			// IFileReader.
			return (IFileReader)SINGLETON.setInstanceIfNotSet(instance);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 173, 244, 125
		})]
		static FileReaderService()
		{
			// SINGLETON must exist before the next line asks it for its monitor lock, so these two
			// assignments cannot be swapped.
			SINGLETON = new FileReaderService_FIELD4(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IFileReader).TypeHandle));
			monitorLock = SINGLETON.getMonitorLock();
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/base/service/impl/ServiceSingleton<Lcom/sap/ip/bi/base/service/resource/IFileReader;>;")]
		private static dramevel.ip.bi.@base.service.impl.ServiceSingleton SINGLETON;
		internal static object monitorLock;
		// Fallback used by getResourceInstance when the current instance is not an
		// IResourceReader; it stays null until setResourceSingleton is called.
		private static IResourceReader s_singleton_resource;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void setResourceSingleton(IResourceReader resource)
		{
			FileReaderService.s_singleton_resource = resource;
		}
		
		[LineNumberTable(new byte[]
		{
			27, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static void release()
		{
			// Declared with new, so this static method hides the inherited member named release
			// instead of overriding it, and it clears only this class's SINGLETON.
			SINGLETON.release();
		}
		
		[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<Lcom/sap/ip/bi/base/service/resource/IFileReader;>;)Lcom/sap/ip/bi/base/service/resource/IFileReader;")]
		[LineNumberTable(87)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IFileReader grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory)
		{
			// The factory is handed to SINGLETON, which decides whether to use it to produce the
			// instance that is returned.
			return (IFileReader)SINGLETON.grantInstance(factory);
		}

		[LineNumberTable(new byte[]
		{
			52, 102, 107, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static)]
		public static IResourceReader getResourceInstance()
		{
			// Each call reads the current instance again, so a later setInstance changes what this
			// method returns.
			IFileReader instance = getInstance();
			if (instance is IResourceReader)
			{
				return (IResourceReader)instance;
			}
			// Reached when the instance does not implement IResourceReader, including when it is
			// null; the result is null if setResourceSingleton was never called.
			return s_singleton_resource;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 165, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal FileReaderService()
		{
		}
	}
}
