namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.cube
{
	/// <summary>
	/// A design-time cube.
	/// </summary>
	public interface IProviderDtCube : dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}
