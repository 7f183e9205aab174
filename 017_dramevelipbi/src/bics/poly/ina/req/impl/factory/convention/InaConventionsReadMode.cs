/*
 * Provides one shared conventions object named "ReadMode", plus the string constants for read-mode
 * values. The instance is created in the static constructor and returned by getInstance.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsReadMode : AbstractInaConventions
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static InaConventionsReadMode INSTANCE;
		public const string BOOKED_AND_SPACE_AND_STATE_DATA = "BookedAndSpaceAndState";
		public const string MASTER_DATA = "Master";
		public const string BOOKED_AND_SPACE = "BookedAndSpace";

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void gky()
		{
		}
		
		public static InaConventionsReadMode getInstance()
		{
			return InaConventionsReadMode.INSTANCE;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 148, 103})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal InaConventionsReadMode(string name) : base(name)
		{
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 151, 239, 70})]
		static InaConventionsReadMode()
		{
			InaConventionsReadMode.INSTANCE = new InaConventionsReadMode("ReadMode");
		}
	}
}
