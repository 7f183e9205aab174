/*
 * Extends the public sorting contract with the internal sorting contract and event listening, and
 * adds steps for sorting result set axis tuple elements. setupQvSorting links the sorting object
 * to an internal characteristic, a presentation type, a provider sorting object and the internal
 * query view.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using IKVM.Attributes;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IQvSorting = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using ISortingInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISortingInternal;
	using IProviderQvSorting = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
	using IResultSetBaseInt = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt;
	using JavaList = java.util.List;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISortingInternal" })]
	public interface IQvSortingInternal : IQvSorting, ISortingInternal, IEventListener
	{

		// Takes a result set base, an axis and an int.
		void prepareForTupleElementSorting(IResultSetBaseInt irsbi, Axis a, int i);

		// Per the Java generic signature, the list holds IRsAxisTupleElement entries and the array
		// is a primitive int array; the call returns a boolean.
		[Signature("(ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;[I)Z")]
		bool sortTupleElements(int i, JavaList l, int[] iarr);

		// The provider sorting argument has an optional provider interface type.
		void setupQvSorting(IQvCharacteristicInternal iqci, PresentationType pt, IProviderQvSorting ipqs, IQueryViewInternal iqvi);

		/// <summary>
		/// @since 4.6 </summary>
		IQueryView getQueryView();

	}

}
