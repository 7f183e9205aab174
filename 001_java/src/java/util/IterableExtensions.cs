namespace java.util
{
	/// <summary>
	/// Lets a C# foreach walk any Java iterable (list, set, collection) through its iterator.
	/// </summary>
	public static class IterableExtensions
	{
		public static IterableEnumerator GetEnumerator(this java.lang.Iterable iterable)
		{
			return new IterableEnumerator(iterable);
		}
	}
}
