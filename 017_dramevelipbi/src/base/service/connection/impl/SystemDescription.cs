/*
 * Holds one system's alias, display text, parameter map and owning landscape. The shorter
 * constructors chain to the four-argument one: they reuse the alias as the text, and they supply
 * an empty Properties when none is given. putValue writes into the same Properties object that
 * getParameters returns, so all callers share one map. isMasterSystem asks the landscape for its
 * master alias on every call.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.connection;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.connection.impl
{

	[Implements(new string[]{"dramevel.ip.bi.base.service.connection.ISystemDescription"})]
	public class SystemDescription : Object, ISystemDescription
	{
		[LineNumberTable(new byte[]
		{
			8, 106
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemDescription(string alias, IConnectorLandscape landscape, Properties parameters) : this(alias, alias, landscape, parameters)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 185, 104, 103,
			103, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemDescription(string alias, string text, IConnectorLandscape landscape, Properties parameters)
		{
			this.m_alias = alias;
			this.m_text = text;
			this.m_parameters = parameters;
			this.m_systemLandscape = landscape;
		}

		[LineNumberTable(new byte[]
		{
			18, 110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemDescription(string alias, IConnectorLandscape landscape) : this(alias, alias, landscape, new Properties())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			28, 110
		})]
		public virtual void putValue(string name, string value)
		{
			// Writes into the shared parameters map; an existing value under the same name is
			// replaced.
			this.m_parameters.put(name, value);
		}

		public virtual string getSystemAlias()
		{
			return this.m_alias;
		}

		public virtual Properties getParameters()
		{
			return this.m_parameters;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(99)]
		public virtual bool isMasterSystem()
		{
			// The comparison is case-sensitive and uses the landscape's current master alias, so
			// the answer follows any change to the landscape's master.
			return String.instancehelper_equals(this.m_alias, this.m_systemLandscape.getLandscapeMasterSystemAlias());
		}

		public virtual string getSystemText()
		{
			return this.m_text;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_alias;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Properties m_parameters;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IConnectorLandscape m_systemLandscape;
	}
}
