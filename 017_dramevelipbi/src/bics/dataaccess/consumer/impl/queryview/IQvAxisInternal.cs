namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using IKVM.Attributes;
	using IQvAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis;
	using IRestrictedModifiableListBase = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IDestructible = dramevel.ip.bi.@base.application.@base.impl.IDestructible;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using IProviderQvAxis = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis", "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainerBase", "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.base.application.base.impl.IDestructible", "dramevel.ip.bi.base.service.session.ISessionBoundObject", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.service.xml.IStateDomWriter", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal" })]
	public interface IQvAxisInternal : IQvAxis, ICustomParameterContainerBase, IEventSource, IDestructible, ISessionBoundObject, IEventListener, IStateDomWriter, IQvContextInternal
	{

		// The Signature attribute records the Java generic type, so callers can treat the untyped
		// list as holding IQvCharacteristic entries.
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		IRestrictedModifiableListBase getCharacteristics();

		// Index-based access to a characteristic on this axis; the accepted range of the index is
		// not fixed by this interface.
		IQvCharacteristicInternal getQvCharacteristic(int i);

		// Returns the axis characteristic collection as its internal type, in addition to the
		// restricted modifiable list view.
		IQvAxisCharacteristicsInternal getCharacteristicsBase();

		// Reports what the provider side supports, which may differ from the consumer-side setting
		// for zero tuple suppression.
		bool isZeroTupleSuppressionSupportedByProvider();

		/// <summary>
		/// Sets up the query view axis with the framework context and the provider
		/// query view axis. This method is only used internally.
		/// </summary>
		/// <param name="iqvi">
		///            the query view </param>
		/// <param name="ipqa">
		///            the provider query view axis </param>
		/// @since 4.5
		void setupQvAxis(IQueryViewInternal iqvi, IProviderQvAxis ipqa);

		/// <summary>
		/// This method is used in the Drill menu to decide whether a Drill
		/// Dimension item has to be present</summary>
		/// <returns> support of symmetric drill
		/// </returns>
		bool supportsSymmetricDrill();

		// Declared with new, so it hides an inherited member of the same signature and is bound
		// separately through this interface.
		new void setHierarchyDrillLevelKeepDrillOperations(int i);
	}

}
