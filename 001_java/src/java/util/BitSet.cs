/*
 * A growable set of bits indexed from zero, stored in one System.Collections.BitArray whose Length
 * serves as the set's size. Single-bit writes grow the array on demand, while reads past the end
 * yield false, so trailing positions behave like clear bits. The bulk operations and, andNot, or
 * and xor first pad the shorter operand to the other's length, because BitArray's And, Or and Xor
 * require equal lengths, then restore the argument's length. Clone gives the copy its own array.
 */
namespace java.util
{
    using System;
    using System.Collections;
    using System.Text;

    using IKVM.Attributes;

    using java.lang;
    using java.io;

    public class BitSet : global::java.lang.Object, global::java.lang.Cloneable.__Interface, global::java.io.Serializable
    {
        /// <summary>
        /// Starts with cmDefaultSize bits, so the first set call is what grows the storage.
        /// </summary>
        public BitSet() : this(cmDefaultSize)
        {
        }

        /// <summary>
        /// nbits becomes the initial Length; every bit starts false.
        /// </summary>
        public BitSet(int nbits)
        {
            if (nbits < 0)
            {
                throw new NegativeArraySizeException("The specified initial size is negative.");
            }
            this.mBitArray = new BitArray(nbits);
        }

        public virtual void and(BitSet set)
        {
            if (set == null)
            {
                throw new NullPointerException("The specified bit set is null.");
            }
            // Example: this has length 8 and set has length 3; set is padded to 8 with false bits,
            // the AND clears bits 3 to 7 here, then the lengths go back to 8 and 3.
            int l = this.mBitArray.Length;
            int m = set.mBitArray.Length;

            if (l < m)
            {
                this.mBitArray.Length = m;
            }
            else
            {
                set.mBitArray.Length = l;
            }
            this.mBitArray = this.mBitArray.And(set.mBitArray);
            // Trimming back to l loses nothing: any padded positions were false in this, so they
            // are false after the AND.
            this.mBitArray.Length = l;
            set.mBitArray.Length = m;
        }

        public virtual void andNot(BitSet set)
        {
            if (set == null)
            {
                throw new NullPointerException("The specified bit set is null.");
            }
            int l = this.mBitArray.Length;
            int m = set.mBitArray.Length;

            if (l < m)
            {
                this.mBitArray.Length = m;
            }
            else
            {
                set.mBitArray.Length = l;
            }
            // Not() inverts in place, so it runs on a copy; otherwise the argument's own bits
            // would be inverted.
            BitArray notSet = (BitArray) set.mBitArray.Clone();

            // This set's length is not restored here, so it keeps the argument's length when it
            // was the shorter one.
            this.mBitArray = this.mBitArray.And(notSet.Not());
            set.mBitArray.Length = m;
        }

        /// <summary>
        /// Counts set bits by a linear scan over the whole array.
        /// </summary>
        public virtual int cardinality()
        {
            int l = 0;
            for (int i = 0; i < this.mBitArray.Length;  ++i)
            {
                if (this.mBitArray[i])
                {
                    ++l;
                }
            }
            return l;
        }

        public virtual void clear()
        {
            this.mBitArray.SetAll(false);
        }

        /// <summary>
        /// Goes through set, so an index past the end still grows the array, to hold a false bit.
        /// </summary>
        public virtual void clear(int bitIndex)
        {
            this.set(bitIndex, false);
        }

        public virtual void clear(int fromIndex, int toIndex)
        {
            if (fromIndex < 0)
            {
                throw new IndexOutOfBoundsException("fromIndex < 0: " + fromIndex);
            }
            if (toIndex < 0)
            {
                throw new IndexOutOfBoundsException("toIndex < 0: " + toIndex);
            }
            if (fromIndex > toIndex)
            {
                throw new IndexOutOfBoundsException("fromIndex > toIndex");
            }
            // Bits past the end already read as false, so the range is clamped instead of growing
            // the array.
            if (toIndex > this.mBitArray.Length)
            {
                toIndex = this.mBitArray.Length;
            }
            for (int i = fromIndex; i < toIndex; i++)
            {
                this.mBitArray[i] = false;
            }
        }


        [Modifiers(Modifiers.Public)]
        [NameSig("clone", "()Ljava.lang.Object;")]
        public virtual object Clone()
        {
            global::java.util.BitSet s = (global::java.util.BitSet) global::java.lang.Object.instancehelper_clone(this);

            // Without its own copy of the BitArray, changes to one set would show up in the clone.
            s.mBitArray = (BitArray) this.mBitArray.Clone();
            return s;
        }

        [Modifiers(Modifiers.Public)]
        [NameSig("equals", "(Ljava.lang.Object;)Z")]
        public override bool Equals(object obj)
        {
            bool equal = false;

            if (obj is BitSet)
            {
                BitSet s = (BitSet) obj;

                equal = true;
                // Compares up to the larger size and relies on get returning false past each set's
                // end. Example: {1} with size 2 equals {1} with size 64. Any object that is not a
                // BitSet gives false.
                int sizeOfBitSets = s.size();

                if (sizeOfBitSets < this.mBitArray.Length)
                {
                    sizeOfBitSets = this.mBitArray.Length;
                }

                for (int i = 0; equal && i < sizeOfBitSets;  i++)
                {
                    equal = s.get(i) == this.get(i);
                }
            }

            return equal;
        }

        public virtual void flip(int bitIndex)
        {
            this.set(bitIndex, !this.get(bitIndex));
        }

        /// <summary>
        /// Only the order of the bounds is checked here; a negative index throws from get inside
        /// flip, and indexes past the end grow the array through set.
        /// </summary>
        public virtual void flip(int fromIndex, int toIndex)
        {
            if (fromIndex > toIndex)
            {
                throw new IndexOutOfBoundsException("fromIndex > toIndex");
            }
            for (int l = fromIndex; l < toIndex; ++l)
            {
                this.flip(l);
            }
        }

        /// <summary>
        /// Indexes at or past size() read as false instead of throwing.
        /// </summary>
        public virtual bool get(int bitIndex)
        {
            if (bitIndex < 0)
            {
                throw new IndexOutOfBoundsException("bitIndex < 0: " + bitIndex);
            }
            bool value = false;
            if (bitIndex < this.size())
            {
                value = this.mBitArray[bitIndex];
            }
            return value;
        }

        public virtual global::java.util.BitSet get(int fromIndex, int toIndex)
        {
            if (fromIndex < 0)
            {
                throw new IndexOutOfBoundsException("fromIndex < 0: " + fromIndex);
            }
            if (toIndex < 0)
            {
                throw new IndexOutOfBoundsException("toIndex < 0: " + toIndex);
            }
            if (fromIndex > toIndex)
            {
                throw new IndexOutOfBoundsException("fromIndex > toIndex");
            }
            // The result is sized to the full requested range, but copying stops at this set's
            // end. Example: size 10, get(8, 12) gives length 4, with bits 0 and 1 taken from 8 and
            // 9 and bits 2 and 3 false.
            BitSet bs = new BitSet(toIndex - fromIndex);
            if (toIndex > this.mBitArray.Length)
            {
                toIndex = this.mBitArray.Length;
            }
            for (int i = 0; fromIndex + i < toIndex; i++)
            {
                bs.mBitArray[i] = this.mBitArray[fromIndex + i];
            }
            return bs;
        }

        [Modifiers(Modifiers.Public)]
        [NameSig("hashCode", "()I")]
        public override int GetHashCode()
        {
            // One int per 32 bits, rounded up: Length 40 gives ((39 >> 5) + 1) = 2 blocks. Length
            // 0 gives 0 blocks, the loop is skipped, and the result is 1234.
            int[] blocks = new int[((this.mBitArray.Length - 1) >> 5) + 1];

            this.mBitArray.CopyTo(blocks, 0);
            long h = 1234;

            if (blocks.Length != 0)
            {
                // Blocks are taken in pairs from the last pair down to pair 0; each pair's sum,
                // times the pair number plus one, is XORed into h.
                int i = (blocks.Length - 1) >> 1;

                if (i < 0)
                {
                    i = 0;
                }
                for (int j = i; j >= 0;  j--)
                {
                    int index = j << 1;
                    long bits = 0;

                    if (index + 1 < blocks.Length)
                    {
                        bits = blocks[index + 1];
                    }
                    if (index <= blocks.Length)
                    {
                        bits += blocks[index];
                    }
                    h ^= (bits * (j + 1));
                }
            }
            // Folds the high 32 bits of h into the low 32 bits before truncating to int.
            return (int) ((h >> 32) ^ h);
        }

        public virtual bool intersects(BitSet set)
        {
            if (set == null)
            {
                throw new NullPointerException("The specified bit set is null.");
            }
            bool found = false;
            // Only the common prefix can hold bits set in both, so the scan stops at the shorter
            // length or at the first shared bit.
            int index = this.mBitArray.Length;

            if (index > set.mBitArray.Length)
            {
                index = set.mBitArray.Length;
            }
            int i = 0;
            while (!found && i < index)
            {
                found = this.mBitArray[i] & set.mBitArray[i];
                ++i;
            }
            return found;
        }

        public virtual bool isEmpty()
        {
            // Empty means no set bit at all, whatever size() is.
            return this.length() == 0;
        }

        /// <summary>
        /// Returns one past the highest set bit by scanning down from the end. Example: bits {2, 5}
        /// in size 10 give 6; no set bits give 0.
        /// </summary>
        public virtual int length()
        {
            int index = this.mBitArray.Count;

            while (index > 0 && !this.mBitArray[index - 1])
            {
                --index;
            }
            return index;
        }

        public virtual int nextClearBit(int fromIndex)
        {
            if (fromIndex < 0)
            {
                throw new IndexOutOfBoundsException("fromIndex < 0: " + fromIndex);
            }

            int index = fromIndex;

            // If every bit from fromIndex onward is set, this returns Length, the first position
            // past the end, which reads as clear. A fromIndex past the end comes back unchanged.
            while (index < this.mBitArray.Length && this.mBitArray[index])
            {
                index += 1;
            }
            return index;
        }

        public virtual int nextSetBit(int fromIndex)
        {
            if (fromIndex < 0)
            {
                throw new IndexOutOfBoundsException("fromIndex < 0: " + fromIndex);
            }

            // Stays -1 when no set bit exists at or after fromIndex.
            int nextIndex = -1;
            int index = fromIndex;

            while (index < this.mBitArray.Length && !this.mBitArray[index])
            {
                ++index;
            }
            if (index < this.mBitArray.Length)
            {
                nextIndex = index;
            }
            return nextIndex;
        }

        public virtual void or(BitSet set)
        {
            if (set == null)
            {
                throw new NullPointerException("The specified bit set is null.");
            }
            int l = this.mBitArray.Length;
            int m = set.mBitArray.Length;

            if (l < m)
            {
                this.mBitArray.Length = m;
            }
            else
            {
                set.mBitArray.Length = l;
            }
            // Like xor, this keeps the grown length when this set was the shorter one.
            this.mBitArray = this.mBitArray.Or(set.mBitArray);
            set.mBitArray.Length = m;
        }

        public virtual void set(int bitIndex)
        {
            this.set(bitIndex, true);
        }

        public virtual void set(int bitIndex, bool value)
        {
            if (bitIndex < 0)
            {
                throw new IndexOutOfBoundsException("bitIndex < 0: " + bitIndex);
            }
            // Growing to bitIndex + 1 adds new positions as false before the one bit is written.
            if (bitIndex >= this.mBitArray.Length)
            {
                this.mBitArray.Length = bitIndex + 1;
            }
            this.mBitArray.Set(bitIndex, value);
        }

        public virtual void set(int fromIndex, int toIndex)
        {
            this.set(fromIndex, toIndex, true);
        }

        public virtual void set(int fromIndex, int toIndex, bool value)
        {
            if (fromIndex > toIndex)
            {
                throw new IndexOutOfBoundsException("fromIndex > toIndex");
            }
            // Grows the array once before the loop, so the per-bit set calls find it already large
            // enough.
            if (toIndex > this.mBitArray.Length)
            {
                this.mBitArray.Length = toIndex + 1;
            }
            for (int l = fromIndex; l < toIndex; ++l)
            {
                this.set(l, value);
            }
        }

        /// <summary>
        /// Reports the storage length, which can exceed length() when high bits are clear.
        /// </summary>
        public virtual int size()
        {
            return this.mBitArray.Length;
        }

        [Modifiers(Modifiers.Public)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Lists set indexes in ascending order, e.g. "{0, 3, 7}"; with no set bits the result
            // is "{}".
            System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
            bool first = true;
            for (int i = 0; i < this.mBitArray.Length;  ++i)
            {
                if (this.mBitArray[i])
                {
                    if (!first)
                    {
                        sb.Append(", ");
                    }
                    else
                    {
                        first = false;
                    }
                    sb.Append(i);
                }
            }
            sb.Append("}");
            return sb.ToString();
        }

        public virtual void xor(BitSet set)
        {
            if (set == null)
            {
                throw new NullPointerException("The specified bit set is null.");
            }
            int l = this.mBitArray.Length;
            int m = set.mBitArray.Length;

            if (l < m)
            {
                this.mBitArray.Length = m;
            }
            else
            {
                set.mBitArray.Length = l;
            }
            // Only the argument's length is restored afterwards.
            this.mBitArray = this.mBitArray.Xor(set.mBitArray);
            set.mBitArray.Length = m;
        }

        private const int cmDefaultSize = 0;

        /// <summary>
        /// The storage for the bits; its Length is the set's size, and the bulk operations replace
        /// this reference with the result of And, Or or Xor.
        /// </summary>
        private BitArray mBitArray;
    }
}
