/*
 * Wraps one dimension of a design-time cube, described either by a metadata table row or by just a
 * name. The row-based constructor lets the base object answer name and text. The name-based one
 * passes null metadata, so the explicit name wins in getName and getText yields null.
 * getCharacteristics reads the row's INFO_OBJECTS table once and caches one
 * ProviderDtCharacteristic per row, each tied to the same owning cube.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube
{
	using ProviderDtObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtObject;
	using IProviderDtDimension = dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using IRfcStructure = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;
	using IRfcTableRow = dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow;
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension"})]
	public class ProviderDtDimension : ProviderDtObject, IProviderDtDimension
	{
		private readonly ProviderDtCube cube;

		private string name;

		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtCharacteristic;>;")]
		private java.util.List characteristics;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderDtDimension(ProviderDtCube cube, IRfcTableRow metaData) : base(metaData)
		{
			this.cube = cube;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderDtDimension(ProviderDtCube cube, string name) : base(null)
		{
			this.cube = cube;
			this.name = name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getName()
		{
			if (name != null)
			{
				return name;
			}
			return base.getName();
		}

		public override bool hasAlternativeName()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getText()
		{
			return (metaData != null) ? base.getText() : null;
		}

		[return: IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtCharacteristic;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getCharacteristics()
		{
			// Built on the first call and reused after that, so later changes to the metadata
			// table are not seen.
			if (characteristics == null)
			{
				if (metaData == null)
				{
					// Nothing is cached on this path, so each call on a name-only dimension
					// returns null again.
					return null;
				}
				IRfcTable table = metaData.getTable("INFO_OBJECTS");
				characteristics = new java.util.ArrayList(((java.util.List)table).size());
				// Resets the row cursor so the loop starts at the first row even if the table was
				// read before.
				table.beforeFirstRow();
				while (table.nextRow())
				{
					characteristics.add(new ProviderDtCharacteristic(cube, (IRfcStructure)table.getTableRow()));
				}
			}
			return characteristics;
		}
	}

}
