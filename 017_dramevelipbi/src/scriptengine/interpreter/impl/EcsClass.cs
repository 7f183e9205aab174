/*
 * Represents a class declared in a script. It holds the class's methods and variables by name,
 * plus an optional superclass that is either another script class or a native Java class. The
 * constructor fills both maps from the declaration and rejects duplicate names. Method lookup
 * checks the class's own declarations first, then delegates to the script superclass, and falls
 * back to reflection on the native superclass only when no script superclass is set.
 */
using dramevel.ip.bi.scriptengine.parser;
using java.lang;
using java.lang.reflect;
using java.util;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	public class EcsClass : java.lang.Object, IEcsClass
	{
		/// <summary>
		/// Stays zero with the one-argument constructor; isArray treats any positive count as an
		/// array.
		/// </summary>
		private int m_dimensions;
		private Map m_methodDeclarationMap;
		private Map m_variableDeclarationMap;
		private IEcsExpDeclareClass m_classDeclaration;
		private IEcsClass m_scriptSuperclass;
		private Class m_nativeSuperclass;

		internal EcsClass(IEcsExpDeclareClass declaration)
			: base()
		{
			this.m_methodDeclarationMap = new HashMap();
			this.m_variableDeclarationMap = new HashMap();
			this.m_classDeclaration = declaration;
			if (declaration != null)
			{
				this.setMethodDeclarations(declaration.getDeclaredMethods());
				this.setVariableDeclarations(declaration.getDeclaredVariables());
			}
		}

		private void setMethodDeclarations(IEcsExpDeclareMethod[] declaredMethods)
		{
			if (declaredMethods == null)
			{
				return;
			}
			IEcsExpDeclareMethod[] array;
			// Walks the array from front to back: for length 3, i runs 3, 2, 1 and the index
			// array.Length - i runs 0, 1, 2.
			for (int i = (array = declaredMethods).Length; i != 0; i--)
			{
				var m = array[array.Length - i];
				// Methods are keyed by name alone, so a second method with the same name, whatever
				// its parameters, throws IllegalArgumentException and stops construction.
				if (this.m_methodDeclarationMap.containsKey(m.getName()))
				{
					throw new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Method already defined: ")
							.append(m.getName())
							.ToString());
				}
				this.m_methodDeclarationMap.put(m.getName(), m);
			}
		}

		private void setVariableDeclarations(IEcsExpDeclareVariable[] declaredVariables)
		{
			if (declaredVariables == null)
			{
				return;
			}
			IEcsExpDeclareVariable[] array;
			for (int i = (array = declaredVariables).Length; i != 0; i--)
			{
				var variableDeclaration = array[array.Length - i];
				if (this.m_variableDeclarationMap.containsKey(variableDeclaration.getName()))
				{
					throw new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Variable already defined: ")
							.append(variableDeclaration.getName())
							.ToString());
				}
				this.m_variableDeclarationMap.put(variableDeclaration.getName(), variableDeclaration);
			}
		}

		internal EcsClass(IEcsExpDeclareClass declaration, int dimensions)
			: this(declaration)
		{
			this.m_dimensions = dimensions;
		}
		public virtual IEcsClass getScriptSuperclass()
		{
			return this.m_scriptSuperclass;
		}
		public virtual void setSuperclass(IEcsClass superclass)
		{
			this.m_scriptSuperclass = superclass;
		}
		public virtual void setSuperclass(Class superclass)
		{
			this.m_nativeSuperclass = superclass;
		}
		public virtual Class getNativeSuperclass()
		{
			return this.m_nativeSuperclass;
		}
		/// <summary>
		/// The two setters fill separate fields, so if both have been called the native superclass
		/// wins.
		/// </summary>
		public virtual IEcsClass.SuperclassType getSuperclassType()
		{
			if (this.m_nativeSuperclass != null)
			{
				return IEcsClass.SuperclassType.NATIVE;
			}
			if (this.m_scriptSuperclass != null)
			{
				return IEcsClass.SuperclassType.SCRIPT;
			}
			return IEcsClass.SuperclassType.NONE;
		}
		public virtual IEcsExpDeclareClass getClassDeclaration()
		{
			return this.m_classDeclaration;
		}

		public virtual IEcsMethod getDeclaredMethod(string name, object[] parameterObjects)
		{
			IEcsExpDeclareMethod ecsExpDeclareMethod = (IEcsExpDeclareMethod)this.m_methodDeclarationMap.get(name);
			if (ecsExpDeclareMethod != null)
			{
				return new EcsMethod(ecsExpDeclareMethod);
			}
			// Once a script superclass is set, its result is returned as it is, even null, and the
			// native superclass is never consulted.
			if (this.m_scriptSuperclass != null)
			{
				return this.m_scriptSuperclass.getDeclaredMethod(name, parameterObjects);
			}
			if (this.m_nativeSuperclass != null)
			{
				Method[] methods = this.m_nativeSuperclass.getMethods();
				Method method = null;
				Method[] array;
				for (int i = (array = methods).Length; i != 0; i--)
				{
					var m = array[array.Length - i];
					// Native methods match on name and parameter count only, so the first method
					// with that arity in getMethods order is taken, whatever its argument types.
					if (name == m.getName() && m.getParameterTypes().Length == parameterObjects.Length)
					{
						method = m;
						break;
					}
				}
				if (method != null)
				{
					return new EcsMethod(method);
				}
			}
			return null;
		}

		public virtual IEcsExpDeclareVariable getDeclaredVariable(string name)
		{
			return (IEcsExpDeclareVariable)this.m_variableDeclarationMap.get(name);
		}

		public virtual bool isArray()
		{
			if (this.m_dimensions > 0)
			{
				return true;
			}
			return false;
		}

		public virtual string getName()
		{
			return this.m_classDeclaration.getName();
		}

		public override string ToString()
		{
			return this.m_classDeclaration.ToString();
		}
	}
}
