/*
 * Supplies the single InaConventionsType instance, built with the text "Analytics". Through static
 * properties it also exposes the shared data-source, expand and definition convention objects,
 * each taken from its class's getInstance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsType : AbstractInaConventions
	{
		public const string CAPABILITIES = "Capabilities";

		public const string ANALYTICS = "Analytics";

		/// <summary>
		/// These three are declared before INSTANCE, so they are fetched during static
		/// initialization before the Analytics instance is constructed.
		/// </summary>
		internal static InaConventionsDataSource dataSource = InaConventionsDataSource.getInstance();

		internal static InaConventionsExpand expand = InaConventionsExpand.getInstance();

		internal static InaConventionsDefinition definition = InaConventionsDefinition.getInstance();

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaConventionsType INSTANCE = new InaConventionsType(InaConventionsType.ANALYTICS);

		public static InaConventionsDataSource DATASOURCE
		{
			[HideFromJava]
			get
			{
				return InaConventionsType.dataSource;
			}
		}

		public static InaConventionsExpand EXPAND
		{
			[HideFromJava]
			get
			{
				return InaConventionsType.expand;
			}
		}

		public static InaConventionsDefinition DEFINITION
		{
			[HideFromJava]
			get
			{
				return InaConventionsType.definition;
			}
		}

		/// <summary>
		/// The constructor is private, so the instance held in INSTANCE and handed out by
		/// getInstance is the only one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 158, 103 })]
		private InaConventionsType(string text)
			: base(text)
		{
		}

		[LineNumberTable(new byte[] { 159, 147, 202, 138, 234, 72 })]
		static InaConventionsType()
		{
		}

		internal static InaConventionsType getInstance()
		{
			return InaConventionsType.INSTANCE;
		}
	}
}
