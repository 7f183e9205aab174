namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// A number formatter whose pattern can be changed.
	/// </summary>
	public interface INumberFormatterBase : INumberFormatter
	{
		void setGroupingSize(int newValue);

		void setGroupingUsed(bool newValue);

		void setMaximumFractionDigits(int i);

		void setMinimumFractionDigits(int i);

		void setNegativePrefix(string toSet);

		void setNegativeSuffix(string toSet);

		void setPositivePrefix(string toSet);

		void setPositiveSuffix(string toSet);
	}
}
