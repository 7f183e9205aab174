/*
 * Maps simple class names to classes and creates instances of those classes by reflection.
 * addImport registers a class under the part of its name after the last dot, and getNativeClass
 * looks a name up. createInstance picks a public constructor by parameter count, rebuilds the
 * arguments against its parameter types through the interpreter helper, and invokes it.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using java;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[Implements(new string[] {"dramevel.ip.bi.scriptengine.interpreter.IEcsNativeClassFactory"})]
	public class EcsFactory : java.lang.Object, dramevel.ip.bi.scriptengine.interpreter.IEcsNativeClassFactory
	{
		// Each simple name maps to at most one class, which addImport enforces.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Class;>;")]
		private java.util.Map m_mapping;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 159, 200, 235, 60 })]
		public EcsFactory() : base()
		{
			m_mapping = new java.util.HashMap();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 171, 103, 137, 103, 170, 113, 114, 103, 159, 1, 161, 110 })]
		public virtual void addImport(java.lang.Class importingClass)
		{
			// getName gives the full binary name, so a.b.Foo becomes Foo and a nested
			// a.Outer$Inner becomes Outer$Inner; a name without a dot is used as it is.
			string simpleName = importingClass.getName();
			int lastDotPos = simpleName.LastIndexOf('.');
			if (lastDotPos != - 1)
			{
				simpleName = simpleName.Substring(lastDotPos + 1);
			}
			
			// Importing the same class again does nothing. A different class with the same simple
			// name, such as x.Foo after a.b.Foo, throws IllegalArgumentException and leaves the
			// first mapping in place.
			if (m_mapping.containsKey(simpleName))
			{
				java.lang.Class existingClass = (java.lang.Class) m_mapping.get(simpleName);
				
				if ( existingClass != importingClass )
				{
					
					throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder().append($"A different class is already associated with the given name: ").append(simpleName).ToString()));
				}
				
				return ;
			}
			
			m_mapping.put(simpleName, importingClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(49)]
		public virtual java.lang.Class getNativeClass(string name)
		{
			// Returns null for a name that was never imported.
			return (java.lang.Class) m_mapping.get(name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 4, 102, 176, 231, 72, 135, 130, 148, 111, 99, 229, 60, 236, 72, 102, 191, 11, 104, 171, 170, 127, 121, 98, 114, 98, 114, 98, 114, 98 })]
		public virtual object createInstance(java.lang.Class nativeClass, object[] parameterObjects)
		{
			if (  nativeClass == null  )
			{
				
				throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException($"Assertion: nativeClass must be not null"));
			}
			
			string className = nativeClass.getName();
			java.lang.reflect.Constructor[] constructors = nativeClass.getConstructors();
			java.lang.reflect.Constructor constructorMatch = null;
			
			// Takes the first public constructor whose parameter count equals the argument count,
			// in the order getConstructors returns them. Types are not compared, so among
			// overloads with the same count only one is ever tried.
			for ( int i = 0; i < constructors.Length; i++ )
			{
				java.lang.reflect.Constructor constructor = constructors[i];
				
				if (  (constructor.getParameterTypes().Length) == parameterObjects.Length  )
				{
					constructorMatch = constructor;
					
					break;
				}
			}
			
			if (  constructorMatch == null  )
			{
				
				throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(new java.lang.StringBuilder().append($"Cannot find constructor for class '").append(className).append($"'").ToString()));
			}
			
			java.lang.Class[] parameterTypes = constructorMatch.getParameterTypes();
			
			// The argument array is rebuilt against the chosen constructor's parameter types by
			// the interpreter helper, and that result is what newInstance receives.
			object[] parameters = dramevel.ip.bi.scriptengine.interpreter.impl.EcsInterpreter2.createParameterObject(className, parameterObjects, parameterTypes);
			
			try
			{
				object instance = constructorMatch.newInstance(parameters);
				
				return instance;
			}
			catch (java.lang.IllegalArgumentException e)
			{
				throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e.ToString()));
			}
			catch (java.lang.InstantiationException e0)
			{
				throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e0.ToString()));
			}
			catch (java.lang.IllegalAccessException e1)
			{
				throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e1.ToString()));
			}
			catch (java.lang.reflect.InvocationTargetException e2)
			{
				throw java.lang.Throwable.__unmap(new java.lang.RuntimeException(e2.ToString()));
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 54, 156, 144, 103, 103, 172, 239, 59, 233, 72 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Lists the registered classes, separated by commas, in the hash map's iteration
			// order, which is unrelated to import order.
			java.lang.Class[] arr = (java.lang.Class[])(object[])m_mapping.values().toArray(new java.lang.Class[0]);
			dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.scriptengine.interpreter.impl.EcsFactory).TypeHandle));
			for ( int i = 0; i < arr.Length; i++ )
			{
				if (  i > 0  )
				{
					sb.append($", ");
				}
				
				java.lang.Class item = arr[i];
				sb.append(item.ToString());
			}
			
			return sb.resolveAndRelease();
		}
		
	}
}
