/*
 * Represents a query as a leaf node in the object services provider tree, carrying the technical
 * name and display text given to its constructor. Its type is always OsNodeTypeLeaf.QUERY and it
 * reports no children.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	public class BWOsProviderMdxQuery : dramevel.ip.bi.bics.objectservices.provider.OsProviderNode
	{
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] {159, 172, 105, 103, 135})]
		public BWOsProviderMdxQuery(dramevel.ip.bi.@base.application.
			IApplicationBase application, string name, string text)
			: base(application)
		{
			BWOsProviderMdxQuery _ = this;
			this.name = name;
			this.text = text;
		}

		 [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string name;

		 [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string text;

		/// <summary>
		/// Always returns null, not an empty array, whatever leaf types or display mode are given,
		/// so callers must handle null.
		/// </summary>
		public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] 
			getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes
			, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode
			)
		{
			return null;
		}

		 /// <summary>
		 /// Forwards to the two-argument overload with a null display mode, so the result is also
		 /// null.
		 /// </summary>
		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(38)]
		public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[]
			 getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType
			[] leafTypes)
		{
			return getProviderChildren(leafTypes, (dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode
				)null);
		}

		/// <summary>
		/// Returns the name given to the constructor unchanged.
		/// </summary>
		public override string getTechnicalName()
		{
			return name;
		}

		 [MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(53)]
		public override dramevel.ip.bi.bics.objectservices.generic.OsNodeType
			 getType()
		{
			return dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.QUERY;
		}

		public override string getText()
		{
			return text;
		}
	}
}
