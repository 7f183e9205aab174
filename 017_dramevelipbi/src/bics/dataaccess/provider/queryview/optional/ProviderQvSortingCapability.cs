/*
 * Adds one more sorting capability, VALUE, to those ProviderSortingCapability defines, and
 * registers it in the same name registry.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public class ProviderQvSortingCapability : ProviderSortingCapability
	{
		
		internal static ProviderQvSortingCapability value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static new void ensureClassInitialized()
		{
		}

		
		public static ProviderQvSortingCapability VALUE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return ProviderQvSortingCapability.value;
			}
		}

		
		[LineNumberTable(new byte[] {159, 161, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderQvSortingCapability(string constant)
			: base(constant)
		{
		}

		[LineNumberTable(11)]
		static ProviderQvSortingCapability()
		{
			// Runs the base static constructor first, so the base constants exist before VALUE is
			// built; the base constructor then stores VALUE under "VALUE", and
			// ProviderSortingCapability.get("VALUE") returns it.
			dramevel.ip.bi.bics.dataaccess.provider.selector.optional.ProviderSortingCapability.ensureClassInitialized();
			ProviderQvSortingCapability.value = new ProviderQvSortingCapability("VALUE");
		}
	}
}
