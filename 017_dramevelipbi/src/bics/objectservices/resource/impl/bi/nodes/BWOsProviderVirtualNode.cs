/*
 * Represents a node whose type, technical name and text are supplied by the caller and returned
 * unchanged by the getters. When the name is present it also serves as the node's object key, and
 * the node reports no root node needing an initial call.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	using IApplicationBase = global::dramevel.ip.bi.@base.application.IApplicationBase;
	using OsNodeType = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType;
	using IRfcProxy = global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy;
	using global::IKVM.Attributes;

	public class BWOsProviderVirtualNode : BWOsProviderSubLevel
	{
		public override string getTechnicalName()
		{
			return m_name;
		}

		[LineNumberTable(new byte[]
		{
			159, 186, 138, 103, 104, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProviderVirtualNode(IApplicationBase application, IRfcProxy rfcProxy, OsNodeType nodeType, string name, string description)
			: base(application, rfcProxy)
		{
			this.m_nodeType = nodeType;
			this.m_name = name;
			this.m_text = description;
		}

		public override OsNodeType getType()
		{
			return m_nodeType;
		}

		public override string getText()
		{
			return m_text;
		}

		[LineNumberTable(new byte[]
		{
			40, 139, 137
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getBWObjectKey()
		{
			if (!string.ReferenceEquals(getTechnicalName(), null))
			{
				return getTechnicalName();
			}
			return base.getBWObjectKey();
		}

		protected internal override bool hasRootNodeWithInitialCall(){return false;}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private OsNodeType m_nodeType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_name;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_text;
	}
}
