/*
 * A bundle registrator that passes the activator to RegistratorBase and overrides initialize with
 * an empty body, so initialization adds nothing of its own.
 */
namespace dramevel.ip.bi.bundle.core.conv.dac.res.ina
{
	public class Registrator : global::dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(16)]
		public Registrator(global::dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase)
			 : base(activatorBase)
			
		{
		}
		
		public override void initialize()
		{
		}
	}
}
