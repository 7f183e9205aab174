namespace dramevel.ip.bi.@base.service.objectfactory
{
	/// <summary>
	/// Told when the mappings of the object factory change.
	/// </summary>
	public interface IChangeListener
	{
		void notifyChange();
	}
}
