/*
 * Java-style enum with a single constant, INSTANCE, whose getFactory returns the shared
 * InaResponseFactory.INSTANCE. The static constructor creates the constant with ordinal 0 and
 * stores it in the array that values copies. valueOf resolves names through Enum.valueOf, so only
 * "INSTANCE" matches.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.service
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::IKVM.Runtime;
	using global::java.lang;
	using global::dramevel.ip.bi.bics.poly.ina.res.api;
	using global::dramevel.ip.bi.bics.poly.ina.res.impl.factory;

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/service/InaResponseFactoryService;>;")]
[Modifiers(Modifiers.Public | Modifiers.Super | Modifiers.Final | Modifiers.Enum)]
public sealed class InaResponseFactoryService : Enum
{
	/// <summary>
	/// Assigned once by the static constructor and returned by the INSTANCE property.
	/// </summary>
	internal static InaResponseFactoryService instance;

	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
	private static InaResponseFactoryService[] valuesArray;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void initializeClass()
	{
	}

	public static InaResponseFactoryService INSTANCE
	{
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[HideFromJava]
		get
		{
			return instance;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(10)]
	public IInaResponseFactory getFactory()
	{
		// Every call returns the same factory object; this enum holds no factory state of its own.
		return InaResponseFactory.INSTANCE;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(6)]
	private InaResponseFactoryService(string name, int ordinal)
		: base(name, ordinal)
	{
		global::System.GC.KeepAlive(this);
	}

	[LineNumberTable(new byte[] { 159, 149, 48 })]
	static InaResponseFactoryService()
	{
		instance = new InaResponseFactoryService("INSTANCE", 0);
		// INSTANCE reads the field assigned on the line above, so the order of these two
		// statements matters.
		valuesArray = new InaResponseFactoryService[] { INSTANCE };
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(1)]
	public static InaResponseFactoryService[] values()
	{
		InaResponseFactoryService[] array = valuesArray;
		// Returns a fresh copy on each call, so changes made by callers don't reach valuesArray.
		InaResponseFactoryService[] copy = new InaResponseFactoryService[array.Length];
		global::System.Array.Copy(array, 0, copy, 0, array.Length);
		return copy;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(1)]
	public static InaResponseFactoryService valueOf(string name)
	{
		return (InaResponseFactoryService)Enum.valueOf(ikvm.runtime.ClassLiteral<InaResponseFactoryService>.Value, name);
	}
}
}
