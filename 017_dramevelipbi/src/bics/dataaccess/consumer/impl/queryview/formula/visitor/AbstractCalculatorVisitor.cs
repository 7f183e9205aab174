/*
 * Provides a base for formula visitors. Its visit overloads, one per parser node kind, all return
 * null, and isFormulaCorrect reports false, until a subclass overrides them. Subclasses must
 * supply the formula getter and setter, setup with a characteristic, and reset.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.visitor
{
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor" })]
    public abstract class AbstractCalculatorVisitor : Object, ICalculatorVisitor
    {
        [IKVM.Attributes.LineNumberTable(16)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractCalculatorVisitor()
        {
        }

        [IKVM.Attributes.HideFromReflection]
        public abstract void setFormula(IQvFormula formula);

        [IKVM.Attributes.HideFromReflection]
        public abstract IQvFormula getFormula();

        [IKVM.Attributes.HideFromReflection]
        public abstract void setup(IQvCharacteristic qvc);

        [IKVM.Attributes.HideFromReflection]
        public abstract void reset();

        // The overload is picked by the node's declared type at the call site. A node held as
        // IFormulaParserNode reaches this method even when its actual kind is more specific.
        public virtual object visit(IFormulaParserNode node, object data)
        {
            return null;
        }

        public virtual object visit(IFormulaParserNodeFormula node, object data)
        {
            return null;
        }

        public virtual object visit(IFormulaParserNodeOperator node, object data)
        {
            return null;
        }

        public virtual object visit(IFormulaParserNodeMember node, object data)
        {
            return null;
        }

        public virtual object visit(IFormulaParserNodeConstant node, object data)
        {
            return null;
        }

        // Reports false by default, so a subclass that never overrides it treats every formula as
        // incorrect.
        public virtual bool isFormulaCorrect()
        {
            return false;
        }
    }
}
