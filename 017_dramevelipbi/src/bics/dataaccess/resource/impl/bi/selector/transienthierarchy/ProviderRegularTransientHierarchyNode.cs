/*
 * A plain mutable record for one node of a transient hierarchy. The constructor copies its five
 * values, and each getter or setter reads or replaces one field with no checks.
 */
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.transienthierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyNode" })]
	public class ProviderRegularTransientHierarchyNode : Object, IProviderRegularTransientHierarchyNode
	{
		private int id;

		// This is held as a string while id is an int, and nothing here links a parent reference
		// to the id of another node.
		private string parent_id;

		private string chavl;

		private int node_type_id;

		private int level;

		// Arguments are stored as given, in the order id, parent id, chavl, node type id and
		// level. Any value is accepted, including null strings and negative numbers.
		[LineNumberTable(new byte[] { 159, 163, 104, 103, 103, 103, 104, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderRegularTransientHierarchyNode(int _id, string _parent_id, string _chavl, int _node_type_id, int _level)
		{
			this.id = _id;
			this.parent_id = _parent_id;
			this.chavl = _chavl;
			this.node_type_id = _node_type_id;
			this.level = _level;
		}

		public virtual int getId()
		{
			return this.id;
		}

		public virtual void setId(int id)
		{
			this.id = id;
		}

		public virtual string getParent_id()
		{
			return this.parent_id;
		}

		public virtual void setParent_id(string parent_id)
		{
			this.parent_id = parent_id;
		}

		public virtual string getChavl()
		{
			return this.chavl;
		}

		public virtual void setChavl(string chavl)
		{
			this.chavl = chavl;
		}

		public virtual int getNode_type_id()
		{
			return this.node_type_id;
		}

		public virtual void setNode_type_id(int node_type_id)
		{
			this.node_type_id = node_type_id;
		}

		public virtual int getLevel()
		{
			return this.level;
		}

		// Changing the level leaves parent_id untouched, so keeping the two consistent is up to
		// the caller.
		public virtual void setLevel(int level)
		{
			this.level = level;
		}
	}
}
