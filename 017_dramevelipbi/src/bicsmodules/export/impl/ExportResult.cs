/*
 * Records the outcome of an export: whether it succeeded, the files it produced and the export
 * volume. A result starts with an empty file list and no volume, and code in the same assembly
 * sets the volume later. ERROR is one shared failed result built by the static constructor.
 */
namespace dramevel.ip.bi.bicsmodules.export.impl
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using java;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;

	[Modifiers(Modifiers.Super), ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportResult" })]
	public sealed class ExportResult : java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportResult
	{
		// Stays null until setExportVolume is called.
		private ExportVolume volume;
		[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/export/impl/ExportFile;>;"), ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private java.util.List exportedFiles;
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private bool successfull;
		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static dramevel.ip.bi.bicsmodules.export.impl.ExportResult ERROR;
		[LineNumberTable(new byte[] { 159, 138, 131, 232, 60, 235, 69, 103 })]
		internal ExportResult(bool successful)
		{
			int success = successful ? 1 : 0;
			// Each instance gets its own list, so files of one result never show up in another.
			this.exportedFiles = new java.util.ArrayList();
			this.successfull = (success != 0);
		}
		public ExportVolume getExportVolume()
		{
			return this.volume;
		}
		[LineNumberTable(10)]
		static ExportResult()
		{
			dramevel.ip.bi.bicsmodules.export.impl.ExportResult.ERROR = new ExportResult(false);
		}

		public bool isSuccessful()
		{
			return this.successfull;
		}
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/export/impl/ExportFile;>;")]
		public java.util.List getExportedFiles()
		{
			// Returns the field itself, not a copy, so files added to the returned list become
			// part of this result.
			return this.exportedFiles;
		}
		internal void setExportVolume(ExportVolume volume)
		{
			this.volume = volume;
		}
		// Serves the interface method by returning the same ExportVolume, seen as an
		// IExportVolume.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportVolume global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportResult.getExportVolume()
		{
			return this.getExportVolume();
		}
	}
}
