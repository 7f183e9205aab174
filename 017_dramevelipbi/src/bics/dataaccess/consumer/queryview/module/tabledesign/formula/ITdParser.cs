/*
 * Exposes a parsed formula's result, its error log, its source text and whether it is valid.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula {

	public interface ITdParser {

		string getResult();

		string getErrorLog();

		string getFormula();

		bool isValid();
	}

}
