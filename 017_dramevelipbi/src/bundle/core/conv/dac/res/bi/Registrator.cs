/*
 * A concrete registrator with an empty initialize and the inherited null collectRsAdminParameters,
 * so it registers no entries and no RS admin parameters.
 */
namespace dramevel.ip.bi.bundle.core.conv.dac.res.bi
{
	public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(16)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase)
			: base(activatorBase)
		{
		}
		
		public override void initialize()
		{
		}
	}
}
