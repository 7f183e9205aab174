/*
 * Registers nothing: the constructor only hands the activator to RegistratorBase, and the
 * initialize override is empty.
 */
namespace dramevel.ip.bi.bundle.core.bics.os
{
	
	using RegistratorBase = dramevel.ip.bi.@base.bundle.impl.RegistratorBase;
	public class Registrator:RegistratorBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 16)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase):base(activatorBase)
		{
		}
		
		public override void  initialize()
		{
		}
	}
}
