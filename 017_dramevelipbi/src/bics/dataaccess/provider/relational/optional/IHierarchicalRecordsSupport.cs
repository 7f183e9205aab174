/*
 * Extends IRecords with two per-IField hierarchy queries, a boolean check and an IRelationalMember
 * getter. IRecordExtractor's third extract overload accepts this type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords" })]
	public interface IHierarchicalRecordsSupport : global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords
	{
		bool isHierarchicalElement(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember getHierarchyMember(global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField @if);
	}
}
