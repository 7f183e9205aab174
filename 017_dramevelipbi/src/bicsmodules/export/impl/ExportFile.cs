/*
 * Pairs an export file type with the file it describes. Instances are created only inside the
 * assembly through the internal constructor and are read through the IExportFile getters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;
using IKVM.Attributes;
using java.io;
using java.lang;
namespace dramevel.ip.bi.bicsmodules.export.impl
{
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportFile"
	         })]
	[Modifiers(Modifiers.Super)]
	internal sealed class ExportFile : Object, IExportFile
	{
		// Both fields are set once in the constructor and returned unchanged by getType and
		// getFile.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IExportFile.FileType type;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private File file;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 155,
		                 104, 103,
		                 103
		                 })]
		internal ExportFile([In] IExportFile.FileType type, [In] File file)
		{
			this.type = type;
			this.file = file;
		}

		public IExportFile.FileType getType()
		{
			return this.type;
		}

		public File getFile()
		{
			return this.file;
		}
	}
}
