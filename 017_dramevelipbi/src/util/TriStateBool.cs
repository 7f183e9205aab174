/*
 * Three named constants, TRUE, FALSE and DEFAULT, each pairing a name with a boolean; DEFAULT
 * reads as false. The static constructor creates the name map before the constants, because each
 * private constructor registers itself in it. get(string) looks names up in that map. get(bool)
 * maps only to TRUE or FALSE, never to DEFAULT.
 */
namespace dramevel.ip.bi.util
{
	
	public class TriStateBool : java.lang.Object
	{
		
		internal static TriStateBool s_default;
		
		internal static TriStateBool s_true;
		
		internal static TriStateBool s_false;
		
		/// <summary>
		/// Name-to-constant registry. The keys are exactly the strings passed to the constructor,
		/// so lookup is case-sensitive: "true" finds nothing, while "TRUE" finds s_true.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/util/TriStateBool;>;")]
		private static java.util.Map s_all;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string m_constant;
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private bool m_boolAequivalent;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void __clinit()
		{
		}
		
		public static TriStateBool DEFAULT
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return TriStateBool.s_default;
			}
		}
		
		public static TriStateBool get(bool constant)
		{
			if (constant)
			{
				return TRUE;
			}
			return FALSE;
		}
		
		public virtual bool getBoolean()
		{
			return this.m_boolAequivalent;
		}
		
		public static TriStateBool TRUE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return TriStateBool.s_true;
			}
		}
		
		public static TriStateBool FALSE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return TriStateBool.s_false;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 67, 104, 103, 103, 109 })]
		private TriStateBool(string constant, bool boolAequivalent)
		{
			this.m_constant = constant;
			this.m_boolAequivalent = boolAequivalent;
			// Because the constructor registers itself here, s_all must exist before the first
			// constant is built. A second constant with the same name would overwrite the earlier
			// entry.
			TriStateBool.s_all.put(constant, this);
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 165, 234, 69, 240, 69, 240, 69})]
		static TriStateBool()
		{
			// Must come first, because each constructor below puts into this map.
			TriStateBool.s_all = new java.util.HashMap();
			TriStateBool.s_true = new TriStateBool("TRUE", true);
			TriStateBool.s_false = new TriStateBool("FALSE", false);
			// DEFAULT carries false, so getBoolean and getAsStringX treat it like FALSE. Only its
			// identity or its name tells the two apart.
			TriStateBool.s_default = new TriStateBool("DEFAULT", false);
		}
		
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.m_constant;
		}
		
		public virtual string getName()
		{
			return this.m_constant;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(81)]
		public static TriStateBool get(string constant)
		{
			// Returns null for any unregistered name, and for null, since a HashMap lookup of a
			// missing or null key gives null.
			return (TriStateBool) TriStateBool.s_all.get(constant);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(103)]
		public virtual string getAsStringX()
		{
			// TRUE gives "X", while FALSE and DEFAULT both give an empty string.
			return !this.getBoolean() ? "" : "X";
		}
	}
}
