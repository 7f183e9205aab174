namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation
{
	/// <summary>
	/// A target currency of a query view's currency translation.
	/// </summary>
	public interface IProviderQvTargetCurrency : dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}
