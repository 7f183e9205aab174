namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation
{
    /// <summary>
    /// A target currency of a currency translation.
    /// </summary>
    public interface IQvTargetCurrency : dramevel.ip.bi.@base.application.@base.IObject
    {
    }
}
