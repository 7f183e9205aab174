/*
 * Adds one internal flag setter to the public formula element.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{

	using IKVM.Attributes;
	using IQvFormulaElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement" })]
	public interface IQvFormulaElementInternal : IQvFormulaElement
	{
		// Turns deserialization mode on or off for the element.
		void setInDeserialization(bool b);
	}

}
