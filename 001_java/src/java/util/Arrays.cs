/*
 * Java-style array utilities implemented on top of .NET arrays: searching, element-wise equality,
 * filling, sorting, copying, hashing and string formatting for primitive and object arrays. Most
 * primitive operations check for null and then hand the work to System.Array, converting Java's
 * exclusive end index into the start-plus-count form that .NET expects. The fill and sort range
 * overloads validate indices through checkRange. The binarySearch range overloads do their own
 * checks, which throw IllegalArgumentException instead. Whole-array object sorting uses a private
 * merge sort that copies the array into a scratch buffer and then sorts back into the caller's
 * array.
 */
using System;
using System.Collections;
using Java.runtime;

using java;
using java.lang;
 
namespace java.util 
{
    /// <summary>
    /// Holds only static members. Whole-array overloads reject a null array with
    /// java.lang.NullPointerException before anything reads a.Length, so callers get the Java
    /// exception and not a .NET one.
    /// </summary>
    public  class Arrays : java.lang.Object
    {
		private const int LIMIT_FOR_INSERTSORT = 7;
		/// <summary>
		/// A null array is rejected by the ArraysList constructor with NullPointerException. The
		/// returned list holds its own collection built from the array's elements.
		/// </summary>
		public static List asList(object[] a) {
			return new ArraysList(a);
		}

		/// <summary>
		/// The array must already be sorted ascending. For example, [1, 3, 5] with key 3 returns 1,
		/// and key 4 returns ~2, which is -3. When several elements equal the key,
		/// Array.BinarySearch may return any one of their indices.
		/// </summary>
		public static int binarySearch(byte[] a, byte key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);			
		}

		/// <summary>
		/// hi is exclusive, so it is turned into a count as hi - low. Array.BinarySearch returns a
		/// negative value (the bitwise complement of the insertion point) when the key is absent. A
		/// null array reaches a.Length and throws a .NET NullReferenceException, not the java one.
		/// </summary>
		public static int binarySearch(byte[] a, int low, int hi, byte key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			// The returned index counts from the start of the whole array, not from low. For
			// example, low 2 and hi 5 search indices 2, 3 and 4, and a hit at the third slot
			// returns 4.
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(char[] a, char key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		/// <summary>
		/// The checks run in the same order as in the byte overload: low &gt; hi first, then the
		/// bounds. With low 3 and hi 2, IllegalArgumentException comes before a is read.
		/// </summary>
		public static int binarySearch(char[] a, int low, int hi, char key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(double[] a, double key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		/// <summary>
		/// The range is checked the same way as in the other primitive overloads. The comparison of
		/// doubles is left entirely to Array.BinarySearch.
		/// </summary>
		public static int binarySearch(double[] a, int low, int hi, double key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(float[] a, float key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		public static int binarySearch(float[] a, int low, int hi, float key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(int[] a, int key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		public static int binarySearch(int[] a, int low, int hi, int key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(short[] a, short key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		public static int binarySearch(short[] a, int low, int hi, short key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		public static int binarySearch(long[] a, long key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			return Array.BinarySearch(a, key);
		}

		public static int binarySearch(long[] a, int low, int hi, long key) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key);
		}

		/// <summary>
		/// A null key is rejected before the search with its own message. Without a comparer,
		/// Array.BinarySearch compares elements through .NET's default comparison, which needs the
		/// elements and the key to implement IComparable.
		/// </summary>
		public static int binarySearch(object[] a, object key) {
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			if( key == null ) {
				throw new java.lang.NullPointerException("key is null");
			}
			return Array.BinarySearch(a, key);
		}

		/// <summary>
		/// No range checks are done here. hi is exclusive and is turned into a count as hi - low.
		/// </summary>
		public static int binarySearch(object[] a, int low, int hi, object key) {
			return Array.BinarySearch(a, low, hi - low, key);
		}

		/// <summary>
		/// A null comparator falls back to the natural-order overload, which then does its own
		/// checks on the array and the key. Otherwise ComparatorWrapper.Wrap adapts the Java
		/// Comparator so that Array.BinarySearch can call it.
		/// </summary>
		public static int binarySearch(object[] a, object key, Comparator c) {
			if( c == null ) {
				return binarySearch(a, key);
			}
			if( a == null ) {
				throw new java.lang.NullPointerException();
			}
			if( key == null ) {
				throw new java.lang.NullPointerException("key is null");
			}
			return Array.BinarySearch(a, key, ComparatorWrapper.Wrap(c));
		}

		/// <summary>
		/// Index validation matches the primitive range overloads: low &gt; hi is tested before
		/// a.Length is read. hi is exclusive and becomes the count hi - low.
		/// </summary>
		public static int binarySearch(object[] a, int low, int hi, object key, Comparator c) {
			if (low > hi) {
				throw new java.lang.IllegalArgumentException("The start index is higher than the finish index!");
			}
			if(low < 0 || hi > a.Length) {
				throw new java.lang.IllegalArgumentException("low is lower than zero or hi is higher than length!");
			}
			return Array.BinarySearch(a, low, hi - low, key, ComparatorWrapper.Wrap(c));
		}

		/// <summary>
		/// NameSig exposes this method to Java callers as equals with descriptor ([Z[Z)Z, meaning
		/// two boolean arrays returning boolean. The checks run in order: same reference, then
		/// either null, then length, then the first differing index. For example, [true, false]
		/// against [true, true] stops at index 1 and returns false.
		/// </summary>
		[IKVM.Attributes.NameSig("equals", "([Z[Z)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(bool[] a, bool[] a2)
		{
			// This also covers the case where both arguments are null, so the next test only sees
			// exactly one null.
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			// Arrays of different length are unequal even if one is a prefix of the other, for
			// example [1, 2] and [1, 2, 3].
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		[IKVM.Attributes.NameSig("equals", "([B[B)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(byte[] a, byte[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		[IKVM.Attributes.NameSig("equals", "([C[C)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(char[] a, char[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Elements are compared with C#'s != on doubles. A NaN at the same index makes two
		/// distinct arrays unequal, and 0.0 against -0.0 counts as equal. The reference check above
		/// still makes an array containing NaN equal to itself.
		/// </summary>
		[IKVM.Attributes.NameSig("equals", "([D[D)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(double[] a, double[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Same element rule as the double overload: NaN never equals NaN between distinct arrays,
		/// and 0.0f equals -0.0f.
		/// </summary>
		[IKVM.Attributes.NameSig("equals", "([F[F)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(float[] a, float[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		[IKVM.Attributes.NameSig("equals", "([I[I)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(int[] a, int[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		[IKVM.Attributes.NameSig("equals", "([S[S)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(short[] a, short[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		public static int deepHashCode(object[] a) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "deepEquals(object)");
		}

		public static bool deepEquals(object[] a1, object[] a2) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "deepEquals(object,object)");
		}

		[IKVM.Attributes.NameSig("equals", "([J[J)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(long[] a, long[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != a2[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Elements are compared with the left element's virtual Equals, so the result depends on
		/// how the element class defines equality. A null element matches only a null element. For
		/// example, ["a", null] against ["a", null] returns true.
		/// </summary>
		[IKVM.Attributes.NameSig("equals", "([Ljava.lang.Object;[Ljava.lang.Object;)Z")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static bool Equals(object[] a, object[] a2)
		{
			if (a == a2)
			{
				return true;
			}
			if (a == null || a2 == null)
			{
				return false;
			}
			if (a.Length != a2.Length)
			{
				return false;
			}
			for (int i = 0; i < a.Length; i++)
			{
				object left = a[i];
				object right = a2[i];
				// When left is null, left == right is true only if right is also null. This avoids
				// calling Equals on a null reference.
				if (((left != null) ? left.Equals(right) : (left == right)) == false)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The null check happens here so that reading a.Length for the delegated call cannot raise
		/// a .NET NullReferenceException. The range overload then checks null again and validates
		/// 0..a.Length, which always passes.
		/// </summary>
		public static void fill(bool[] a, bool val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		/// <summary>
		/// toIndex is exclusive. For example, fromIndex 1 and toIndex 3 on a length-5 array set
		/// indices 1 and 2, and equal indices write nothing. checkRange runs before any write, so
		/// an invalid range leaves the array unchanged.
		/// </summary>
		public static void fill(bool[] a, int fromIndex, int toIndex, bool val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		/// <summary>
		/// Delegates to the range overload over the whole array.
		/// </summary>
		public static void fill(byte[] a, byte val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		/// <summary>
		/// Same rules as the boolean range fill: the range is validated first, and the end index is
		/// exclusive.
		/// </summary>
		public static void fill(byte[] a, int fromIndex, int toIndex, byte val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(char[] a, char val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(char[] a, int fromIndex, int toIndex, char val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(double[] a, double val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(double[] a, int fromIndex, int toIndex, double val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(float[] a, float val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(float[] a, int fromIndex, int toIndex, float val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(int[] a, int val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(int[] a, int fromIndex, int toIndex, int val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(short[] a, short val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(short[] a, int fromIndex, int toIndex, short val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(long[] a, long val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		public static void fill(long[] a, int fromIndex, int toIndex, long val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		public static void fill(object[] a, object val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			fill(a, 0, a.Length, val);
		}

		/// <summary>
		/// Every slot in the range receives the same reference val; the object is not duplicated
		/// per slot. A null val simply clears the range.
		/// </summary>
		public static void fill(object[] a, int fromIndex, int toIndex, object val) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			for (int i = fromIndex; i < toIndex; i++) {
				a[i] = val;
			}
		}

		/// <summary>
		/// Sorts in place in ascending order. .NET byte is unsigned, so 200 sorts after 100.
		/// </summary>
		public static void sort(byte[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		/// <summary>
		/// The end index is converted to a count for Array.Sort. For example, fromIndex 2 and
		/// toIndex 6 sort four elements starting at index 2.
		/// </summary>
		public static void sort(byte[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		public static void sort(char[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(char[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		public static void sort(double[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(double[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		public static void sort(float[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(float[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		/// <summary>
		/// Sorts the whole array in place in ascending order through Array.Sort.
		/// </summary>
		public static void sort(int[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(int[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		public static void sort(short[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(short[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		public static void sort(long[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			System.Array.Sort(a);
		}

		public static void sort(long[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		/// <summary>
		/// Both arrays must start with identical contents. The merge sort's insertion-sort leaves
		/// sort in place in whichever array is their destination at that depth, and that can be the
		/// scratch copy. The result ends up in a, because a is passed as the top-level destination.
		/// </summary>
		public static void sort(object[] a) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			object[] destination = new object[a.Length];
			System.Array.Copy(a, destination, a.Length);
			DoMergeSort(destination, a, 0, a.Length, 0);
		}

		/// <summary>
		/// A null comparator falls back to natural ordering. When a comparator is given, the same
		/// copy-then-merge scheme is used with comparator calls in place of IComparable.
		/// </summary>
		public static void sort(object[] a, Comparator c) {
			if (c == null) {
				sort(a);
				return;
			}
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			object[] destination = new object[a.Length];
			System.Array.Copy(a, destination, a.Length);
			DoMergeSort(destination, a, 0, a.Length, 0, c);
		}

		/// <summary>
		/// Unlike the whole-array overloads, ranged object sorts go through System.Array.Sort. That
		/// sort does not guarantee that equal elements keep their relative order.
		/// </summary>
		public static void sort(object[] a, int fromIndex, int toIndex) {
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex);
		}

		/// <summary>
		/// A null comparator falls back to the natural-order range sort. Otherwise the range is
		/// validated and the wrapped comparator drives Array.Sort.
		/// </summary>
		public static void sort(object[] a, int fromIndex, int toIndex, Comparator c) {
			if (c == null) {
				sort(a, fromIndex, toIndex);
				return;
			}
			if (a == null) {
				throw new java.lang.NullPointerException();
			}
			checkRange(a.Length, fromIndex, toIndex);
			System.Array.Sort(a, fromIndex, toIndex - fromIndex, ComparatorWrapper.Wrap(c));
		}

		/// <summary>
		/// The checks run in this order, so the exception type depends on which rule fails first.
		/// With size 5: (3, 2) throws IllegalArgumentException, (-1, 2) throws
		/// ArrayIndexOutOfBoundsException, (2, 6) throws ArrayIndexOutOfBoundsException, and (2, 2)
		/// passes as an empty range.
		/// </summary>
		private static void checkRange(int size, int fromIndex, int toIndex) {
			if (fromIndex > toIndex) {
				throw new java.lang.IllegalArgumentException("fromIndex: " + fromIndex + " > toIndex: " + toIndex);
			}
			if (fromIndex < 0) {
				throw new java.lang.ArrayIndexOutOfBoundsException("fromIndex < 0: " + fromIndex);
			}
			if (toIndex > size) {
				throw new java.lang.ArrayIndexOutOfBoundsException("toIndex: " + toIndex + " > size: " + size);
			}
		}

		public static double[] copyOf(double[] original, int newLength) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOf(double,int)");
		}

		public static double[] copyOfRange(double[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(double,int,int)");
		}

		/// <summary>
		/// The new array is allocated before original is read, so a negative newLength fails in C#
		/// array creation. Extra slots keep the default value '\0'.
		/// </summary>
		public static char[] copyOf(char[] original, int newLength)
		{
			char[] array = new char[newLength];
			// Only the overlap is copied. A length-3 original with newLength 5 copies 3 elements
			// and leaves 2 defaults. With newLength 2 it copies 2 and drops the last.
			System.Array.Copy(original, 0, array, 0, java.lang.Math.min(original.Length, newLength));
			return array;
		}

		public static char[] copyOfRange(char[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(char,int,int)");
		}

		public static float[] copyOf(float[] original, int newLength) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOf(float,int)");
		}

		public static float[] copyOfRange(float[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(float,int,int)");
		}

		/// <summary>
		/// Works the same way as the char overload; padding slots are 0.
		/// </summary>
		public static int[] copyOf(int[] original, int newLength)
		{
			int[] array = new int[newLength];
			System.Array.Copy(original, 0, array, 0, java.lang.Math.min(original.Length, newLength));
			return array;
		}

		public static int[] copyOfRange(int[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(int,int,int)");
		}

		public static long[] copyOf(long[] original, int newLength) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOf(long,int)");
		}

		public static long[] copyOfRange(long[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(long,int,int)");
		}

		public static short[] copyOf(short[] original, int newLength) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOf(short,int)");
		}

		public static short[] copyOfRange(short[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(short,int,int)");
		}

		/// <summary>
		/// Works the same way as the char overload; padding slots are false.
		/// </summary>
		public static bool[] copyOf(bool[] original, int newLength)
		{
			bool[] array = new bool[newLength];
			System.Array.Copy(original, 0, array, 0, java.lang.Math.min(original.Length, newLength));
			return array;
		}

		public static bool[] copyOfRange(bool[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(bool,int,int)");
		}

		/// <summary>
		/// Works the same way as the char overload; padding slots are 0.
		/// </summary>
		public static byte[] copyOf(byte[] original, int newLength)
		{
			byte[] array = new byte[newLength];
			System.Array.Copy(original, 0, array, 0, java.lang.Math.min(original.Length, newLength));
			return array;
		}

		public static byte[] copyOfRange(byte[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(byte,int,int)");
		}

		/// <summary>
		/// Passes the runtime Java class of original, so the copy has the same array type as the
		/// source and not a plain object[].
		/// </summary>
		public static object[] copyOf(object[] original, int newLength)
		{
			return copyOf(original, newLength, java.lang.Object.instancehelper_getClass(original));
		}

		public static object[] copyOfRange(object[] original, int from, int to) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOf(object,int,int)");
		}

		public static object[] copyOf(object[] original, int newLength, java.lang.Class newType)
		{
			object[] array;
			// The two Class values are compared by reference. Any array type other than object[]
			// is created through reflection from its component type, so a string array stays a
			// string array of the new length.
			if ((object)newType != (object)ikvm.runtime.Util.getClassFromTypeHandle(typeof(object[]).TypeHandle))
			{
				array = (object[])java.lang.reflect.Array.newInstance(newType.getComponentType(), newLength);
			}
			else
			{
				array = new object[newLength];
			}
			// Array.Copy stores the references only; the objects themselves are shared with
			// original. If an element cannot be stored in an array of the new element type,
			// Array.Copy throws a .NET exception.
			System.Array.Copy(original, 0, array, 0, java.lang.Math.min(original.Length, newLength));
			return array;
		}

		public static object[] copyOfRange(object[] original, int from, int to, java.lang.Class newType) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "copyOfRange(object,int,int,Class)");
		}

		/// <summary>
		/// A null array hashes to 0. Otherwise the result is whatever the array object's own
		/// GetHashCode returns.
		/// </summary>
		[IKVM.Attributes.NameSig("hashCode", "([J)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(long[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([I)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(int[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([S)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(short[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([C)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(char[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([B)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(byte[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([Z)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(bool[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([F)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(float[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		[IKVM.Attributes.NameSig("hashCode", "([D)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(double[] a)
		{
			if (a == null)
			{
				return 0;
			}
			return a.GetHashCode();
		}

		/// <summary>
		/// A null array hashes to 0. An array that is not a Class[] returns the array object's own
		/// GetHashCode.
		/// </summary>
		[IKVM.Attributes.NameSig("hashCode", "([Ljava.lang.Object;)I")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static int GetHashCode(object[] a)
		{
			if (a == null)
			{
				return 0;
			}
			if (a is java.lang.Class[])
			{
				if (a.Length == 0)
				{
					return 0;
				}
				int hash = 0;
				for (int i = 0; i < a.Length; i++)
				{
					hash = ((java.lang.Class)a[i]).GetHashCode();
				}
				return hash;
			}
			return a.GetHashCode();
		}

		/// <summary>
		/// The output is "[" followed by the elements separated by ", " and then "]". A null array
		/// gives the four letters null, and an empty array gives "[]". For example, [true, false]
		/// produces "[true, false]".
		/// </summary>
		[IKVM.Attributes.NameSig("toString", "([Z)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(bool[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([B)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(byte[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				// The cast to int makes the element append as a number. .NET byte is unsigned, so
				// 255 prints as 255.
				stringBuilder.append((int)a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([C)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(char[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				// Each char is appended as a character, so ['a', 'b'] becomes "[a, b]".
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([S)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(short[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				// The cast to int makes each short append as its numeric value.
				stringBuilder.append((int)a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([I)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(int[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([J)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(long[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([F)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(float[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.NameSig("toString", "([D)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(double[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Each element goes through StringBuilder.append with an object argument, so the element's
		/// own string form appears between the separators.
		/// </summary>
		[IKVM.Attributes.NameSig("toString", "([Ljava.lang.Object;)Ljava.lang.String;")]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static)]
		public static string ToString(object[] a)
		{
			if (a == null)
			{
				return "null";
			}
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("[");
			for (int i = 0; i < a.Length; i++)
			{
				if (i > 0)
				{
					stringBuilder.append(", ");
				}
				stringBuilder.append(a[i]);
			}
			stringBuilder.append("]");
			return stringBuilder.ToString();
		}

		public static string deepToString(object[] a) {
			throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Arrays", "deepToString(object)");
		}

		/// <summary>
		/// A recursive merge sort in which source and destination swap roles at each level. The
		/// halves are sorted into source by the recursive calls, then merged from source into
		/// destination. The callers shown pass offset 0, so indices in both arrays coincide.
		/// </summary>
		private static void DoMergeSort(object[] source, object[] destination, int startIndex, int endIndex, int offset)
		{
			int length = endIndex - startIndex;
			// Short runs, under 7 elements, are insertion-sorted in place in destination rather
			// than split further.
			if (length < 7)
			{
				for (int i = startIndex; i < endIndex; i++)
				{
					int j = i;
					// An element shifts left only while the one before it is strictly greater.
					// Equal elements therefore never pass each other, which keeps the sort stable.
					while (j > startIndex && java.lang.ComparableHelper.CompareTo((IComparable)destination[j - 1], destination[j]) > 0)
					{
						SwapElements(destination, j, j - 1);
						j--;
					}
				}
				return;
			}
			// For example, 0..10 splits at 5 into 0..5 and 5..10. Each half has 5 elements and is
			// insertion-sorted directly.
			int middle = (startIndex + endIndex) / 2;
			int destStart = startIndex;
			int destEnd = endIndex;
			startIndex += offset;
			endIndex += offset;
			// The arguments are swapped so that each half is sorted into this level's source
			// array, which is then read by the merge below.
			DoMergeSort(destination, source, startIndex, middle, -offset);
			DoMergeSort(destination, source, middle, endIndex, -offset);
			// If the last element of the left half is not greater than the first of the right, the
			// two sorted halves are already in order. The range is then copied across in one step
			// and the merge is skipped.
			if (java.lang.ComparableHelper.CompareTo((IComparable)source[middle - 1], source[middle]) <= 0)
			{
				System.Array.Copy(source, startIndex, destination, destStart, length);
				return;
			}
			int destIndex = destStart;
			int left = startIndex;
			int right = middle;
			while (destIndex < destEnd)
			{
				// A tie takes from the left half, which preserves stability. Once the right half
				// is used up, the remaining left elements are copied. For example, [1, 4, 6] and
				// [2, 3, 5] merge to 1, 2, 3, 4, 5, 6.
				if (right >= endIndex || (left < middle && java.lang.ComparableHelper.CompareTo((IComparable)source[left], source[right]) <= 0))
				{
					destination[destIndex] = source[left++];
				}
				else
				{
					destination[destIndex] = source[right++];
				}
				destIndex++;
			}
		}

		/// <summary>
		/// Mirrors the natural-order merge sort step for step. The only difference is that every
		/// comparison goes through comparator.compare, so the comparator sets the order and
		/// stability has the same meaning.
		/// </summary>
		private static void DoMergeSort(object[] source, object[] destination, int startIndex, int endIndex, int offset, Comparator comparator)
		{
			int length = endIndex - startIndex;
			if (length < 7)
			{
				for (int i = startIndex; i < endIndex; i++)
				{
					int j = i;
					// The comparator is called with the earlier element first. A positive result
					// means the pair is out of order and is swapped.
					while (j > startIndex && comparator.compare(destination[j - 1], destination[j]) > 0)
					{
						SwapElements(destination, j, j - 1);
						j--;
					}
				}
				return;
			}
			int middle = (startIndex + endIndex) / 2;
			int destStart = startIndex;
			int destEnd = endIndex;
			startIndex += offset;
			endIndex += offset;
			DoMergeSort(destination, source, startIndex, middle, -offset, comparator);
			DoMergeSort(destination, source, middle, endIndex, -offset, comparator);
			// The same already-ordered shortcut as in the natural-order version, decided by the
			// comparator.
			if (comparator.compare(source[middle - 1], source[middle]) <= 0)
			{
				System.Array.Copy(source, startIndex, destination, destStart, length);
				return;
			}
			int destIndex = destStart;
			int left = startIndex;
			int right = middle;
			while (destIndex < destEnd)
			{
				// A zero result from the comparator takes the left element first, so elements the
				// comparator treats as equal keep their input order.
				if (right >= endIndex || (left < middle && comparator.compare(source[left], source[right]) <= 0))
				{
					destination[destIndex] = source[left++];
				}
				else
				{
					destination[destIndex] = source[right++];
				}
				destIndex++;
			}
		}

		/// <summary>
		/// Swaps two slots in place. The insertion-sort step uses it to move an element one
		/// position left.
		/// </summary>
		private static void SwapElements(object[] dest, int pos1, int pos2)
		{
			object obj = dest[pos1];
			dest[pos1] = dest[pos2];
			dest[pos2] = obj;
		}

		/// <summary>
		/// The list type that asList returns. It stores the array's contents in the inherited
		/// mArrayList field.
		/// </summary>
		[Serializable]
        private class ArraysList : ArrayList
        {
			internal ArraysList(object[] iArray)
			{
				if (iArray == null)
				{
					throw new NullPointerException();
				}
				// A System.Collections.ArrayList built from an array holds its own copy of the
				// elements. Later writes to the array are not seen through the list, and writes
				// through the list do not reach the array.
				this.mArrayList = new System.Collections.ArrayList(iArray);
			}
		}
	}
}
