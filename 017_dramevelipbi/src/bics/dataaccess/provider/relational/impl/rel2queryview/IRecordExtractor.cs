/*
 * Turns a collection of IField plus a record source into a single object. Three extract overloads
 * cover plain IRecords, IRecordsDirectAccessSupport and IHierarchicalRecordsSupport. Alongside
 * extraction, the interface reports an int content id and manages a set of last extracted objects
 * through a boolean switch, a query for that switch, a reset and a getter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	public interface IRecordExtractor
	{
		/// <summary>
		/// Overloads are chosen by the argument's static type. A value declared as IRecords binds
		/// here even if the object also implements one of the two subinterfaces. A value statically
		/// typed as both subinterfaces makes the call ambiguous and fails to compile. The Signature
		/// attribute types the collection's elements as IField.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRecords;)Ljava/lang/Object;")]
		object extract(global::java.util.Collection c, global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords ir);

		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IRecordsDirectAccessSupport;)Ljava/lang/Object;")]
		object extract(global::java.util.Collection c, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport irdas);

		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IHierarchicalRecordsSupport;)Ljava/lang/Object;")]
		object extract(global::java.util.Collection c, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport ihrs);

		int getRecordStorageContentId();

		void setCollectLastExtractedObjects(bool b);

		bool collectsLastExtractedObjects();

		void resetLastExtractedObjects();

		global::java.util.Set getLastExtractedObjects();
	}
}
