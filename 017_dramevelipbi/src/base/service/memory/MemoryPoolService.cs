namespace dramevel.ip.bi.@base.service.memory
{
	using HideFromReflection = IKVM.Attributes.HideFromReflectionAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;

	/// <summary>
	/// This memory pool service cannot be implemented via jni-java way.
	/// </summary>
	[System.Obsolete]
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.memory.IMemoryPoolService" })]
	public abstract class MemoryPoolService : CoreService, IMemoryPoolService
	{

		// Subclasses supply the pool for each session.
		[HideFromReflection]
		public abstract ISessionMemoryPoolBase createSessionMemoryPool();

		/// <summary>
		/// Cannot be constructed.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 159, 159, 134 })]
		protected internal MemoryPoolService()
		{
		}

		/// <summary>
		/// Get instance of memory pool service.
		/// </summary>
		/// <returns> instance of memory pool service </returns>
		[ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[System.Obsolete]
		public static IMemoryPoolService getInstance()
		{
				// This always returns null, so callers must handle a missing service.
				return null;
		}

	}

}
