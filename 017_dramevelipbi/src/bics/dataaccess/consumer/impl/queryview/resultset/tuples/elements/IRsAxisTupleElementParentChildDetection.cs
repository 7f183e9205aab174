/*
 * Declares a destructible helper that takes a starting element in initialize and further ones
 * through addElement, can flush a group, and reports whether group-level results exist.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.base.application.base.impl.IDestructible"})]
	public interface IRsAxisTupleElementParentChildDetection: dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		bool hasGroupLevelResults();
		void flushGroup();
		void initialize(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement element);
		void addElement(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement newElement);
	}
}
