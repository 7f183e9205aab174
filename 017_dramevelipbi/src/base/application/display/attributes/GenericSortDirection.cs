/*
 * Defines four sort-direction instances. Each is built once in the static constructor and
 * registered under its name in a shared map. Callers can therefore compare directions by reference
 * and use get to turn a stored name back into its instance.
 */
namespace dramevel.ip.bi.@base.application.display.attributes
{
	using System.Runtime.CompilerServices;

	public sealed class GenericSortDirection : java.lang.Object
	{
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 156, 234, 76, 239, 69, 239, 69, 239, 69 })]
		static GenericSortDirection()
		{
			// The map has to exist before any instance is created, because each private
			// constructor puts itself into it. Creating an instance first would call put on a null
			// map.
			s_lookup = new java.util.HashMap();
			none = new GenericSortDirection("NONE");
			disabled = new GenericSortDirection("DISABLED");
			// The registered key is the short name, so get("ASC") returns this instance while
			// get("ASCENDING") returns null. ToString and getName also give "ASC".
			ascending = new GenericSortDirection("ASC");
			descending = new GenericSortDirection("DESC");
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 187, 104, 135, 114 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private GenericSortDirection(string name)
		{
			m_name = name;
			s_lookup.put(m_name, this);
		}
		
		public static GenericSortDirection DISABLED {
			[IKVM.Attributes.HideFromJavaAttribute]
			get {
				return disabled;
			}
		}
		
		public static GenericSortDirection NONE {
			[IKVM.Attributes.HideFromJavaAttribute]
			get {
				return none;
			}
		}
		
		public static GenericSortDirection ASCENDING {
			[IKVM.Attributes.HideFromJavaAttribute]
			get {
				return ascending;
			}
		}
		
		public static GenericSortDirection DESCENDING {
			[IKVM.Attributes.HideFromJavaAttribute]
			get {
				return descending;
			}
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GenericSortDirection get(string name)
		{
			// An unregistered name, including null, gives null rather than an exception, so
			// callers must check the result.
			return (GenericSortDirection)s_lookup.get(name);
		}
		
		public string getName()
		{
			return m_name;
		}
		
		[IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return m_name;
		}
		
		internal static GenericSortDirection disabled;
		
		internal static GenericSortDirection none;
		
		internal static GenericSortDirection ascending;
		
		internal static GenericSortDirection descending;
		
		[IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/Gen" +
			"ericSortDirection;>;")]
		static java.util.Map s_lookup;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		string m_name;
	}
}
