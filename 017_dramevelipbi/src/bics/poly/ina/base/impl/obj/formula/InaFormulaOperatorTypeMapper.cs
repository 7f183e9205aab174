/*
 * Decides which value type a formula yields by matching each formula operator against a fixed
 * table of allowed operand types and a return type. The class is built as a Java-style enum of 25
 * instances, each bound to one PolyFormulaOperatorType, and the static constructor fills an
 * operator-to-mapper map used by of(). Type resolution is recursive: getInaValueType on a formula
 * object finds the mapper for an operator, and that mapper checks its operand list by resolving
 * the type of every operand the same way. Leaf operands are typed from a measure's value type or
 * from the Java type of a constant. When an operator is unknown, the operands fail the length or
 * type check, or an operand's type cannot be found, the result is null rather than an exception.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaOperatorTypeMapper;" +
		">;")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public class InaFormulaOperatorTypeMapper : global::java.lang.Enum
	{
		// Class-initialisation hook; calling it makes the static setup of this class run first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void gda()
		{
		}

		/// <summary>
		/// One static slot per enum constant, each assigned once in the static constructor; the
		/// public properties below return these, and the order they are built in fixes their
		/// ordinals.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper summationMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper subtractionMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper multiplicationMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper divisionMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper absoluteMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper ceilingMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper floorMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper logMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper log10Mapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper modMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper powerMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper exponentMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper squareRootMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper percentVarianceMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper percentShareMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper equalsMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper andMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper orMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper xorMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper notMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper gtMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper gteqMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper ltMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper lteqMapper;
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper ifThenElseMapper;

		/// <summary>
		/// All constants in ordinal order; values() hands out copies so callers cannot reorder or
		/// replace the entries.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[] ___Values;

		/// <summary>
		/// Lookup from a PolyFormulaOperatorType to the mapper bound to it, filled once after every
		/// constant exists; of() reads it, and an operator with no entry resolves to null.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;" +
			"Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaOperatorTypeMapper;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.util.Map valueTypeRef;

		/// <summary>
		/// The formula operator kind this constant handles; it is also the key under which the
		/// constant is stored in valueTypeRef.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType @operator;

		/// <summary>
		/// Allowed operand types by position: the outer index is the operand's position and the
		/// inner array lists the types that are accepted there, any one of which is enough. The
		/// outer length is also the exact operand count the operator needs.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] argumentTypes;

		/// <summary>
		/// Type reported for the whole operator when its operands pass validation; for IF_THEN_ELSE
		/// it is null.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType returnType;

		/// <summary>
		/// Gives the poly-level value type of any formula object, working through the class's own
		/// InaFormulaValueType and then converting it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.api.types.PolyValueType getPolyValueType(global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject polyObject)
		{
			// Resolves recursively; null means the object is neither an operator nor an operand,
			// or that its operator or operands could not be typed.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType inaValueType = getInaValueType(polyObject);
			// Null is passed through instead of dereferenced, so an untypeable formula yields a
			// null poly type rather than an exception.
			return inaValueType != null ? inaValueType.getPolyType() : null;
		}

		/// <summary>
		/// Stores the operator binding, the per-position operand type table and the result type;
		/// name and ordinal go to the Enum base, which supplies name(), ordinal() and valueOf
		/// lookups.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private InaFormulaOperatorTypeMapper(string name, int ordinal, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType @operator, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] argumentTypes, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType returnType) : base(name, ordinal)
		{
			// The array references are kept as given, not copied, so the shared tables passed from
			// InaFormulaValueType are the ones consulted during validation.
			this.@operator = @operator;
			this.argumentTypes = argumentTypes;
			this.returnType = returnType;
		}

		/// <summary>
		/// Each of these 25 properties returns the static slot of the same constant; they read null
		/// if called before the static constructor has assigned that slot.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper SUMMATION
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return summationMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper SUBTRACTION
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return subtractionMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper MULTIPLICATION
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return multiplicationMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper DIVISION
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return divisionMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper ABSOLUTE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return absoluteMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper CEILING
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return ceilingMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper FLOOR
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return floorMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper LOG
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return logMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper LOG10
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return log10Mapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper MOD
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return modMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper POWER
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return powerMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper EXPONENT
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return exponentMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper SQUAREROOT
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return squareRootMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper PERCENT_VARIANCE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return percentVarianceMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper PERCENT_SHARE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return percentShareMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper EQUALS
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return equalsMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper AND
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return andMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper OR
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return orMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper XOR
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return xorMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper NOT
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return notMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper GT
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return gtMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper GTEQ
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return gteqMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper LT
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return ltMapper; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper LTEQ
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return lteqMapper; }
		}

		/// <summary>
		/// Returns the instance built as ConditionalOperatorTypeMapper rather than as this class,
		/// so any method that subclass overrides applies to IF_THEN_ELSE alone.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper IF_THEN_ELSE
		{
			[global::IKVM.Attributes.HideFromJava]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			get { return ifThenElseMapper; }
		}

		/// <summary>
		/// Returns a fresh copy of the ordinal-ordered array on each call, so changing the returned
		/// array never affects ___Values or later calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[] values()
		{
			// Clone gives a shallow copy: the array is new but it holds the same constant
			// instances.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[] _VALUES = (global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[])global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.___Values.Clone();
			return _VALUES;
		}

		/// <summary>
		/// Exposes the operator key; the static constructor uses it to fill valueTypeRef.
		/// </summary>
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType getOperator()
		{
			return @operator;
		}

		/// <summary>
		/// Checks an operand list against this constant's table: the count and null check come
		/// first, then the type check for each position.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/object/IPolyFormulaObject;>;)Z")]
		protected internal virtual bool isValidArgumentList(global::java.util.List valueList)
		{
			// The length check must run first, because isValidTypes indexes argumentTypes by list
			// position and assumes no entry is null; a list longer than the table would run past
			// the end of argumentTypes.
			if (!isValidLength(valueList))
			{
				return false;
			}
			return isValidTypes(valueList);
		}

		/// <summary>
		/// Static entry point of the recursion: an operator is typed by its mapper's verdict on its
		/// operands, an operand by its value, and anything else gives null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType getInaValueType(global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject polyObject)
		{
			// Operators are checked first, so an object implementing both interfaces is treated as
			// an operator.
			if (polyObject is global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)
			{
				global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator formulaOperator = (global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.IPolyFormulaOperator)polyObject;
				// Operands are read before the mapper lookup; the instance overload of
				// getInaValueType then validates them, which calls back into this static method
				// for every operand, so nested formulas are typed from the bottom up.
				global::java.util.List operands = formulaOperator.getOperands();
				// An operator type with no mapper in valueTypeRef gives null here, which ends the
				// resolution for this branch with null.
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper mapper = of(formulaOperator.getFormulaOperatorType());
				return mapper != null ? mapper.getInaValueType(operands) : null;
			}
			if (polyObject is global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand)
			{
				// Leaf case: constants and measures are typed from their value, with no further
				// recursion.
				return getValueType((global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand)polyObject);
			}
			return null;
		}

		/// <summary>
		/// Requires exactly one operand for each entry of argumentTypes and no null operand; e.g.
		/// for IF_THEN_ELSE, whose table has 3 positions, a list of 2 operands fails at once and a
		/// list of 3 containing a null fails in the loop.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/object/IPolyFormulaObject;>;)Z")]
		protected internal virtual bool isValidLength(global::java.util.List valueList)
		{
			// The count must match exactly: extra operands are rejected as well as missing ones.
			if (valueList.size() != argumentTypes.Length)
			{
				return false;
			}
			global::java.util.Iterator iterator = valueList.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject value = (global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject)iterator.next();
				// A null element is rejected here so that isValidTypes never has to handle one.
				if (value == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For each position, resolves the operand's type and accepts it only if that type appears
		/// in the allowed set for the position; a single miss rejects the whole list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/object/IPolyFormulaObject;>;)Z")]
		protected internal virtual bool isValidTypes(global::java.util.List valueList)
		{
			// Relies on isValidLength having passed, so that index stays inside argumentTypes.
			for (int index = 0; index < valueList.size(); index++)
			{
				// Recursive step: an operand that is itself an operator is typed by its own
				// mapper, so one invalid sub-formula makes every enclosing operator invalid too.
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType valueType = getInaValueType((global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject)valueList.get(index));
				bool matched = false;
				for (int typeIndex = 0; typeIndex < argumentTypes[index].Length; typeIndex++)
				{
					// Compares by reference, so a type matches only when it is the very instance
					// listed for that position; a null type, from an untypeable operand, matches
					// only if the allowed set holds a null entry.
					if ((object)valueType == (object)argumentTypes[index][typeIndex])
					{
						matched = true;
						break;
					}
				}
				// Example with the IF_THEN_ELSE table and operands Boolean true, Integer 3, Double
				// 2.5: the types are BOOLEAN, NUMBER, NUMBER, and they match {BOOLEAN}, {BOOLEAN,
				// NUMBER} and {BOOLEAN, NUMBER}, so the list passes. With Integer 3 first,
				// position 0 gets NUMBER, which is not in {BOOLEAN}, and the method returns false
				// here.
				if (!matched)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Maps an operator type to its constant through valueTypeRef; HashMap.get returns null for
		/// an operator with no entry, including a null argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper of(global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType polyOperator)
		{
			return (global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper)valueTypeRef.get(polyOperator);
		}

		/// <summary>
		/// Yields returnType only for an operand list that passes both checks, and null otherwise;
		/// the static getInaValueType calls this after picking the mapper.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/object/IPolyFormulaObject;>;)" +
			"Lcom/sap/ip/bi/bics/poly/ina/base/impl/obj/formula/InaFormulaValueType;")]
		protected internal virtual global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType getInaValueType(global::java.util.List valueList)
		{
			if (isValidArgumentList(valueList))
			{
				return returnType;
			}
			return null;
		}

		/// <summary>
		/// Types a leaf operand. Measures take their type from the measure value's own poly value
		/// type; other operands are typed by the Java class of their value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType getValueType(global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand operand)
		{
			if (operand == null)
			{
				return null;
			}
			// The measure check comes before the constant checks, so a measure is never typed by
			// the Java class of its value.
			if (operand is global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure)
			{
				// The conversion from the measure's poly value type is done by
				// InaFormulaValueType.of, and its result, possibly null, is returned unchanged.
				return global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.of(((global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperandMeasure)operand).getPolyValue().getPolyValueType());
			}
			// Only Integer, Long and Double count as numbers; e.g. a Short, Float or String
			// constant falls through to the Boolean check and then to null.
			if (isValidNumber(operand.getPolyValue()))
			{
				return global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER;
			}
			// Checked after the number test; the two cannot both hold because Boolean is none of
			// the three number classes.
			if (operand.getPolyValue() is global::java.lang.Boolean)
			{
				return global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN;
			}
			return null;
		}

		/// <summary>
		/// Accepts exactly the three Java wrapper classes named; any other value, null included,
		/// fails the is checks and returns false.
		/// </summary>
		private static bool isValidNumber(object value)
		{
			if (!(value is global::java.lang.Integer) && !(value is global::java.lang.Long) && !(value is global::java.lang.Double))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds every constant in ordinal order, then the ordinal array, then the lookup map.
		/// This order is needed: ___Values reads the properties, which must already return the
		/// built instances, and the map loop reads values(), which clones ___Values.
		/// </summary>
		static InaFormulaOperatorTypeMapper()
		{
			// The four arithmetic operators share the two-number table and return NUMBER, so each
			// needs exactly as many operands as that table has positions, all typed NUMBER or
			// whatever else the table allows.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.summationMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("SUMMATION", 0, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUMMATION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.subtractionMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("SUBTRACTION", 1, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SUBTRACTION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.multiplicationMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("MULTIPLICATION", 2, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MULTIPLICATION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.divisionMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("DIVISION", 3, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.DIVISION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			// Single-operand numeric functions use the one-number table, so, for example, ABSOLUTE
			// fed two operands fails the length check and resolves to null.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.absoluteMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("ABSOLUTE", 4, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.ABSOLUTE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.ceilingMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("CEILING", 5, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.CEILING, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.floorMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("FLOOR", 6, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.FLOOR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.logMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("LOG", 7, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LOG, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.log10Mapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("LOG10", 8, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LOG10, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			// MOD and POWER reuse the two-number table like the arithmetic operators, while
			// EXPONENT and SQUAREROOT further down use the one-number table.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.modMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("MOD", 9, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.MOD, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.powerMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("POWER", 10, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.POWER, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.exponentMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("EXPONENT", 11, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EXPONENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.squareRootMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("SQUAREROOT", 12, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.SQUAREROOT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			// Both percentage operators take the two-number table and yield NUMBER.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.percentVarianceMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("PERCENT_VARIANCE", 13, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PERCENT_VARIANCE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.percentShareMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("PERCENT_SHARE", 14, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.PERCENT_SHARE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER);
			// Comparison and logical operators from EQUALS to LTEQ, apart from NOT, share the
			// two-operand numeric-or-boolean table and all yield BOOLEAN, so their result can fill
			// the BOOLEAN condition position of IF_THEN_ELSE.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.equalsMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("EQUALS", 15, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.EQUALS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.andMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("AND", 16, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.AND, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.orMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("OR", 17, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.OR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.xorMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("XOR", 18, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.XOR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			// NOT is the one logical operator built with the single-operand numeric-or-boolean
			// table.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.notMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("NOT", 19, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.NOT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.ONE_NUMERIC_OR_BOOL_ARGUMENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.gtMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("GT", 20, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.GT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.gteqMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("GTEQ", 21, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.GTEQ, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.ltMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("LT", 22, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.lteqMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper("LTEQ", 23, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.LTEQ, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.TWO_NUMERIC_OR_BOOL_ARGUMENTS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN);
			// IF_THEN_ELSE gets its table inline: position 0 accepts only BOOLEAN, and positions 1
			// and 2 each accept BOOLEAN or NUMBER, so exactly three operands are needed. Its
			// return type is null, so the inherited getInaValueType returns null for it even on a
			// valid list, unless ConditionalOperatorTypeMapper replaces that method.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.ifThenElseMapper = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.ConditionalOperatorTypeMapper("IF_THEN_ELSE", 24, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType.IF_THEN_ELSE, new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][]{new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]{global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN}, new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]{global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER}, new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[]{global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.BOOLEAN, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType.NUMBER}}, null);
			// The array order must match the ordinals 0 to 24 passed above, because values() and
			// Enum-based code treat an element's position as its ordinal.
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.___Values = new global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[]{global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.SUMMATION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.SUBTRACTION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.MULTIPLICATION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.DIVISION, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.ABSOLUTE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.CEILING, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.FLOOR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.LOG, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.LOG10, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.MOD, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.POWER, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.EXPONENT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.SQUAREROOT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.PERCENT_VARIANCE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.PERCENT_SHARE, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.EQUALS, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.AND, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.OR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.XOR, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.NOT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.GT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.GTEQ, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.LT, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.LTEQ, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.IF_THEN_ELSE};
			// The map is created only after ___Values is set, since the loop below reads values().
			global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.valueTypeRef = new global::java.util.HashMap();
			{
				// The loop walks a clone of ___Values, so it visits each of the 25 constants once,
				// in ordinal order.
				global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper[] valueTypeRef_mapper_0 = global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.values();
				int valueTypeRef_mapper_1 = 0;
				int valueTypeRef_mapper_2 = valueTypeRef_mapper_0.Length;
				for (; valueTypeRef_mapper_1 < valueTypeRef_mapper_2;)
				{
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper mapper = valueTypeRef_mapper_0[valueTypeRef_mapper_1];
					// Keys are the operator types; if two constants were bound to the same
					// operator, the later one would replace the earlier and of() would only ever
					// find the later.
					global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper.valueTypeRef.put(mapper.getOperator(), mapper);
					valueTypeRef_mapper_1++;
				}
			}
		}

		/// <summary>
		/// Looks a constant up by its exact name through the Enum base; Java's Enum.valueOf throws
		/// IllegalArgumentException for a name that matches no constant.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper valueOf(string name)
		{
			return (global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper).TypeHandle), name);
		}

		/// <summary>
		/// Forwards to the private constructor; the marker parameter is never read and only gives
		/// this overload a signature distinct from the private one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
		internal InaFormulaOperatorTypeMapper(string name
			, int ordinal, global::dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@operator.PolyFormulaOperatorType @operator, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType[][] argumentTypes, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaValueType returnType, global::dramevel.ip.bi.bics.poly.ina.@base.impl.obj.formula.InaFormulaOperatorTypeMapper marker) : this(name, ordinal, @operator, argumentTypes, returnType)
		{
		}

		/// <summary>
		/// Plain .NET mirror of the constants whose numeric values equal the ordinals given in the
		/// static constructor; a constant that is added or reordered there must be changed here
		/// too, or the two numberings drift apart.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		[global::System.Serializable]
		public enum __Enum
		{
			SUMMATION = 0,
			SUBTRACTION = 1,
			MULTIPLICATION = 2,
			DIVISION = 3,
			ABSOLUTE = 4,
			CEILING = 5,
			FLOOR = 6,
			LOG = 7,
			LOG10 = 8,
			MOD = 9,
			POWER = 10,
			EXPONENT = 11,
			SQUAREROOT = 12,
			PERCENT_VARIANCE = 13,
			PERCENT_SHARE = 14,
			EQUALS = 15,
			AND = 16,
			OR = 17,
			XOR = 18,
			NOT = 19,
			GT = 20,
			GTEQ = 21,
			LT = 22,
			LTEQ = 23,
			IF_THEN_ELSE = 24
		}
	}
}
