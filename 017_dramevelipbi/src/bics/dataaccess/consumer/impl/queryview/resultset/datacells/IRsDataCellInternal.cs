/*
 * Declares the internal data cell. On top of IRsDataCellBase it adds resetting alert information,
 * looking up a similar cell by characteristic members, access to its axis tuples and to its
 * provider-side cell, and the destructible and provider-access roles.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase", "dramevel.ip.bi.base.application.base.impl.IDestructible", 
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess"})]
	public interface IRsDataCellInternal: dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, 
		dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues, dramevel.ip.bi.@base.application.@base.impl.IDestructible, 
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
	{
		void resetAlertInfos();
		// Takes an array of characteristic members and returns another internal cell; the
		// interface does not say what is returned when no cell matches.
		IRsDataCellInternal getSimilarDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] iqcmarr);
		// Pairs a QvThreshold with a public IRsDataCell, which need not be this cell.
		void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold qt, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc);
		// Returns the concrete RsAxisTupleBase class, not an interface, for the Axis given.
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase getAxisTuple(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);
		// Shares its name with IRsAxisTupleElementBase.getProviderObject but returns the provider
		// data cell.
		dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell getProviderObject();
	}
}
