/*
 * Defines a closed set of five text-decoration constants. Each is one shared instance built by the
 * static constructor and read through the static property with the same upper-case name. The
 * private constructor keeps these five as the only instances, so callers can compare decorations
 * by reference.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

using java;

using dramevel.ip.bi.@base.constants;

using lang = java.lang;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public class GenericTextDecoration : Constant
	{
		internal static  GenericTextDecoration predefined;

		internal static  GenericTextDecoration normal;

		internal static  GenericTextDecoration underline;

		internal static  GenericTextDecoration overline;

		internal static  GenericTextDecoration lineThrough;

		/// <summary>
		/// Has no body, but calling it runs the static constructor first, so afterwards all five
		/// instances exist.
		/// </summary>
		public static  void ensureInitialized() 
		{ 
		}

		public static  GenericTextDecoration PREDEFINED
		{
			get
			{
				return predefined;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 179, 103
		})]
		private GenericTextDecoration(string name) : base(name)
		{
		}

		public static  GenericTextDecoration NORMAL
		{
			get
			{
				return normal;
			}
		}

		public static  GenericTextDecoration UNDERLINE
		{
			get
			{
				return underline;
			}
		}
		
		public static  GenericTextDecoration OVERLINE
		{
			get
			{
				return overline;
			}
		}
		
		public static  GenericTextDecoration LINETHROUGH
		{
			get
			{
				return lineThrough;
			}
		}

		
		[LineNumberTable(new byte[]
		{
			159, 156, 239, 69, 239, 69, 239, 69, 239, 69
		})]
		static GenericTextDecoration()
		{
			// Each name passed to the base matches the name of the property that returns the
			// instance.
			predefined = new GenericTextDecoration("PREDEFINED");
			normal = new GenericTextDecoration("NORMAL");
			underline = new GenericTextDecoration("UNDERLINE");
			overline = new GenericTextDecoration("OVERLINE");
			lineThrough = new GenericTextDecoration("LINETHROUGH");
		}
	}
}
