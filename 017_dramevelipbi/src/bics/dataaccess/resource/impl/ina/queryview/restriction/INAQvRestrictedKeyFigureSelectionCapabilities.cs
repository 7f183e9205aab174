/*
 * Narrows the INA characteristic selection capabilities for restricted key figures. The base
 * builds them in SELECTION mode, then ATTRIBUTE_MEMBERS is removed from the flat list. Every
 * capability query is answered from the flat list alone, whatever the hierarchy state, and no
 * attributes are offered for selection.
 */
using System.Runtime.CompilerServices;
using java.util;
using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction
{
	using INAQvCharacteristic = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic;
	using CharacteristicSelectionCapabilitiesBase = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAQvCharacteristicSelectionCapabilities;
	using CapabilityMode = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.CapabilityMode;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using IProviderSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;
	using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;

	/// <summary>
	/// 
	/// INA QV restricted key figure selection capabilities
	/// 
	/// </summary>
	public class INAQvRestrictedKeyFigureSelectionCapabilities : CharacteristicSelectionCapabilitiesBase
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void cgq()
		{
		}

		/// <summary>
		/// The base constructor has already copied the defaults and filtered them against the
		/// characteristic's filter capability JSON. Removing ATTRIBUTE_MEMBERS afterwards keeps it
		/// out even when the backend allows it.
		/// </summary>
		public INAQvRestrictedKeyFigureSelectionCapabilities(INAQvCharacteristic infoObject) : base(infoObject, CapabilityMode.SELECTION)
		{
			INAQvRestrictedKeyFigureSelectionCapabilities @this = this;
			INAQvRestrictedKeyFigureSelectionCapabilities _this = this;
			@this.flatCapabilities.remove(ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
		}

		/// <summary>
		/// Skips the base's choice between flat and hierarchy lists and returns the live flat list
		/// itself.
		/// </summary>
		public override List getSupportedCapabilities()
		{
			INAQvRestrictedKeyFigureSelectionCapabilities _this = this;
			return _this.flatCapabilities;
		}


		public override bool supports(CapabilityBase capability)
		{
			INAQvRestrictedKeyFigureSelectionCapabilities _this = this;
			return _this.flatCapabilities.contains(capability);
		}

		/// <summary>
		/// With no attributes offered, there are no attribute selection capabilities either, so the
		/// method below returns null for any attribute.
		/// </summary>
		public override List getAttributesForSelection()
		{
			return Collections.emptyList();
		}

		public override IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
		{
			return null;
		}
	}
}
