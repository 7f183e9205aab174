/*
 * Serializable token of the formula parser that carries a kind, image text, value, begin line and
 * begin column. getNext links each token to the following one, so tokens form a chain.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
	[Implements(new string[] { "java.io.Serializable" })]
	public interface IFormularParserToken : global::java.io.Serializable
	{
		object getValue();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormularParserToken getNext();

		int getKind();

		string getImage();

		int getBeginLine();

		int getBeginColumn();
	}
}
