/*
 * Declares the formula calculator parser, which callers obtain through FACTORY, registered under
 * BICS and FORMULA_PARSER_CALCULATOR. A caller supplies an IFormulaParserCharStream with setup or
 * reInit. start then returns the root IFormulaParserNode of the parsed formula.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser {
    public interface ICalculator {
        
        [Signature("Lcom/sap/ip/bi/base/service/objectfactory/CustomObjectFactory<Lcom/sap/ip/bi/b" +
            "ics/dataaccess/consumer/queryview/formula/parser/ICalculator;>;")]
        public static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "FORMULA_PARSER_CALCULATOR");
        
        /// <summary>
        /// The Throws attribute exposes ParseException to Java callers as a checked exception of
        /// start. C# does not enforce it, so callers must catch it themselves.
        /// </summary>
        [Throws(new string[] {
                "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions.P" +
                    "arseException"})]
        IFormulaParserNode start();
        
        void setup(IFormulaParserCharStream ifpcs);
        
        /// <summary>
        /// Takes the same stream type as setup. An instance from the factory can therefore be
        /// pointed at a new input.
        /// </summary>
        void reInit(IFormulaParserCharStream ifpcs);
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly CustomObjectFactory FACTORY;
            
            private __Fields() {
            }
            
            static __Fields() {
                FACTORY = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculator.FACTORY;
            }
        }
    }
}
