/*
 * A Java class loader bound to a single .NET assembly. Class loading and resource lookup go to
 * static helpers in IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader. A resource is found by
 * asking which assemblies hold its name, and each such assembly becomes an ikvmres URL whose host
 * part is the assembly's display name. For a .class name that no assembly holds as a resource,
 * getResource loads the class and builds the URL from the assembly of the class's defining loader.
 * Package queries first run a one-time lazy definition step, guarded by the packagesDefined flag.
 */
using System;
using String = System.String;
using System.Reflection;
using java.lang;
using java.net;
using java.util;

namespace ikvm.runtime
{
	public class AssemblyClassLoader : ClassLoader
	{
		private Assembly assembly;
		private bool packagesDefined;
		/// <summary>
		/// A null parent is passed to the base ClassLoader constructor.
		/// </summary>
		public AssemblyClassLoader(Assembly assembly)
			: base(null)
		{
			this.assembly = assembly;
		}

		/// <summary>
		/// The resolve argument is ignored, and every request goes to the static LoadClass with
		/// this loader and its assembly.
		/// </summary>
		protected internal override Class loadClass(String name, bool resolve)
		{
			return LoadClass(this, assembly, name);
		}

		private static Class LoadClass(ClassLoader classLoader, Assembly assembly, String name)
		{
			return (Class)IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.LoadClass(classLoader, assembly, name);
		}

		/// <summary>
		/// Declared with new rather than override, so a call made through a ClassLoader reference
		/// reaches the base getResource instead of this method.
		/// </summary>
		public new URL getResource(String name)
		{
			if (name.EndsWith(".class"))
			{
				URL url = getResource(this, assembly, name);
				if (url != null)
				{
					return url;
				}
			}
			return getResource(this, assembly, name);
		}

		public new Enumeration getResources(String name)
		{
			return getResources(this, assembly, name);
		}

		protected internal override URL findResource(String name)
		{
			return getResource(this, assembly, name);
		}

		protected internal override Enumeration findResources(String name)
		{
			return getResources(this, assembly, name);
		}

		public static URL makeIkvmresURL(Assembly asm, String name)
		{
			String hostOrAuthority = asm.GetName().ToString();
			if (IsReflectionOnly(asm))
			{
				hostOrAuthority += "[ReflectionOnly]";
			}
			try
			{
				return new URL("ikvmres", hostOrAuthority, -1, "/" + name);
			}
			catch (MalformedURLException x)
			{
				// A MalformedURLException is rethrown as InternalError, with the original
				// exception kept as the cause.
				throw (InternalError)new InternalError().initCause(x);
			}
		}

		public static URL getResource(ClassLoader classLoader, Assembly assembly, String name)
		{
			if (assembly != null)
			{
				// Passing firstOnly as true means only the first assembly holding the name is
				// used.
				Assembly[] asms = FindResourceAssemblies(assembly, name, true);
				if (asms != null && asms.Length > 0)
				{
					return makeIkvmresURL(asms[0], name);
				}
			}
			// A name qualifies only when its single dot is the one in ".class". For "a/b/C.class"
			// (length 11) IndexOf('.') is 5, which equals 11-6, so the class name becomes "a.b.C";
			// "a.b/C.class" is skipped.
			if (name.EndsWith(".class") && name.IndexOf('.') == name.Length - 6)
			{
				Class c = null;
				// ClassNotFoundException and LinkageError are swallowed, so a class that cannot be
				// loaded leads to the final null.
				try
				{
					c = LoadClass(classLoader, assembly, name.Substring(0, name.Length - 6).Replace('/', '.'));
				}
				catch (ClassNotFoundException)
				{
				}
				catch (LinkageError)
				{
				}
				if (c != null)
				{
					// The URL comes from the class's defining loader, which can differ from the
					// loader passed in; a null defining loader maps to the boot loader's assembly.
					classLoader = c.getClassLoader();
					if (classLoader == null)
					{
						return makeIkvmresURL(GetBootClassLoaderAssembly(), name);
					}
					assembly = GetAssemblyFromClassLoader(classLoader);
					if (assembly != null)
					{
						return makeIkvmresURL(assembly, name);
					}
					try
					{
						// When the defining loader has no assembly, this
						// MethodNotImplementedException is not a MalformedURLException, so it
						// escapes the catch and reaches the caller.
						throw new Java.runtime.MethodNotImplementedException("ikvm.runtime.AssemblyClassLoader", "getResource(ClassLoader,Assembly,String)");
					}
					catch (MalformedURLException x)
					{
						throw (InternalError)new InternalError().initCause(x);
					}
				}
			}
			return null;
		}

		private static bool IsReflectionOnly(Assembly asm)
		{
			return false;
		}

		private static Assembly[] FindResourceAssemblies(Assembly assembly, String name, bool firstOnly)
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.FindResourceAssemblies(assembly, name, firstOnly);
		}

		private static int GetGenericClassLoaderId(ClassLoader classLoader)
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.GetGenericClassLoaderId(classLoader);
		}

		private static Assembly GetBootClassLoaderAssembly()
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.GetBootClassLoaderAssembly();
		}


		private static String GetGenericClassLoaderName(java.lang.Object classLoader)
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.GetGenericClassLoaderName(classLoader);
		}

		private static Assembly GetAssemblyFromClassLoader(ClassLoader classLoader)
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.GetAssemblyFromClassLoader(classLoader);
		}

		public static String[] GetPackages(Assembly assembly)
		{
			return IKVM.NativeCode.ikvm.runtime.AssemblyClassLoader.GetPackages(assembly);
		}

		/// <summary>
		/// Unlike getResource, this collects every matching assembly and makes one URL each, in the
		/// order FindResourceAssemblies returns them; a null result throws instead of giving an
		/// empty enumeration.
		/// </summary>
		public static Enumeration getResources(ClassLoader classLoader, Assembly assembly, String name)
		{
			Assembly[] assemblies = FindResourceAssemblies(assembly, name, false);
			if (assemblies != null)
			{
				Vector urls = new Vector();
				for (int i = 0; i < assemblies.Length; i++)
				{
					urls.addElement(makeIkvmresURL(assemblies[i], name));
				}
				return urls.elements();
			}
			else
			{
				throw new Java.runtime.MethodNotImplementedException("ikvm.runtime.AssemblyClassLoader", "getResources(ClassLoader,Assembly,String)");
			}
		}

		/// <summary>
		/// The flag is set before lazyDefinePackages is called, so the step runs at most once, even
		/// if it throws.
		/// </summary>
		private void lazyDefinePackagesCheck()
		{
			if (!packagesDefined)
			{
				packagesDefined = true;
				lazyDefinePackages();
			}
		}

		private void lazyDefinePackages()
		{
			throw new Java.runtime.MethodNotImplementedException("ikvm.runtime.AssemblyClassLoader", "lazyDefinePackages");
		}

		protected new Package getPackage(String name)
		{
			lazyDefinePackagesCheck();
			return base.getPackage(name);
		}

		protected new Package[] getPackages()
		{
			lazyDefinePackagesCheck();
			return base.getPackages();
		}

		/// <summary>
		/// When no assembly is bound, the generic class loader name is used instead.
		/// </summary>
		public override String toString()
		{
			if (assembly != null)
			{
				return assembly.FullName;
			}
			else
			{
				return GetGenericClassLoaderName(this);
			}
		}

		/// <summary>
		/// Returns null when no assembly is bound; otherwise the MethodNotImplementedException is
		/// not caught here and propagates.
		/// </summary>
		private URL getCodeBase()
		{
			try
			{
				if (assembly != null)
				{
					throw new Java.runtime.MethodNotImplementedException("ikvm.runtime.AssemblyClassLoader", "getCodeBase");
				}
			}
			catch (MalformedURLException)
			{
			}
			return null;
		}
	}
}
