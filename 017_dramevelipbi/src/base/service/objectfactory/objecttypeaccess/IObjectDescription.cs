namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess
{
	/// <summary>
	/// Describes an object to create: its type and an optional sub type.
	/// </summary>
	public interface IObjectDescription : dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		ObjectType getObjectType();

		bool hasSubType();

		string getSubType();
	}
}
