/*
 * Keeps a registry of capability constants keyed by name. Each constructed instance adds itself to
 * a shared sorted map under its constant string, and get looks an instance up by that string. The
 * static constructor creates COMPLEX_SELECTION, so that name is registered as soon as the class is
 * initialized.
 */
#pragma warning disable 109

#pragma warning restore 109
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection
{
	public class ProviderSelectionCapability : dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase
	{
		internal static ProviderSelectionCapability complexSelection;
		private static java.util.Map instances;
		
		public static ProviderSelectionCapability COMPLEX_SELECTION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return complexSelection;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 158, 143 })]
		static ProviderSelectionCapability()
		{
			complexSelection = new ProviderSelectionCapability("COMPLEX_SELECTION");
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 105, 106, 159, 3, 109 })]
		protected internal ProviderSelectionCapability(string constant) : base(constant)
		{
			ProviderSelectionCapability _this = this;
			// The map is created here on first use, so it exists whenever any constructor runs. A
			// repeated constant string replaces the earlier entry.
			if (instances == null)
			{
				instances = new java.util.TreeMap();
			}
			instances.put((object)constant, (object)this);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(40)]
		public static ProviderSelectionCapability get(string name)
		{
			// Returns null for a name that no constructor has registered.
			return (ProviderSelectionCapability)instances.@get((object)name);
		}
	}
}
