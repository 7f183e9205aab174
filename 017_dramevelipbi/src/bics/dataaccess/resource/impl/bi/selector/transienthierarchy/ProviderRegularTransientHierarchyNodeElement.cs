/*
 * Wraps either a transient-hierarchy node or an info-object member as a single element, created
 * only through the two getInstance factories. Each private constructor rejects a null argument
 * with UnsupportedOperationException, sets one field and clears the other, so exactly one field is
 * non-null. Because of that, exactly one of isNode and isLeaf is true, and the getter for the
 * other kind returns null.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.transienthierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyNodeElement" })]
	public class ProviderRegularTransientHierarchyNodeElement : Object, IProviderRegularTransientHierarchyNodeElement
	{
		// Set only for node elements and null for leaf elements; memberElement below is the
		// reverse.
		[Modifiers(Modifiers.Final)]
		internal IProviderRegularTransientHierarchyNode nodeElement;

		[Modifiers(Modifiers.Final)]
		internal IInfoObjectMember memberElement;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 167, 104, 102, 144, 103, 103 })]
		private ProviderRegularTransientHierarchyNodeElement(IInfoObjectMember member)
		{
			if (member == null)
			{
				// The null check runs before any assignment, so no instance ever has both fields
				// null.
				throw new UnsupportedOperationException("ProviderTransientHierarchyNodeElement.getInstance(...) must not be called with a null reference as argument!");
			}
			nodeElement = null;
			memberElement = member;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 175, 104, 102, 144, 103, 103 })]
		private ProviderRegularTransientHierarchyNodeElement(IProviderRegularTransientHierarchyNode node)
		{
			if (node == null)
			{
				throw new UnsupportedOperationException("ProviderTransientHierarchyNodeElement.getInstance(...) must not be called with a null reference as argument!");
			}
			nodeElement = node;
			memberElement = null;
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IProviderRegularTransientHierarchyNodeElement getInstance(IInfoObjectMember member)
		{
			return new ProviderRegularTransientHierarchyNodeElement(member);
		}

		[LineNumberTable(22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IProviderRegularTransientHierarchyNodeElement getInstance(IProviderRegularTransientHierarchyNode node)
		{
			return new ProviderRegularTransientHierarchyNodeElement(node);
		}

		// True exactly for instances built from a node, and in those instances isLeaf is false.
		public virtual bool isNode()
		{
			return nodeElement != null;
		}

		public virtual bool isLeaf()
		{
			return memberElement != null;
		}

		public virtual IProviderRegularTransientHierarchyNode getNode()
		{
			return nodeElement;
		}

		public virtual IInfoObjectMember getLeaf()
		{
			return memberElement;
		}
	}
}
