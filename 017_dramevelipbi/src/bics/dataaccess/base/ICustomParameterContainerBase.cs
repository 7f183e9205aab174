namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// Internal side of a custom parameter container.
	/// </summary>
	public interface ICustomParameterContainerBase : ICustomParameterContainer
	{
		ICustomParameterContainerBase getCustomParameterContainer();

		java.util.Map getCustomParameters();
	}
}
