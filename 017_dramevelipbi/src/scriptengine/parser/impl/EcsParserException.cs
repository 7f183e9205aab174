/*
 * Reports a script parse error at a position, prefixing the message with the line and column and
 * keeping both numbers for getLine and getColumn.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using System.Runtime.CompilerServices;
	
	
	public class EcsParserException : java.lang.RuntimeException
	{
		private int m_column;
		
		private int m_line;
		
		private const long serialVersionUID = -2385794710673591832L;
		
		public EcsParserException(int line, int column, string s) : this(new java.lang.StringBuilder("Line ").append(line).append(" Column ").append(column).append(": ").append(s).ToString())
		{
			m_column = column;
			m_line = line;
		}
		
		private EcsParserException(string message) : base(message)
		{
		}
		
		/// <summary>
		/// Takes the position from the token and passes it to the line-and-column constructor.
		/// </summary>
		public EcsParserException(EcsToken currentToken, string s) : this(currentToken.getLine(), currentToken.getColumn(), s)
		{
		}
		
		public virtual int getLine()
		{
			return m_line;
		}
		
		public virtual int getColumn()
		{
			return m_column;
		}
	}
}
