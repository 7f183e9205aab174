namespace dramevel.ip.bi.@base.application.display.control
{
	/// <summary>
	/// A display control with a local and a unique id that can be reset.
	/// </summary>
	public interface IGenericCtrl : dramevel.ip.bi.@base.application.display.features.IFeatureReset, dramevel.ip.bi.@base.application.display.element.IDisplayElement, ILocalIdBase, ILocalId, IUniqueId
	{
	}
}
