/*
 * Stores parameters densely, so each parameter's index is its position in a list. set keeps that
 * form where it can: it replaces an existing slot, appends at the end, or removes the last slot
 * when given null. In any other case it passes this entry and a new SparseParameterListEntry to
 * Parameter.copyEntries, calls set on the result, and returns that entry. Callers must therefore
 * keep the entry that set returns.
 */
using System.Collections.Generic;
using dramevel.ip.bi.@base.parameter.impl;
using dramevel.ip.bi.bics.persistence.views.impl;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.parameter.impl
{
    [Implements(new string[] { "dramevel.ip.bi.base.parameter.IParamterListEntry" })]
    public class CompactParameterListEntry : java.lang.Object, IParamterListEntry
    {
        //
        // ctors
        //
        [LineNumberTable(new byte[] {
            159, 156, 8, 171
        })]
        public CompactParameterListEntry()
        {
            this.parameters = new ArrayList();
        }

        //
        // methods
        //
        [LineNumberTable(new byte[] {
            159, 161, 102, 115, 109, 130, 117, 113,
            110, 98, 113, 109, 130
        })]
        public virtual IParamterListEntry set(IParameter parameter, int index)
        {
            if (parameter == null)
            {
                // Clearing the last slot only shrinks the list. For example, with size 3 and index
                // 2, the list becomes size 2 and no gap appears.
                if (index == parameters.size() - 1)
                {
                    parameters.remove(index);
                    return this;
                }
                // Clearing any other slot, such as index 0 of 3, would leave a gap that the dense
                // form cannot hold, so the sparse entry takes over.
                return Parameter.copyEntries(this, new SparseParameterListEntry()).set(parameter, index);
            }
            else
            {
                if (index < parameters.size())
                {
                    parameters.set(index, parameter);
                    return this;
                }
                if (index == parameters.size())
                {
                    parameters.add(parameter);
                    return this;
                }
                // An index past the end, such as 5 when the size is 2, would also leave gaps.
                return Parameter.copyEntries(this, new SparseParameterListEntry()).set(parameter, index);
            }
        }


        [LineNumberTable(new byte[] {
            159, 180, 113, 103, 36, 178
        })]
        public virtual int[] getIndexes()
        {
            int[] array = new int[parameters.size()];
            for (int index = 0; index < parameters.size(); index++)
            {
                // Indexes are always contiguous, so size 3 yields {0, 1, 2}.
                array[index] = index;
            }
            return array;
        }


        [LineNumberTable(new byte[] {
            159, 189, 113, 146
        })]
        public virtual IParameter get(int index)
        {
            if (index < parameters.size())
            {
                return (IParameter)parameters.get(index);
            }
            // An index at or past the end reads as unset rather than failing.
            return null;
        }

        [Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]


        public virtual Collection getParameters()
        {
            // Returns the backing list itself, so changes made through it alter this entry.
            return parameters;
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]


        private List parameters;
    }
}
