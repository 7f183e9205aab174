namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using ICharacteristicBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using ICalculator = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculator;
	using ICalculatorVisitor = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor;
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderInfoObjectMemberBase = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;

	using IKVM.Attributes;
	using Signature = IKVM.Attributes.SignatureAttribute;

	using IQvHierarchyInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal;
	using IQvFormulaCapabilitiesInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaCapabilitiesInternal;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAttributeContainerInternal" })]
	public interface IQvCharacteristicInternal : ICharacteristicBase, IQvCharacteristic, IQvContextInternal, IQvAttributeContainerInternal
	{

		// Hides the inherited accessor so callers of the internal interface get the internal
		// hierarchy type.
		new IQvHierarchyInternal getHierarchyBase();

		IQvSortingInternal getResultSetSortingBase();

		// Maps a provider member back to its consumer member, tying provider objects to their
		// consumer counterparts.
		IQvCharacteristicMember getBaseMember(IProviderInfoObjectMemberBase ipiomb);

		/// <summary>
		/// @return The parent axis of the characteristic
		/// @since 4.6
		/// </summary>
		IQvAxisInternal getAxis();

		/// <summary>
		/// @return The value of internal counter.
		/// </summary>
		int getNameCount();

		// Sets the internal counter directly; addNameCount increments it and returns the new
		// value, so a reset here changes the numbers produced afterwards.
		void setNameCount(int i);

		/// <summary>
		/// Count up internal counter
		/// </summary>
		/// <returns>
		///         value of internal counter after count up
		/// </returns>
		int addNameCount();

		// Returns a formula parser for the given string on this characteristic, used together with
		// the visitor returned below.
		ICalculator getParser(string s);

		ICalculatorVisitor getVisitor();

		IQvFormulaCapabilitiesInternal getFormulaCapabilities();

		// Returns the same internal query view type as the getSelectorBase and getQueryViewBase
		// accessors of the context.
		IQueryViewInternal getSelector();

		IQvCharacteristicMember getMember(IProviderInfoObjectMember ipiom);

		// Both this and getProviderCharacteristic return the provider characteristic type; this
		// interface does not say whether they differ.
		IProviderQvCharacteristic getProviderQvCharacteristic();

		IProviderQvCharacteristic getProviderCharacteristic();

		/// <summary>
		/// @param iqai The parent axis of the characteristic
		/// @since 4.6
		/// </summary>
		void setQvAxis(IQvAxisInternal iqai);

		/// <summary>
		/// Sets up the query view characteristic with the framework context and the
		/// provider query view characteristic. This method is only used internally.
		/// </summary>
		/// <param name="iqvi">
		///            the query view </param>
		/// <param name="ipqc">
		///            the provider query view characteristic
		/// @since 4.5  </param>
		void setupQvCharacteristic(IQueryViewInternal iqvi, IProviderQvCharacteristic ipqc);

		/// <param name="s"> the clone parent's name </param>
		/// @since 4.1
		void setCloneParentName(string s);

		/// <returns>  The name of the parent of a cloned characteristic. </returns>
		/// @since 4.1
		string getCloneParentName();

		// The boolean return follows the pattern of the other setters in this layer, which report
		// a result instead of returning void.
		bool setForceRetrieveResults(bool b);

		/// <summary>
		/// Set a name not used by the backend to be used for client usage.
		/// </summary>
		/// <param name="s"> </param>
		void setAliasName(string s);

		// Takes a string for the clone; setCloneParentName and getCloneParentName record which
		// characteristic a clone came from.
		IQvCharacteristicInternal createClone(string s);

		// Switches the characteristic in and out of deserialization mode; formula elements have a
		// matching setInDeserialization.
		void setInDeserializationMode(bool b);
	}

}
