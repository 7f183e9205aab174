/*
 * Creates parsers from a formula string alone, or from a string plus a list of strings, the list
 * type being given by the Signature attribute.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula {

	public interface ITdParserFactory {
		ITdParser getFormulaParser(string s);

		[IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITdParser;")]
        ITdParser getVariableParser(string s, java.util.List l);
	}

}
