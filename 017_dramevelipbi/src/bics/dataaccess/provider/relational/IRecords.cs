/*
 * Reads values per IField from a record source. nextRecord returns a boolean, and typed getters
 * return a string, double, int, Date or long time span, with isNullValue as a separate check for
 * the same IField.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
	public interface IRecords
	{
		bool isNullValue(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		string getString(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		/// <summary>
		/// Marked Obsolete, so any use draws a build warning; nextRecord is the non-obsolete
		/// boolean method declared alongside it.
		/// </summary>
		[global::System.Obsolete]
		bool hasNextRecord();

		bool nextRecord();

		double getDouble(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		int getInt(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		global::java.util.Date getDate(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		long getTimeSpan(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);
	}
}
