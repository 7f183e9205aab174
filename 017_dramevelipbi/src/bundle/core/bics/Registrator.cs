/*
 * Bundle registrator whose constructor only passes the activator on to RegistratorBase and whose
 * initialize override is empty.
 */
namespace dramevel.ip.bi.bundle.core.bics
{
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(16)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}
		public override void initialize()
		{
		}
	}
}
