namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using IKVM.Attributes;
	using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
	using IMemberAccessMode = dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;

	using Signature = IKVM.Attributes.SignatureAttribute;

	///
	/// <summary>
	/// @exclude
	/// @since 4.0
	/// </summary>
	public interface IQvCharacteristicMemberPlanning
	{

		/// <summary>
		/// Setter with a boolean result, like the new line access mode setters below.
		/// </summary>
		bool setUndeclaredMembersAllowed(bool b);

		bool isUndeclaredMemberAllowed();

		/// <summary>
		/// Returns the support status of the new line access mode.
		/// </summary>
		/// <returns> <code>true</code> if new line access mode is supported, otherwise <code>false</code> </returns>
		/// <seealso cref= #getNewLineAccessModes()
		/// @since 5.0 </seealso>
		bool isNewLineAccessModeSupported();

		/// <summary>
		/// Gets the <code>List</code> of new line access modes.
		/// </summary>
		/// <returns> the <code>List</code> of new line access modes </returns>
		/// <seealso cref= #setNewLineAccessMode(IMemberAccessMode)
		/// @since 5.0 </seealso>
		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
		IUnmodifiableList getNewLineAccessModes();

		/// <summary>
		/// Default among the modes offered by getNewLineAccessModes, separate from the mode
		/// currently set.
		/// </summary>
		IMemberAccessMode getDefaultNewLineAccessMode();

		IMemberAccessMode getNewLineAccessMode();

		/// <summary>
		/// Takes one of the modes from getNewLineAccessModes; isNewLineAccessModeSupported reports
		/// whether the mode applies at all.
		/// </summary>
		bool setNewLineAccessMode(IMemberAccessMode imam);

		/// <summary>
		/// Enabling is a separate flag from the chosen mode, so a mode can stay set while it is
		/// disabled.
		/// </summary>
		bool setNewLineAccessModeEnabled(bool b);

		bool isNewLineAccessModeEnabled();
	}

}
