/*
 * Defines a fixed tree of token types for a script parser, each with a text and an optional
 * parent. Name branches into Keyword and Identifier, constants and variable types sit below those,
 * and punctuation sits under the separate Symbol root. isTypeOf walks up the parent chain, so a
 * caller can test a token against a broad category; for example, CON_TRUE counts as CONSTANT.
 * Instances are created only in the static constructor. Its order matters because each parent
 * property must be assigned before a child is built from it.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	public class EcsTokenType : java.lang.Object
	{
		/// <summary>
		/// Every token type is a static property with a private setter, assigned once in the static
		/// constructor.
		/// </summary>
		public static EcsTokenType SPACE { get; private set; }
		public static EcsTokenType CON_TRUE { get; private set; }
		public static EcsTokenType CON_FALSE { get; private set; }
		public static EcsTokenType CON_INTEGER { get; private set; }
		public static EcsTokenType CON_FLOAT { get; private set; }
		public static EcsTokenType CON_STRING { get; private set; }
		public static EcsTokenType INFIX_OPERATOR { get; private set; }
		public static EcsTokenType SINGLE_OPERATOR { get; private set; }
		public static EcsTokenType IF { get; private set; }
		public static EcsTokenType ELSE { get; private set; }
		public static EcsTokenType RETURN { get; private set; }
		public static EcsTokenType VAR_BOOLEAN { get; private set; }
		public static EcsTokenType VAR_INT { get; private set; }
		public static EcsTokenType VAR_LONG { get; private set; }
		public static EcsTokenType VAR_FLOAT { get; private set; }
		public static EcsTokenType VAR_DOUBLE { get; private set; }
		public static EcsTokenType NEW { get; private set; }
		public static EcsTokenType FOR { get; private set; }
		public static EcsTokenType WHILE { get; private set; }
		public static EcsTokenType CLASS { get; private set; }
		public static EcsTokenType EXTENDS { get; private set; }
		public static EcsTokenType VARIABLE_NAME { get; private set; }
		public static EcsTokenType SEMICOLON { get; private set; }
		public static EcsTokenType COLON { get; private set; }
		public static EcsTokenType OPEN_ROUND_BRACKET { get; private set; }
		public static EcsTokenType CLOSE_ROUND_BRACKET { get; private set; }
		public static EcsTokenType OPEN_SQUARE_BRACKET { get; private set; }
		public static EcsTokenType CLOSE_SQUARE_BRACKET { get; private set; }
		public static EcsTokenType OPEN_BLOCK_BRACKET { get; private set; }
		public static EcsTokenType CLOSE_BLOCK_BRACKET { get; private set; }
		public static EcsTokenType DOT { get; private set; }
		public static EcsTokenType SYMBOL { get; private set; }
		public static EcsTokenType NAME { get; private set; }
		public static EcsTokenType KEYWORD { get; private set; }
		public static EcsTokenType IDENTIFIER { get; private set; }
		public static EcsTokenType CONSTANT { get; private set; }
		public static EcsTokenType CON_BOOLEAN { get; private set; }
		public static EcsTokenType VAR { get; private set; }
		public static EcsTokenType OPERATOR { get; private set; }
		
		/// <summary>
		/// The text returned by both getName and ToString. For punctuation it is the literal
		/// character.
		/// </summary>
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string m_constant;
		
		/// <summary>
		/// Null for the roots SPACE, NAME and SYMBOL. Every other type points to its enclosing
		/// category.
		/// </summary>
		private EcsTokenType m_parent;
		
		public virtual string getName()
		{
			return m_constant;
		}
		
		[NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return m_constant;
		}
		
		/// <summary>
		/// Each parent appears above its children. If a child were built before its parent was
		/// assigned, it would store a null parent and isTypeOf would stop early.
		/// </summary>
		[SourceFile("EcsTokenType.java")]
		static EcsTokenType()
		{
			
			// SPACE has no parent, so it matches only itself.
			SPACE = new EcsTokenType("Space");
			NAME = new EcsTokenType("Name");
			KEYWORD = new EcsTokenType("Keyword", NAME);
			IDENTIFIER = new EcsTokenType("Identifier", NAME);
			VARIABLE_NAME = new EcsTokenType("Variable", IDENTIFIER);
			CONSTANT = new EcsTokenType("Constant", IDENTIFIER);
			CON_STRING = new EcsTokenType("String", CONSTANT);
			CON_INTEGER = new EcsTokenType("Integer", CONSTANT);
			CON_FLOAT = new EcsTokenType("Float", CONSTANT);
			CON_BOOLEAN = new EcsTokenType("Boolean", CONSTANT);
			CON_TRUE = new EcsTokenType("true", CON_BOOLEAN);
			CON_FALSE = new EcsTokenType("false", CON_BOOLEAN);
			VAR = new EcsTokenType("var", KEYWORD);
			VAR_BOOLEAN = new EcsTokenType("boolean", VAR);
			VAR_INT = new EcsTokenType("int", VAR);
			VAR_LONG = new EcsTokenType("long", VAR);
			VAR_DOUBLE = new EcsTokenType("double", VAR);
			VAR_FLOAT = new EcsTokenType("float", VAR);
			NEW = new EcsTokenType("new", KEYWORD);
			IF = new EcsTokenType("if", KEYWORD);
			ELSE = new EcsTokenType("else", KEYWORD);
			FOR = new EcsTokenType("for", KEYWORD);
			WHILE = new EcsTokenType("while", KEYWORD);
			// OPERATOR sits under KEYWORD, so both operator kinds also count as KEYWORD and NAME.
			OPERATOR = new EcsTokenType("Operator", KEYWORD);
			SINGLE_OPERATOR = new EcsTokenType("SingleOperator", OPERATOR);
			INFIX_OPERATOR = new EcsTokenType("InfixOperator", OPERATOR);
			// SYMBOL is a root, so no punctuation type counts as a NAME.
			SYMBOL = new EcsTokenType("Symbol");
			SEMICOLON = new EcsTokenType(";", SYMBOL);
			COLON = new EcsTokenType(",", SYMBOL);
			OPEN_ROUND_BRACKET = new EcsTokenType("(", SYMBOL);
			CLOSE_ROUND_BRACKET = new EcsTokenType(")", SYMBOL);
			OPEN_BLOCK_BRACKET = new EcsTokenType("{", SYMBOL);
			CLOSE_BLOCK_BRACKET = new EcsTokenType("}", SYMBOL);
			OPEN_SQUARE_BRACKET = new EcsTokenType("[", SYMBOL);
			CLOSE_SQUARE_BRACKET = new EcsTokenType("]", SYMBOL);
			DOT = new EcsTokenType(".", SYMBOL);
			RETURN = new EcsTokenType("return", KEYWORD);
			CLASS = new EcsTokenType("class", KEYWORD);
			EXTENDS = new EcsTokenType("extends", KEYWORD);
		}
		
		[LineNumberTable(new byte[] {160, 100, 104, 103})]
		private EcsTokenType(string constant)
		{
			m_constant = constant;
		}
		
		[LineNumberTable(new byte[] {160, 104, 104, 103, 103})]
		private EcsTokenType(string constant, EcsTokenType parent)
		{
			m_constant = constant;
			m_parent = parent;
		}
		
		/// <summary>
		/// Climbs the parent chain recursively. CON_TRUE.isTypeOf(IDENTIFIER) goes CON_TRUE,
		/// CON_BOOLEAN, CONSTANT, IDENTIFIER and returns true. CON_TRUE.isTypeOf(KEYWORD) climbs to
		/// NAME, which has no parent, and returns false. A null argument returns false.
		/// </summary>
		[LineNumberTable(new byte[] {160, 135, 103, 98, 107, 143})]
		public virtual bool isTypeOf(EcsTokenType scriptTokenType)
		{
			// Compares references, which works because each type exists only once as a static
			// instance.
			if ((object)scriptTokenType == this)
			{
				return true;
			}
			return m_parent != null && m_parent.isTypeOf(scriptTokenType);
		}
	}
}
