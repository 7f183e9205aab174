/*
 * A parse-tree node for a query-view formula that can be built from an id alone or from a
 * Calculator and an id. When visited, it passes itself to the visitor as an
 * IFormulaParserNodeFormula.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
    
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    #pragma warning disable 1591
    
    public class ASTQvFormulaNode : SimpleNode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeFormula
    {
        [LineNumberTable(new byte[] {
            159, 152, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ASTQvFormulaNode(int id) : base(id)
        {
        }
        
        [LineNumberTable(new byte[] {
            159, 156, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ASTQvFormulaNode(Calculator p, int id) : base(p, id)
        {
        }
        
        [LineNumberTable(20)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object jjtAccept(ICalculatorVisitor visitor, object data)
        {
            // The cast makes overload resolution choose the visit that takes
            // IFormulaParserNodeFormula, so the formula-specific handling runs; data goes through
            // unchanged and the visitor's result is returned as is.
            return visitor.visit((IFormulaParserNodeFormula) this, data);
        }
    }
}
