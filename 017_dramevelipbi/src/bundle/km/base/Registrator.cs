/*
 * A bundle registrator that relies entirely on its base class and has nothing of its own to set
 * up.
 */
namespace dramevel.ip.bi.bundle.km.@base
{
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
		{
		}

		/// <summary>
		/// Deliberately empty, so initializing this bundle registers nothing.
		/// </summary>
		public override void initialize()
		{
		}
	}
}
