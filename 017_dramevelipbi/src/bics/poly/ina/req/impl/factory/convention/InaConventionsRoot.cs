/*
 * Fetches one InaConventionsType from InaConventionsType.getInstance() in the static constructor
 * and shares it through the ANALYTICS property. It also defines constants for a language key and
 * its default value.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public abstract class InaConventionsRoot : java.lang.Object
	{
		internal static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsType analytics;
		public const string LANGUAGE = "Language";

		public const string LANGUAGE_DEFAULT = "EN";
		/// <summary>
		/// The body is empty, but calling it still makes C# run the static constructor before the
		/// first static member is used, so analytics is set once the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsType ANALYTICS
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return analytics;
			}
		}
		[IKVM.Attributes.LineNumberTable(9)]
		static InaConventionsRoot()
		{
			dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsRoot.analytics = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsType.getInstance();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(3)]
		public InaConventionsRoot()
		{
		}
	}
}
