/*
 * Combines characteristic, member-access and selection-state contracts into one type, and adds a
 * single no-argument reset method.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	/// <summary>
	/// The Implements attribute names three interfaces, while the C# base list names eleven. A
	/// class implementing this type must supply the members of all eleven, and a member declared
	/// identically in several of them can be satisfied by one public method.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport" })]
	public interface IRelCharacteristic : global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport
	{
		void resetForInitializationAfterVariableSubmit();
	}
}
