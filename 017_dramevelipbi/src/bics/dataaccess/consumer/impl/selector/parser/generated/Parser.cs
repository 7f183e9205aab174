/*
 * Parses selection-option text into a SelOptTable, turning each input line into an ISelOptLine
 * with an including or excluding sign, an operator and one or two values. getInput drives the
 * parse: SelOptLines reads one line with getLine and recurses after each Separator token. Every
 * choice between alternatives is made by a jj_2_N probe, which scans ahead without consuming
 * anything. Probes and consumption share one linked chain of tokens, fetched lazily from
 * token_source; token marks how far input has been consumed, and jj_scanpos and jj_lastpos mark
 * how far a probe has read. Each probe records where it started in jj_2_rtns, so when a consume
 * fails, generateParseException can replay those probes and list the token kinds that would have
 * been accepted.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated
{
	using Iterator = java.util.Iterator;

	/// <summary>
	/// All parse state lives in instance fields, so one instance parses one input at a time; ReInit
	/// resets it for another input.
	/// </summary>
	public class Parser : java.lang.Object, ParserConstants
	{
		// Calling it runs the static initialization of the class first.
		public static void doa()
		{
		}

		/// <summary>
		/// Replaced with a new SelOptLineBuilder at the start of every SelOptLines call; getLine
		/// uses it, so SelOptLines must run first.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder selOptLineBuilder;
		/// <summary>
		/// Tokens the current probe may still read. jj_scan_token lowers it each time the probe
		/// reaches a token it has not passed before, and at 0 the probe ends as a success.
		/// </summary>
		private int jj_la;

		/// <summary>
		/// Last consumed token. A fresh Token stands before the first real one, and its next links
		/// hold tokens that probes have already fetched.
		/// </summary>
		public Token token;

		/// <summary>
		/// Token the running probe is at; jj_lastpos is the farthest token it has reached, which
		/// tells jj_scan_token when it is spending budget.
		/// </summary>
		private Token jj_scanpos;
		private Token jj_lastpos;
		private static int[] jj_la1_0;

		private int[] jj_la1 = new int[]{};

		/// <summary>
		/// One record chain per probe jj_2_1 to jj_2_21, at indexes 0 to 20; jj_save and
		/// jj_rescan_token use the same indexes.
		/// </summary>
		private JJCalls[] jj_2_rtns = new JJCalls[21];

		/// <summary>
		/// True only while jj_rescan_token replays probes; it makes jj_scan_token report each
		/// scanned kind to jj_add_error_token.
		/// </summary>
		private bool jj_rescan = false;
		/// <summary>
		/// Successful consumes since stale probe records were last cleared.
		/// </summary>
		private int jj_gc = 0;

		/// <summary>
		/// One instance, thrown and caught again and again, unwinds a probe that has matched as
		/// many tokens as it was allowed to read.
		/// </summary>
		private LookaheadSuccess jj_ls = new LookaheadSuccess();

		/// <summary>
		/// Expected token sequences collected for the next ParseException, each an int[] of token
		/// kinds.
		/// </summary>
		private java.util.List jj_expentries = new java.util.ArrayList();
		/// <summary>
		/// Kind that a failed consume wanted, or -1 when none is pending.
		/// </summary>
		private int jj_kind = -1;
		/// <summary>
		/// Kinds seen along the current replay path, indexed by position minus one; positions of
		/// 100 or more are dropped.
		/// </summary>
		private int[] jj_lasttokens = new int[100];

		internal SimpleCharStream jj_input_stream;

		public ParserTokenManager token_source;

		/// <summary>
		/// Cached kind of the next token; -1 means not looked up since token last moved.
		/// </summary>
		private int jj_ntk_kind;
		/// <summary>
		/// Count of consumed tokens. Probe records compare their gen with it to tell whether they
		/// still reach past the current token.
		/// </summary>
		private int jj_gen;

		public Token jj_nt;

		private int jj_endpos;
		private int[] jj_expentry;

		/// <summary>
		/// Uses the given token manager without a character stream of its own, starts from an empty
		/// Token and gives each of the 21 probe slots an empty record.
		/// </summary>
		public Parser(ParserTokenManager tm)
		{
			token_source = tm;
			token = new Token();
			jj_ntk_kind = -1;
			jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				jj_la1[index] = -1;
				index++;
			}
			index = 0;
			// Slot heads must not be null, because jj_save reads jj_2_rtns[index] before walking
			// its chain.
			while (index < jj_2_rtns.Length)
			{
				jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		public Parser(java.io.Reader stream)
		{
			jj_input_stream = new SimpleCharStream(stream, 1, 1);
			token_source = new ParserTokenManager(jj_input_stream);
			token = new Token();
			jj_ntk_kind = -1;
			jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				jj_la1[index] = -1;
				index++;
			}
			index = 0;
			while (index < jj_2_rtns.Length)
			{
				jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		/// <summary>
		/// An unsupported encoding is rethrown wrapped in a java.lang.RuntimeException instead of
		/// as the checked exception.
		/// </summary>
		public Parser(java.io.InputStream stream, string encoding)
		{
			try
			{
				jj_input_stream = new SimpleCharStream(stream, encoding, 1, 1);
			}
			catch (java.io.UnsupportedEncodingException e)
			{
				throw new java.lang.RuntimeException(e);
			}
			token_source = new ParserTokenManager(jj_input_stream);
			token = new Token();
			jj_ntk_kind = -1;
			jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				jj_la1[index] = -1;
				index++;
			}
			index = 0;
			while (index < jj_2_rtns.Length)
			{
				jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		/// <summary>
		/// Wraps the string in a StringReader and parses it like any other reader.
		/// </summary>
		public Parser(string stringToParse) : this(new java.io.StringReader(stringToParse))
		{
		}

		/// <summary>
		/// Passes a null encoding on to SimpleCharStream.
		/// </summary>
		public Parser(java.io.InputStream stream) : this(stream, null)
		{
		}

		/// <summary>
		/// Every jj_3 method returns true on a mismatch and false on a match. This one checks for
		/// kind 0 as the next token.
		/// </summary>
		private bool jj_3_1()
		{
			return this.jj_scan_token(0);
		}

		/// <summary>
		/// Matches one or more lines followed by kind 0; the || stops at the first part that fails.
		/// </summary>
		private bool jj_3_2()
		{
			return this.jj_3R_1() || this.jj_scan_token(0);
		}

		/// <summary>
		/// Every jj_2_N probe follows this pattern: it sets the budget to xla, starts scanning at
		/// the current token and returns true if the tokens matched or the budget ran out while
		/// matching. The finally block records the probe through jj_save, even when
		/// LookaheadSuccess was thrown.
		/// </summary>
		private bool jj_2_1(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_1();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(0, xla);
			}
		}

		/// <summary>
		/// Returns an empty table when kind 0 comes first. Otherwise it fills the table with lines
		/// and requires kind 0 after them. Each probe looks at most 2 tokens ahead.
		/// </summary>
		public SelOptTable getInput()
		{
			SelOptTable iSelOptTable = new SelOptTable();
			if (this.jj_2_1(2))
			{
				this.jj_consume_token(0);
				return iSelOptTable;
			}
			if (this.jj_2_2(2))
			{
				this.SelOptLines(iSelOptTable);
				this.jj_consume_token(0);
				return iSelOptTable;
			}
			// Reached when neither probe matched. Passing kind -1 leaves jj_kind negative, so the
			// expected kinds come only from the replayed probes; either way a ParseException
			// follows.
			this.jj_consume_token(-1);
			throw new ParseException();
		}

		private static void jj_la1_init_0()
		{
			jj_la1_0 = new int[]{};
		}

		/// <summary>
		/// Advances token one step and returns it if its kind matches; otherwise it throws the
		/// exception built by generateParseException.
		/// </summary>
		private Token jj_consume_token(int kind)
		{
			Token oldToken;
			// Reuses a token that a probe already fetched before asking the token source for a new
			// one.
			if ((oldToken = this.token).next != null)
			{
				this.token = this.token.next;
			}
			else
			{
				this.token = this.token.next = this.token_source.getNextToken();
			}
			// token has moved, so any cached next kind is out of date.
			this.jj_ntk_kind = -1;
			if (this.token.kind == kind)
			{
				this.jj_gen++;
				// jj_gc runs from 1 to 101, so the sweep below happens once every 101 successful
				// consumes.
				if (++this.jj_gc > 100)
				{
					this.jj_gc = 0;
					for (int index = 0; index < this.jj_2_rtns.Length; index++)
					{
						for (JJCalls jJCalls = this.jj_2_rtns[index]; jJCalls != null; jJCalls = jJCalls.next)
						{
							// A record older than jj_gen no longer reaches past the current token;
							// clearing first drops its hold on tokens that are already consumed.
							if (jJCalls.gen < this.jj_gen)
							{
								jJCalls.first = null;
							}
						}
					}
				}
				return this.token;
			}
			// Restores the old token so the mismatched token stays unconsumed and the error is
			// reported from the last good token.
			this.token = oldToken;
			this.jj_kind = kind;
			throw this.generateParseException();
		}

		/// <summary>
		/// Probe for one or more lines followed by kind 0 (jj_3_2), slot 1.
		/// </summary>
		private bool jj_2_2(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_2();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(1, xla);
			}
		}

		/// <summary>
		/// Adds one line, then continues only if a Separator is ahead. Each further line adds one
		/// level of recursion.
		/// </summary>
		public void SelOptLines(SelOptTable iSelOptTable)
		{
			this.selOptLineBuilder = new SelOptLineBuilder();
			dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine iSelOptLine = this.getLine();
			// A kind 17 line yields null and adds nothing.
			if (iSelOptLine != null)
			{
				iSelOptTable.add(iSelOptLine);
			}
			// jj_2_4 matches a Separator whether or not a line follows, and jj_2_3 then decides
			// whether to recurse, so input that ends with a Separator still parses.
			if (this.jj_2_4(2))
			{
				this.Separator();
				if (this.jj_2_3(2))
				{
					this.SelOptLines(iSelOptTable);
				}
			}
		}

		/// <summary>
		/// Tries thirteen forms in a fixed order; each is chosen by a two-token probe, and the
		/// first one that matches wins. A leading kind 7 token turns a form into its excluding
		/// variant (first argument true or SelOptSign.EXCLUDING). Values go through
		/// SelOptLine.RemoveEscaping except in the special-key branches, which keep the raw image.
		/// </summary>
		public dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine getLine()
		{
			Token toToken = null;
			Token operatorToken = null;
			Token valueToken;
			string operatorText;
			string valueText;
			string[] parts;
			dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine line;
			if (this.jj_2_9(2))
			{
				valueToken = this.jj_consume_token(3);
				// Operator CP for a value with wildcards and = otherwise, including sign.
				if (SelOptLineBuilder.containsWildCards(valueToken.image))
				{
					operatorText = "CP";
					line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				}
				else
				{
					operatorText = "=";
					line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				}
				return line;
			}
			if (this.jj_2_10(2))
			{
				this.jj_consume_token(7);
				// Same as the kind 3 branch above after the kind 7 prefix, with the excluding flag
				// set.
				valueToken = this.jj_consume_token(3);
				if (SelOptLineBuilder.containsWildCards(valueToken.image))
				{
					operatorText = "CP";
					line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				}
				else
				{
					operatorText = "=";
					line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				}
				return line;
			}
			if (this.jj_2_11(2))
			{
				valueToken = this.jj_consume_token(10);
				valueText = valueToken.image;
				// Keeps the text after the first "<>"; for example "x<>ab" gives "ab".
				valueText = java.lang.String.instancehelper_substring(valueText, java.lang.String.instancehelper_indexOf(valueText, "<>") + 2);
				// Operator NP with wildcards, <> otherwise.
				if (SelOptLineBuilder.containsWildCards(valueText))
				{
					operatorText = "NP";
					line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueText), "");
				}
				else
				{
					operatorText = "<>";
					line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueText), "");
				}
				return line;
			}
			if (this.jj_2_12(2))
			{
				this.jj_consume_token(7);
				valueToken = this.jj_consume_token(10);
				valueText = valueToken.image;
				valueText = java.lang.String.instancehelper_substring(valueText, java.lang.String.instancehelper_indexOf(valueText, "<>") + 2);
				if (SelOptLineBuilder.containsWildCards(valueText))
				{
					operatorText = "NP";
					line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueText), "");
				}
				else
				{
					operatorText = "<>";
					line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueText), "");
				}
				return line;
			}
			if (this.jj_2_13(2))
			{
				valueToken = this.jj_consume_token(11);
				valueText = valueToken.image;
				// Keeps the text after the first "]", then cuts it before the next "["; for
				// example "x]a - b[y" becomes "a - b".
				valueText = java.lang.String.instancehelper_substring(valueText, java.lang.String.instancehelper_indexOf(valueText, "]") + 1);
				valueText = java.lang.String.instancehelper_substring(valueText, 0, java.lang.String.instancehelper_indexOf(valueText, "["));
				parts = dramevel.ip.bi.util.regex.Pattern.split(valueText, "\\s{1,1}-\\s{1,1}");
				// The split must give exactly two values, the lower and upper bound for NB; any
				// other count throws ParseException.
				if (parts.Length != 2)
				{
					throw new ParseException();
				}
				line = this.selOptLineBuilder.createSelOptLine(false, "NB", SelOptLine.RemoveEscaping(parts[0]), SelOptLine.RemoveEscaping(parts[1]));
				return line;
			}
			if (this.jj_2_14(2))
			{
				this.jj_consume_token(7);
				valueToken = this.jj_consume_token(11);
				valueText = valueToken.image;
				valueText = java.lang.String.instancehelper_substring(valueText, java.lang.String.instancehelper_indexOf(valueText, "]") + 1);
				valueText = java.lang.String.instancehelper_substring(valueText, 0, java.lang.String.instancehelper_indexOf(valueText, "["));
				parts = dramevel.ip.bi.util.regex.Pattern.split(valueText, "\\s{1,1}-\\s{1,1}");
				if (parts.Length != 2)
				{
					throw new ParseException();
				}
				line = this.selOptLineBuilder.createSelOptLine(true, "NB", SelOptLine.RemoveEscaping(parts[0]), SelOptLine.RemoveEscaping(parts[1]));
				return line;
			}
			// An optional kind 6 operator, then a kind 2 value.
			if (this.jj_2_15(2))
			{
				if (this.jj_2_5(2))
				{
					operatorToken = this.jj_consume_token(6);
				}
				valueToken = this.jj_consume_token(2);
				// With no operator, a value that splits into two parts becomes a BT range, and a
				// special key becomes SK with its raw image; anything else falls through to =.
				if (operatorToken == null)
				{
					parts = dramevel.ip.bi.util.regex.Pattern.split(valueToken.image, "\\s{1,1}-\\s{1,1}");
					if (parts.Length == 2)
					{
						return this.selOptLineBuilder.createSelOptLine(false, "BT", SelOptLine.RemoveEscaping(parts[0]), SelOptLine.RemoveEscaping(parts[1]));
					}
					if (SelOptLineBuilder.isSpecialKey(valueToken.image))
					{
						return this.selOptLineBuilder.createSelOptLine(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING, dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK, valueToken.image, "");
					}
				}
				operatorText = "=";
				if (operatorToken != null)
				{
					// The trimmed operator image becomes the operator text.
					operatorText = java.lang.String.instancehelper_trim(operatorToken.image);
				}
				line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				return line;
			}
			// Excluding form of the branch above, after the kind 7 prefix.
			if (this.jj_2_16(2))
			{
				this.jj_consume_token(7);
				if (this.jj_2_6(2))
				{
					operatorToken = this.jj_consume_token(6);
				}
				valueToken = this.jj_consume_token(2);
				if (operatorToken == null)
				{
					parts = dramevel.ip.bi.util.regex.Pattern.split(valueToken.image, "\\s{1,1}-\\s{1,1}");
					if (parts.Length == 2)
					{
						return this.selOptLineBuilder.createSelOptLine(true, "BT", SelOptLine.RemoveEscaping(parts[0]), SelOptLine.RemoveEscaping(parts[1]));
					}
					if (SelOptLineBuilder.isSpecialKey(valueToken.image))
					{
						return this.selOptLineBuilder.createSelOptLine(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.EXCLUDING, dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SK, valueToken.image, "");
					}
				}
				operatorText = "=";
				if (operatorToken != null)
				{
					operatorText = operatorToken.image;
				}
				line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				return line;
			}
			string toText;
			dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator selOptOperator;
			// Kind 4, a value, then optionally kind 15, a second value and kind 16. The second
			// value becomes toText, which is "" when absent.
			if (this.jj_2_17(2))
			{
				this.jj_consume_token(4);
				valueToken = this.jj_consume_token(2);
				if (this.jj_2_7(2))
				{
					this.jj_consume_token(15);
					toToken = this.jj_consume_token(2);
					this.jj_consume_token(16);
				}
				toText = "";
				if (toToken != null)
				{
					toText = SelOptLine.RemoveEscaping(toToken.image);
				}
				// A special key gives operator SN with the raw image; anything else gives ND with
				// the unescaped value.
				if (SelOptLineBuilder.isSpecialKey(valueToken.image))
				{
					valueText = valueToken.image;
					selOptOperator = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SN;
				}
				else
				{
					valueText = SelOptLine.RemoveEscaping(valueToken.image);
					selOptOperator = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND;
				}
				line = this.selOptLineBuilder.createSelOptLine(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING, selOptOperator, valueText, toText);
				return line;
			}
			// Same as the kind 4 branch, but with kind 5 and the excluding sign.
			if (this.jj_2_18(2))
			{
				this.jj_consume_token(5);
				valueToken = this.jj_consume_token(2);
				if (this.jj_2_8(2))
				{
					this.jj_consume_token(15);
					toToken = this.jj_consume_token(2);
					this.jj_consume_token(16);
				}
				toText = "";
				if (toToken != null)
				{
					toText = SelOptLine.RemoveEscaping(toToken.image);
				}
				if (SelOptLineBuilder.isSpecialKey(valueToken.image))
				{
					valueText = valueToken.image;
					selOptOperator = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.SN;
				}
				else
				{
					valueText = SelOptLine.RemoveEscaping(valueToken.image);
					selOptOperator = dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.ND;
				}
				line = this.selOptLineBuilder.createSelOptLine(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.EXCLUDING, selOptOperator, valueText, toText);
				return line;
			}
			// The image of the kind 8 token becomes the operator text as is.
			if (this.jj_2_19(2))
			{
				operatorToken = this.jj_consume_token(8);
				valueToken = this.jj_consume_token(2);
				operatorText = operatorToken.image;
				line = this.selOptLineBuilder.createSelOptLine(false, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				return line;
			}
			if (this.jj_2_20(2))
			{
				this.jj_consume_token(7);
				operatorToken = this.jj_consume_token(8);
				valueToken = this.jj_consume_token(2);
				operatorText = operatorToken.image;
				line = this.selOptLineBuilder.createSelOptLine(true, operatorText, SelOptLine.RemoveEscaping(valueToken.image), "");
				return line;
			}
			// Kind 17 is consumed and yields null, which SelOptLines skips.
			if (this.jj_2_21(2))
			{
				this.jj_consume_token(17);
				return null;
			}
			this.jj_consume_token(-1);
			throw new ParseException();
		}

		/// <summary>
		/// Probe for a Separator with an optional following line, slot 3.
		/// </summary>
		private bool jj_2_4(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_4();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(3, xla);
			}
		}

		/// <summary>
		/// A separator is a single kind 1 token.
		/// </summary>
		public void Separator()
		{
			this.jj_consume_token(1);
		}

		private bool jj_2_3(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_3();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(2, xla);
			}
		}

		private bool jj_2_9(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_9();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(8, xla);
			}
		}

		private bool jj_2_10(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_10();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(9, xla);
			}
		}

		private bool jj_2_11(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_11();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(10, xla);
			}
		}

		private bool jj_2_12(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_12();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(11, xla);
			}
		}

		private bool jj_2_13(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_13();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(12, xla);
			}
		}

		private bool jj_2_14(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_14();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(13, xla);
			}
		}

		private bool jj_2_15(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_15();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(14, xla);
			}
		}

		private bool jj_2_5(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_5();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(4, xla);
			}
		}

		private bool jj_2_16(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_16();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(15, xla);
			}
		}

		private bool jj_2_6(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_6();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(5, xla);
			}
		}

		private bool jj_2_17(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_17();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(16, xla);
			}
		}

		private bool jj_2_7(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_7();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(6, xla);
			}
		}

		private bool jj_2_18(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_18();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(17, xla);
			}
		}

		private bool jj_2_8(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_8();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(7, xla);
			}
		}

		private bool jj_2_19(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_19();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(18, xla);
			}
		}

		private bool jj_2_20(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_20();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(19, xla);
			}
		}

		private bool jj_2_21(int xla)
		{
			this.jj_la = xla;
			this.jj_lastpos = this.jj_scanpos = this.token;
			try
			{
				return !this.jj_3_21();
			}
			catch (LookaheadSuccess)
			{
				return true;
			}
			finally
			{
				this.jj_save(20, xla);
			}
		}

		/// <summary>
		/// Kind 15 then kind 2; the || stops at the first mismatch.
		/// </summary>
		private bool jj_3_7()
		{
			return this.jj_scan_token(15) || this.jj_scan_token(2);
		}

		private bool jj_3_6()
		{
			return this.jj_scan_token(6);
		}

		/// <summary>
		/// Separator, then optional lines. If the optional part fails, scanpos is restored and the
		/// probe still counts as a match.
		/// </summary>
		private bool jj_3_4()
		{
			if (this.jj_3R_2())
			{
				return true;
			}
			Token xsp = this.jj_scanpos;
			if (this.jj_3_3())
			{
				this.jj_scanpos = xsp;
			}
			return false;
		}

		private bool jj_3_5()
		{
			return this.jj_scan_token(6);
		}

		private bool jj_3_8()
		{
			return this.jj_scan_token(15) || this.jj_scan_token(2);
		}

		private bool jj_3_9()
		{
			return this.jj_scan_token(3);
		}

		private bool jj_3_10()
		{
			return this.jj_scan_token(7) || this.jj_scan_token(3);
		}

		private bool jj_3_11()
		{
			return this.jj_scan_token(10);
		}

		private bool jj_3_12()
		{
			return this.jj_scan_token(7) || this.jj_scan_token(10);
		}

		private bool jj_3_13()
		{
			return this.jj_scan_token(11);
		}

		private bool jj_3_14()
		{
			return this.jj_scan_token(7) || this.jj_scan_token(11);
		}

		/// <summary>
		/// Optional kind 6: if it is not there, scanpos returns to where it was, so kind 2 is
		/// checked at the same token.
		/// </summary>
		private bool jj_3_15()
		{
			Token xsp = this.jj_scanpos;
			if (this.jj_3_5())
			{
				this.jj_scanpos = xsp;
			}
			return this.jj_scan_token(2);
		}

		private bool jj_3_16()
		{
			if (this.jj_scan_token(7))
			{
				return true;
			}
			Token xsp = this.jj_scanpos;
			if (this.jj_3_6())
			{
				this.jj_scanpos = xsp;
			}
			return this.jj_scan_token(2);
		}

		private bool jj_3_17()
		{
			return this.jj_scan_token(4) || this.jj_scan_token(2);
		}

		private bool jj_3_18()
		{
			return this.jj_scan_token(5) || this.jj_scan_token(2);
		}

		private bool jj_3_19()
		{
			return this.jj_scan_token(8) || this.jj_scan_token(2);
		}

		private bool jj_3_20()
		{
			return this.jj_scan_token(7) || this.jj_scan_token(8);
		}

		private bool jj_3_21()
		{
			return this.jj_scan_token(17);
		}

		/// <summary>
		/// Stores the probe's start token, its budget and the generation it reached, so
		/// jj_rescan_token can replay it later.
		/// </summary>
		private void jj_save(int index, int xla)
		{
			JJCalls jJCalls = this.jj_2_rtns[index];
			// Skips records whose gen is still ahead of jj_gen, since those may still be replayed.
			// It reuses the first stale record or appends a new one when the chain runs out.
			while (jJCalls.gen > this.jj_gen)
			{
				if (jJCalls.next == null)
				{
					jJCalls = jJCalls.next = new JJCalls();
					break;
				}
				jJCalls = jJCalls.next;
			}
			// Example: with jj_gen 5 and xla 2, a probe that read both tokens leaves jj_la at 0,
			// so gen is 7; one that stopped at the first token leaves jj_la at 1, so gen is 6.
			jJCalls.gen = this.jj_gen + xla - this.jj_la;
			jJCalls.first = this.token;
			jJCalls.arg = xla;
		}

		private bool jj_3R_2()
		{
			return this.jj_scan_token(1);
		}

		private bool jj_3_3()
		{
			return this.jj_3R_1();
		}

		/// <summary>
		/// Tries getLine's alternatives in the same order as getLine, resetting scanpos before
		/// each; it returns false at the first match.
		/// </summary>
		private bool jj_3R_3()
		{
			Token xsp = this.jj_scanpos;
			if (!this.jj_3_9())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_10())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_11())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_12())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_13())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_14())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_15())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_16())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_17())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_18())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_19())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			if (!this.jj_3_20())
			{
				return false;
			}
			this.jj_scanpos = xsp;
			return this.jj_3_21();
		}

		/// <summary>
		/// One line, then an optional Separator and more lines; a failed optional part restores
		/// scanpos.
		/// </summary>
		private bool jj_3R_1()
		{
			if (this.jj_3R_3())
			{
				return true;
			}
			Token xsp = this.jj_scanpos;
			if (this.jj_3_4())
			{
				this.jj_scanpos = xsp;
			}
			return false;
		}

		/// <summary>
		/// Moves the probe one token forward and checks its kind; it returns true on a mismatch.
		/// </summary>
		private bool jj_scan_token(int num)
		{
			// Budget is spent and tokens are fetched only at the frontier; when a probe goes back
			// over tokens it already passed after a reset, it just follows next.
			if (this.jj_scanpos == this.jj_lastpos)
			{
				this.jj_la--;
				if (this.jj_scanpos.next == null)
				{
					this.jj_lastpos = this.jj_scanpos = this.jj_scanpos.next = this.token_source.getNextToken();
				}
				else
				{
					this.jj_lastpos = this.jj_scanpos = this.jj_scanpos.next;
				}
			}
			else
			{
				this.jj_scanpos = this.jj_scanpos.next;
			}
			// While replaying, the distance from token to scanpos is the position; the first token
			// after token is position 1.
			if (this.jj_rescan)
			{
				int num2 = 0;
				Token token3 = this.token;
				for (; token3 != null && token3 != this.jj_scanpos; token3 = token3.next)
				{
					num2++;
				}
				if (token3 != null)
				{
					this.jj_add_error_token(num, num2);
				}
			}
			if (this.jj_scanpos.kind != num)
			{
				return true;
			}
			// Example: jj_2_10(2) scans kind 7 (jj_la goes to 1, so it continues), then kind 3
			// (jj_la goes to 0 at the frontier), so it throws and the probe reports a match.
			if (this.jj_la == 0 && this.jj_scanpos == this.jj_lastpos)
			{
				throw this.jj_ls;
			}
			return false;
		}

		/// <summary>
		/// Collects expected kinds from jj_kind and from replayed probes, then wraps them with the
		/// current token into a ParseException.
		/// </summary>
		public virtual ParseException generateParseException()
		{
			this.jj_expentries.clear();
			// One flag per token kind, 0 to 17.
			bool[] array = new bool[18];
			if (this.jj_kind >= 0)
			{
				array[this.jj_kind] = true;
				this.jj_kind = -1;
			}
			for (int i = 0; i < 0; i++)
			{
				if (this.jj_la1[i] == this.jj_gen)
				{
					for (int j = 0; j < 32; j++)
					{
						if ((jj_la1_0[i] & (1 << j)) != 0)
						{
							array[j] = true;
						}
					}
				}
			}
			for (int k = 0; k < 18; k++)
			{
				if (array[k])
				{
					this.jj_expentry = new int[1];
					this.jj_expentry[0] = k;
					this.jj_expentries.add(this.jj_expentry);
				}
			}
			// Starts an empty path, replays the probes, and then calls with position 0 to flush
			// the last path into jj_expentries.
			this.jj_endpos = 0;
			this.jj_rescan_token();
			this.jj_add_error_token(0, 0);
			int[][] expectedTokenSequences = new int[this.jj_expentries.size()][];
			for (int l = 0; l < this.jj_expentries.size(); l++)
			{
				expectedTokenSequences[l] = (int[])this.jj_expentries.get(l);
			}
			return new ParseException(this.token, expectedTokenSequences, ParserConstants.tokenImage);
		}

		/// <summary>
		/// Builds replay paths token by token and saves a finished path when a scan jumps back to
		/// an earlier position.
		/// </summary>
		private void jj_add_error_token(int kind, int pos)
		{
			if (pos >= 100)
			{
				return;
			}
			// The position is exactly one past the path's end, so the kind extends the path.
			if (pos == this.jj_endpos + 1)
			{
				this.jj_lasttokens[this.jj_endpos++] = kind;
			}
			else
			{
				// An empty path has nothing to save.
				if (this.jj_endpos == 0)
				{
					return;
				}
				this.jj_expentry = new int[this.jj_endpos];
				for (int index = 0; index < this.jj_endpos; index++)
				{
					this.jj_expentry[index] = this.jj_lasttokens[index];
				}
				// Looks for an existing entry with the same length and kinds; the copy is added
				// only when such an entry is found.
				Iterator iterator = this.jj_expentries.iterator();
				while (iterator.hasNext())
				{
					int[] array = (int[])iterator.next();
					if (array.Length == this.jj_expentry.Length)
					{
						bool matches = true;
						for (int i = 0; i < this.jj_expentry.Length; i++)
						{
							if (array[i] != this.jj_expentry[i])
							{
								matches = false;
								break;
							}
						}
						if (matches)
						{
							this.jj_expentries.add(this.jj_expentry);
							break;
						}
					}
				}
				// Starts the next path at pos, keeping the kinds before it and putting this kind
				// last.
				if (pos != 0)
				{
					this.jj_endpos = pos;
					this.jj_lasttokens[pos - 1] = kind;
				}
			}
		}

		/// <summary>
		/// Replays each recorded probe with jj_rescan set, so every token they scan is reported to
		/// jj_add_error_token.
		/// </summary>
		private void jj_rescan_token()
		{
			this.jj_rescan = true;
			for (int i = 0; i < 21; i++)
			{
				// The catch sits outside the do loop, so a probe that succeeds ends the walk of
				// that slot's chain.
				try
				{
					JJCalls jJCalls = this.jj_2_rtns[i];
					do
					{
						// Only records whose gen is past jj_gen are replayed, from their saved
						// start token and budget.
						if (jJCalls.gen > this.jj_gen)
						{
							this.jj_la = jJCalls.arg;
							this.jj_lastpos = this.jj_scanpos = jJCalls.first;
							switch (i)
							{
								case 0:
									this.jj_3_1();
									break;
								case 1:
									this.jj_3_2();
									break;
								case 2:
									this.jj_3_3();
									break;
								case 3:
									this.jj_3_4();
									break;
								case 4:
									this.jj_3_5();
									break;
								case 5:
									this.jj_3_6();
									break;
								case 6:
									this.jj_3_7();
									break;
								case 7:
									this.jj_3_8();
									break;
								case 8:
									this.jj_3_9();
									break;
								case 9:
									this.jj_3_10();
									break;
								case 10:
									this.jj_3_11();
									break;
								case 11:
									this.jj_3_12();
									break;
								case 12:
									this.jj_3_13();
									break;
								case 13:
									this.jj_3_14();
									break;
								case 14:
									this.jj_3_15();
									break;
								case 15:
									this.jj_3_16();
									break;
								case 16:
									this.jj_3_17();
									break;
								case 17:
									this.jj_3_18();
									break;
								case 18:
									this.jj_3_19();
									break;
								case 19:
									this.jj_3_20();
									break;
								case 20:
									this.jj_3_21();
									break;
							}
						}
						jJCalls = jJCalls.next;
					}
					while (jJCalls != null);
				}
				catch (LookaheadSuccess)
				{
				}
			}
			this.jj_rescan = false;
		}

		/// <summary>
		/// Fills jj_la1_0 before any instance is used.
		/// </summary>
		static Parser()
		{
			jj_la1_init_0();
		}

		public virtual void ReInit(java.io.InputStream stream)
		{
			this.ReInit(stream, null);
		}

		/// <summary>
		/// Resets the existing character stream and token manager, then clears token, caches and
		/// probe records as the constructors do.
		/// </summary>
		public virtual void ReInit(java.io.InputStream stream, string encoding)
		{
			try
			{
				this.jj_input_stream.ReInit(stream, encoding, 1, 1);
			}
			catch (java.io.UnsupportedEncodingException e)
			{
				throw new java.lang.RuntimeException(e);
			}
			this.token_source.ReInit(this.jj_input_stream);
			this.token = new Token();
			this.jj_ntk_kind = -1;
			this.jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				this.jj_la1[index] = -1;
				index++;
			}
			index = 0;
			while (index < this.jj_2_rtns.Length)
			{
				this.jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		public virtual void ReInit(java.io.Reader stream)
		{
			// Reuses the existing jj_input_stream instead of creating a new one.
			this.jj_input_stream.ReInit(stream, 1, 1);
			this.token_source.ReInit(this.jj_input_stream);
			this.token = new Token();
			this.jj_ntk_kind = -1;
			this.jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				this.jj_la1[index] = -1;
				index++;
			}
			index = 0;
			while (index < this.jj_2_rtns.Length)
			{
				this.jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		/// <summary>
		/// Switches to another token manager and clears all parse state.
		/// </summary>
		public virtual void ReInit(ParserTokenManager tm)
		{
			this.token_source = tm;
			this.token = new Token();
			this.jj_ntk_kind = -1;
			this.jj_gen = 0;
			int index = 0;
			while (index < 0)
			{
				this.jj_la1[index] = -1;
				index++;
			}
			index = 0;
			while (index < this.jj_2_rtns.Length)
			{
				this.jj_2_rtns[index] = new JJCalls();
				index++;
			}
		}

		/// <summary>
		/// Advances one token whatever its kind and counts it as consumed.
		/// </summary>
		public Token getNextToken()
		{
			if (this.token.next != null)
			{
				this.token = this.token.next;
			}
			else
			{
				this.token = this.token.next = this.token_source.getNextToken();
			}
			this.jj_ntk_kind = -1;
			this.jj_gen++;
			return this.token;
		}

		/// <summary>
		/// Peeks index tokens ahead without consuming them, where 0 returns token itself. Tokens it
		/// fetches stay linked, so later consumes reuse them.
		/// </summary>
		public Token getToken(int index)
		{
			Token token = this.token;
			for (int index2 = 0; index2 < index; index2++)
			{
				if (token.next != null)
				{
					token = token.next;
					continue;
				}
				token = token.next = this.token_source.getNextToken();
			}
			return token;
		}

		/// <summary>
		/// Reads the kind of the token after token into jj_ntk_kind, fetching that token and
		/// linking it if needed.
		/// </summary>
		private int jj_ntk()
		{
			if ((this.jj_nt = this.token.next) == null)
			{
				return this.jj_ntk_kind = (this.token.next = this.token_source.getNextToken()).kind;
			}
			return this.jj_ntk_kind = this.jj_nt.kind;
		}

		public void enable_tracing()
		{
		}

		public void disable_tracing()
		{
		}

		/// <summary>
		/// One probe record: gen is the generation it reached, first is its start token, arg is its
		/// budget, and next links further records in the same slot.
		/// </summary>
		internal sealed class JJCalls : java.lang.Object
		{
			internal int gen;
			internal Token first;
			internal JJCalls next;
			internal int arg;

			internal JJCalls()
			{
			}
		}

		/// <summary>
		/// Derives from java.lang.Error and is used only to unwind a successful probe; it is caught
		/// in the jj_2 methods and jj_rescan_token.
		/// </summary>
		internal sealed class LookaheadSuccess : java.lang.Error
		{
			internal LookaheadSuccess()
			{
			}
		}
	}
}
