/*
 * Joins IRelInfoObjectMemberBase with the query-view characteristic-member contracts. It adds an
 * int level number and narrows the info-object getter to IRelCharacteristic.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase", "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember" })]
	public interface IRelCharacteristicMemberBase : global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase
	{
		// The new modifier hides IProviderInfoObjectMemberBase.getInfoObject, which returns
		// IProviderInfoObject. Callers typed as this interface get IRelCharacteristic, which is
		// itself an IProviderInfoObject, but callers typed as the base still reach the base
		// member, so an implementation must supply that member too.
		new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic getInfoObject();

		int getLevelNumber();
	}
}
