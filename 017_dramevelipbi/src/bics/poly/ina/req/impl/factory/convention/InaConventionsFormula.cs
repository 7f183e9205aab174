/*
 * Singleton group of fixed strings for formula capability requests, built on
 * AbstractInaConventions. The static constructor creates the one instance, passing the name
 * "FormulaCapabilitiesRequest" to the base constructor, and getInstance returns it; the private
 * constructor keeps other code from making more. The public constants are plain strings such as
 * "FunctionName", "Parameters" and "ExceptionAggregation".
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	using System;
	
	using com = com;
	using IKVM.Attributes;
	
	
	[Implements(new System.String[]{"dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.IInaConventions"})]
	public class InaConventionsFormula:AbstractInaConventions
	
	{
		// Like the other constants, this is a C# const, so code that uses it gets the value copied
		// in at build time.
		[Modifiers(Modifiers.Final | Modifiers.Static)]
        public const System.String FORMULA_DATASOURCE = "$$FormulaFunctions$$";

		[Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String FUNCTION_NAME = "FunctionName";
		
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String FUNCTION = "Function";
		
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String FORMULA = "Formula";
		
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String PARAMETERS = "Parameters";
		
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String CONSTANT = "Constant";
		
		[Modifiers(Modifiers.Final | Modifiers.Static)]
        public const System.String EXCEPTION_AGGREGATION = "ExceptionAggregation";

        [Modifiers(Modifiers.Final | Modifiers.Static)]
		public const  System.String EXCEPTION_AGGREGATION_DIMENSIONS = "ExceptionAggregationDimensions";
		
		// Assigned once in the static constructor, so getInstance returns the same object every
		// time.
		[Modifiers(Modifiers.Static)]
        private static InaConventionsFormula INSTANCE;
		
        [LineNumberTable(new byte[]{159, 164, 103})]
		private InaConventionsFormula(System.String a):base(a)
		{
		}

        /// <summary> This static method returns the unique instance of this type</summary>
        public static InaConventionsFormula getInstance()
		{
			return INSTANCE;
		}
		
		static InaConventionsFormula()
		{
			{
				// The string passed here goes to the AbstractInaConventions constructor.
				INSTANCE = new InaConventionsFormula("FormulaCapabilitiesRequest");
			}
		}
	}
}
