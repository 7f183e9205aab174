/*
 * Defines three fixed zero-suppression modes, each with a name and an active flag. Each mode
 * registers itself under its name in a shared static map while it is being constructed. The static
 * constructor builds NONE as inactive and the two BASED_ON modes as active. get looks a mode up by
 * its registered name, and getAllConstants returns every registered mode. Because the map is a
 * TreeMap, the modes come back in ascending name order rather than in construction order.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public class ZeroSuppressionMode : dramevel.ip.bi.@base.constants.Constant
	{
		internal static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode none;
		
		internal static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode basedOnAllDataCells;
		
		internal static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode basedOnAggregatedValues;
		
		/// <summary>
		/// Fixed at construction; isActive returns it, and it is false only for NONE among the
		/// three built-in modes.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool active;
		
		/// <summary>
		/// Name-to-mode registry. The first constructor call creates it, and later instances are
		/// added to it; putting a name that is already present replaces the earlier entry.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/ZeroSuppressionMode;>;")]
		private static global::java.util.Map instances;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void classInit()
		{
		}
		
		public static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode NONE
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return none;
			}
		}
		
		public virtual bool isActive()
		{
			return active;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 132, 99, 105, 103, 106, 159, 3, 109 })]
		internal ZeroSuppressionMode(string name, bool active) : base(name)
		{
			this.active = active;
			// The map has no initializer, so the first constructor call, made from the static
			// constructor, finds it null and must create it before it can register anything.
			if (instances == null)
			{
				instances = new global::java.util.TreeMap();
			}
			instances.put(name, this);
		}
		
		public static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode BASED_ON_ALL_DATA_CELLS
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return basedOnAllDataCells;
			}
		}
		
		public static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode BASED_ON_AGGREGATED_VALUES
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return basedOnAggregatedValues;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 157, 176, 240, 74, 144 })]
		static ZeroSuppressionMode()
		{
			none = new dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode("NONE", false);
			basedOnAllDataCells = new dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode("BASED_ON_ALL_DATA_CELLS", true);
			// The registered name here differs from the property name BASED_ON_AGGREGATED_VALUES,
			// so get must be called with this string to find this mode.
			basedOnAggregatedValues = new dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode("BASED_ON_AGGREGATED_DATA_CELLS", true);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)65)]
		public static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode @get(string name)
		{
			// A name that is not registered yields null, and a null name makes the TreeMap throw a
			// NullPointerException.
			return (dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode)instances.@get(name);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)74)]
		public static dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode[] getAllConstants()
		{
			// Ordered by name: BASED_ON_AGGREGATED_DATA_CELLS comes before BASED_ON_ALL_DATA_CELLS
			// because G sorts before L, and NONE comes last. The zero-length array only fixes the
			// element type of the result.
			return (dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode[])instances.values().toArray(new dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode[0]);
		}
	}
}
