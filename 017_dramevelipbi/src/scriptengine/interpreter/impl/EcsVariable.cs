/*
 * Holds one script variable: its name, kind, constant flag and current value. The public
 * constructor builds it from a parsed declaration. It makes either an atomic variable backed by
 * its own value store or a native-class variable resolved through the native class factory. For an
 * atomic variable, setValue passes each assigned value to the store's copy and the single-argument
 * runOperator works on that store. Other kinds keep whatever object is assigned.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.scriptengine.interpreter.IEcsVariable"})]
	public sealed class EcsVariable : java.lang.Object, IEcsVariable
	{
		// Set to ATOMIC by the chained constructor, then overwritten by the branch the public
		// constructor takes.
		private IEcsVariable.Type m_type;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string m_name;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private bool m_isConstant;
		private EcsAtomicType m_atomicType;
		// Created once per atomic variable; setValue copies into it, so m_value keeps pointing at
		// this same object across assignments.
		private IEcsAtomicValueStore m_valueRegister;
		// Null until setValue; after that it refers to m_valueRegister itself for atomic variables
		// and to the assigned object for others.
		private object m_value;
		[IKVM.Attributes.LineNumberTable(new byte[]{69, 148, 107, 107, 107, 113, 246, 72, 133, 107, 146, 107, 223, 6, 144})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EcsVariable(dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable variableDeclaration, IEcsNativeClassFactory nativeClassFactory, IEcsScriptClassFactory scriptClassFactory) : this(IEcsVariable.Type.ATOMIC, variableDeclaration.getName(), false)
		{
			// Only declarations with zero array dimensions are accepted; any array declaration
			// throws IllegalArgumentException.
			if (variableDeclaration.getArrayDimensions() == 0)
			{
				if (variableDeclaration.isAtomic())
				{
					this.m_type = IEcsVariable.Type.ATOMIC;
					this.m_atomicType = EcsAtomicType.lookup(variableDeclaration.getVariableAtomicType());
					EcsAtomicValueStore.bqy();
					this.m_valueRegister = new EcsAtomicValueStore(this.m_atomicType);
				}
				else
				{
					// Every non-atomic declaration is treated as a native class; this path does
					// not set m_atomicType or m_valueRegister.
					this.m_type = IEcsVariable.Type.NATIVE_CLASS;
					this.m_nativeClass = nativeClassFactory.getNativeClass(variableDeclaration.getVariableClassName());
					// An unresolved class name fails construction instead of leaving a variable
					// with no class.
					if (this.m_nativeClass == null)
					{
						throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Class cannot be resolved: ").append(variableDeclaration.getVariableClassName()).ToString()));
					}
				}
			}
			else
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("not yet implemented"));
			}
		}
		
		public string getName()
		{
			return this.m_name;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 79, 112, 107, 113, 108, 101, 191, 11, 135})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setValue(object value)
		{
			if (this.m_type == IEcsVariable.Type.ATOMIC)
			{
				// Atomic variables accept only atomic values. The value goes to the register's
				// copy, and m_value then points at the register, not at the passed object.
				if (value is IEcsAtomicValue)
				{
					this.m_valueRegister.copy((IEcsAtomicValue) value);
					this.m_value = this.m_valueRegister;
				}
				else
				{
					throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Object is not atomic: ").append(java.lang.Object.instancehelper_getClass(value).getName()).ToString()));
				}
			}
			else
			{
				// Non-atomic variables store the reference as given, with no type check.
				this.m_value = value;
			}
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 126, 163, 104, 103, 103, 103})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private EcsVariable(IEcsVariable.Type type, string name, bool isConstant)
		{
			this.m_type = type;
			this.m_name = name;
			this.m_isConstant = isConstant;
		}
		
		public EcsAtomicType getAtomicType()
		{
			return this.m_atomicType;
		}
		
		public IEcsClass getScriptClass()
		{
			return this.m_scriptClass;
		}
		
		public java.lang.Class getNativeClass()
		{
			return this.m_nativeClass;
		}
		
		public bool isConstant()
		{
			return this.m_isConstant;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 65, 112, 140})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IEcsAtomicValue getValueByRegister()
		{
			// Before any setValue m_value is null, so this throws; it also throws when a
			// non-atomic value is held.
			if (this.m_value is IEcsAtomicValue)
			{
				return (IEcsAtomicValue) this.m_value;
			}
			else
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException("Cannot access atomic value"));
			}
		}
		
		public object getValue()
		{
			return this.m_value;
		}
		
		public object runOperator(dramevel.ip.bi.scriptengine.parser.EcsOperatorType @operator, object parameter)
		{
			return null;
		}
		
		public object runOperator(dramevel.ip.bi.scriptengine.parser.EcsOperatorType @operator, int[] index, object parameter)
		{
			return null;
		}
		
		public object runOperator(dramevel.ip.bi.scriptengine.parser.EcsOperatorType @operator, int[] index)
		{
			return null;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 108, 112, 108, 101, 159, 32})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void runOperator(dramevel.ip.bi.scriptengine.parser.EcsOperatorType @operator)
		{
			if (this.m_type == IEcsVariable.Type.ATOMIC)
			{
				// The operator acts on the register itself, so the result is seen through getValue
				// once setValue has linked m_value to the register.
				this.m_valueRegister.runOperator(@operator);
			}
			else
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException(new java.lang.StringBuilder("Value is not atomic: ").append(this.m_type.ToString()).append(" Operator: ").append(@operator.ToString()).ToString()));
			}
		}
		
		public IEcsVariable.Type getType()
		{
			return this.m_type;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{160, 122, 112, 108, 141, 113, 108, 178, 107, 108, 178, 108, 141})]
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The builder comes from getNextAvailable and is finished by resolveAndRelease; all
			// appends happen between the two calls.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsVariable).TypeHandle));
			builder.append("Variable: ");
			builder.append(this.m_name);
			// The value is printed only after setValue on an atomic variable, when m_value is the
			// register itself.
			if (this.m_value == this.m_valueRegister)
			{
				builder.append(" = ");
				builder.append(((java.lang.Object) this.m_valueRegister).ToString());
			}
			if (this.m_scriptClass != null)
			{
				builder.append("\nObject of Class: ");
				builder.append(((java.lang.Object) this.m_scriptClass).ToString());
			}
			builder.append("\nIs constant: ");
			builder.append(this.m_isConstant);
			return builder.resolveAndRelease();
		}
		
		private IEcsClass m_scriptClass;
		private java.lang.Class m_nativeClass;
	}
}
