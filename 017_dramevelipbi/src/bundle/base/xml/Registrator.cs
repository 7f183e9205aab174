/*
 * Registrator for the XML bundle: when initialize runs, it registers the DOM modifier, reader and
 * writer implementation classes under fixed string keys. The activator is only passed on to
 * RegistratorBase.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.util.xml;
using dramevel.ip.bi.util.xml.impl;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bundle.@base.xml
{
	public class Registrator : RegistratorBase
	{
		[LineNumberTable(new byte[] {159, 161, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase):base(activatorBase)
		{
		}
		
		[LineNumberTable(new byte[] {159, 166, 117, 117, 117})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void  initialize()
		{
			// Each key is paired with the Java class object of its implementation type.
			addObjectType("DOM_MODIFIER", Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.util.xml.impl.DomModifier).TypeHandle));
			addObjectType("DOM_READER", Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.util.xml.impl.DomReader).TypeHandle));
			addObjectType("DOM_WRITER", Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.util.xml.impl.DomWriter).TypeHandle));
		}
	}
}
