/*
 * Defines a closed set of seven semantic text colour values as shared single instances. The static
 * constructor creates each instance once with its identifier string, which goes to the Constant
 * base. The read-only static properties hand out those same instances, so callers compare colours
 * by reference to these seven objects.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using dramevel.ip.bi.@base.constants;
//package dramevel.ip.bi.base.application.display.attributes;
namespace dramevel.ip.bi.@base.application.display.attributes
{
	/// <summary>
	/// The constructor is private, so these seven are the only instances. Adding a colour means
	/// adding a field, a line in the static constructor and a property.
	/// </summary>
	public class GenericSemanticTextColor : Constant
	{
		internal static GenericSemanticTextColor bfh;
		internal static GenericSemanticTextColor bfi;
		internal static GenericSemanticTextColor bfj;
		internal static GenericSemanticTextColor bfk;
		internal static GenericSemanticTextColor bfl;
		internal static GenericSemanticTextColor bfm;
		internal static GenericSemanticTextColor bfn;

		[LineNumberTable(new byte[]{ 159, 156, 239, 69, 239, 69, 239, 69, 239, 
			69, 239, 69, 239, 69})]
		static GenericSemanticTextColor()
		{
			// These run once, before any property is first read, so each property returns a fully
			// constructed instance.
			bfh = new GenericSemanticTextColor("DEFAULT");
			bfi = new GenericSemanticTextColor("DIMINISHED");
			bfj = new GenericSemanticTextColor("POSITIVE");
			bfk = new GenericSemanticTextColor("CRITICAL");
			bfl = new GenericSemanticTextColor("NEGATIVE");
			bfm = new GenericSemanticTextColor("MARKED1");
			bfn = new GenericSemanticTextColor("MARKED2");
		}
		
		[LineNumberTable(new byte[]{
			159, 189, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private GenericSemanticTextColor(string id) : base(id)
		{
		}
		
		public static GenericSemanticTextColor DEFAULT
		{
			[HideFromJava]
			get { return bfh; }
		}
		public static GenericSemanticTextColor DIMINISHED
		{
			[HideFromJava]
			get { return bfi; }
		}
		public static GenericSemanticTextColor POSITIVE
		{
			[HideFromJava]
			get { return bfj; }
		}
		public static GenericSemanticTextColor CRITICAL
		{
			[HideFromJava]
			get { return bfk; }
		}
		public static GenericSemanticTextColor NEGATIVE
		{
			[HideFromJava]
			get { return bfl; }
		}
		public static GenericSemanticTextColor MARKED1
		{
			[HideFromJava]
			get { return bfm; }
		}
		public static GenericSemanticTextColor MARKED2
		{
			[HideFromJava]
			get { return bfn; }
		}
	}
}
