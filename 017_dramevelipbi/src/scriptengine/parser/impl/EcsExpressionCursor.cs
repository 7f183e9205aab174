/*
 * Holds a parsed sequence of expressions and operators as one list in insertion order, and lets a
 * consumer walk it from the front. Producers append with addExpression and addOperator. A reader
 * checks isValid, reads the head with getExpression or getOperator according to what it expects
 * there, then drops it with removeCurrent, so the list shrinks as it is consumed.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.util.builder.bi;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.scriptengine.parser.impl
{
    [Modifiers(Modifiers.Super)]
    internal sealed class EcsExpressionCursor : Object
    {
        [Signature("Ljava/util/List<Ljava/lang/Object;>;")] [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List m_elements;

        [Modifiers(Modifiers.Private | Modifiers.Final)] [ConstantValue(0)]
        private int m_index;

        [LineNumberTable(
            new byte[]
                {
                    159, 158, (byte)200, (byte)235, 69, (byte)231, 55
                })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EcsExpressionCursor()
        {
            this.m_elements = (List)new ArrayList();
            this.m_index = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    159, 175, 109
                })]
        public void addExpression(IEcsExpression expression)
        {
            m_elements.add((object)expression);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    159, 184, 109
                })]
        public void addOperator(EcsOperatorType operatorType)
        {
            m_elements.add((object)operatorType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(51)]
        public bool isValid()
        {
            // Valid means at least one element remains. On an empty cursor the head accessors and
            // removeCurrent throw, since they index position 0.
            if (0 < m_elements.size())
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(60)]
        public IEcsExpression getExpression()
        {
            // The head is cast without a check, so calling this when the head is an operator
            // throws InvalidCastException. getOperator follows the same rule the other way round.
            return (IEcsExpression)m_elements.get(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(69)]
        public EcsOperatorType getOperator()
        {
            return (EcsOperatorType)m_elements.get(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    26, 109
                })]
        public void removeCurrent()
        {
            // Removing the head shifts every later element one place forward, so the next element
            // becomes position 0.
            m_elements.remove(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
            new byte[]
                {
                    31, 144, 103, 120, 12, (byte)242, 69
                })]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            BiStringBuilder biStringBuilder =
                BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(EcsExpressionCursor)
                                                                                        .TypeHandle));
            // Each element's text is followed by one space, so an expression, an operator and
            // another expression print as "<a> <op> <b> ", with a trailing space. An empty cursor
            // gives an empty string.
            for (int index = 0; index < m_elements.size(); ++index)
            {
                biStringBuilder.append(m_elements.get(index).ToString());
                biStringBuilder.append(" ");
            }
            return biStringBuilder.resolveAndRelease();
        }
    }
}
