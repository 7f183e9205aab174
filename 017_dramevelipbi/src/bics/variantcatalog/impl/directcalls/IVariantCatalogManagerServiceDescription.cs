namespace dramevel.ip.bi.bics.variantcatalog.impl.directcalls
{
	/// <summary>
	/// Description of the shared variant catalog manager service.
	/// </summary>
	public interface IVariantCatalogManagerServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
	}
}
