/*
 * Abstract base for formula elements that are also EventSource objects and implement
 * IProviderQvFormulaElement. It holds no state of its own. Each concrete subclass supplies
 * getType, which gives its FormulaElementType. It also supplies addDefinition, which receives an
 * IRfcTable and an int i and is reachable only from subclasses and code in the same assembly.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;

using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaElement" })]
    public abstract class ProviderQvFormulaElement : EventSource, IProviderQvFormulaElement
    {
        protected internal abstract void addDefinition(IRfcTable irt, int i);

        [LineNumberTable((ushort)11), MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderQvFormulaElement()
        {
        }

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType();
    }

}
