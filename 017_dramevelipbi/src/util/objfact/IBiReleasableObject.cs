namespace dramevel.ip.bi.util.objfact
{
	/// <summary>
	/// An object that can be handed back to the shared pool and reused.
	/// </summary>
	public interface IBiReleasableObject
	{
	}
}
