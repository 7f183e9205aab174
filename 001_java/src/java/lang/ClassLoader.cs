/*
 * Implements Java class-loader behaviour on top of IKVM native hooks. A loader first asks for a
 * class it has already loaded, then its parent (or the bootstrap lookup when it has no parent),
 * and only then its own findClass; resources follow the same parent-first order. Class lookups and
 * resolution end in IKVM.NativeCode calls that receive this loader, and resource lists from above
 * and from the loader itself are chained through CompoundEnumeration. Native libraries are
 * searched for in two directory lists split from system properties, built on the first loadLibrary
 * call and kept in static fields shared by all loaders.
 */
using System;
using IKVM.Attributes;
using ikvm.runtime;
using java.security;
using java.net;
using java.util;
using java.io;

namespace java.lang
{
 	public abstract class ClassLoader : Object
 	{
        /// <summary>
        /// Runtime-side loader object; when there is no parent, getResources checks whether it is
        /// an IKVM.Internal.AssemblyClassLoader to pick the assembly whose resources come first.
        /// </summary>
        internal object wrapper;

        /// <summary>
        /// scl and sclSet are read only by initSystemClassLoader, which treats a set scl with
        /// sclSet still false as a recursive call.
        /// </summary>
        private static ClassLoader scl;

        private static bool sclSet;

        /// <summary>
        /// Delegation target for classes and resources; null makes this loader fall back to the
        /// bootstrap lookups instead.
        /// </summary>
        private ClassLoader parent;

		private bool initialized;

		/// <summary>
		/// Directory lists for the native library search, filled together on the first loadLibrary
		/// call; sys_paths being null marks both as not yet built.
		/// </summary>
		private static string[] sys_paths;

		private static string[] usr_paths;

 		protected ClassLoader()
 		{
 			initialized = false;
 		}

 		protected ClassLoader(ClassLoader parent)
 		{
 			initialized = false;
 			this.parent = parent;
 		}

	/// <summary>
	/// The method <c>loadClass</c> loads the class with the specified name.
	/// </summary>
	/// <param name="iClassname"></param>
	/// <returns>
	/// The Class object
	/// </returns>
 		public virtual Class loadClass(string iClassname)
 		{
 			// Only the empty string is rejected here; any other name goes on to the two-argument
 			// overload without resolution.
 			if (iClassname == "")
 			{
 				throw new ClassNotFoundException();
 			}
 
 			return loadClass(iClassname, false);
 		}

 		/// <summary>
 		/// Parent-first lookup: a class already loaded by this loader wins, then the parent (or the
 		/// bootstrap lookup when parent is null). Only a ClassNotFoundException from that step
 		/// sends the search on to findClass; other exceptions reach the caller. With resolve true,
 		/// the class found is linked through resolveClass before it is returned.
 		/// </summary>
 		protected internal virtual Class loadClass(string name, bool resolve)
 		{
 			Class loadedClass;
 
 			loadedClass = findLoadedClass(name);
 
 			if (loadedClass == null)
 			{
 				try
 				{
 					if (parent != null)
 						loadedClass = parent.loadClass(name, false);
 					else
 						loadedClass = findBootstrapClass0(name);
 				}
 				catch (ClassNotFoundException)
 				{
 					// go on to find the class locally
 					loadedClass = findClass(name);
 				}
 			}
 
 			if (resolve)
 				resolveClass(loadedClass);
 
 			return loadedClass;
 		}

 		/// <summary>
 		/// The base version always throws, so a loader without an override finds nothing beyond
 		/// what its parent chain supplies.
 		/// </summary>
 		protected internal virtual Class findClass(string name)
 		{
 			throw new ClassNotFoundException(name);
 		}

 		[Obsolete("Replaced by defineClass(String, byte[], int, int)")]
 		protected internal Class defineClass(byte[] b, int off, int len)
 		{
 			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class", "defineClass(byte[],int,int)");
 		}

 		protected internal Class defineClass(string name, byte[] b, int off, int len)
 		{
 			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "defineClass(string,byte[],off,len)");
 		}

 		protected internal Class defineClass(string name, byte[] b, int off, int len, ProtectionDomain protectionDomain)
 		{
 			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "defineClass(string,byte[],int,int,ProtectionDomain");
 		}

 		/// <summary>
 		/// Hands the class to the native resolver together with this loader, so resolution happens
 		/// in this loader's context.
 		/// </summary>
 		protected internal void resolveClass(Class c)
 		{
 			check();
 			IKVM.NativeCode.java.lang.ClassLoader.resolveClass0(this, c);
 		}

		protected internal Class findSystemClass(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "findSystemClass(string)");
		}

 		/// <summary>
 		/// checkName always returns true, so the native lookup runs for every name; a null result
 		/// makes loadClass continue to the parent.
 		/// </summary>
 		protected internal Class findLoadedClass(string name)
 		{
 			check();

 			return checkName(name) ? (Class)IKVM.NativeCode.java.lang.ClassLoader.findLoadedClass0(this, name) : null;
 		}

 		protected internal void setSigners(Class c, object[] signers)
 		{
 			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "setSigners(Class,object[])");
 		}

		[NameSig("getResource", "(Ljava.lang.String;)Ljava.net.URL;")]
		[Modifiers(Modifiers.Public)]
		public virtual URL getResource(string name)
		{
			URL url;
			// The parent or bootstrap resource comes first; the loader's own findResource is asked
			// only when that yields null.
			if (parent != null)
			{
				url = parent.getResource(name);
			}
			else
			{
				url = getBootstrapResource(name);
			}
	
			if (url == null)
			{
				url = findResource(name);
			}
	
			return url;
		}

		public virtual Enumeration getResources(string name)
		{
			// Slot 0 holds resources from above this loader and slot 1 its own, so
			// CompoundEnumeration yields the delegated URLs before the local ones.
			Enumeration[] enums = new Enumeration[2];
			if (parent != null)
			{
				enums[0] = parent.getResources(name);
			}
			else if (typeof(IKVM.Internal.AssemblyClassLoader).IsInstanceOfType(wrapper))
			{
				// With no parent and an assembly-backed runtime loader, resources are read from
				// that loader's assembly.
				enums[0] = AssemblyClassLoader.getResources(null, ((IKVM.Internal.AssemblyClassLoader)wrapper).Assembly, name);
			}
			else
			{
				// Otherwise, resources are read from the assembly that holds the Object type.
				enums[0] = AssemblyClassLoader.getResources(null, Util.getInstanceTypeFromClass(Util.getClassFromTypeHandle(typeof(Object).TypeHandle)).Assembly, name);
			}
			enums[1] = findResources(name);
			return new CompoundEnumeration(enums);
		}

		/// <summary>
		/// Hook for subclasses; the base finds nothing, which leaves getResource with only the
		/// delegated result.
		/// </summary>
		protected internal virtual URL findResource(string name)
		{
			return null;
		}

		protected internal virtual Enumeration findResources(string name)
		{
			// An empty CompoundEnumeration, so the base adds no elements to getResources.
			return new CompoundEnumeration(new Enumeration[0]);
		}

		public static URL getSystemResource(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getSystemResource(string)");
		}

		public static Enumeration getSystemResources(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getSystemResources(string)");
		}

		public virtual InputStream getResourceAsStream(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getResourceAsStream(string)");
		}

		public static InputStream getSystemResourceAsStream(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLaoder", "getSystemResourceAsStream(String)");
		}

		public ClassLoader getParent()
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getParent()");
		}

		public static object getSystemClassLoader()
		{
			// Returns the loader of the class that getCallerClass(3) finds on the stack, so the
			// result depends on the calling frame; it is null when there is no such caller.
			return getCallerClassLoader();
		}

		protected internal virtual Package definePackage(string name, string specTitle, string specVersion, string specVendor, string implTitle, string implVersion, string implVendor, URL sealBase)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "definePackage(string,string,string,string,string,string,string,URL");
		}

		protected internal virtual Package getPackage(string name)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getPackage(string)");
		}

		protected internal virtual Package[] getPackages()
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "getPackages()");
		}

		protected internal virtual string findLibrary(string libname)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "findLibrary(string)");
		}

		public virtual void setDefaultAssertionStatus(bool enabled)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "setDefaultAssertionStatus(bool)");
		}

		public virtual void setPackageAssertionStatus(string packageName, bool enabled)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "setPackageAssertionStatus(string,bool)");
		}

		public virtual void setClassAssertionStatus(string className, bool enabled)
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "setClassAssertionStatus(string,bool)");
		}

		public virtual void clearAssertionStatus()
		{
			throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "clearAssertionStatus");
		}

		internal static void loadLibrary(Class fromClass, string libraryName, bool isAbsolute)
		{
			if((object)fromClass != null)
			{
				fromClass.getClassLoader();
			}
			// Both lists are built only on the first call, so later changes to the two properties
			// are not seen.
			if(sys_paths == null)
			{
				usr_paths = initializePath(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".library.path");
				sys_paths = initializePath("sun.boot.library.path");
			}
			if(!isAbsolute)
			{
				File file = null;
				// The system list is scanned before the user list, and the file == null guard
				// keeps the first directory that holds the library. For example, with sys_paths
				// {"/a","/b"} and the library present in both, /a wins.
				foreach(string dir in sys_paths)
				{
					if(file == null && new File(dir, libraryName).exists())
					{
						file = new File(dir, libraryName);
					}
				}
				foreach(string dir in usr_paths)
				{
					if(file == null && new File(dir, libraryName).exists())
					{
						file = new File(dir, libraryName);
					}
				}
				// When no directory holds the library, the bare name is used as given.
				if(file == null)
				{
					file = new File(libraryName);
				}
				// The resolved path becomes both the library's recorded name and the path passed
				// to the native load.
				NativeLibrary nativeLibrary = new NativeLibrary(fromClass, file.ToString());
				nativeLibrary.load(file.ToString());
				return;
			}
			throw new Java.runtime.MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader", "loadLibrary(Class,string,bool)");
		}

		/// <summary>
		/// Record for one native library: it keeps the requesting class and the path, and forwards
		/// find, load and unload to IKVM.NativeCode with itself as the argument.
		/// </summary>
		internal sealed class NativeLibrary : Object
		{
			private Class fromClass;

			internal string name;

			/// <summary>
			/// Static accessor for the private fromClass field.
			/// </summary>
			[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
			[LineNumberTable((ushort)1546)]
			internal static Class access_200(NativeLibrary library)
			{
				return library.fromClass;
			}

			protected internal override void finalize()
			{
				throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader.NativeLibrary", "finalize");
			}

			public NativeLibrary(Class fromClass, string name)
			{
				this.name = name;
				this.fromClass = fromClass;
				GC.KeepAlive(this);
			}

			[Modifiers(Modifiers.Native)]
			internal long find(string libraryname)
			{
				return IKVM.NativeCode.java.lang.ClassLoader.NativeLibrary.find(this, libraryname);
			}

			[HideFromJava]
			protected void Finalize()
			{
				// finalize is skipped when ByteCodeHelper.SkipFinalizer reports true, and any
				// exception it throws is discarded.
				if (!IKVM.Runtime.ByteCodeHelper.SkipFinalizer())
				{
					try
					{
						finalize();
					}
					catch 
					{
					}
				}
			}

			internal static Class getFromClass()
			{
				throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader.NativeLibrary", "getFromClass");
			}

			[Modifiers(Modifiers.Native)]
			internal void load(string libraryname)
			{
				IKVM.NativeCode.java.lang.ClassLoader.NativeLibrary.load(this, libraryname);
			}

			[Modifiers(Modifiers.Native)]
			internal void unload()
			{
				IKVM.NativeCode.java.lang.ClassLoader.NativeLibrary.unload(this);
			}
		}

		/// <summary>
		/// Walks several enumerations in array order as one sequence; null entries and exhausted
		/// ones are skipped and never revisited.
		/// </summary>
		public class CompoundEnumeration : Object, Enumeration
		{
			private Enumeration[] enums;

			/// <summary>
			/// Position of the enumeration currently being drained; it only moves forward.
			/// </summary>
			private int index;

			public CompoundEnumeration(Enumeration[] enums)
			{
				this.enums = enums;
			}

			public virtual bool hasMoreElements()
			{
				return next();
			}

			/// <summary>
			/// Advances index to the first enumeration that still has elements and reports whether
			/// one exists. For {null, empty, E} it stops at 2 and returns true; past the end it
			/// returns false.
			/// </summary>
			private bool next()
			{
				while(index < enums.Length)
				{
					if((enums[index] != null) && enums[index].hasMoreElements())
					{
						return true;
					}
					index++;
				}
				return false;
			}

			public virtual object nextElement()
			{
				// next() moves index to a non-empty enumeration before the element is taken, so
				// callers need not call hasMoreElements first.
				if(!next())
				{
					throw new NoSuchElementException();
				}
				return enums[index].nextElement();
			}
		}

        private static URL getBootstrapResource(string name)
		{
			return AssemblyClassLoader.getResource(getCallerClassLoader(), Util.getInstanceTypeFromClass(java.lang.Class.forName("dramevel.ip.bi.base.application.impl.ApplicationServiceDescription")).Assembly, name);
		}

        /// <summary>
        /// Used by loadClass when there is no parent; a name rejected by checkName becomes a
        /// ClassNotFoundException, which sends loadClass on to findClass.
        /// </summary>
        private Class findBootstrapClass0(string name)
		{
			check();
			if(!checkName(name))
			{
				throw new ClassNotFoundException(name);
			} else
			{
				return findBootstrapClass(name);
			}
		}

        private void check()
		{
		}

        /// <summary>
        /// Always accepts, so the name filters in findLoadedClass and findBootstrapClass0 let every
        /// name through.
        /// </summary>
        private bool checkName(string name)
		{
			return true;
		}

		private Class findBootstrapClass(string name)
		{
			return (Class)IKVM.NativeCode.java.lang.ClassLoader.findBootstrapClass(this, name);
		}

		private static void initSystemClassLoader()
		{
			// Throws only when scl is already set while sclSet is still false.
			if(!sclSet)
			{
				if(scl != null)
				{
					throw new IllegalStateException("recursive invocation");
				}
			}
		}

        internal static ClassLoader getCallerClassLoader()
		{
			Class caller = sun.reflect.Reflection.getCallerClass(3);
			return (null == (object)caller) ? null : (ClassLoader)IKVM.NativeCode.java.lang.Class.getClassLoader0(caller);
		}

        /// <summary>
        /// Splits a path property at the separator, mapping empty inner entries to ".". With ":"
        /// and "a::b", the first loop counts 2 separators, the array gets 3 slots, the second loop
        /// stores "a" and ".", and the tail after the last separator becomes "b". An unset property
        /// takes the default "" and yields one empty string.
        /// </summary>
        private static string[] initializePath(string propertyName)
		{
			string path = System2.getProperty(propertyName, "");
			string separator = File.pathSeparator;
 			int length = path.Length;
 			int start = path.IndexOf(separator);
			
			int count;
			int index;
 			int end;
 
 			// Counts separators, since each pass finds the next one after start; the array needs
 			// one slot more than the count.
 			for (count = 0; start >= 0; count++)
 			{
 				start = path.IndexOf(separator, start + 1);
 			}
 
 			string[] paths = new string[count + 1];
 			index = start = 0;
 			end = path.IndexOf(separator);
 
 			while (true)
 			{
 				if (end < 0)
 				{
 					break;
 				}
 
 				if (end - start > 0)
 				{
 					paths[index] = path.Substring(start, (end - start));
 					index++;
 				}
 				else if (end - start == 0)
 				{
 					paths[index] = ".";
 					index++;
 				}
 
 				// Steps one character past the separator, which relies on a single-character
 				// separator.
 				start = end + 1;
 				end = path.IndexOf(separator, start);
 			}
 
 			// The segment after the last separator is copied as is, even when it is empty.
 			paths[index] = path.Substring(start, length - start);
 
 			return paths;
		}
	}
}
