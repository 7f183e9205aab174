/*
 * Supplies the JSON names for capabilities: the singular "Capability" as a constant and the plural
 * "Capabilities" from getJsonName.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public class InaConventionsCapabilities : global::java.lang.Object
	{
		public const string CAPABILITY = "Capability";

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(3)]
		public InaConventionsCapabilities()
		{
		}


/// <summary>
/// Static, so callers need no instance to get the name.
/// </summary>
public static string getJsonName()
{
	return @"Capabilities";
}
	}
}
