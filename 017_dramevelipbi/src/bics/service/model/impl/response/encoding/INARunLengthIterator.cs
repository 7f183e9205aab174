/*
 * Expands run-length encoded JSON data into a flat sequence. values holds each distinct entry, and
 * runLengths, index for index, holds how many times that entry repeats. The iterator tracks the
 * current run by its position, its length and how many of its copies have been handed out. next
 * either repeats the current value or moves on to the next run. For values [a, b] with run lengths
 * [2, 1], it yields a, a, b.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.io;
using java.lang;
using String = System.String;
using java.util;
using dramevel.ip.bi.bics.json.api;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;



namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    [Implements(new String[] { "java.util.Iterator" })]
    [Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Iterator<TT;>;")]
    public class INARunLengthIterator : java.lang.Object, Iterator
    {
        // Index of the current run in both arrays.
        private int position = 0;

        // How many copies of the current run's value next has returned so far.
        private int usedUpRuns = 0;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IJsonArray values;

        [Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IJsonArray runLengths;

        private int currentRunLength;

        private object currentValue;

        [LineNumberTable(new byte[] { 159, 167, 104, 103, 103, 103, 103, 119, 119 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INARunLengthIterator(IJsonArray values, IJsonArray runLengths)
        {
            this.position = 0;
            this.usedUpRuns = 0;
            this.values = values;
            this.runLengths = runLengths;
            // Reads index 0 at once, so both arrays must hold at least one element.
            this.currentRunLength = this.runLengths.getInt(this.position);
            this.currentValue = this.values.get(this.position);
        }

        [LineNumberTable(36)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasNext()
        {
            // True while later runs remain or the current run still has copies left. In the [2, 1]
            // example, after a, a, b, position equals the last index 1 and usedUpRuns equals the
            // run length 1, so this returns false.
            return this.position < this.values.length() - 1 || this.usedUpRuns < this.currentRunLength;
        }

        [LineNumberTable(new byte[] { 159, 184, 145, 110, 133, 110, 119, 103, 151 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()TT;")]
        public virtual object next()
        {
            // Trace for [a, b]/[2, 1]: the first call has 2 > 0 and gives a, and the second has 2
            // > 1 and gives a. On the third, 2 > 2 fails, so position moves to 1, the run length
            // becomes 1, and b is returned.
            if (this.currentRunLength > this.usedUpRuns)
            {
                this.usedUpRuns++;
            }
            else
            {
                this.position++;
                this.currentRunLength = this.runLengths.getInt(this.position);
                // Set to 1, not 0, because the value returned on this call already counts as the
                // first copy of the new run.
                this.usedUpRuns = 1;
                this.currentValue = this.values.get(this.position);
            }
            return this.currentValue;
        }

        [LineNumberTable(57)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void remove()
        {
            // Removal is not supported; the encoded arrays are only read.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
    }


}
