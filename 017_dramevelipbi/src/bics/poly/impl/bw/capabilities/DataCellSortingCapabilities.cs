/*
 * Supplies fixed answers about data-cell sorting as part of the capabilities of
 * BwlyCapabilitiesStatic. Both supportsMultipleSorts and supportsDimension return true, whatever
 * the state. The class is sealed and internal and keeps the enclosing BwlyCapabilitiesStatic
 * instance it is built with in outer.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
	using java;
	using java.lang;
	using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
	using IKVM.Attributes;

	[EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic", "getDataCellSortingCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticDataCellSorting;")]
	[SourceFileAttribute("BwlyCapabilitiesStatic.java")]
	[ModifiersAttribute(Modifiers.Super)]
	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticDataCellSorting"})]
	[InnerClassAttribute(null, 0)]
	internal sealed class DataCellSortingCapabilities : Object, IPolyCapabilitiesStaticDataCellSorting
	{
		[ModifiersAttribute(Modifiers.Final | Modifiers.Synthetic)]
		internal BwlyCapabilitiesStatic outer;


		[LineNumberTable(150)]
		internal DataCellSortingCapabilities(BwlyCapabilitiesStatic outer)
		{
			this.outer = outer;
		}

		public bool supportsMultipleSorts()
		{
			return true;
		}

		public bool supportsDimension()
		{
			return true;
		}
	}
}


#pragma warning restore 1718
