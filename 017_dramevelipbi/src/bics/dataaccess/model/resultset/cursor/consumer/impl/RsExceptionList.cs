/*
 * Tracks, for each query-view exception, a bit mask saying whether the exception applies to the
 * tuples checked so far, and hands out the exceptions whose mask is complete. Each ExceptionEntry
 * wraps one QvException and starts with all three validity bits set. checkExceptions takes an axis
 * tuple. It sets or clears the structure bit from checkStructureContextForTupleElement. When the
 * exception has a characteristic context, it also sets or clears the rows or columns bit, chosen
 * by the tuple's axis, from checkCharacteristicContextForTupleElement. Bits persist across calls,
 * so row and column results from separate tuples combine, and getValidExceptions returns the
 * exceptions that carry all three bits.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    [global::IKVM.Attributes.Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/imp" +
        "l/RsExceptionList$ExceptionEntry;>;")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
    internal sealed class RsExceptionList : global::java.util.ArrayList
    {
        /// <summary>
        /// Supplies the structures whose contexts are read in checkStructureContextForTupleElement.
        /// It is set once, in the constructor.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView;
        private const long serialVersionUID = 1L;
        /// <summary>
        /// Validity bits of an ExceptionEntry: 2 for the structure context, 4 for the row
        /// characteristic context and 8 for the column characteristic context.
        /// </summary>
        private const int EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT = 2;
        private const int EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_ROWS = 4;
        private const int EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_COLUMNS = 8;
        /// <summary>
        /// All three bits together, 8 | 4 | 2 = 14. An entry counts as valid only when its mask
        /// equals exactly this value.
        /// </summary>
        private const int EXCEPTION_VALID = EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_COLUMNS | EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_ROWS | EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT;
        
        /// <summary>
        /// Starts empty, with its initial capacity set to the number of exceptions the query view
        /// holds, so one entry per exception fits without regrowth. getExceptions is cast to
        /// ModifiableList to read that count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 183, 115, 103
        })]
        internal RsExceptionList(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView) : 
                base(((global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList)queryView.getExceptions()).size())
        {
            this.queryView = queryView;
        }
        
        /// <summary>
        /// Collects, in list order and into a new list, the exceptions of entries whose mask is
        /// exactly EXCEPTION_VALID. An empty list yields an empty result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            28, 108, 120, 109, 13, 232, 69
        })]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/exception/Q" +
            "vException;>;")]
        internal global::java.util.List getValidExceptions()
        {
            // The capacity is the entry count, which is the most the result can hold.
            global::java.util.ArrayList exceptions = new global::java.util.ArrayList(this.size());
            global::java.util.Iterator i = this.iterator();
            while (i.hasNext())
            {
                global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry item = (global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry)((global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry)i.next());
                // This is an equality test, not hasValidity, so an entry missing any one bit is
                // left out. For example, mask 10 (structure and columns, no rows) is left out.
                if (item.getValidity() == global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID)
                {
                    exceptions.add((object)item.getException());
                }
            }
            return (global::java.util.List)exceptions;
        }
        
        /// <summary>
        /// Updates every entry's mask for one tuple. The structure bit is always recomputed. The
        /// rows or columns bit is recomputed only when the exception has a characteristic context,
        /// so an exception without one keeps the bit it was created with.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            38, 108, 120, 103, 116, 103, 113, 135, 
            112, 122, 105, 101, 233, 53, 235, 80
        })]
        internal void checkExceptions(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx tuple)
        {
            // With no entries there is nothing to update.
            if (this.size() > 0)
            {
                global::java.util.Iterator i = this.iterator();
                while (i.hasNext())
                {
                    global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry item = (global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry)((global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry)i.next());
                    global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception = item.getException();
                    // The entry's current structure bit is passed in so that the check can return
                    // it unchanged when no tuple element lies on a restricted structure.
                    if (this.checkStructureContextForTupleElement(exception, tuple, item.hasValidity(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT)))
                    {
                        item.addValidity(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT);
                    }
                    else if (item.hasValidity(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT))
                    {
                        // This runs only when the bit is set, which removeValidity needs because
                        // it toggles bits.
                        item.removeValidity(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_STRUCTURE_CONTEXT);
                    }
                    if (!((global::java.util.List)exception.getCharacteristicContext()).isEmpty())
                    {
                        // The axis name is compared by reference with the ROWS constant. Any other
                        // axis updates the columns bit.
                        if (((object)tuple.getAxis().getAxis().getAxisName()) == ((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
                        {
                            this.checkCharacteristicContextForTupleElement(item, tuple, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_ROWS);
                        }
                        else
                        {
                            this.checkCharacteristicContextForTupleElement(item, tuple, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID_ACCORDING_TO_CHARACTERISTIC_CONTEXT_COLUMNS);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Decides whether the tuple meets the exception's structure context. For each tuple
        /// element, every structure of the query view is looked up, and contexts that are null or
        /// cover all members are ignored. If no structure is restricted, the result is true.
        /// Otherwise, each tuple element whose characteristic equals a restricted structure sets
        /// the result to whether its member equals the context member, and the last such element
        /// wins. If no element falls on a restricted structure, the validity passed in is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 115, 67, 98, 103, 104, 104, 105, 
            104, 111, 106, 115, 98, 110, 239, 58, 
            245, 60, 240, 79, 102, 130
        })]
        private bool checkStructureContextForTupleElement(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx tuple, bool hasValidity)
        {
            int valid = hasValidity ? 1 : 0;
            // Becomes 1 as soon as any structure has a restricted context.
            int noStructuresReadInExceptions = 0;
            for (int i = 0; i < ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)tuple).size(); i++)
            {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember tupleCharacteristicMember = tuple.getElement(i).getCharacteristicMember();
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = tupleCharacteristicMember.getCharacteristic();
                for (int j = 0; j < this.queryView.countStructures(); j++)
                {
                    global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal structure = this.queryView.getStructure(j);
                    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext context = exception.getStructureContext(structure);
                    if (context != null && !context.isAllMembers())
                    {
                        noStructuresReadInExceptions = 1;
                        if (((global::java.lang.Object)characteristic).Equals((object)structure))
                        {
                            // Example: the context names member M on structure S. A tuple element
                            // on S with member M gives 1, and one with member N gives 0.
                            valid = ((global::java.lang.Object)tupleCharacteristicMember).Equals((object)context.getMember()) ? 1 : 0;
                        }
                    }
                }
            }
            // With no restricted structure, the exception is not limited by structure and counts
            // as valid.
            if (noStructuresReadInExceptions == 0)
            {
                return true;
            }
            else
            {
                return valid != 0;
            }
        }
        
        /// <summary>
        /// Sets or clears one characteristic bit (flag) for the entry. Every tuple element is
        /// compared with every characteristic context of the exception by characteristic, and each
        /// match ANDs in whether the context accepts that element's member. If no context matched
        /// any element, the bit stays as it was. Otherwise it is set when all matches passed and
        /// cleared when any failed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            81, 98, 98, 103, 104, 104, 127, 1, 
            105, 115, 107, 226, 60, 233, 61, 237, 
            75, 102, 102, 103, 113, 167
        })]
        private void checkCharacteristicContextForTupleElement(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.ExceptionEntry entry, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx tuple, int flag)
        {
            int valid = 1;
            int hasExceptionContext = 0;
            for (int i = 0; i < ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)tuple).size(); i++)
            {
                global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx tupleElement = tuple.getElement(i);
                global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal tupleCharacteristic = tupleElement.getCharacteristic();
                // The exception's context list is iterated afresh for each tuple element.
                global::java.util.Iterator j = ((global::java.util.List)entry.getException().getCharacteristicContext()).iterator();
                while (j.hasNext())
                {
                    object contextObject = j.next();
                    global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvCharacteristicContext characteristicContext = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvCharacteristicContext)contextObject;
                    if (((global::java.lang.Object)tupleCharacteristic).Equals((object)characteristicContext.getCharacteristic()))
                    {
                        // Example: with two matching contexts, the first accepts (1) and the
                        // second rejects (0), so valid becomes 1 & 0 = 0 and the flag is removed.
                        valid &= characteristicContext.checkMember(tupleElement) ? 1 : 0;
                        hasExceptionContext = 1;
                    }
                }
            }
            // A tuple with no element on any context characteristic says nothing about this
            // exception, so its bit is left untouched.
            if (hasExceptionContext != 0)
            {
                if (valid != 0)
                {
                    entry.addValidity(flag);
                }
                else if (entry.hasValidity(flag))
                {
                    entry.removeValidity(flag);
                }
            }
        }
        
        /// <summary>
        /// Pairs one exception with its validity mask. The mask starts at EXCEPTION_VALID, so a new
        /// entry counts as valid until a check clears a bit.
        /// </summary>
        [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static)]
        [global::IKVM.Attributes.SourceFile("RsExceptionList.java")]
        internal sealed class ExceptionEntry : global::java.lang.Object
        {
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
            private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception;
            /// <summary>
            /// Bit mask built from the constants of the enclosing list.
            /// </summary>
            private int validity;
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                1, 104, 103, 104
            })]
            internal ExceptionEntry(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception) : 
                    base()
            {
                this.exception = exception;
                this.validity = global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsExceptionList.EXCEPTION_VALID;
            }
            
            internal int getValidity()
            {
                return this.validity;
            }
            
            internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException getException()
            {
                return this.exception;
            }
            
            internal bool hasValidity(int flag)
            {
                // The flags are positive bits, so any overlap gives a positive result. If several
                // bits are passed, the result is true when any one of them is set.
                if ((this.validity & flag) > 0)
                {
                    return true;
                }
                return false;
            }
            
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                15, 110
            })]
            internal void addValidity(int flag)
            {
                this.validity |= flag;
            }
            
            /// <summary>
            /// Uses XOR, which flips the given bits. From 14, removing 4 gives 10, but removing 4
            /// again would give 14 once more, so each caller here checks hasValidity first.
            /// </summary>
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                19, 110
            })]
            internal void removeValidity(int flag)
            {
                this.validity ^= flag;
            }
        }
    }
}
