/*
 * Defines named capability constants for provider selectors as CapabilityBase instances, each
 * built from its own name string. The static constructor creates the two instances once and stores
 * them in internal static fields. The public read-only properties return those same objects, so
 * every read of a property yields the identical instance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector 
{
	public class ProviderSelectorCapability : global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void brz()
		{
		}

		/// <summary>
		/// Same instance on every read; the property has no logic of its own beyond returning the
		/// field.
		/// </summary>
		public static ProviderSelectorCapability TEXT_WITHOUT_INITIALIZING
		{
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.dataaccess.provider.selector.ProviderSelectorCapability.textWithoutInitializing;
			}
		}

		public static ProviderSelectorCapability SUPPORTS_FORMULA_MODE
		{
			[HideFromJava]
			get
			{
				return global::dramevel.ip.bi.bics.dataaccess.provider.selector.ProviderSelectorCapability.supportsFormulaMode;
			}
		}

		/// <summary>
		/// Protected internal, so subclasses and code in this assembly can define further
		/// capabilities. The constant string goes to CapabilityBase unchanged.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 164, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderSelectorCapability(string constant) : base(constant)
		{
		}

		[LineNumberTable(new byte[] { 159, 153, 175 })]
		static ProviderSelectorCapability()
		{
			// Each constant's string matches its property name.
			textWithoutInitializing = new ProviderSelectorCapability("TEXT_WITHOUT_INITIALIZING");
			supportsFormulaMode = new ProviderSelectorCapability("SUPPORTS_FORMULA_MODE");
		}

		internal static ProviderSelectorCapability textWithoutInitializing;
		internal static ProviderSelectorCapability supportsFormulaMode;
	}
}
