/*
 * Declares a typed read contract over configuration properties. Each value kind (boolean, string,
 * integer, double, char) can be looked up by an RSAdminParameter or by a string key, with or
 * without an extra argument of the result's type. String lookups can also take a Normalize
 * constant that names upper-case, lower-case or unchanged text. getCachedProperties exposes the
 * values as a java.util.Properties object. The nested Normalize enum holds three constants, all
 * created once in its static initializer.
 */
namespace dramevel.ip.bi.@base.application.environment
{
	using System.Runtime.CompilerServices;

	using RSAdminParameter = dramevel.ip.bi.@base.rsadmin.RSAdminParameter;
	using IKVM.Attributes;
	using java.lang;
	using java.util;

	[Implements(new string[] { "dramevel.ip.bi.base.application.environment.IPropertiesProvider" })]
public interface IPropertiesAccess : IPropertiesProvider
{
	bool getBooleanValue(RSAdminParameter rsap);


	bool getBooleanValue(RSAdminParameter rsap, bool b);


	string getStringValue(RSAdminParameter rsap);


	string getStringValue(string s);

	bool getBooleanValue(string s, bool b);


	int getIntegerValue(RSAdminParameter rsap, int i);


	string getStringValue(RSAdminParameter rsap, string s);

	bool getBooleanValue(string s);


	string getStringValue(string s1, string s2);


	// The Normalize argument only names the wanted case handling; this interface leaves to
	// implementations how and when it is applied.
	string getStringValue(string s1, string s2, Normalize ipan);


	string getStringValue(RSAdminParameter rsap, string s, Normalize ipan);

	int getIntegerValue(string s, int i);


	int getIntegerValue(string s);


	int getIntegerValue(RSAdminParameter rsap);

	double getDoubleValue(string s, double d);


	double getDoubleValue(RSAdminParameter rsap, double d);


	double getDoubleValue(string s);


	double getDoubleValue(RSAdminParameter rsap);

	char getCharacterValue(string s, char ch);


	char getCharacterValue(RSAdminParameter rsap, char ch);


	char getCharacterValue(string s);


	char getCharacterValue(RSAdminParameter rsap);

	Properties getCachedProperties();

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/application/environment/IPropertiesAccess$Normalize;>;"), InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), SourceFile("IPropertiesAccess.java")]
public sealed class Normalize : Enum
{
	/// <summary>
	/// These backing fields are assigned only in the static constructor, which runs before any of
	/// the public properties can be read.
	/// </summary>
	internal static Normalize upperCase;
	internal static Normalize lowerCase;
	internal static Normalize noChanges;
	/// <summary>
	/// This is the master array in ordinal order; values() hands out copies, so callers cannot
	/// reorder or replace the shared constants.
	/// </summary>
	[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private | Modifiers.Synthetic)]
	private static Normalize[] allValues;
	[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static Normalize UPPER_CASE
	{
		get
		{
			return upperCase;
		}
	}
	[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static Normalize LOWER_CASE
	{
		get
		{
			return lowerCase;
		}
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)14)]
	private Normalize(string name, int ordinal) : base(name, ordinal)
	{
		System.GC.KeepAlive(this);
	}
	[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public static Normalize NO_CHANGES
	{
		get
		{
			return noChanges;
		}
	}
	[LineNumberTable(new byte[] { 159, 157, 112, 112, 240, 61 })]
	static Normalize()
	{
		// Ordinals follow creation order: NO_CHANGES is 0, UPPER_CASE is 1 and LOWER_CASE is 2.
		// That is the order values() returns, even though the properties are declared in a
		// different order.
		noChanges = new Normalize("NO_CHANGES", 0);
		upperCase = new Normalize("UPPER_CASE", 1);
		lowerCase = new Normalize("LOWER_CASE", 2);
		// The array is built through the properties, which read the fields assigned just above, so
		// it must come after all three assignments.
		allValues = new Normalize[]
		{
			NO_CHANGES,
			UPPER_CASE,
			LOWER_CASE
		};
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)1)]
	public static Normalize[] values()
	{
		// A new array is made on each call, here of length 3, so writes into the returned array
		// never reach allValues.
		Normalize[] source = allValues;
		int length = source.Length;
		Normalize[] copy = new Normalize[length];
		System2.arraycopy((object) source, 0, (object) copy, 0, length);
		return copy;
	}
[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable((ushort)1)]
	public static Normalize valueOf(string s)
	{
		// This defers to the base Enum lookup by exact constant name: "UPPER_CASE" yields
		// upperCase, while "upper_case" is not a constant name.
		return (Normalize) valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Normalize).TypeHandle), s);
	}
}

}
}
