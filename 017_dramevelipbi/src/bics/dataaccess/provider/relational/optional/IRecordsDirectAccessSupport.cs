/*
 * Extends IRecords with a string name lookup per IField; IRecordExtractor has an extract overload
 * that takes this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords" })]
	public interface IRecordsDirectAccessSupport : global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords
	{
		string getName(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);
	}
}
