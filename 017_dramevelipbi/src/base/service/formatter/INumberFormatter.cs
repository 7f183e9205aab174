/*
 * Declares number formatting for two widths: long and double each have their own format and parse
 * method, and the getters expose the pattern the formatter uses.
 */
namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses integer and decimal numbers.
	/// </summary>
	public interface INumberFormatter : IFormatter
	{
		string format(long number);

		string format(double number);

		long parseInteger(string number);

		double parseDouble(string number);

		int getGroupingSize();

		int getMaximumFractionDigits();

		int getMinimumFractionDigits();

		string getNegativePrefix();

		string getNegativeSuffix();

		string getPositivePrefix();

		string getPositiveSuffix();

		bool isGroupingUsed();
	}
}
