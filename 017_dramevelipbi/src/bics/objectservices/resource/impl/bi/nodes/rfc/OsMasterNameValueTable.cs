/*
 * Mutable name/value pair of strings. Both fields stay null until their setters are called, and
 * the getters return whatever was last stored, without checks.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	[Implements(new String[] {"dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.IOsMasterNameValueTable"})]
	public class OsMasterNameValueTable : java.lang.Object, IOsMasterNameValueTable
	{
		[LineNumberTable(8)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OsMasterNameValueTable()
		{
		}
		
		public virtual string getName()
		{
			return this.name;
		}
		
		public virtual string getValue()
		{
			return this.value;
		}
		
		
		public virtual void setName(string name)
		{
			this.name = name;
		}
		
		
		public virtual void setValue(string value)
		{
			this.value = value;
		}
		
		private string name;
		private string value;
	}
}
