/*
 * Expands a delta- and run-length-encoded integer sequence from two parallel JSON arrays into
 * running totals. Each entry of values is a delta, and the same index in runLengths says how many
 * times in a row it is added. next adds the current delta to a running sum and moves to the next
 * index once the run is used up. hasNext ends after the last run of the last index. remove always
 * throws.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
namespace dramevel.ip.bi.bics.service.model.impl.response.encoding {
[IKVM.Attributes.Implements(new string[]{"java.util.Iterator"})]
[IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Iterator<Ljava/lang/Integer;>;")]
public class INADeltaRunLengthIterator:java.lang.Object, java.util.Iterator {
// next reads both arrays at this index, so runLengths needs an entry for every index of values
// that is reached.
int position=0;
// Running sum of every delta returned so far, which makes each result cumulative.
int currentValue=0;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
dramevel.ip.bi.bics.json.api.IJsonArray values=null;
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private|IKVM.Attributes.Modifiers.Final)]
dramevel.ip.bi.bics.json.api.IJsonArray runLengths=null;
int currentRunLength=0;
// Items of the current run already returned; starting at 0 keeps the first next call on index 0.
int usedUpRuns=0;
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 183, 145, 110, 133, 110, 119, 135, 126 })]
public virtual java.lang.Integer next() {
    // With values [5, 2] and runLengths [2, 3], calls return 5 and 10, then move to index 1 and
    // return 12, 14 and 16.
    if (this.currentRunLength > this.usedUpRuns)
        this.usedUpRuns++;
    else{
        this.position++;
        this.currentRunLength = this.runLengths.getInt(this.position);
        // The move to a new index returns that index's first item at once, hence 1, not 0.
        this.usedUpRuns = 1;
    }
    this.currentValue += this.values.getInt(this.position);
    return java.lang.Integer.valueOf(this.currentValue);
}
[IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 104, 103, 103, 103, 103, 119 })]
public INADeltaRunLengthIterator(dramevel.ip.bi.bics.json.api.IJsonArray values, dramevel.ip.bi.bics.json.api.IJsonArray runLengths){
    this.position = 0;
    this.currentValue = 0;
    this.values = values;
    this.runLengths = runLengths;
    // Loads the first run length here, so the first next call can compare against it before any
    // move.
    this.currentRunLength = this.runLengths.getInt(this.position);
}
[IKVM.Attributes.LineNumberTable((ushort)36)]
public virtual bool hasNext() {
    // Ends only at the last index of values once its run is used up; in the example above, that is
    // after 16.
    if (this.position >= this.values.length() - 1 && this.usedUpRuns >= this.currentRunLength)
        return false;
    return true;
}
// Items are decoded on the fly, with no backing collection to remove from.
[IKVM.Attributes.LineNumberTable((ushort)56)]
public virtual void @remove() {
    throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
}
// Untyped form of next that the explicit Iterator.next below calls; it returns the same Integer.
[IKVM.Attributes.LineNumberTable((ushort)1)]
[IKVM.Attributes.NameSig("next", "()Ljava.lang.Object;")]
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public|IKVM.Attributes.Modifiers.Bridge|IKVM.Attributes.Modifiers.Synthetic)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public virtual object __nd605ac004b3d4aa9663ba898() {
    return this.next();
}
[IKVM.Attributes.HideFromJava]
object java.util.Iterator.next() {
    return this.__nd605ac004b3d4aa9663ba898();
}
}
}
