namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
	/// <summary>
	/// An object of the BW provider, identified on the server by its numeric id.
	/// </summary>
	public interface IBIProviderObject : dramevel.ip.bi.@base.application.@base.IObjectExt
	{
		int getId();
	}
}
