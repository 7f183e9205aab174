namespace dramevel.ip.bi.bics.dataaccess.@base
{
	/// <summary>
	/// An object with life-cycle information that can be destroyed.
	/// </summary>
	public interface ILifeCycleObject : dramevel.ip.bi.@base.application.@base.IObject, ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
	}
}
