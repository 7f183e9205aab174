/*
 * Bridges the runtime and the Java class library. It builds Class objects around runtime wrappers,
 * reads and writes the wrapper slots of Class and ClassLoader, converts between CLR primitives and
 * their Java box classes, maps throwables to CLR exceptions, and fills system properties. The
 * static constructor resolves the non-public Class constructor and fields by reflection once, and
 * newClass and setWrapperForClassLoader depend on those handles. Properties handed to
 * setProperties are held in props until initProperties copies them into a Properties object, after
 * the culture and app-settings entries, and then clears the field.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using java.util;
using ikvm.runtime;
namespace java.lang
{
	// Referenced classes of package java.lang:
	//            Object

	internal class LibraryVMInterfaceImpl : java.lang.Object, ikvm.@internal.LibraryVMInterface
	{
		/// <summary>
		/// Holds extra properties between setProperties and initProperties. initProperties copies
		/// them last, so they override earlier entries, and then sets this field back to null.
		/// </summary>
		public System.Collections.Hashtable props;

		/// <summary>
		/// The non-public parameterless Class constructor, found once in the static constructor and
		/// invoked by newClass.
		/// </summary>
		private static readonly System.Reflection.ConstructorInfo classConstructor;

		/// <summary>
		/// Handle to the non-public typeWrapper field of Class, which newClass writes.
		/// </summary>
		private static readonly System.Reflection.FieldInfo classTypeWrapperField;

		private static readonly System.Reflection.FieldInfo classProtectionDomainField;

		/// <summary>
		/// This field is internal rather than private, so other types in this assembly can reach
		/// it. setWrapperForClassLoader writes through it.
		/// </summary>
		internal static readonly System.Reflection.FieldInfo classLoaderWrapperField;

		static LibraryVMInterfaceImpl()
		{
			// If either type name does not resolve, Type.GetType returns null and the calls that
			// follow throw, which fails type initialization for the whole class.
			Type type = Type.GetType(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Class");
			ParameterModifier[] modifiers = null;
			Type[] types = new Type[0];
			System.Reflection.Binder binder = null;
			classConstructor = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder, types, modifiers);
			classTypeWrapperField = type.GetField("typeWrapper", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			classProtectionDomainField = type.GetField("pd", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			classLoaderWrapperField = Type.GetType(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ClassLoader").GetField("wrapper", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		}

		public object newClass(object wrapper, object protectionDomain, object classLoader)
		{
			// Invoking with null passes no arguments, matching the empty parameter list. The
			// object exists before reflection fills in its wrapper and protection domain.
			object result = classConstructor.Invoke(null);
			classTypeWrapperField.SetValue(result, wrapper);
			classProtectionDomainField.SetValue(result, protectionDomain);
			return result;
		}

		public object getWrapperFromClass(object clazz)
		{
			// Throws InvalidCastException if clazz is not a java.lang.Class.
			return ((java.lang.Class)clazz).typeWrapper;
		}

		public object getWrapperFromClassLoader(object classLoader)
		{
			return ((java.lang.ClassLoader)classLoader).wrapper;
		}

		public void setWrapperForClassLoader(object classLoader, object wrapper)
		{
			classLoaderWrapperField.SetValue(classLoader, wrapper);
		}

		/// <summary>
		/// Tests each CLR primitive in turn and wraps it in the matching Java class. Null or any
		/// other type, such as sbyte or string, throws IllegalArgumentException.
		/// </summary>
		public object box(object obj)
		{
			if (obj is byte)
			{
				byte byteValue = (byte)obj;
				return new java.lang.Byte(byteValue);
			}
			if (obj is bool)
			{
				bool boolValue = (bool)obj;
				return new java.lang.Boolean(boolValue);
			}
			if (obj is short)
			{
				short shortValue = (short)obj;
				return new java.lang.Short(shortValue);
			}
			if (obj is char)
			{
				char charValue = (char)obj;
				return new java.lang.Character(charValue);
			}
			if (obj is int)
			{
				int intValue = (int)obj;
				return new java.lang.Integer(intValue);
			}
			if (obj is float)
			{
				float floatValue = (float)obj;
				return new java.lang.Float(floatValue);
			}
			if (obj is long)
			{
				long longValue = (long)obj;
				return new java.lang.Long(longValue);
			}
			if (obj is double)
			{
				double doubleValue = (double)obj;
				return new java.lang.Double(doubleValue);
			}
			throw new java.lang.IllegalArgumentException();
		}

		/// <summary>
		/// Reverses box: each Java wrapper class yields its CLR primitive, boxed as object.
		/// Anything else, including null, throws IllegalArgumentException.
		/// </summary>
		public object unbox(object obj)
		{
			if (obj is java.lang.Byte)
			{
				// The sbyte-to-byte cast keeps the bits, so a Java byte of -1 comes back as the
				// CLR byte 255.
				return (byte)(sbyte)((java.lang.Byte)obj).byteValue();
			}
			if (obj is java.lang.Boolean)
			{
				return ((java.lang.Boolean)obj).booleanValue();
			}
			if (obj is java.lang.Short)
			{
				return ((java.lang.Short)obj).shortValue();
			}
			if (obj is java.lang.Character)
			{
				return ((java.lang.Character)obj).charValue();
			}
			if (obj is java.lang.Integer)
			{
				return ((java.lang.Integer)obj).intValue();
			}
			if (obj is java.lang.Float)
			{
				return ((java.lang.Float)obj).floatValue();
			}
			if (obj is java.lang.Long)
			{
				return ((java.lang.Long)obj).longValue();
			}
			if (obj is java.lang.Double)
			{
				return ((java.lang.Double)obj).doubleValue();
			}
			throw new java.lang.IllegalArgumentException();
		}

		public System.Exception mapException(java.lang.Throwable t)
		{
			return ExceptionHelper.MapExceptionFast(t, true);
		}

		public nint getDirectBufferAddress(object buffer)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public int getDirectBufferCapacity(object buffer)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public void setProperties(System.Collections.Hashtable properties)
		{
			props = properties;
		}

		internal static bool runFinalizersOnExitFlag;

		public bool runFinalizersOnExit()
		{
			return runFinalizersOnExitFlag;
		}

		public object newAnnotation(object classLoader, object definition)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public object newAnnotationElementValue(object classLoader, object expectedClass, object definition)
		{
			throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
		}

		public object newAssemblyClassLoader(System.Reflection.Assembly assembly)
		{
			return new ikvm.runtime.AssemblyClassLoader(assembly);
		}

		public void initProperties(java.util.Properties properties)
		{
			// Splits the culture name on '-'. For example, "en-US" gives language "en", country
			// "US" and variant "", while an empty name gives language "" and leaves the rest
			// empty.
			char[] separator = new char[1] { '-' };
			string[] cultureParts = System.Globalization.CultureInfo.CurrentCulture.Name.Split(separator);
			properties.setProperty("user.language", cultureParts[0]);
			properties.setProperty("user.country", (cultureParts.Length > 1) ? cultureParts[1] : "");
			properties.setProperty("user.variant", (cultureParts.Length > 2) ? cultureParts[2] : "");
			properties.setProperty("sun.cpu.endian", BitConverter.IsLittleEndian ? "little" : "big");
			properties.setProperty("file.encoding.pkg", "sun.io");
			properties.setProperty("user.timezone", "");
			properties.setProperty("sun.os.patch.level", "");
			properties.setProperty("java.vm.info", "compiled mode");
			try
			{
				// Settings whose key starts with "ikvm:" become properties with the five-character
				// prefix removed, so "ikvm:foo.bar" sets "foo.bar". A ConfigurationException ends
				// this step without failing, and entries already set stay.
				NameValueCollection appSettings = global::System.Configuration.ConfigurationSettings.AppSettings;
				IEnumerator enumerator = appSettings.GetEnumerator();
				while (true)
				{
					if (!enumerator.MoveNext())
					{
						break;
					}
					string key = (string)enumerator.Current;
					if (String.instancehelper_startsWith(key, "ikvm:"))
					{
						properties.setProperty(String.instancehelper_substring(key, 5), appSettings[key]);
					}
				}
			}
			catch (global::System.Configuration.ConfigurationException)
			{
			}
			// When setProperties supplied nothing, initialization ends after the app settings.
			if (props == null)
			{
				return;
			}
			IEnumerator propsEnumerator = ((IEnumerable)props).GetEnumerator();
			while (propsEnumerator.MoveNext())
			{
				DictionaryEntry entry = (DictionaryEntry)propsEnumerator.Current;
				properties.setProperty((string)entry.Key, (string)entry.Value);
			}
			// Clearing props means a later call does not reapply the same entries.
			props = null;
		}

		public StackTraceElement[] getStackTrace(System.Diagnostics.StackTrace stack)
		{
			return ExceptionHelper.getStackTrace(stack, int.MaxValue);
		}
	}
}
