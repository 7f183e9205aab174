namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition
{

	using IKVM.Attributes;
	using IQvCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition;
	using IProviderQvCondition = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;
	using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;


	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition", "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainerBase", "dramevel.ip.bi.base.event.IEventListener" })]
	public interface IQvConditionInternal : IQvCondition, ICustomParameterContainerBase, IEventListener
	{

		// Clears the provider bindings so that bindProviderCondition can attach a new provider
		// condition.
		void resetProviderConditionBindings();

		/// <summary>
		/// Binds a provider condition to this framework condition instance.
		/// </summary>
		/// <param name="ipqc"> the provider condition  </param>
		void bindProviderCondition(IProviderQvCondition ipqc);

		// The string passed along with the query view is not described by this interface.
		void setup(IQueryViewInternal iqvi, string s);

		// Runs after result set access, so the condition state can reflect the data just read.
		void checkConditionStateAfterResultSetAccess();

		IQueryViewInternal getQueryView();

		/// <summary>
		/// @return maps from <code>IQvCharacteristic</code> to <code>Integer</code>
		///         storing level restriction by <code>IQvCharacteristics</code>
		/// @since 4.0 </summary>
		[Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Ljava/lang/Integer;>;")]
		java.util.Map getCharacteristicLevelRestriction();

		/// <summary>
		/// @return <code>IQvCharacteristic</code> list storing leaf restrictions </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		java.util.List getCharacteristicLeafRestriction();

		// Tells whether sorting has to be done on the consumer side for this condition.
		bool isConsumerSortingRequired();

		// The return value reports the outcome of removing terms the condition can no longer use.
		bool removeInvalidTerms();

		// Marks the condition as coming from the query design.
		void setFromQueryDesign();
	}

}
