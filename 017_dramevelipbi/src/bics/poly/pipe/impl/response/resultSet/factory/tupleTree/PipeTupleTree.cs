/*
 * Holds a tree of drillable members under a root node that has no member. The tree can be built in
 * three ways: a cursor-style filler that puts members and moves down into the last one or back up;
 * insertLevel, which splices a new level in at a given depth; and addElementToEachLevel, which
 * hangs a chain of members under every node at a depth. Iteration walks the tree depth-first in
 * pre-order, skips the root, and reports each member with its depth. ToString draws the tree with
 * box-drawing connectors, and getDepth caches the length of the first-child path.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree
{
	[Implements(new string[]
	{
		"java.lang.Iterable"
	})]
	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillable" + "Member;>Ljava/lang/Object;Ljava/lang/Iterable<Lcom/sap/ip/bi/bics/poly/pipe/api/resp" + "onse/resultSet/factory/tupleTree/IPipeTupleTreeNode;>;")]
	[SourceFile("PipeTupleTree.java")]
	public class PipeTupleTree : Object, Iterable
	{
		// Pre-order traversal kept as a stack of child iterators. The current iterator walks one
		// node's children, and each pushed iterator marks where an ancestor level resumes once the
		// deeper level runs out.
		[Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/poly/pipe/api/resp" + "onse/resultSet/factory/tupleTree/IPipeTupleTreeNode;>;")]
		[SourceFile("PipeTupleTree.java")]
		[InnerClass(null, Modifiers.Private)]
		[Implements(new string[]
		{
			"java.util.Iterator"
		})]
		internal sealed class TreeIterator : Object, Iterator
		{
			// Its size is the depth of the node that next returns, which is 0 for the root's
			// children.
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[Signature("Ljava/util/Stack<Ljava/util/Iterator<Lcom/sap/ip/bi/bics/poly/pipe/impl/resp" + "onse/resultSet/factory/tupleTree/PipeTupleTree$Node<TMemberT;" + ">;>;>;")]
			private Stack parentStack;

			[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/fac" + "tory/tupleTree/PipeTupleTree$Node<TMemberT;>;>;")]
			internal Iterator currentIterator;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				97,
				143,
				139,
				246,
				60
			})]
			internal TreeIterator(PipeTupleTree tree)
			{
				parentStack = new Stack();
				// Starts on the root's children, so the root itself is never yielded.
				currentIterator = tree.root.list.iterator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				105,
				112,
				112,
				130,
				118,
				137
			})]
			public bool hasNext()
			{
				if (currentIterator.hasNext())
				{
					return true;
				}
				if (parentStack.isEmpty())
				{
					return false;
				}
				// An exhausted level is dropped and its parent's iterator resumed. This repeats
				// until a level has a node left or no ancestor remains, and the pop stays in
				// effect for the following next call.
				currentIterator = (Iterator)parentStack.pop();
				return hasNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(183)]
			[Signature("(Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pipe" + "TupleTree$Node<TMemberT;>;)Lcom/sap/ip/bi/bics/poly/pipe/impl/resp" + "onse/resultSet/factory/tupleTree/PipeNodeInfo<TMemberT;>;")]
			public PipeNodeInfo createNodeInfo(PipeTupleTree.Node currentNode)
			{
				// Example: when next reaches a grandchild of the root, the root's child iterator
				// has been pushed once, so the grandchild is reported with depth 1.
				return new PipeNodeInfo(currentNode.member, parentStack.size());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				117,
				112,
				113,
				104,
				103,
				107,
				114,
				140,
				130,
				150
			})]
			[Signature("()Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pipe" + "NodeInfo<TMemberT;>;")]
			public PipeNodeInfo next()
			{
				if (currentIterator.hasNext())
				{
					PipeTupleTree.Node node = (PipeTupleTree.Node)currentIterator.next();
					// The info is built before the push below, so the node's depth counts only its
					// ancestors. If the node has children, the next call continues with its first
					// child, which gives pre-order.
					PipeNodeInfo pipeNodeInfo = createNodeInfo(node);
					LinkedList list = node.list;
					if (!list.isEmpty())
					{
						parentStack.push(currentIterator);
						currentIterator = list.iterator();
					}
					return pipeNodeInfo;
				}
				// When the current level is exhausted, the parent's iterator resumes. Once the
				// stack is empty and nothing is left, java.util.Stack.pop throws
				// EmptyStackException.
				currentIterator = (Iterator)parentStack.pop();
				return next();
			}

			object Iterator.next()
			{
				return next();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(188)]
			public void remove()
			{
				throw new UnsupportedOperationException();
			}
		}

		// Tree node made of a member and a list of children. The list reference itself can be
		// replaced or shared by insertLevel.
		[InnerClass(null, Modifiers.Private | Modifiers.Static)]
		[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillable" + "Member;>Ljava/lang/Object;")]
		[SourceFile("PipeTupleTree.java")]
		internal sealed class Node : Object
		{
			/// <summary>
			/// Not final, because insertLevel replaces it wholesale and the nodes that call creates
			/// all point at one list object.
			/// </summary>
			[Signature("Ljava/util/LinkedList<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultS" + "et/factory/tupleTree/PipeTupleTree$Node<TMemberT;>;>;")]
			internal LinkedList list;

			[Signature("TMemberT;")]
			[Modifiers(Modifiers.Final)]
			internal IPolyDrillableMember member;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				32,
				104,
				103,
				107
			})]
			[Signature("(TMemberT;)V")]
			public Node(IPolyDrillableMember member)
			{
				this.member = member;
				list = new LinkedList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				27,
				104,
				103,
				103
			})]
			[Signature("(TMemberT;Ljava/util/LinkedList<Lcom/sap/ip/bi/bics/poly/pipe/impl/response" + "/resultSet/factory/tupleTree/PipeTupleTree$Node<TMemberT;>;>;)V")]
			public Node(IPolyDrillableMember member, LinkedList list)
			{
				this.member = member;
				// Keeps the passed list as it is, without copying, so several nodes can hold the
				// same children.
				this.list = list;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				159,
				117,
				67,
				127,
				33,
				103,
				63,
				56,
				180,
				113,
				159,
				68
			})]
			private string toString(string prefix, bool bTail)
			{
				// Each node draws one line: the inherited prefix, a connector that closes the
				// branch for the last sibling, then its name. Children extend the prefix with a
				// vertical bar when this node has later siblings, or with blanks when it is the
				// last.
				string result = new StringBuilder().append(String.valueOf(prefix)).append((!bTail) ? "├── " : "└── ").append(getName()).append("\n").ToString();
				// All children but the last are drawn as non-tail; the loop runs zero times for
				// zero or one child.
				for (int index = 0; index < list.size() - 1; index++)
				{
					result = new StringBuilder().append(String.valueOf(result)).append(((Node)list.get(index)).toString(new StringBuilder().append(String.valueOf(prefix)).append((!bTail) ? "│   " : "    ").ToString(), false)).ToString();
				}
				// Example: ROOT with children A and B gives "└── ROOT", "    ├── A" and "    └──
				// B", each ending with a newline.
				if (list.size() > 0)
				{
					result = new StringBuilder().append(String.valueOf(result)).append(((Node)list.get(list.size() - 1)).toString(new StringBuilder().append(String.valueOf(prefix)).append((!bTail) ? "│   " : "    ").ToString(), true)).ToString();
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(89)]
			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				// The top node is drawn as a tail with an empty prefix, so its children are
				// indented by four blanks.
				return toString("", true);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				43,
				107,
				134
			})]
			public string getName()
			{
				// A null member marks the root, which the PipeTupleTree constructor creates that
				// way.
				if (member == null)
				{
					return "ROOT";
				}
				return ((object)member).ToString();
			}
		}

		// Cursor for building the tree top-down: put appends under the current node, goDownLastPut
		// makes the last put node current, and goUp returns to the parent saved on the stack.
		[SourceFile("PipeTupleTree.java")]
		[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/facto" + "ry/tupleTree/IPipeTreeFiller<TMemberT;>;")]
		[Implements(new string[]
		{
			"dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTreeFiller"
		})]
		[InnerClass(null, Modifiers.Private)]
		internal sealed class ResultSetTreeFiller : Object, IPipeTreeFiller
		{
			// Node that put appends to; it starts at the root.
			[Signature("Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pi" + "peTupleTree$Node<TMemberT;>;")]
			private Node current;

			[Modifiers(Modifiers.Private | Modifiers.Final)]
			[Signature("Ljava/util/Stack<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/fact" + "ory/tupleTree/PipeTupleTree$Node<TMemberT;>;>;")]
			private Stack parentStack;

			// Stays null until the first put. goDownLastPut enters whatever node was put last, so
			// a put at the current level should come first.
			[Signature("Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pi" + "peTupleTree$Node<TMemberT;>;")]
			private Node lastPut;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				61,
				143,
				204,
				235,
				58
			})]
			internal ResultSetTreeFiller(PipeTupleTree tree)
			{
				current = tree.root;
				parentStack = new Stack();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(TMemberT;)V")]
			[LineNumberTable(new byte[]
			{
				76,
				108,
				119
			})]
			public void put(IPolyDrillableMember member)
			{
				lastPut = new PipeTupleTree.Node(member);
				current.list.add(lastPut);
			}

			void IPipeTreeFiller.put(object member)
			{
				put((IPolyDrillableMember)member);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(121)]
			public int getDepth()
			{
				// Depth of the cursor: 0 at the root, plus one for each goDownLastPut not yet
				// undone by goUp.
				return parentStack.size();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				82,
				118
			})]
			public void goUp()
			{
				// Must match an earlier goDownLastPut; with nothing pushed, java.util.Stack.pop
				// throws EmptyStackException.
				current = (PipeTupleTree.Node)parentStack.pop();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				87,
				114,
				108
			})]
			public void goDownLastPut()
			{
				// Pushes before switching, so goUp can restore the node that was current before
				// the descent.
				parentStack.push(current);
				current = lastPut;
			}
		}

		[Signature("Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pi" + "peTupleTree$Node<TMemberT;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PipeTupleTree.Node root;

		// Cached result of getDepth; -1 means it has not been computed yet.
		private int depth;

		[Signature("(Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pi" + "peTupleTree$Node<TMemberT;>;II[TMemberT;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			180,
			103,
			106,
			109,
			103,
			106,
			109,
			226,
			61,
			234,
			69,
			101,
			101,
			125,
			43,
			200
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addElementToEachLevel(PipeTupleTree.Node parentNode, int currDepth, int desiredDepth, IPolyDrillableMember[] nodeElements)
		{
			// Descends to every node at desiredDepth, counting the root as depth 0, and hangs a
			// fresh chain built from nodeElements under each one. The first element becomes a new
			// child, and each later element becomes the only child of the one before. Example:
			// desiredDepth 1, root children X and Y, and elements [a,b] give X→a→b and Y→a→b, each
			// with its own Node objects.
			if (currDepth == desiredDepth)
			{
				// Needs at least one element, since nodeElements[0] is read without a length
				// check.
				PipeTupleTree.Node node = new PipeTupleTree.Node(nodeElements[0]);
				parentNode.list.add(node);
				int index = 1;
				int last = nodeElements.Length - 1;
				if (index <= last)
				{
					do
					{
						PipeTupleTree.Node node2 = new PipeTupleTree.Node(nodeElements[index]);
						node.list.add(node2);
						// Moves down so the next element nests under this one instead of becoming
						// a sibling.
						node = node2;
					}
					while (++index <= last);
				}
			}
			else
			{
				// Nodes above desiredDepth are only passed through, and a node with no children
				// ends the descent, so shorter branches receive nothing.
				currDepth++;
				Iterator iterator = parentNode.list.iterator();
				while (iterator.hasNext())
				{
					PipeTupleTree.Node child = (PipeTupleTree.Node)iterator.next();
					addElementToEachLevel(child, currDepth, desiredDepth, nodeElements);
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			9,
			102,
			102,
			120,
			51,
			168,
			103,
			101,
			126,
			44,
			200
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/tupleTree/Pi" + "peTupleTree$Node<TMemberT;>;ILjava/lang/Iterable<+TMemberT;>;)V")]
		private void insertLevel(PipeTupleTree.Node parentNode, int remainingDepth, Iterable levelMembers)
		{
			// Once remainingDepth reaches 0, parentNode's children are pushed one level down. A
			// new node for each member of levelMembers becomes the child list, and every new node
			// takes the old child list object as its own children. Example: root with children
			// [X,Y] and members [m,n] at depth 0 gives root→[m,n], with m and n both holding
			// [X,Y].
			if (remainingDepth == 0)
			{
				LinkedList linkedList = new LinkedList();
				Iterator iterator = levelMembers.iterator();
				while (iterator.hasNext())
				{
					IPolyDrillableMember member = (IPolyDrillableMember)iterator.next();
					// The old list is shared, not copied, so changing the children of one new node
					// changes them for all its siblings.
					linkedList.add(new PipeTupleTree.Node(member, parentNode.list));
				}
				// Empty levelMembers leaves parentNode with no children, which drops its old
				// subtree.
				parentNode.list = linkedList;
			}
			else
			{
				Iterator iterator2 = parentNode.list.iterator();
				while (iterator2.hasNext())
				{
					PipeTupleTree.Node child = (PipeTupleTree.Node)iterator2.next();
					// levelMembers.iterator() is called again for each node at the target depth.
					insertLevel(child, remainingDepth - 1, levelMembers);
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			153,
			136,
			140,
			231,
			60
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PipeTupleTree()
		{
			root = new PipeTupleTree.Node(null);
			// -1 marks the depth as not yet computed; getDepth fills it in.
			depth = -1;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPip" + "eTreeFiller<TMemberT;>;")]
		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeTreeFiller filler()
		{
			return new PipeTupleTree.ResultSetTreeFiller(this);
		}

		[LineNumberTable(new byte[]
		{
			159,
			164,
			108,
			103,
			103,
			101,
			118,
			14,
			243,
			69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getDepth()
		{
			// Counts edges along the first-child path from the root, taking every branch to be as
			// deep as the first. Example: root→a→b gives 2, and a root with no children gives 0.
			if (depth == -1)
			{
				PipeTupleTree.Node node = root;
				depth = 0;
				while (node != null && !node.list.isEmpty())
				{
					node = (PipeTupleTree.Node)node.list.iterator().next();
					depth++;
				}
			}
			// Once computed, the value is kept; insertLevel, addElementToEachLevel and the filler
			// leave the cache as it is.
			return depth;
		}

		[Signature("(I[TMemberT;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			176,
			111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addElementToEachLevel(int levelIndex, IPolyDrillableMember[] resultMembers)
		{
			// levelIndex 0 hangs the chain directly under the root.
			addElementToEachLevel(root, 0, levelIndex, resultMembers);
		}

		[LineNumberTable(new byte[]
		{
			5,
			110
		})]
		[Signature("(ILjava/lang/Iterable<+TMemberT;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void insertLevel(int levelIndex, Iterable levelMembers)
		{
			// levelIndex 0 replaces the root's own children.
			insertLevel(root, levelIndex, levelMembers);
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/f" + "actory/tupleTree/IPipeTupleTreeNode;>;")]
		[LineNumberTable(144)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Iterator iterator()
		{
			// Each call returns an independent traversal that starts at the root's children.
			return new PipeTupleTree.TreeIterator(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(195)]
		public override string ToString()
		{
			return root.ToString();
		}
	}
}
