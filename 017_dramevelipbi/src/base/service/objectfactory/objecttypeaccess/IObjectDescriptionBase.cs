namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess
{
	/// <summary>
	/// The part of an object description that binds it to a session once it is created.
	/// </summary>
	public interface IObjectDescriptionBase
	{
		void setupObjectDescription(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor);
	}
}
