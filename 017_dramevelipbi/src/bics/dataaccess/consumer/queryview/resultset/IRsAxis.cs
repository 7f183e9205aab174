/*
 * Declares a result-set axis that is also a context and a data-entry object. Tuples are reached by
 * index, as an IUnmodifiableList, as an array copy or through iterators. Data-entry tuples have
 * their own create, add, get, remove and count members. searchTupleElement is overloaded to take
 * an iterator, a single member or a list.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// An axis of a result set with its tuples.
    /// </summary>
    public interface IRsAxis : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple(int i);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getAxis();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getOtherRsAxis();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(java.util.Iterator a);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember a);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(java.util.List a);
        void addDataEntryTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple createDataEntryTuple();
        int getDataCount();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDataEntryTuple(int index);
        dramevel.ip.bi.@base.application.@base.IModifiableList getDataEntryTuples();
        int getDataEntryTuplesCount();
        java.util.Iterator getDataEntryTuplesIterator();
        /// <summary>
        /// Both take an IQvCharacteristic; one returns a Collection, the other an Iterator.
        /// </summary>
        java.util.Collection getMembers(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic);
        java.util.Iterator getMembersIterator(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic);
        /// <summary>
        /// Roots come three ways: getRoots and getRootsIterator return an Iterator, and
        /// getRootsList returns a List.
        /// </summary>
        java.util.Iterator getRoots();
        java.util.Iterator getRootsIterator();
        java.util.List getRootsList();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTuples();
        /// <summary>
        /// Array counterpart to getTuples.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple[] getTuplesCopy();
        int getTuplesCount();
        java.util.Iterator getTuplesIterator();
        /// <summary>
        /// Overload that takes an int start position.
        /// </summary>
        java.util.Iterator getTuplesIterator(int startPosition);
        void removeAllDataEntryTuples();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple removeDataEntryTuple(int index);
        /// <summary>
        /// A fourth int count beside getTuplesCount, getDataCount and getDataEntryTuplesCount.
        /// </summary>
        int size();
    }
}
