/*
 * Orders processor variables by their screen order, so that sorting puts them in ascending display
 * position. Each argument is cast to `INAVariable`, so variables of any other type fail with a
 * cast exception.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
    [Implements(new string[] {"java.util.Comparator"})]
    [Signature("Ljava/lang/Object;Ljava/util/Comparator<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
    [Modifiers(Modifiers.Super)]
    internal sealed class INAVariableComparator : java.lang.Object, global::java.util.Comparator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(7)]
        internal INAVariableComparator()
            {
        }

        [LineNumberTable(11)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int compare(dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable a, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable b)
            {
          return ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariable) a).getScreenOrder() - ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariable) b).getScreenOrder();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public int compare(object a, object b)
            {
          return this.compare((dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) a, (dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) b);
        }
    }
}
