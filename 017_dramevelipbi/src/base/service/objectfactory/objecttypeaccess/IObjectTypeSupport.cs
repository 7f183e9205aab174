namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess
{
	/// <summary>
	/// An object that the object factory creates from an object description: the factory asks
	/// isApplicable first, then calls initialization with the description.
	/// </summary>
	public interface IObjectTypeSupport
	{
		IObjectDescription getObjectDescription();

		void initialization(IObjectDescription objectDescription);

		bool isApplicable(IObjectDescription objectDescription);
	}
}
