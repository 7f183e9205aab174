using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.util
{
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using Hashtable = java.util.Hashtable;
	using List = java.util.List;
	using Map = java.util.Map;
	using Set = java.util.Set;
	using Vector = java.util.Vector;
	using Math = java.lang.Math;

	/// <summary>
	/// A set of helper methods to calculate the initial capacity of <seealso cref="List"/>,
	/// <seealso cref="Set"/> and <seealso cref="Map"/> objects.
	/// <para> An example of a typical usage is given in the <seealso cref="#calculateHashMapSize(int)"/> method. </para>
	/// </summary>
	public sealed partial class CollectionUtils : java.lang.Object
	{


		/// <summary>
		/// The default value used when using the <seealso cref="ArrayList"/> and <seealso cref="Vector"/>
		/// Collections
		/// </summary>
		private const int DEFAULT_INITIAL_CAPACITY = 16;

		/// <summary>
		/// The default rate at which these containers will be resized. Both <seealso cref="ArrayList"/>  and
		/// <seealso cref="Vector"/>  containers are resized in pairs with their 'capacity'. In both cases
		/// (<seealso cref="ArrayList"/> and <seealso cref="Vector"/>) the new capacity is calculated using: current_capacity *
		/// 3/2 + 1
		/// </summary>
		private const float DEFAULT_LOAD_FACTOR = 0.75f;

		/// <summary>
		/// Calculates the appropriate map size when the <seealso cref="DEFAULT_LOAD_FACTOR"/> is used.
		/// </summary>
		/// <param name="size">
		///            the number of entries to be added to the hashtable/hashmap. </param>
		/// <returns> the desired capacity for <seealso cref="HashMap"/> or <seealso cref="Hashtable"/> containers.
		/// 
		/// @ExampleCodeForDocumentation
		/// 
		/// <pre>
		/// import java.util.HashMap;
		/// import java.util.Map;
		/// 
		/// <seealso cref="CollectionUtils"/>;
		/// 
		/// public class CollectionUtilsExample
		/// {
		/// 
		/// 	public void calculateHashMapSize()
		/// 	{
		/// 		int numberOfElementsToWrite = <actual number of entries added to this container>;
		/// 		final int desiredMapSize = CollectionUtils.calculateHashMapSize(numberOfElementsToWrite);
		/// 		final Map<String, BaseWrapper<Long>> profilingAction_profilingCounts_Additional = new HashMap<String, BaseWrapper<Long>>(desiredMapSize);
		/// 	}
		/// }
		/// 
		/// </pre>
		/// 
		/// </returns>
		[LineNumberTable(15), MethodImpl(MethodImplOptions.NoInlining)]
		public static int calculateHashMapSize(int size)
		{
			// Delegates to the two-argument overload with the default load factor of 0.75.
			return calculateHashMapSize(size, DEFAULT_LOAD_FACTOR);
		}

		/// <summary>
		/// The capacity a hash map needs to hold size entries without growing at the given load
		/// factor.
		/// </summary>
		public static int calculateHashMapSize(int size, float loadFactor)
		{
			return (int)(size / loadFactor) + 1;
		}


		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(3)]
		public CollectionUtils()
		{
		}

		/// <summary>
		/// Calculates the appropriate hash(table) size for a given number of elements.
		/// 
		/// The size is the precise capacity of <seealso cref="HashMap"/> and <seealso cref="Hashtable"/>. </summary>
		/// <param name="size">
		///            the number of entries to be added to the hashtable/hashmap.
		/// </param>
		/// <returns> the desired capacity for <seealso cref="HashMap"/> or <seealso cref="Hashtable"/> containers. </returns>
		[LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
		public static int calculateHashtableSize(int size)
		{
			// Doubling the size keeps the table at most half full, and the floor of 11 covers
			// small and zero sizes. For example, 3 gives 11 and 20 gives 40. A very large size can
			// overflow when doubled.
			return Math.max(2 * size, 11);
		}

	}

}
