/*
 * Extends a formula variable with the outcome of resolving it: the table points it covers, their
 * values in numeric and text form, and a comment about its location.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula {

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable" })]
    public interface ITableDesignFormulaVariableResult : ITableDesignFormulaVariable {

		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
        java.util.List getPointLocations();

		// The display values and the values are separate lists of Double. The Signature attribute
		// supplies the element type that the raw list return lacks.
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
        java.util.List getDisplayValuesAsDouble();

		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
        java.util.List getValuesAsDouble();

		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        java.util.List getValuesAsString();

		string getLocationComment();
	}

}
