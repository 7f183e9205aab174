/*
 * Parses formula text into a tree of formula nodes by recursive descent: start() reads one
 * Expression followed by a kind-72 token and returns the root ASTQvFormulaNode. Each grammar
 * method looks at the next token kind through the jj_ntk cache, consumes tokens with
 * jj_consume_token, and pushes operator, constant and member nodes onto the shared jjtree stack,
 * where enclosing methods gather them as children. Binding runs from IfThenElseExpression and
 * OrExpression down through AndExpression, EqualExpression, AdditiveExpression and
 * MultiplicativeExpression to UnaryExpression, so deeper methods bind tighter. When a choice
 * fails, jj_la1 entries stamped with the current jj_gen, together with the static bit tables, let
 * generateParseException list the token kinds that would have been accepted. A token source must
 * be in place, through a stream or token-manager constructor or setup, before start() is called.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	/// <summary>
	/// Holds the parse position as a linked chain of Token objects that starts at a blank Token, so
	/// tokens already peeked stay queued in token.next until they are consumed.
	/// </summary>
	public class Calculator : java.lang.Object, CalculatorTreeConstants, CalculatorConstants, ICalculator
	{

		/// <summary>
		/// Node stack shared by all grammar methods; each opened scope collects nodes pushed after
		/// it as possible children, and ReInit and reInit reset it between parses while setup does
		/// not.
		/// </summary>
		protected internal JJTCalculatorState jjtree;

		/// <summary>
		/// Kind of the token after this.token, or -1 when not yet looked up; every consume or
		/// advance sets it back to -1 so the next peek asks jj_ntk_f again.
		/// </summary>
		private int jj_ntk;

		/// <summary>
		/// One slot per choice point, 16 in all; a slot equal to the current jj_gen means that
		/// choice point was tried and passed over since the last token was consumed.
		/// </summary>
		private readonly int[] jj_la1;

		/// <summary>
		/// Incremented for every consumed token, so older stamps in jj_la1 stop counting toward the
		/// expected-token list.
		/// </summary>
		private int jj_gen;

		/// <summary>
		/// Masks for token kinds 0 to 31, one int per choice point; bit j set means kind j is
		/// acceptable at that point.
		/// </summary>
		private static int[] jj_la1_0;

		/// <summary>
		/// Masks for token kinds 32 to 63, where bit j means kind 32 + j.
		/// </summary>
		private static int[] jj_la1_1;

		/// <summary>
		/// Masks for token kinds from 64, where bit j means kind 64 + j; generateParseException
		/// reports only kinds below 77.
		/// </summary>
		private static int[] jj_la1_2;

		/// <summary>
		/// Scratch list rebuilt by each generateParseException call, holding one single-kind int
		/// array per expected token.
		/// </summary>
		private readonly List jj_expentries;

		/// <summary>
		/// Kind that the last failed jj_consume_token wanted, or -1; generateParseException adds it
		/// to the expected set and then clears it.
		/// </summary>
		private int jj_kind;

		public CalculatorTokenManager token_source;

		/// <summary>
		/// Last consumed token; at first a blank Token that serves only as the head of the chain.
		/// </summary>
		public Token token;

		/// <summary>
		/// Holds this.token.next as seen by the last jj_ntk_f call, which is null when that call
		/// had to fetch a new token.
		/// </summary>
		public Token jj_nt;

		private int[] jj_expentry;

		private static void jj_la1_init_0()
		{
			// Index i is the choice point whose failure stamps jj_la1[i]; the values are read only
			// as bit masks by generateParseException.
			Calculator.jj_la1_0 = new int[]
			{
				-95744,
				0,
				0,
				0,
				0,
				0,
				0,
				1073741824,
				1073741824,
				0,
				0,
				-131072,
				0,
				0,
				-95744,
				2048
			};
		}

		private static void jj_la1_init_1()
		{
			Calculator.jj_la1_1 = new int[]
			{
				-268289537,
				33554432,
				98304,
				98304,
				16384,
				32505856,
				32505856,
				525824,
				525824,
				0,
				0,
				-268432897,
				143360,
				0,
				-268289537,
				0
			};
		}

		private static void jj_la1_init_2()
		{
			Calculator.jj_la1_2 = new int[]
			{
				1791,
				0,
				0,
				0,
				0,
				0,
				0,
				1536,
				1536,
				6144,
				6144,
				255,
				0,
				256,
				1791,
				1536
			};
		}

		/// <summary>
		/// Chooses the alternative by the next token kind: any kind that can start a
		/// UnaryExpression goes to OrExpression, and every other kind, including 57, goes to
		/// IfThenElseExpression.
		/// </summary>
		public void Expression()
		{
			int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
			switch (kind)
			{
			case 9:
			case 11:
			case 15:
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
			case 23:
			case 24:
			case 25:
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
			case 36:
			case 37:
			case 38:
			case 39:
			case 40:
			case 43:
			case 44:
			case 45:
			case 49:
			case 60:
			case 61:
			case 62:
			case 63:
			case 64:
			case 65:
			case 66:
			case 67:
			case 68:
			case 69:
			case 70:
			case 71:
			case 73:
			case 74:
				this.OrExpression();
				return;
			}
			// Stamps choice point 0 before the fallback, so if IfThenElseExpression also matches
			// nothing, the later error lists every operand-starting kind as expected.
			this.jj_la1[0] = this.jj_gen;
			this.IfThenElseExpression();
		}

		/// <summary>
		/// Advances to the next token, reusing a queued lookahead token or pulling a new one from
		/// token_source, then checks its kind against the requested one.
		/// </summary>
		private Token jj_consume_token(int kind)
		{
			Token t;
			if ((t = this.token).next != null)
			{
				this.token = this.token.next;
			}
			else
			{
				Token token = this.token;
				CalculatorTokenManager token_source = this.token_source;
				token.next = token_source.getNextToken();
				this.token = this.token.next;
			}
			// The cached peek described the old position, so it is invalidated whether or not the
			// kind matches.
			this.jj_ntk = -1;
			if (this.token.kind == kind)
			{
				this.jj_gen++;
				return this.token;
			}
			// On mismatch the position moves back, so the exception is built around the last
			// consumed token and the unexpected token stays queued as its next.
			this.token = t;
			this.jj_kind = kind;
			throw this.generateParseException();
		}

		/// <summary>
		/// Peeks at the kind of the token after the current one without consuming it, fetching and
		/// linking it into the chain when nothing is queued, and caches the kind in jj_ntk.
		/// </summary>
		private int jj_ntk_f()
		{
			Token nextToken = this.token.next;
			this.jj_nt = nextToken;
			if (nextToken == null)
			{
				Token token = this.token;
				CalculatorTokenManager token_source = this.token_source;
				token.next = token_source.getNextToken();
				int jj_ntk = this.token.next.kind;
				this.jj_ntk = jj_ntk;
				return jj_ntk;
			}
			int jj_ntk2 = this.jj_nt.kind;
			this.jj_ntk = jj_ntk2;
			return jj_ntk2;
		}

		/// <summary>
		/// Parses AndExpression operands joined by kind 47 or 48 under one operator node, setting
		/// the operator text to OR or XOR for each joining token.
		/// </summary>
		public void OrExpression()
		{
			bool jjte = true;
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				this.AndExpression();
				for (;;)
				{
					int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					// Any other kind ends the chain; the stamp lets a following error list 47 and
					// 48 as acceptable continuations.
					if (kind != 47 && kind != 48)
					{
						this.jj_la1[2] = this.jj_gen;
						break;
					}
					int kind2 = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					switch (kind2)
					{
					case 47:
					{
						this.jj_consume_token(47);
						this.AndExpression();
						jjtn.setOperator("OR");
						continue;
					}
					case 48:
					{
						this.jj_consume_token(48);
						this.AndExpression();
						jjtn.setOperator("XOR");
						continue;
					}
					}
					this.jj_la1[3] = this.jj_gen;
					// Requests kind -1 so the consume fails on the queued token and throws the
					// detailed ParseException built by generateParseException.
					this.jj_consume_token(-1);
					throw new ParseException();
				}
			}
			catch (System.Exception)
			{
				// If the scope is still open, clearNodeScope discards the half-built node; if it
				// was already closed the node was pushed, so popNode removes it; either way the
				// exception propagates.
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				// The condition nodeArity() > 1 means a lone AndExpression with no OR or XOR, such
				// as a single constant, stays on the stack without an extra wrapper node.
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 1);
				}
			}
		}

		/// <summary>
		/// Reads zero or more groups of kind 57, an OrExpression condition, kind 58, a
		/// then-Expression, kind 59 and an else-Expression, all becoming children of one node
		/// marked IF_THEN_ELSE.
		/// </summary>
		public void IfThenElseExpression()
		{
			bool jjte = true;
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				for (;;)
				{
					int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					// When the next kind is not 57, nothing is consumed; the error then appears at
					// the caller's next consume, with choice points 0 and 1 both in its expected
					// list since jj_gen has not moved.
					if (kind != 57)
					{
						this.jj_la1[1] = this.jj_gen;
						break;
					}
					this.jj_consume_token(57);
					this.OrExpression();
					this.jj_consume_token(58);
					this.Expression();
					this.jj_consume_token(59);
					this.Expression();
					jjtn.setOperator("IF_THEN_ELSE");
				}
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					// One complete group leaves three children (condition, then, else), which
					// satisfies nodeArity() > 1, so the node is kept.
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 1);
				}
			}
		}

		/// <summary>
		/// Same pattern as OrExpression one level down: EqualExpression operands joined by kind 46
		/// gather under one node marked AND.
		/// </summary>
		public void AndExpression()
		{
			bool jjte = true;
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				this.EqualExpression();
				for (;;)
				{
					int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					if (kind != 46)
					{
						this.jj_la1[4] = this.jj_gen;
						break;
					}
					this.jj_consume_token(46);
					this.EqualExpression();
					jjtn.setOperator("AND");
				}
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 1);
				}
			}
		}

		/// <summary>
		/// Unlike the OR and AND levels, each comparison builds its own two-child node, so chains
		/// nest to the left: kinds 53 then 54 between three operands give a &lt;= node whose first
		/// child is the &lt; node.
		/// </summary>
		public void EqualExpression()
		{
			bool jjte = true;
			// The outer node usually holds just one child after folding, e.g. two operands joined
			// by kind 52 collapse into one == node, so nodeArity() > 1 fails and no wrapper is
			// kept.
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				this.RelationalExpression();
				for (;;)
				{
					int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					if (kind != 52 && kind != 53 && kind != 54 && kind != 55 && kind != 56)
					{
						this.jj_la1[5] = this.jj_gen;
						break;
					}
					int kind2 = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
					switch (kind2)
					{
					case 52:
					{
						this.jj_consume_token(52);
						this.RelationalExpression();
						// Created only after the right operand is parsed, so closing it with a
						// count of 2 takes the left operand, or the previous comparison node, and
						// the right operand just pushed.
						ASTQvFormulaOperatorNode jjtn2 = new ASTQvFormulaOperatorNode(2);
						bool jjte2 = true;
						this.jjtree.openNodeScope(jjtn2);
						try
						{
							this.jjtree.closeNodeScope(jjtn2, 2);
							jjte2 = false;
							// The scope is closed before the operator is set, so jjte2 is already
							// false and the finally block does nothing on this path.
							jjtn2.setOperator("==");
						}
						finally
						{
							if (jjte2)
							{
								this.jjtree.closeNodeScope(jjtn2, 2);
							}
						}
						continue;
					}
					case 53:
					{
						this.jj_consume_token(53);
						this.RelationalExpression();
						ASTQvFormulaOperatorNode jjtn2 = new ASTQvFormulaOperatorNode(2);
						bool jjte2 = true;
						this.jjtree.openNodeScope(jjtn2);
						try
						{
							this.jjtree.closeNodeScope(jjtn2, 2);
							jjte2 = false;
							jjtn2.setOperator("<");
						}
						finally
						{
							if (jjte2)
							{
								this.jjtree.closeNodeScope(jjtn2, 2);
							}
						}
						continue;
					}
					case 54:
					{
						this.jj_consume_token(54);
						this.RelationalExpression();
						ASTQvFormulaOperatorNode jjtn2 = new ASTQvFormulaOperatorNode(2);
						bool jjte2 = true;
						this.jjtree.openNodeScope(jjtn2);
						try
						{
							this.jjtree.closeNodeScope(jjtn2, 2);
							jjte2 = false;
							jjtn2.setOperator("<=");
						}
						finally
						{
							if (jjte2)
							{
								this.jjtree.closeNodeScope(jjtn2, 2);
							}
						}
						continue;
					}
					case 55:
					{
						this.jj_consume_token(55);
						this.RelationalExpression();
						ASTQvFormulaOperatorNode jjtn2 = new ASTQvFormulaOperatorNode(2);
						bool jjte2 = true;
						this.jjtree.openNodeScope(jjtn2);
						try
						{
							this.jjtree.closeNodeScope(jjtn2, 2);
							jjte2 = false;
							jjtn2.setOperator(">");
						}
						finally
						{
							if (jjte2)
							{
								this.jjtree.closeNodeScope(jjtn2, 2);
							}
						}
						continue;
					}
					case 56:
					{
						this.jj_consume_token(56);
						this.RelationalExpression();
						ASTQvFormulaOperatorNode jjtn2 = new ASTQvFormulaOperatorNode(2);
						bool jjte2 = true;
						this.jjtree.openNodeScope(jjtn2);
						try
						{
							this.jjtree.closeNodeScope(jjtn2, 2);
							jjte2 = false;
							jjtn2.setOperator(">=");
						}
						finally
						{
							if (jjte2)
							{
								this.jjtree.closeNodeScope(jjtn2, 2);
							}
						}
						continue;
					}
					}
					this.jj_la1[6] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 1);
				}
			}
		}

		/// <summary>
		/// Adds no node or operator of its own and passes straight through to AdditiveExpression.
		/// </summary>
		public void RelationalExpression()
		{
			this.AdditiveExpression();
		}

		/// <summary>
		/// Folds MultiplicativeExpression operands left to right into two-child nodes for kinds 30
		/// (MOD), 41 (%), 42 (%_A), 51 (**), 73 (+) and 74 (-); kinds 73 then 74 between three
		/// operands give a - node whose first child is the + node.
		/// </summary>
		public void AdditiveExpression()
		{
			this.MultiplicativeExpression();
			for (;;)
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				// Kind 30 is read as an operator only after an operand; at the start of an operand
				// UnaryExpression treats it as a function name, and kinds 73 and 74 there begin a
				// signed Integer instead.
				if (kind != 30 && kind != 41 && kind != 42 && kind != 51 && kind != 73 && kind != 74)
				{
					this.jj_la1[7] = this.jj_gen;
					break;
				}
				int kind2 = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				switch (kind2)
				{
				case 30:
				{
					this.jj_consume_token(30);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("MOD");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					// This break leaves only the switch; the for loop then checks for another
					// operator.
					break;
				}
				case 41:
				{
					this.jj_consume_token(41);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("%");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				case 42:
				{
					this.jj_consume_token(42);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("%_A");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				case 51:
				{
					this.jj_consume_token(51);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("**");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				case 73:
				{
					this.jj_consume_token(73);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("+");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				case 74:
				{
					this.jj_consume_token(74);
					this.MultiplicativeExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("-");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				default:
					this.jj_la1[8] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
			}
		}

		/// <summary>
		/// Binds tighter than AdditiveExpression: UnaryExpression operands joined by kind 75 (*) or
		/// 76 (/) become left-nested two-child nodes, so with + then * the * node ends up as the +
		/// node's right child.
		/// </summary>
		public void MultiplicativeExpression()
		{
			this.UnaryExpression();
			for (;;)
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				if (kind != 75 && kind != 76)
				{
					break;
				}
				int kind2 = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				switch (kind2)
				{
				case 75:
				{
					this.jj_consume_token(75);
					this.UnaryExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("*");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				case 76:
				{
					this.jj_consume_token(76);
					this.UnaryExpression();
					ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
					bool jjte = true;
					this.jjtree.openNodeScope(jjtn);
					try
					{
						this.jjtree.closeNodeScope(jjtn, 2);
						jjte = false;
						jjtn.setOperator("/");
					}
					finally
					{
						if (jjte)
						{
							this.jjtree.closeNodeScope(jjtn, 2);
						}
					}
					break;
				}
				default:
					this.jj_la1[10] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
			}
			// Stamped once the next kind is neither 75 nor 76, so those kinds appear in an error
			// raised right after.
			this.jj_la1[9] = this.jj_gen;
		}

		/// <summary>
		/// Picks the operand form from the next kind: 15 an Identifier, 11, 73 or 74 an Integer,
		/// 44, 45 or 49 a function without parentheses, the listed function kinds a call, and 9 a
		/// grouped Expression closed by kind 10.
		/// </summary>
		public void UnaryExpression()
		{
			int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
			switch (kind)
			{
			case 15:
				this.Identifier();
				return;
			case 11:
			case 73:
			case 74:
				this.Integer();
				return;
			case 44:
			case 45:
			case 49:
				this.MathematicalFunctionExpressionWithoutBraces();
				return;
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
			case 23:
			case 24:
			case 25:
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
			case 36:
			case 37:
			case 38:
			case 39:
			case 40:
			case 43:
			case 60:
			case 61:
			case 62:
			case 63:
			case 64:
			case 65:
			case 66:
			case 67:
			case 68:
			case 69:
			case 70:
			case 71:
				this.MathematicalFunctionExpression();
				return;
			case 9:
				this.jj_consume_token(9);
				// The grouped Expression adds no node of its own, so grouping only changes which
				// nodes become children of which.
				this.Expression();
				this.jj_consume_token(10);
				return;
			default:
				this.jj_la1[14] = this.jj_gen;
				this.jj_consume_token(-1);
				throw new ParseException();
			}
		}

		/// <summary>
		/// Parses one or more Expressions separated by kind 72, each leaving its node on the stack
		/// for the enclosing MathematicalFunctionExpression to collect as arguments.
		/// </summary>
		public void AttributeList()
		{
			this.Expression();
			for (;;)
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				if (kind != 72)
				{
					break;
				}
				this.jj_consume_token(72);
				this.Expression();
			}
			this.jj_la1[13] = this.jj_gen;
		}

		/// <summary>
		/// Consumes a kind-15 token and pushes a member node that stores the token's text.
		/// </summary>
		public void Identifier()
		{
			bool jjte = true;
			ASTQvCharacteristicMemberNode jjtn = new ASTQvCharacteristicMemberNode(3);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				Token token = this.jj_consume_token(15);
				this.jjtree.closeNodeScope(jjtn, true);
				jjte = false;
				jjtn.setCharacteristicMemberInputString(token.image);
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, true);
				}
			}
		}

		/// <summary>
		/// Builds a constant node from a kind-11 token, optionally preceded by a sign kind: 73
		/// keeps the image as it is, 74 prefixes "-", so kind 74 then a kind-11 token with image 7
		/// stores "-7".
		/// </summary>
		public void Integer()
		{
			bool jjte = true;
			ASTQvFormulaConstantNode jjtn = new ASTQvFormulaConstantNode(4);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				switch (kind)
				{
				case 11:
				{
					Token token = this.jj_consume_token(11);
					this.jjtree.closeNodeScope(jjtn, true);
					jjte = false;
					jjtn.setValue(token.image);
					return;
				}
				case 73:
				{
					this.jj_consume_token(73);
					Token token = this.jj_consume_token(11);
					this.jjtree.closeNodeScope(jjtn, true);
					jjte = false;
					jjtn.setValue(token.image);
					return;
				}
				case 74:
				{
					this.jj_consume_token(74);
					Token token = this.jj_consume_token(11);
					this.jjtree.closeNodeScope(jjtn, true);
					jjte = false;
					jjtn.setValue("-" + token.image);
					return;
				}
				default:
					this.jj_la1[15] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, true);
				}
			}
		}

		/// <summary>
		/// Parses a function from kind 44, 45 or 49 followed directly by one Expression with no
		/// argument list; the node takes the function token's text as its operator.
		/// </summary>
		public void MathematicalFunctionExpressionWithoutBraces()
		{
			bool jjte = true;
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			Token token;
			try
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				switch (kind)
				{
				case 44:
					token = this.jj_consume_token(44);
					break;
				case 45:
					token = this.jj_consume_token(45);
					break;
				case 49:
					token = this.jj_consume_token(49);
					break;
				default:
					this.jj_la1[12] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
				this.Expression();
				// The condition nodeArity() > 0 keeps the node whenever the argument Expression
				// left a child on the stack.
				this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 0);
				jjte = false;
				jjtn.setOperator(token.image);
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 0);
				}
			}
		}

		/// <summary>
		/// Parses a call: a function-name token, kind 9, an AttributeList of arguments, then kind
		/// 10; the arguments become children of a node whose operator is the name token's text.
		/// </summary>
		public void MathematicalFunctionExpression()
		{
			bool jjte = true;
			ASTQvFormulaOperatorNode jjtn = new ASTQvFormulaOperatorNode(2);
			this.jjtree.openNodeScope(jjtn);
			Token token;
			try
			{
				int kind = (this.jj_ntk != -1) ? this.jj_ntk : this.jj_ntk_f();
				switch (kind)
				{
				case 17:
					token = this.jj_consume_token(17);
					break;
				case 18:
					token = this.jj_consume_token(18);
					break;
				case 19:
					token = this.jj_consume_token(19);
					break;
				case 20:
					token = this.jj_consume_token(20);
					break;
				case 21:
					token = this.jj_consume_token(21);
					break;
				case 22:
					token = this.jj_consume_token(22);
					break;
				case 23:
					token = this.jj_consume_token(23);
					break;
				case 24:
					token = this.jj_consume_token(24);
					break;
				case 25:
					token = this.jj_consume_token(25);
					break;
				case 26:
					token = this.jj_consume_token(26);
					break;
				case 27:
					token = this.jj_consume_token(27);
					break;
				case 28:
					token = this.jj_consume_token(28);
					break;
				case 29:
					token = this.jj_consume_token(29);
					break;
				case 30:
					token = this.jj_consume_token(30);
					break;
				case 31:
					token = this.jj_consume_token(31);
					break;
				case 32:
					token = this.jj_consume_token(32);
					break;
				case 33:
					token = this.jj_consume_token(33);
					break;
				case 34:
					token = this.jj_consume_token(34);
					break;
				case 35:
					token = this.jj_consume_token(35);
					break;
				case 36:
					token = this.jj_consume_token(36);
					break;
				case 37:
					token = this.jj_consume_token(37);
					break;
				case 38:
					token = this.jj_consume_token(38);
					break;
				case 39:
					token = this.jj_consume_token(39);
					break;
				case 40:
					token = this.jj_consume_token(40);
					break;
				case 43:
					token = this.jj_consume_token(43);
					break;
				case 60:
					token = this.jj_consume_token(60);
					break;
				case 61:
					token = this.jj_consume_token(61);
					break;
				case 62:
					token = this.jj_consume_token(62);
					break;
				case 63:
					token = this.jj_consume_token(63);
					break;
				case 64:
					token = this.jj_consume_token(64);
					break;
				case 65:
					token = this.jj_consume_token(65);
					break;
				case 66:
					token = this.jj_consume_token(66);
					break;
				case 67:
					token = this.jj_consume_token(67);
					break;
				case 68:
					token = this.jj_consume_token(68);
					break;
				case 69:
					token = this.jj_consume_token(69);
					break;
				case 70:
					token = this.jj_consume_token(70);
					break;
				case 71:
					token = this.jj_consume_token(71);
					break;
				default:
					this.jj_la1[11] = this.jj_gen;
					this.jj_consume_token(-1);
					throw new ParseException();
				}
				this.jj_consume_token(9);
				this.AttributeList();
				this.jj_consume_token(10);
				// Uses > 0 rather than > 1, so a one-argument call still gets its own node.
				this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 0);
				jjte = false;
				jjtn.setOperator(token.image);
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, this.jjtree.nodeArity() > 0);
				}
			}
		}

		/// <summary>
		/// Builds the expected-token list from the kind a failed consume wanted plus every kind
		/// flagged in the masks of choice points stamped with the current jj_gen.
		/// </summary>
		public virtual ParseException generateParseException()
		{
			this.jj_expentries.clear();
			bool[] array = new bool[77];
			if (this.jj_kind >= 0)
			{
				array[this.jj_kind] = true;
				this.jj_kind = -1;
			}
			// Sixteen choice points, each with three 32-bit masks; e.g. bit 3 set in jj_la1_1[i]
			// marks kind 35 as expected.
			for (int i = 0; i < 16; i++)
			{
				// Stamps made before the last consumed token no longer equal jj_gen and are
				// ignored.
				if (this.jj_la1[i] == this.jj_gen)
				{
					for (int j = 0; j < 32; j++)
					{
						if ((Calculator.jj_la1_0[i] & 1 << j) != 0)
						{
							array[j] = true;
						}
						if ((Calculator.jj_la1_1[i] & 1 << j) != 0)
						{
							array[32 + j] = true;
						}
						if ((Calculator.jj_la1_2[i] & 1 << j) != 0)
						{
							array[64 + j] = true;
						}
					}
				}
			}
			// Each expected kind becomes its own one-element sequence, in ascending kind order.
			for (int k = 0; k < 77; k++)
			{
				if (array[k])
				{
					this.jj_expentry = new int[1];
					this.jj_expentry[0] = k;
					this.jj_expentries.add(this.jj_expentry);
				}
			}
			int[][] array2 = new int[this.jj_expentries.size()][];
			for (int l = 0; l < this.jj_expentries.size(); l++)
			{
				array2[l] = (int[])this.jj_expentries.get(l);
			}
			// The exception carries the last consumed token, whose next is the unexpected one, and
			// the tokenImage table for describing kinds.
			return new ParseException(this.token, array2, CalculatorConstants.tokenImage);
		}

		/// <summary>
		/// Entry point that wraps the whole formula in a root node, requires kind 72 after the top
		/// Expression and returns the root; a second call without ReInit or reInit continues from
		/// the current token position.
		/// </summary>
		public SimpleNode start()
		{
			bool jjte = true;
			ASTQvFormulaNode jjtn = new ASTQvFormulaNode(0);
			this.jjtree.openNodeScope(jjtn);
			try
			{
				this.Expression();
				this.jj_consume_token(72);
				// The root is closed with true, so it is kept regardless of how many nodes the top
				// Expression left.
				this.jjtree.closeNodeScope(jjtn, true);
				jjte = false;
				return jjtn;
			}
			catch (System.Exception)
			{
				if (jjte)
				{
					this.jjtree.clearNodeScope(jjtn);
					jjte = false;
				}
				else
				{
					this.jjtree.popNode();
				}
				throw;
			}
			finally
			{
				if (jjte)
				{
					this.jjtree.closeNodeScope(jjtn, true);
				}
			}
		}

		/// <summary>
		/// Explicit ICalculator implementation that returns the same root node through the
		/// interface type.
		/// </summary>
		IFormulaParserNode ICalculator.start()
		{
			return this.start();
		}

		/// <summary>
		/// Fills the three mask tables once, before any parser is created or generateParseException
		/// runs.
		/// </summary>
		static Calculator()
		{
			Calculator.jj_la1_init_0();
			Calculator.jj_la1_init_1();
			Calculator.jj_la1_init_2();
		}

		/// <summary>
		/// Creates a parser reading the stream through a new CalculatorTokenManager; jj_la1 slots
		/// start at -1 so none matches jj_gen 0 before a choice point stamps it.
		/// </summary>
		public Calculator(IFormulaParserCharStream stream)
		{
			this.jjtree = new JJTCalculatorState();
			this.jj_la1 = new int[16];
			this.jj_expentries = new ArrayList();
			this.jj_kind = -1;
			this.token_source = new CalculatorTokenManager(stream);
			this.token = new Token();
			this.jj_ntk = -1;
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Reuses the existing token manager on a new stream and clears the position, lookahead
		/// cache, node stack and choice stamps for a fresh parse.
		/// </summary>
		public virtual void ReInit(IFormulaParserCharStream stream)
		{
			this.token_source.ReInit(stream);
			this.token = new Token();
			this.jj_ntk = -1;
			this.jjtree.reset();
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Same starting state as the stream constructor, but tokens come from the given token
		/// manager.
		/// </summary>
		public Calculator(CalculatorTokenManager tm)
		{
			this.jjtree = new JJTCalculatorState();
			this.jj_la1 = new int[16];
			this.jj_expentries = new ArrayList();
			this.jj_kind = -1;
			this.token_source = tm;
			this.token = new Token();
			this.jj_ntk = -1;
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Swaps in another token manager and resets position, lookahead cache, node stack and
		/// stamps.
		/// </summary>
		public virtual void ReInit(CalculatorTokenManager tm)
		{
			this.token_source = tm;
			this.token = new Token();
			this.jj_ntk = -1;
			this.jjtree.reset();
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Moves the position forward one token whatever its kind, fetching when nothing is queued,
		/// and counts it in jj_gen like a successful consume.
		/// </summary>
		public Token getNextToken()
		{
			if (this.token.next != null)
			{
				this.token = this.token.next;
			}
			else
			{
				Token token = this.token;
				CalculatorTokenManager token_source = this.token_source;
				token.next = token_source.getNextToken();
				this.token = this.token.next;
			}
			this.jj_ntk = -1;
			this.jj_gen++;
			return this.token;
		}

		/// <summary>
		/// Walks index tokens ahead without moving the position, linking fetched tokens into the
		/// chain so later consumes reuse them; index 0 returns the current token.
		/// </summary>
		public Token getToken(int index)
		{
			Token token = this.token;
			for (int i = 0; i < index; i++)
			{
				if (token.next != null)
				{
					token = token.next;
				}
				else
				{
					Token token2 = token;
					CalculatorTokenManager token_source = this.token_source;
					token2.next = token_source.getNextToken();
					token = token.next;
				}
			}
			return token;
		}

		/// <summary>
		/// Both tracing switches have empty bodies and leave parsing unchanged.
		/// </summary>
		public void enable_tracing()
		{
		}

		public void disable_tracing()
		{
		}

		/// <summary>
		/// Performs the same reset as ReInit(IFormulaParserCharStream), so it needs token_source to
		/// exist already.
		/// </summary>
		public virtual void reInit(IFormulaParserCharStream countingCharStream)
		{
			this.token_source.ReInit(countingCharStream);
			this.token = new Token();
			this.jj_ntk = -1;
			this.jjtree.reset();
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Creates a fresh token manager for the stream and resets position and stamps, but leaves
		/// the jjtree stack as it is.
		/// </summary>
		public virtual void setup(IFormulaParserCharStream stream)
		{
			this.token_source = new CalculatorTokenManager(stream);
			this.token = new Token();
			this.jj_ntk = -1;
			this.jj_gen = 0;
			for (int i = 0; i < 16; i++)
			{
				this.jj_la1[i] = -1;
			}
		}

		/// <summary>
		/// Leaves token_source and token unset, so setup must run before start or getToken; reInit
		/// cannot come first because it works on the existing token_source.
		/// </summary>
		public Calculator()
		{
			this.jjtree = new JJTCalculatorState();
			this.jj_la1 = new int[16];
			this.jj_expentries = new ArrayList();
			this.jj_kind = -1;
		}
	}
}
