namespace dramevel.ip.bi.@base.service.xml
{
	/// <summary>
	/// Describes a DOM writer by the name of its root tag.
	/// </summary>
	public interface IDomWriterObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription
	{
		string getRootTagName();

		void setRootTagName(string name);
	}
}
