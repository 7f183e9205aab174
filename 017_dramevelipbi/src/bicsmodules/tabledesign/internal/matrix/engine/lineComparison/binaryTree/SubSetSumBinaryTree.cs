/*
 * Keeps keys in a binary search tree and counts how many keys lie below a given key, using a
 * subtree size stored on each node. Keys are ordered by the given comparator, or through
 * IComparable when there is none. put inserts without updating ancestor sizes, so sizes are
 * correct only after balance(). balance() flattens the tree into a sorted vine, sets each vine
 * node's size, and folds the vine back into a balanced tree with rotations that keep sizes right.
 * Callers must call balance() after the last put and before headSetSize, which throws
 * IllegalStateException otherwise. An insertion reaching depth 31 makes the next put rebalance
 * first.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.binaryTree
{
	using System;
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public class SubSetSumBinaryTree : java.lang.Object
	{
		/// <summary>
		/// True only from a balance() call until the next put of a non-null key; headSetSize
		/// refuses to run while it is false.
		/// </summary>
		internal bool balanced;
		/// <summary>
		/// Set when an insertion visits depth 31 or deeper; the next put then calls balance()
		/// before inserting.
		/// </summary>
		internal bool mustBalance;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.Comparator comparator;
		[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;")]
		private SubSetSumBinaryTree.Entry root;
		/// <summary>
		/// The same limit that put checks as the literal 31.
		/// </summary>
		public const byte MAX_DEPTH = 31;
		/// <summary>
		/// Day–Stout–Warren rebalance. A dummy node holds the tree on its right link, so rotations
		/// never need a special case for the real root. The dummy's key is only a placeholder, and
		/// dummyRoot.right becomes the new root. On an empty tree the vine length is 0 and root
		/// stays null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {106, 103, 103, 114, 108, 104, 104, 104, 108})]
		public virtual void balance()
		{
			balanced = true;
			mustBalance = false;
			SubSetSumBinaryTree.Entry dummyRoot = new SubSetSumBinaryTree.Entry(this, root == null ? null : root.key);
			dummyRoot.right = root;
			int size = treeToVine(dummyRoot);
			// Sizes must be set on the vine before vineToTree runs, because compress derives each
			// new subtree size from them.
			applySize(dummyRoot, size);
			vineToTree(dummyRoot, size);
			root = dummyRoot.right;
		}
		/// <summary>
		/// Counts keys less than key, or less than or equal when isInclusive is true. With 1 to 7
		/// balanced under root 4, key 5 gives 4 when exclusive and 5 when inclusive. A key absent
		/// from the tree still counts the smaller ones.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(TT;Z)I")]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 126, 99, 107, 139})]
		public virtual int headSetSize(object key, bool isInclusive)
		{
			int inclusive = isInclusive ? 1 : 0;
			if (!balanced)
			{
				throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
			}
			return getHeadSetSize(root, key, inclusive != 0);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {2, 232, 25, 135, 231, 102, 103})]
		public SubSetSumBinaryTree(java.util.Comparator comparator)
		{
			balanced = false;
			mustBalance = false;
			this.comparator = comparator;
		}
		/// <summary>
		/// Inserts in array order, so a sorted array builds a long vine until depth 31 triggers
		/// rebalancing; put skips null elements.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("([TT;)V")]
		[IKVM.Attributes.LineNumberTable(new byte[] {81, 112, 39, 200})]
		public virtual void putAll(object[] arr)
		{
			foreach (object element in arr)
			{
				put(element);
			}
		}
		/// <summary>
		/// Walks one path down from node. Going left adds nothing; going right adds the node plus
		/// its left subtree size; a match adds the left subtree, plus the node only when inclusive.
		/// In the 1 to 7 tree, key 5 exclusive adds 4 at the root (1 + 3), goes left at 6, then
		/// matches 5 with an empty left subtree, for a total of 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;TT;Z)I")]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 124, 67, 102, 162, 107, 114, 101, 179, 103, 113, 103, 184, 102, 137})]
		private int getHeadSetSize(SubSetSumBinaryTree.Entry node, object key, bool isInclusive)
		{
			int inclusive = isInclusive ? 1 : 0;
			if (node == null)
			{
				return 0;
			}
			int comparison = comparator == null ? ((IComparable)key).CompareTo(node.key) : comparator.compare(key, node.key);

			return comparison < 0 ? getHeadSetSize(node.left, key, inclusive != 0) : (comparison > 0 ? 1 + node.getLeftSize() + getHeadSetSize(node.right, key, inclusive != 0) : (inclusive != 0 ? 1 + node.getLeftSize() : 0 + node.getLeftSize()));
		}
		/// <summary>
		/// Returns the subtree root after inserting, so callers reassign the child link. A new node
		/// gets size 1, but its ancestors keep their old sizes. An equal key replaces the stored
		/// key, so duplicates never add a node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;TT;I)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[] {58, 104, 135, 102, 170, 107, 114, 101, 147, 103, 121, 108, 121, 101, 135})]
		private SubSetSumBinaryTree.Entry put(SubSetSumBinaryTree.Entry node, object key, int depth)
		{
			// depth counts links from the root; reaching 31 marks the tree for rebalancing on the
			// next public put.
			if (depth >= 31)
			{
				mustBalance = true;
			}
			if (node == null)
			{
				return new SubSetSumBinaryTree.Entry(this, key);
			}
			int comparison = comparator == null ? ((IComparable)key).CompareTo(node.key) : comparator.compare(key, node.key);

			if (comparison < 0)
			{
				node.left = put(node.left, key, depth + 1);
			}
			else if (comparison > 0)
			{
				node.right = put(node.right, key, depth + 1);
			}
			else
			{
				node.key = key;
			}
			return node;
		}
		/// <summary>
		/// Rebalances first if an earlier insertion went too deep, even when key is null, and only
		/// then ignores null keys. Any real insertion clears balanced because the sizes are stale
		/// again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {46, 107, 134, 102, 129, 116, 103})]
		[IKVM.Attributes.Signature("(TT;)V")]
		public virtual void put(object key)
		{
			if (mustBalance)
			{
				// With an empty root, balance() leaves the tree empty, and mustBalance can only
				// be set once a node exists.
				balance();
			}
			if (key == null)
			{
				return;
			}
			root = put(root, key, 0);
			balanced = false;
		}
		/// <summary>
		/// Inserts the middle of a[from..until], with both ends inclusive, and then each half, so a
		/// sorted slice builds a balanced shape. For 0 to 6 the order is 3, 1, 0, 2, 5, 4, 6.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("([TT;II)V")]
		[IKVM.Attributes.LineNumberTable(new byte[] {88, 103, 129, 104, 105, 107, 107})]
		private void putAll(object[] a, int from, int until)
		{
			if (from > until)
			{
				return;
			}
			int mid = from + (until - from) / 2;
			put(a[mid]);
			putAll(a, from, mid - 1);
			putAll(a, mid + 1, until);
		}
		/// <summary>
		/// Returns the greatest depth found below node, counted in links and starting from depth. A
		/// lone node gives its own depth, so depth() of a single-node tree is 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {160, 108, 132, 107, 144, 107, 144})]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;I)I")]
		private int getDepthFromNode(SubSetSumBinaryTree.Entry node, int depth)
		{
			int leftDepth = depth;
			int rightDepth = depth;
			if (node.left != null)
			{
				leftDepth = getDepthFromNode(node.left, depth + 1);
			}
			if (node.right != null)
			{
				rightDepth = getDepthFromNode(node.right, depth + 1);
			}
			return java.lang.Math.max(leftDepth, rightDepth);
		}
		/// <summary>
		/// Turns the tree under the dummy root into a vine linked by right pointers in ascending
		/// key order. While the current node has a left child, a right rotation lifts that child
		/// into its place; otherwise the walk steps right and counts the node.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] {117, 98, 135, 98, 101, 107, 98, 103, 100, 101, 103, 108, 103, 98, 231, 54, 227, 77})]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;)I")]
		private int treeToVine(SubSetSumBinaryTree.Entry root)
		{
			SubSetSumBinaryTree.Entry node = root;
			SubSetSumBinaryTree.Entry leftNode = node.right;
			int length = 0;
			while (leftNode != null)
			{
				if (leftNode.left == null)
				{
					node = leftNode;
					leftNode = leftNode.right;
					++length;
				}
				else
				{
					SubSetSumBinaryTree.Entry rotate = leftNode.left;
					leftNode.left = rotate.right;
					rotate.right = leftNode;
					leftNode = rotate;
					node.right = rotate;
				}
			}
			return length;
		}
		/// <summary>
		/// Walks the vine from the dummy, giving the first node the full size and each later node
		/// one less. Each size then counts the node itself and every node after it, so a vine of 3
		/// gets 3, 2, 1.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;I)V")]
		[IKVM.Attributes.LineNumberTable(new byte[] {160, 74, 98, 103, 103, 7, 200})]
		private void applySize(SubSetSumBinaryTree.Entry root, int size)
		{
			SubSetSumBinaryTree.Entry node = root;
			int remaining = size;
			while (remaining > 0)
			{
				node = node.right;
				node.size = remaining;
				remaining += -1;
			}
		}
		/// <summary>
		/// First compresses only the surplus nodes above a perfect tree, then halves the remaining
		/// spine on each pass. For size 6, floorLog2(7) is 2, so 7 - 4 = 3 leaves are compressed,
		/// leaving 3, then one pass of 1. For size 7 nothing is surplus, and passes of 3 and then 1
		/// follow.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {160, 82, 127, 3, 104, 100, 101, 125, 23, 196})]
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;I)V")]
		private void vineToTree(SubSetSumBinaryTree.Entry root, int size)
		{
			int leaves = ((int)(size + 1 - java.lang.Math.pow(2.0, (double)floorLog2(size + 1))));
			compress(root, leaves);
			int remaining = size - leaves;
			while (remaining > 1)
			{
				compress(root, ((int)java.lang.Math.floor((double)remaining / 2)));
				remaining = ((int)java.lang.Math.floor((double)remaining / 2));
			}
		}
		/// <summary>
		/// Index of the highest set bit: 7 has 29 leading zeros, giving 2, and 8 gives 3. Zero maps
		/// to 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {160, 120, 102, 130})]
		private static int floorLog2(int x)
		{
			if (x == 0)
			{
				return 0;
			}
			return (int)(31 - java.lang.Integer.numberOfLeadingZeros(x));
		}
		/// <summary>
		/// Performs count left rotations along the spine, each lifting the second node of a pair
		/// above the first. The lifted node takes over the first node's size, since it now roots
		/// the same nodes. The first node's size is then recomputed from its new children.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;I)V")]
		[IKVM.Attributes.LineNumberTable(new byte[] {160, 95, 98, 103, 103, 108, 103, 108, 108, 127, 34, 231, 57, 235, 73})]
		private void compress(SubSetSumBinaryTree.Entry root, int count)
		{
			SubSetSumBinaryTree.Entry node = root;
			int step = 1;
			while (step <= count)
			{
				SubSetSumBinaryTree.Entry first = node.right;
				node.right = first.right;
				node = node.right;
				node.size = first.size;
				first.right = node.left;
				step++;
				// Reads first.right as reassigned two lines above, so this recompute must come
				// after that step.
				first.size = 1 + ((first.left != null) ? first.left.size : 0) + ((first.right != null) ? first.right.size : 0);
				node.left = first;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {6, 232, 21, 135, 231, 106, 103})]
		public SubSetSumBinaryTree()
		{
			balanced = false;
			mustBalance = false;
			comparator = null;
		}
		public virtual bool isBalanced()
		{
			return balanced;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(148)]
		public virtual int depth()
		{
			return getDepthFromNode(root, 0);
		}
		/// <summary>
		/// root.size is current only after balance() or for a single first key; later puts leave it
		/// stale.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(152)]
		public virtual int size()
		{
			if (root == null)
			{
				return 0;
			}
			return root.size;
		}
		/// <summary>
		/// Tree node. size is the number of nodes in its subtree as last computed by balance(); put
		/// does not keep it up to date.
		/// </summary>
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public)]
		[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
		[IKVM.Attributes.SourceFile("SubSetSumBinaryTree.java")]
		public class Entry : java.lang.Object
		{
			[IKVM.Attributes.Signature("TT;")]
			internal object key;
			[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;")]
			internal SubSetSumBinaryTree.Entry left;
			[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/binaryTree/SubSetSumBinaryTree<TT;>.Entry<TT;>;")]
			internal SubSetSumBinaryTree.Entry right;
			internal int size;
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Final)]
			internal SubSetSumBinaryTree tree;
			[IKVM.Attributes.LineNumberTable(new byte[] {159, 170, 107, 130})]
			public virtual int getLeftSize()
			{
				if (left == null)
				{
					return 0;
				}
				return left.size;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(new byte[] {159, 183, 239, 48, 231, 81, 103, 103})]
			[IKVM.Attributes.Signature("(TT;)V")]
			public Entry(SubSetSumBinaryTree sssbt, object key)
			{
				tree = sssbt;
				// size ends at 1, so a new node counts only itself.
				size = -1;
				this.key = key;
				size = 1;
			}
			[IKVM.Attributes.LineNumberTable(new byte[] {159, 177, 107, 130})]
			public virtual int getRightSize()
			{
				if (right == null)
				{
					return 0;
				}
				return right.size;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[IKVM.Attributes.LineNumberTable(48)]
			[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return ((java.lang.Object)key).ToString();
			}
		}
	}
}
