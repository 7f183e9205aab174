/*
 * Represents a variable declaration in the script parser's expression tree, storing the declared
 * name in the base name expression under the DECLARE_VARIABLE type. One constructor records a
 * built-in token type and the other a class name. isAtomic tells callers which of the two getters
 * holds the declared type.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using Modifiers = IKVM.Attributes.Modifiers;

	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	using NameSigAttribute = IKVM.Attributes.NameSigAttribute;

	using MethodImplAttribute = System.Runtime.CompilerServices.MethodImplAttribute;

	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

    [ModifiersAttribute(Modifiers.Super)]
    [ImplementsAttribute(new string[] {"dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareVariable"})]
    internal sealed class EcsExpDeclareVariable : EcsExpName, IEcsExpDeclareVariable, IEcsExpName, IEcsExpression
    {
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private IEcsExpression m_initialization;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private int m_arrayDimensions;

        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private bool m_isAtomicType;

        // Set only by the token-type constructor; it stays at its default when a class name is
        // used.
        private EcsTokenType m_atomicType;

        // Set only by the class-name constructor; it is null for atomic declarations.
        private string m_className;

		[LineNumberTable(new byte[]
		{
			159, 188, 110, 104, 103, 
			103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EcsExpDeclareVariable(EcsTokenType pAtomicType, string pVarName, int pArrayDimensions, IEcsExpression pInitialization) : base(IEcsExpression.Type.DECLARE_VARIABLE, pVarName)
        {
            EcsExpDeclareVariable _ = this;
            // A null initialization means the declaration has no initializer, and ToString relies
            // on that.
            this.m_initialization = pInitialization;
            this.m_arrayDimensions = pArrayDimensions;
            this.m_isAtomicType = true;
            this.m_atomicType = pAtomicType;
        }

		[LineNumberTable(new byte[]
		{
			12, 110, 104, 103, 103, 
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EcsExpDeclareVariable(string pClassName, string pVarName, int pArrayDimensions, IEcsExpression pInitialization) : base(IEcsExpression.Type.DECLARE_VARIABLE, pVarName)
        {
            EcsExpDeclareVariable _ = this;
            this.m_initialization = pInitialization;
            this.m_arrayDimensions = pArrayDimensions;
            this.m_isAtomicType = false;
            this.m_className = pClassName;
        }

		public IEcsExpression getInitialization() => this.m_initialization;

		// Number of array dimensions, stored exactly as passed with no range check.
		public int getArrayDimensions() => this.m_arrayDimensions;

		[LineNumberTable(new byte[]
		{
			36, 107, 159, 19
		})]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if (this.m_initialization != null)
			{
				// Produces text such as "var count = 5" when the initializer prints as 5. The type
				// and array dimensions are left out of the text.
				return new java.lang.StringBuilder("var ").append(this.getName()).append(" = ").append(this.m_initialization).ToString();
			}

			// Without an initializer, only "var " and the name are printed.
			return new java.lang.StringBuilder("var ").append(this.getName()).ToString();
		}

		public EcsTokenType getVariableAtomicType() => this.m_atomicType;

		public string getVariableClassName() => this.m_className;

		public bool isAtomic() => this.m_isAtomicType;
    }
}
