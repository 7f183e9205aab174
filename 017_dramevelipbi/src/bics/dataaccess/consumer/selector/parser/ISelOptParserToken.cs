/*
 * Describes a parser token with an int kind, an image string, and its start line and column.
 * getNext links it to the next token.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    public interface ISelOptParserToken
    {
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParserToken getNext();

        int getKind();

        string getImage();

        int getBeginLine();

        int getBeginColumn();
    }
}
