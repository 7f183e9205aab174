namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{

	///
	/// <summary>
	/// This file is part of the Ip Calculator compiler. It defines the interface
	/// for the visitor classes you will write. The visitor pattern is used for
	/// ease of maintenance and versatility.
	/// @exclude
	/// </summary>
	public interface CalculatorVisitor
	{
		/// <summary>
		/// Not called directly. Generic call that would bound a node if such were
		/// defined
		/// </summary>
		/// <param name="o">
		///            Holds the current parameters for the visit </param>
		/// <returns> Holds the return information </returns>
		object visit(SimpleNode sn, object o);

		/// <summary>
		/// Calls visitor functions for the dataProviderExpression node. param
		/// o Holds the current parameters for the visit return Holds the return
		/// information
		/// </summary>
		object visit(ASTQvFormulaNode astqfn, object o);

		/// <summary>
		/// Calls visitor functions for the funcFullIdentifier node.
		/// </summary>
		object visit(ASTQvFormulaOperatorNode astqfon, object o);

		/// <summary>
		/// One visit overload per parsed node type; the object argument carries the visit
		/// parameters and the return carries the result.
		/// </summary>
		object visit(ASTQvCharacteristicMemberNode astqcmn, object o);

		/// <summary>
		/// Constant nodes in the formula get their own visit overload.
		/// </summary>
		object visit(ASTQvFormulaConstantNode astqfcn, object o);
	}

}
