/*
 * Holds one SelOpt line: an operator as SelOptOperator, a sign as SelOptSign, low and high
 * strings, and a flag for ignoring hashes when escaping. Each of these has a getter and a setter,
 * while the input string has only a getter.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
    public interface ISelOptLine
    {
        void setIgnoreHashWhenEscaping(bool b);

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator getOperator();

        void setOperator(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator soo);

        string getHigh();

        string getLow();

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign getSign();

        void setSign(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign sos);

        void setLow(string s);

        void setHigh(string s);

        string getInputString();

        bool getIgnoreHashWhenEscaping();
    }
}
