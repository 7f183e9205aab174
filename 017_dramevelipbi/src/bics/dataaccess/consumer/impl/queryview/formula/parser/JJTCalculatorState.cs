/*
 * Keeps the stack of parse-tree nodes while a formula is parsed and links them into a tree as
 * scopes close. A node's scope opens when openNodeScope records the current stack depth as its
 * start mark; closeNodeScope pops the nodes pushed since then, or a fixed count of them, makes
 * them the node's children and pushes the node back. Saved marks nest like the scopes, so each
 * open must be matched by a close or a clearNodeScope. When parsing finishes, the first node
 * pushed is the root.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	public class JJTCalculatorState : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void openNodeScope(IFormulaParserNode n)
		{
			// Saves the enclosing scope's start so closing this scope can restore it, then starts
			// the new scope at the current depth.
			this.marks.add(java.lang.Integer.valueOf(this.mk));
			this.mk = this.sp;
			n.jjtOpen();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void closeNodeScope(IFormulaParserNode n, bool condition)
		{
			if (condition)
			{
				// The arity is every node pushed since the scope opened. For example, sp 5 and mk
				// 2 give three children.
				int arity = this.nodeArity();
				// Restoring the enclosing mark before popping means popNode measures against the
				// outer scope, not the one being closed.
				this.mk = ((java.lang.Integer)this.marks.remove(this.marks.size() - 1)).intValue();
				while (arity-- > 0)
				{
					IFormulaParserNode formulaParserNode = this.popNode();
					formulaParserNode.jjtSetParent(n);
					// Children are added from the highest index down, so the earliest pushed node
					// becomes child 0. With arity 3, the top node is child 2 and the one pushed
					// first is child 0.
					n.jjtAddChild(formulaParserNode, arity);
				}
				n.jjtClose();
				this.pushNode(n);
				this.node_created = true;
			}
			else
			{
				// A false condition creates no node and leaves the scope's nodes on the stack,
				// where the enclosing scope will adopt them.
				this.mk = ((java.lang.Integer)this.marks.remove(this.marks.size() - 1)).intValue();
				this.node_created = false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void clearNodeScope(IFormulaParserNode n)
		{
			// Throws away every node pushed inside the scope before its mark is dropped.
			while (this.sp > this.mk)
			{
				this.popNode();
			}
			this.mk = ((java.lang.Integer)this.marks.remove(this.marks.size() - 1)).intValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IFormulaParserNode popNode()
		{
			int newTop = this.sp - 1;
			int top = newTop;
			this.sp = newTop;
			// Popping below the current scope's start leaves that scope, so the enclosing mark is
			// restored as well.
			if (top < this.mk)
			{
				this.mk = ((java.lang.Integer)this.marks.remove(this.marks.size() - 1)).intValue();
			}
			return (IFormulaParserNode)this.nodes.remove(this.nodes.size() - 1);
		}

		public virtual int nodeArity()
		{
			return this.sp - this.mk;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void closeNodeScope(IFormulaParserNode n, int num)
		{
			// Unlike the bool overload, exactly num nodes are taken, however many the scope
			// pushed.
			this.mk = ((java.lang.Integer)this.marks.remove(this.marks.size() - 1)).intValue();
			while (num-- > 0)
			{
				IFormulaParserNode formulaParserNode = this.popNode();
				formulaParserNode.jjtSetParent(n);
				n.jjtAddChild(formulaParserNode, num);
			}
			n.jjtClose();
			this.pushNode(n);
			this.node_created = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JJTCalculatorState()
		{
			this.nodes = new java.util.ArrayList();
			this.marks = new java.util.ArrayList();
			this.sp = 0;
			this.mk = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void reset()
		{
			this.nodes.clear();
			this.marks.clear();
			this.sp = 0;
			this.mk = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void pushNode(IFormulaParserNode n)
		{
			this.nodes.add(n);
			this.sp++;
		}

		public virtual bool nodeCreated()
		{
			return this.node_created;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IFormulaParserNode rootNode()
		{
			// Index 0 is the first node pushed. On an empty stack the list's get throws instead of
			// returning null.
			return (IFormulaParserNode)this.nodes.get(0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IFormulaParserNode peekNode()
		{
			return (IFormulaParserNode)this.nodes.get(this.nodes.size() - 1);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private java.util.List nodes;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private java.util.List marks;

		private int sp;

		/// <summary>
		/// Stack depth at which the innermost open scope began.
		/// </summary>
		private int mk;

		/// <summary>
		/// Records whether the latest closeNodeScope pushed a node.
		/// </summary>
		private bool node_created;
	}
}
