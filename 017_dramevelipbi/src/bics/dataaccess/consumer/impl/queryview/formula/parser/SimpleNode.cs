/*
 * Base class for formula parse-tree nodes. Each node keeps a numeric kind id, an optional
 * Calculator parser reference, its parent and an array of children indexed by position. The tree
 * is built through jjtAddChild and jjtSetParent. Visitors walk it through jjtAccept and
 * childrenAccept, and dump prints it as indented text using names looked up by id.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
	using IKVM.Attributes;
	using java.lang;

[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode" })]
public abstract class SimpleNode : Object, IFormulaParserNode, ISimpleParserNode
{
	// This is an index into CalculatorTreeConstants.jjtNodeName, so ToString needs it to be within
	// that array's range.
	protected internal int id;
	protected internal Calculator parser;

	protected internal IFormulaParserNode parent;
	// The array stays null until the first child is added, then grows to fit the highest index
	// used, so lower slots may stay null.
	protected internal IFormulaParserNode[] children;

[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 159, 104, 103})]
public SimpleNode(int i)
	{
		id = i;
	}
	[NameSig("toString", "()Ljava.lang.String;")]
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)89)]
public override string ToString()
	{
		// The printed name depends only on the id, so two nodes of the same kind print
		// identically.
		return CalculatorTreeConstants.jjtNodeName[id];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {52, 107, 103, 110, 102, 255, 1, 61, 238, 71})]
	public virtual void dump(string prefix)
	{
		System2.@out.println(toString(prefix));
		if (children != null)
		{
			for (int i = 0; i < children.Length; i++)
			{
				// Each child is cast to SimpleNode, so dump expects the whole subtree to derive
				// from this class; null slots are skipped.
				SimpleNode n = (SimpleNode) children[i];
				if (n != null)
				{
					// Each level adds one space to the prefix: a node printed with prefix P prints
					// its children with P followed by one space.
					n.dump(new java.lang.StringBuilder(String.valueOf(prefix)).append(" ").ToString());
				}
			}
		}
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 164, 105, 103})]
public SimpleNode(Calculator p, int i) : this(i)
	{
		this.parser = p;
	}
	public virtual void jjtOpen()
	{
	}
	public virtual void jjtClose()
	{
	}
	public virtual void jjtSetParent(IFormulaParserNode n)
	{
		parent = n;
	}
	public virtual IFormulaParserNode jjtGetParent()
	{
		return parent;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {159, 188, 107, 110, 114, 105, 117, 135, 105})]
	public virtual void jjtAddChild(IFormulaParserNode n, int i)
	{
		if (children == null)
		{
			// The first array is sized exactly i + 1, so adding child 2 first gives length 3, with
			// slots 0 and 1 null until filled.
			children = new IFormulaParserNode[i + 1];
		}
		else if (i >= children.Length)
		{
			// Growing copies the existing entries into an array of length i + 1. An index below
			// the current length skips this branch and overwrites that slot.
			IFormulaParserNode[] c = new IFormulaParserNode[i + 1];
			System2.arraycopy((object) children, 0, (object) c, 0, children.Length);
			children = c;
		}
		children[i] = n;
	}
	[LineNumberTable((ushort)58)]
	public virtual IFormulaParserNode jjtGetChild(int i)
	{
		return children[i];
	}
	[LineNumberTable((ushort)63)]
	public virtual int jjtGetNumChildren()
	{
		// This counts array slots, not non-null entries, so gaps left by out-of-order adds are
		// included in the count.
		return children != null ? children.Length : 0;
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)69)]
public virtual object jjtAccept(ICalculatorVisitor visitor, object data)
	{
		return visitor.visit((IFormulaParserNode) this, data);
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {24, 107, 103, 48, 206})]
public virtual object childrenAccept(ICalculatorVisitor visitor, object data)
	{
		if (children != null)
		{
			for (int i = 0; i < children.Length; i++)
			{
				children[i].jjtAccept(visitor, data);
			}
		}
		// The visitors' return values are discarded and the incoming data object is returned
		// unchanged.
		return data;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)93)]
	public virtual string toString(string prefix)
	{
		// The result is the prefix followed by the node name, and dump prints one such line per
		// node.
		return new java.lang.StringBuilder(String.valueOf(prefix)).append(ToString()).ToString();
	}
}

}
