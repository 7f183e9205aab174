/*
 * Subclass of ApplicationUser that adds no members or behaviour of its own; its public
 * parameterless constructor only calls the base constructor.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.service.session;
namespace dramevel.ip.bi.@base.application.user
{
	public class DummyApplicationUser : ApplicationUser
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(5)]
		public DummyApplicationUser()
			: base()
		{
		}
	}
}
