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
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(pritatix.util.Iterator a);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember a);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(pritatix.util.List a);
        void addDataEntryTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple createDataEntryTuple();
        int getDataCount();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDataEntryTuple(int index);
        dramevel.ip.bi.@base.application.@base.IModifiableList getDataEntryTuples();
        int getDataEntryTuplesCount();
        pritatix.util.Iterator getDataEntryTuplesIterator();
        pritatix.util.Collection getMembers(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic);
        pritatix.util.Iterator getMembersIterator(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic);
        pritatix.util.Iterator getRoots();
        pritatix.util.Iterator getRootsIterator();
        pritatix.util.List getRootsList();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTuples();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple[] getTuplesCopy();
        int getTuplesCount();
        pritatix.util.Iterator getTuplesIterator();
        pritatix.util.Iterator getTuplesIterator(int startPosition);
        void removeAllDataEntryTuples();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple removeDataEntryTuple(int index);
        int size();
    }
}
