using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.util.builder
{
	public abstract class BaseStringBuilder : java.lang.Object
	{
		/// <summary>
		/// whether this builder is used. </summary>
		protected internal bool inUse;

		/// <summary>
		/// The starting capacity for performance analysis
		/// </summary>
		protected internal int startingCapacity;

		/// <summary>
		/// The actual builder to create content
		/// </summary>
		protected internal java.lang.StringBuilder internalBuilder;

		/// <summary>
		/// whether to reuse, else not the cache is not used
		/// </summary>
		protected internal bool reuse;

		/// <summary>
		/// The name of the class that has to be accounted
		/// </summary>
		protected internal string requestingClassName;

		/// <summary>
		/// The owner
		/// </summary>
		protected internal BaseInternalStringBuilderFactory factory;

		/// <summary>
		/// Public and untyped, unlike the other fields, which are protected.
		/// </summary>
		public object targetArray;

		public abstract int length();

		public abstract int capacity();

		public abstract void delete(int i1, int i2);

		/// <summary>
		/// Hands the builder back to its owning factory; it must not be used afterwards.
		/// </summary>
		public abstract void release();
	}

}
