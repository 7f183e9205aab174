/*
 * Declares the character source a formula parser reads from. setup takes the formula text,
 * readChar and BeginToken deliver characters, and backup steps back. GetImage and GetSuffix return
 * token text, and the begin and end getters give line and column positions.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser
{
    using System;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.service.objectfactory;
    using global::java.io;
    using IKVM.Attributes;
    
    
    public interface IFormulaParserCharStream
    {
        
        /// <summary>
        /// Instances come from this factory, keyed by BICS and FORMULA_PARSER_CHAR_STREAM, rather
        /// than from a constructor.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/b" +
            "ics/dataaccess/consumer/queryview/formula/parser/IFormulaParserCharStream;>;")]
        static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "FORMULA_PARSER_CHAR_STREAM");

        void setup(string s);

        [Throws(new string[] {
                    "java.io.IOException"})]
        char readChar();

        string GetImage();

        int getBeginLine();

        int getBeginColumn();

        int getEndLine();

        int getEndColumn();

        [Throws(new string[] {
                    "java.io.IOException"})]
        char BeginToken();

        void backup(int i);

        /// <summary>
        /// This getter is obsolete; the begin and end line and column getters give the position
        /// instead.
        /// </summary>
        [System.Obsolete]
        int getColumn();

        [System.Obsolete]
        int getLine();

        char[] GetSuffix(int i);

        void Done();
        
        [HideFromJava]
        public sealed class __Fields
        {

            /// <summary>
            /// This points at the interface field, so both names share one factory instance.
            /// </summary>
            public static readonly CustomObjectFactory FACTORY = global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserCharStream.FACTORY;
            private __Fields()
            {
            }
        }
    }
}
