/*
 * Extends the public formula capabilities with internal access to disabled formulas.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{

	using IKVM.Attributes;
	using IQvFormulaCapabilities = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCapabilities" })]
	public interface IQvFormulaCapabilitiesInternal : IQvFormulaCapabilities
	{

		// Per the Java generic signature, the map has String keys and String values.
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		java.util.Map getDisabledFormulas();
	}

}
