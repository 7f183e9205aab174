/*
 * Maps the node kinds of the formula calculator's parse tree to display names. Each JJT constant
 * is an index into jjtNodeName, and both are mirrored in __Fields.
 */
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser {
    public interface CalculatorTreeConstants {
        
        /// <summary>
        /// The order must match the constants below. For example, JJTQVFORMULAOPERATORNODE is 2 and
        /// jjtNodeName[2] is QvFormulaOperatorNode. Reordering either side breaks name lookup by
        /// node id.
        /// </summary>
        public static readonly string[] jjtNodeName = { "QvFormulaNode", "void", "QvFormulaOperatorNode", "QvCharacteristicMemberNode", "QvFormulaConstantNode" };
        
        /// <summary>
        /// The ids run from 0 to 4 with no gaps, one for each entry in jjtNodeName.
        /// </summary>
        public const int JJTQVFORMULANODE = 0;
        
        public const int JJTVOID = 1;
        
        public const int JJTQVFORMULAOPERATORNODE = 2;
        
        public const int JJTQVCHARACTERISTICMEMBERNODE = 3;
        
        public const int JJTQVFORMULACONSTANTNODE = 4;
        
        [HideFromJava()]
        public sealed class __Fields {
            public const int JJTQVFORMULANODE = 0;
            
            public const int JJTVOID = 1;
            
            public const int JJTQVFORMULAOPERATORNODE = 2;
            
            public const int JJTQVCHARACTERISTICMEMBERNODE = 3;
            
            public const int JJTQVFORMULACONSTANTNODE = 4;
            
            public static readonly string[] jjtNodeName;
            
            private __Fields() {
            }
            
            static __Fields() {
                // The array is copied by reference, so __Fields.jjtNodeName and the interface
                // field share one mutable array.
                jjtNodeName = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser.CalculatorTreeConstants.jjtNodeName;
            }
        }
    }
}
