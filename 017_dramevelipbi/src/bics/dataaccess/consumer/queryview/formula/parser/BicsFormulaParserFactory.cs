namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
    using System.Runtime.CompilerServices;

	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

	/// <summary>
	/// Factory to create instances of formula parsers.
	/// </summary>
	public class BicsFormulaParserFactory
	{
		/// <summary>
		/// Creates a calculator visitor.
		/// </summary>
		/// <param name="qvCharacteristic"> The characteristic of the query view (must not be <code>null</code>). </param>
		/// <returns> The created calculator visitor. </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICalculatorVisitor createCalculatorVisitor(IQvCharacteristic qvCharacteristic)
		{
			// The visitor is created in the characteristic's session, so a null characteristic or
			// selector fails here before anything is built.
			ISessionAnchor sessionAnchor = qvCharacteristic.getSelector().getSessionAnchor();
			// Instances come from the interface's factory for this session and are set up right
			// after, before they are returned.
			ICalculatorVisitor visitor = (ICalculatorVisitor) ICalculatorVisitor.FACTORY.instantiateObject(sessionAnchor);
			visitor.setup(qvCharacteristic);
			return visitor;
		}

		/// <summary>
		/// Creates a calculator.
		/// </summary>
		/// <param name="sessionAnchor"> The session anchor (must not be <code>null</code>). </param>
		/// <param name="countingCharStream"> The character stream of the formula, must not be <code>null</code>. </param>
		/// <returns> The created calculator. </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ICalculator createCalculator(ISessionAnchor sessionAnchor, IFormulaParserCharStream countingCharStream)
		{
			ICalculator calc = (ICalculator) ICalculator.FACTORY.instantiateObject(sessionAnchor);
			calc.setup(countingCharStream);
			return calc;
		}

		/// <summary>
		/// Creates a counting character stream for a formula expression.
		/// </summary>
		/// <param name="sessionAnchor"> </param>
		/// <param name="formulaExpression"> the formula expression </param>
		/// <returns> The created counting character stream. </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IFormulaParserCharStream createCountingCharStream(ISessionAnchor sessionAnchor, string formulaExpression)
		{
			// The stream is created empty and gets its formula text only through setup, so it must
			// not be used before this call completes.
			IFormulaParserCharStream charStream = (IFormulaParserCharStream) IFormulaParserCharStream.FACTORY.instantiateObject(sessionAnchor);
			charStream.setup(formulaExpression);
			return charStream;
		}
	}

}
