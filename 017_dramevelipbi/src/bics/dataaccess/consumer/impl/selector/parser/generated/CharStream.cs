/*
 * Declares the character source contract a parser reads from: single characters, token start,
 * begin and end positions, backup and token text.
 */
using IKVM.Attributes;
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated
{
	using IOException = java.io.IOException;
	
	public interface CharStream
	{
		[Throws("java.io.IOException")]
		char readChar();
		/// <summary>
		/// getColumn and getLine carry the Obsolete attribute; the begin and end position methods
		/// do not.
		/// </summary>
		[System.Obsolete] // [Deprecated] in Java
		int getColumn();
		[System.Obsolete] // [Deprecated] in Java
		int getLine();
		int getEndColumn();
		int getEndLine();
		int getBeginColumn();
		int getBeginLine();
		void backup(int i);
		[Throws("java.io.IOException")]
		char BeginToken();
		string GetImage();
		char[] GetSuffix(int i);
		void Done();
	}
}
