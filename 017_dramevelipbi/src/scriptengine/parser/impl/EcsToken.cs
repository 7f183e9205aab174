/*
 * Splits a script string into EcsToken values, one per name, keyword, number, string, run of
 * blanks or piece of punctuation. parse walks the text through an EcsTokenParseHelper and picks a
 * static reader from the current character. The reader marks the start, advances the helper's
 * cursor and adds the finished token to the helper. The helper is the only state the readers
 * share, so a reader must mark before it advances, because the marked line, column and text come
 * from that mark. Each token records its start line and column, a token type, an optional name
 * and, for operators, an operator type.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	public class EcsToken : java.lang.Object
	{
		/// <summary>
		/// Tokens built by createByType have no name, so keywords and brackets report their token
		/// type's name here; named tokens return their own text.
		/// </summary>
		public virtual string getName() {
			if(m_name != null) {
				return m_name;
			} else {
				return m_tokenType.getName();
			}
		}

		/// <summary>
		/// Gives "[type: name]" for named tokens and "[type]" otherwise.
		/// </summary>
		public override string ToString() {
			if(m_name != null) {
				return "["+m_tokenType.ToString()+": "+m_name+"]";
			} else {
				return "["+m_tokenType.ToString()+"]";
			}
		}

		public virtual int getLine() {
			return m_line;
		}

		public virtual int getColumn() {
			return m_column;
		}

		public virtual EcsOperatorType getOperatorType() {
			return m_operatorType;
		}

		/// <summary>
		/// Reads a run of letters, digits and '_'. parse only calls this on a letter or '_', so a
		/// name never starts with a digit. Keyword checks are exact and case-sensitive: "if"
		/// becomes IF, but "If" becomes a VARIABLE_NAME.
		/// </summary>
		private static void getName(EcsTokenParseHelper parseHelper) {
			parseHelper.markIndex();
			parseHelper.markPosition();
			while(parseHelper.isValid()) {
				int i = parseHelper.getCurrentChar();
				//Validate current char
				if(((i >= 97)&&(i <= 122))||
					((i >= 65)&&(i <= 90))||
					((i >= 48)&&(i <= 57))||
					(i == 95)) {
					//Valid char '_' or 'a'-'z' or 'A'-'Z' or '0'-'9', go ahead
				} else {
					//Invalid, break here
					break;
				}
				parseHelper.nextColumn();
			}
			//Check if this is a keyword
			string s = parseHelper.getMarkedString();
			int line = parseHelper.getMarkedLine();
			int column = parseHelper.getMarkedColumn();
			EcsToken t;
			if("if".Equals(s)) {
				t = createByType(line, column, EcsTokenType.IF);
			} else if("else".Equals(s)) {
				t = createByType(line, column, EcsTokenType.ELSE);
			} else if("return".Equals(s)) {
				t = createByType(line, column, EcsTokenType.RETURN);
			} else if("boolean".Equals(s)) {
				t = createByType(line, column, EcsTokenType.VAR_BOOLEAN);
			} else if("int".Equals(s)) {
				t = createByType(line, column, EcsTokenType.VAR_INT);
			} else if("long".Equals(s)) {
				t = createByType(line, column, EcsTokenType.VAR_LONG);
			} else if("float".Equals(s)) {
				t = createByType(line, column, EcsTokenType.VAR_FLOAT);
			} else if("double".Equals(s)) {
				t = createByType(line, column, EcsTokenType.VAR_DOUBLE);
			} else if("new".Equals(s)) {
				t = createByType(line, column, EcsTokenType.NEW);
			} else if("true".Equals(s)) {
				t = createByType(line, column, EcsTokenType.CON_TRUE);
			} else if("false".Equals(s)) {
				t = createByType(line, column, EcsTokenType.CON_FALSE);
			} else if("for".Equals(s)) {
				t = createByType(line, column, EcsTokenType.FOR);
			} else if("while".Equals(s)) {
				t = createByType(line, column, EcsTokenType.WHILE);
			} else if("class".Equals(s)) {
				t = createByType(line, column, EcsTokenType.CLASS);
			} else if("extends".Equals(s)) {
				t = createByType(line, column, EcsTokenType.EXTENDS);
			} else if("instanceof".Equals(s)) {
				// instanceof is spelled like a name but is emitted as an infix operator token, not
				// a keyword type.
				t = createInfixOperator(line, column, EcsOperatorType.INSTANCE_OF);
			} else {
				t = createByNamedType(line, column, EcsTokenType.VARIABLE_NAME, s);
			}
			parseHelper.addToken(t);
		}

		/// <summary>
		/// Reads digits plus at most one '.', and keeps the text as written without converting it.
		/// For "1.2.3" the second '.' stops the loop, giving CON_FLOAT "1.2"; parse then makes a
		/// DOT token and a CON_INTEGER "3". "5." is CON_FLOAT "5.".
		/// </summary>
		private static void getNumber(EcsTokenParseHelper parseHelper) {
			parseHelper.markPosition();
			parseHelper.markIndex();
			// Acts only as a flag. Any value other than 0 means a dot was already taken and picks
			// CON_FLOAT below.
			int dotPos = 0; //0 == No Dot ('.')
			while(parseHelper.isValid()) {
				int i = parseHelper.getCurrentChar();
				//Validate current char
				if((i >= 48)&&(i <= 57)) {
					//Valid number '0'-'9', go ahead
				} else if(i == 46) {
					//Valid number or float '.' (could be end)
					if(dotPos != 0) {
						//There was a '.' already. This is end of the number
						break;
					} else {
						//Set the dot " POS"
						dotPos = 1; //1 == Dot ('.')!
					}
				} else {
					//Invalid, break here
					break;
				}
				parseHelper.nextColumn();
			}
			string @string = parseHelper.getMarkedString();
			EcsToken t;
			if(dotPos != 0) {
				t = createByNamedType(parseHelper.getMarkedLine(), parseHelper.getMarkedColumn(), EcsTokenType.CON_FLOAT, @string);
			} else {
				t = createByNamedType(parseHelper.getMarkedLine(), parseHelper.getMarkedColumn(), EcsTokenType.CON_INTEGER, @string);
			}
			parseHelper.addToken(t);
		}

		/// <summary>
		/// Folds a whole run of spaces and tabs into one SPACE token at the run's start, with no
		/// name.
		/// </summary>
		private static void getSpace(EcsTokenParseHelper parseHelper) {
			parseHelper.markPosition();
			while(parseHelper.isValid()) {
				int i = parseHelper.getCurrentChar();
				//Validate current char
				if((i == 32)||(i == 9)) {
					//Valid char ' ' or '\t', go ahead
				} else {
					//Invalid, break here
					break;
				}
				parseHelper.nextColumn();
			}
			//Currently don't treat the Space/Tab well
			EcsToken token = createByType(parseHelper.getMarkedLine(), parseHelper.getMarkedColumn(), EcsTokenType.SPACE);
			parseHelper.addToken(token);
		}

		/// <summary>
		/// The token's position is marked on the opening quote, and the text starts one column
		/// later. Only the same quote character ends the string, so "it's" keeps its apostrophe.
		/// </summary>
		private static void getString(EcsTokenParseHelper parseHelper, char type) {
			int c = type;
			parseHelper.markPosition();
			parseHelper.nextColumn();
			parseHelper.markIndex();

			// The buffer comes from the factory with room for 256 chars and is paired with
			// resolveAndRelease below, which turns it into the token's text.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder buffer = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EcsToken).TypeHandle), 256);
			bool quote = false;
			while(parseHelper.isValid()) {
				int i = parseHelper.getCurrentChar();
				// A backslash is not stored. It makes the next character literal, so 'a\'b' yields
				// a'b and "\\" yields one backslash.
				if((i == '\\')&&(!quote)) {
					quote = true;
				} else if((i == c)&&(!quote)) {
					break;
				} else {
					//Valid string char ' ' or another char, store it
					buffer.append((char)i);
					quote = false;
				}
				parseHelper.nextColumn();
			}

			string @string = buffer.resolveAndRelease();
			EcsToken token = createByNamedType(parseHelper.getMarkedLine(), parseHelper.getMarkedColumn(), EcsTokenType.CON_STRING, @string);
			parseHelper.addToken(token);
			// Steps over the closing quote so parse resumes after the string.
			parseHelper.nextColumn();
		}

		/// <summary>
		/// Collects a run of punctuation up to a letter, digit, '_', whitespace or quote, then splits it
		/// into single tokens.
		/// </summary>
		private static void getSymbol(EcsTokenParseHelper parseHelper) {
			parseHelper.markPosition();
			parseHelper.markIndex();
			while(parseHelper.isValid()) {
				int i = parseHelper.getCurrentChar();
				//Validate current char
				if((((i >= 97)&&(i <= 122))|| //'a'-'z'
					((i >= 65)&&(i <= 90))|| //'A'-'Z'
					((i >= 48)&&(i <= 57))|| //'0'-'9'
					(i == 32)|| //' '
					(i == 10)|| //'\n'
					(i == 13)|| //'\r'
					(i == 9)|| //'\t'
					(i == 95)|| //'_'
					(i == 34)
					)) {
					//Break, invalid symbol, or part of syntax
					break;
				}
				// The single quote is stopped here, and the double quote in the list above,
				// because parse sends both to getString.
				if(i == 39) {
					//Break, this could be start of a string
					break;
				}
				parseHelper.nextColumn();
			}
			// Every token split from this run gets the run's start line and column; "==(" yields
			// EQUAL and OPEN_ROUND_BRACKET at the same position.
			getSubSymbol(parseHelper.getMarkedLine(), parseHelper.getMarkedColumn(), parseHelper, parseHelper.getMarkedString());
		}

		/// <summary>
		/// Scans the run one character at a time with one character of lookahead in p, which is 0
		/// at the last character. A two-character operator moves i past its second character. So
		/// "&gt;=" is GREATER_EQUAL, "=&gt;" is ASSIGN then GREATER, and "+++" is INCREMENT then
		/// PLUS.
		/// </summary>
		private static void getSubSymbol(int line, int column, EcsTokenParseHelper parseHelper, string s) {
			char[] carray = s.ToCharArray();
			for(int i = 0; i < carray.Length; i ++) {
				int v = carray[i];
				//Get peek value
				int p = 0; //0 == No peek
				if(i + 1 < carray.Length) {
					p = carray[i+1]; //Store peek
				}
				//Validate current char
				EcsToken t;
				if(v == ';') {
					t = createByType(line, column, EcsTokenType.SEMICOLON);
					parseHelper.addToken(t);
				} else if(v == ',') {
					t = createByType(line, column, EcsTokenType.COLON);
					parseHelper.addToken(t);
				} else if(v == '(') {
					t = createByType(line, column, EcsTokenType.OPEN_ROUND_BRACKET);
					parseHelper.addToken(t);
				} else if(v == ')') {
					t = createByType(line, column, EcsTokenType.CLOSE_ROUND_BRACKET);
					parseHelper.addToken(t);
				} else if(v == '[') {
					t = createByType(line, column, EcsTokenType.OPEN_SQUARE_BRACKET);
					parseHelper.addToken(t);
				} else if(v == ']') {
					t = createByType(line, column, EcsTokenType.CLOSE_SQUARE_BRACKET);
					parseHelper.addToken(t);
				} else if(v == '{') {
					t = createByType(line, column, EcsTokenType.OPEN_BLOCK_BRACKET);
					parseHelper.addToken(t);
				} else if(v == '}') {
					t = createByType(line, column, EcsTokenType.CLOSE_BLOCK_BRACKET);
					parseHelper.addToken(t);
				} else if(v == '.') {
					t = createByType(line, column, EcsTokenType.DOT);
					parseHelper.addToken(t);
				} else if(v == '*') {
					t = createInfixOperator(line, column, EcsOperatorType.MULT);
					parseHelper.addToken(t);
				} else if(v == '/') {
					t = createInfixOperator(line, column, EcsOperatorType.DIV);
					parseHelper.addToken(t);
				} else if(v == '&') {
					if(p == '&') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.BOOLEAN_AND);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.BINARY_AND);
						parseHelper.addToken(t);
					}
				} else if(v == '|') {
					if(p == '|') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.BOOLEAN_OR);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.BINARY_OR);
						parseHelper.addToken(t);
					}
				} else if(v == '>') {
					if(p == '=') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.GREATER_EQUAL);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.GREATER);
						parseHelper.addToken(t);
					}
				} else if(v == '<') {
					if(p == '=') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.SMALLER_EQUAL);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.SMALLER);
						parseHelper.addToken(t);
					}
				} else if(v == '=') {
					if(p == '=') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.EQUAL);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.ASSIGN);
						parseHelper.addToken(t);
					}
				} else if(v == '!') {
					// A lone '!' becomes BINARY_NEGATE, and "!=" becomes NOT_EQUAL.
					if(p == '=') {
						//Forward
						i ++;
						t = createInfixOperator(line, column, EcsOperatorType.NOT_EQUAL);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.BINARY_NEGATE);
						parseHelper.addToken(t);
					}
				} else if(v == '+') {
					if(p == '+') {
						//Forward
						i ++;
						// Only ++ and -- are made as single operators; every other operator symbol
						// here is infix.
						t = createSingleOperator(line, column, EcsOperatorType.INCREMENT);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.PLUS);
						parseHelper.addToken(t);
					}
				} else if(v == '-') {
					if(p == '-') {
						//Forward
						i ++;
						t = createSingleOperator(line, column, EcsOperatorType.DECREMENT);
						parseHelper.addToken(t);
					} else {
						t = createInfixOperator(line, column, EcsOperatorType.MINUS);
						parseHelper.addToken(t);
					}
				} else {
					// Characters with no meaning of their own, such as '%', are kept as
					// one-character SYMBOL tokens.
					t = createByNamedType(line, column, EcsTokenType.SYMBOL, "" + (char) v);
					parseHelper.addToken(t);
				}
			}
		}

		/// <summary>
		/// Replaces the text that getName and ToString report; null makes them fall back to the
		/// token type.
		/// </summary>
		public virtual void setName(string token) {
			m_name = token;
		}

		public virtual void setTokenType(EcsTokenType tokenType) {
			m_tokenType = tokenType;
		}

		/// <summary>
		/// Each branch moves past at least one character, so the loop ends. getSymbol stops at
		/// exactly the characters handled by the earlier branches, so it always takes the character
		/// it was called on. A '\n' moves the helper to the next line; a '\r' is skipped without a
		/// token.
		/// </summary>
		public static EcsToken[] parse(string script) {
			EcsTokenParseHelper parseHelper = new EcsTokenParseHelper(script);
			while(parseHelper.isValid()) {
				int c = parseHelper.getCurrentChar();
				//Currently don't treat the Space/Tab well
				if(c == 10) { //'\n'
					parseHelper.nextLine();
				} else if(c == 13) { //'\r'
					parseHelper.next();
				} else if(((c >= 97)&&(c <= 122))|| //'a' to 'z'
					((c >= 65)&&(c <= 90))|| //'A' to 'Z'
					(c == 95)            //'_'
					) {
					EcsToken.getName(parseHelper);
				} else if((c >= 48)&&(c <= 57)) {
					EcsToken.getNumber(parseHelper);
				} else if((c == 32)||(c == 9)) {
					EcsToken.getSpace(parseHelper);
				} else if((c == 34)||(c == 39)) {
					EcsToken.getString(parseHelper, (char) c);
				} else {
					EcsToken.getSymbol(parseHelper);
				}
			}
			return parseHelper.getTokens();
		}

		/// <summary>
		/// No name is stored, so getName reports the token type's name.
		/// </summary>
		private static EcsToken createByType(int line, int column, EcsTokenType type) {
			return new EcsToken(line, column, type, null, null);
		}

		private static EcsToken createInfixOperator(int line, int column, EcsOperatorType type) {
			// The operator's name doubles as the token name, and the operator type is kept for
			// getOperatorType.
			return new EcsToken(line, column, EcsTokenType.INFIX_OPERATOR, type.getName(), type);
		}

		private static EcsToken createByNamedType(int line, int column, EcsTokenType type, string @string) {
			return new EcsToken(line, column, type, @string, null);
		}

		private static EcsToken createSingleOperator(int line, int column, EcsOperatorType type) {
			return new EcsToken(line, column, EcsTokenType.SINGLE_OPERATOR, type.getName(), type);
		}

		/// <summary>
		/// Private, so tokens are only made through the create methods above.
		/// </summary>
		private EcsToken(int line, int column, EcsTokenType tokenType, string token, EcsOperatorType @operator) {
			m_line = line;
			m_column = column;
			m_tokenType = tokenType;
			m_name = token;
			m_operatorType = @operator;
		}

		public virtual EcsTokenType getTokenType() {
			return m_tokenType;
		}

		/// <summary>
		/// Line and column are fixed at creation, and the type and name can change through the
		/// setters.
		/// </summary>
		private readonly int m_line;
		private readonly int m_column;
		private EcsTokenType m_tokenType;
		private string m_name;
		/// <summary>
		/// Stays null except for tokens made by createInfixOperator and createSingleOperator.
		/// </summary>
		private readonly EcsOperatorType m_operatorType;
	}
}
