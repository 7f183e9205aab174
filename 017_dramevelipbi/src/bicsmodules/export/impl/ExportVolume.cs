/*
 * An immutable pair of counts, records and data cells, that makes up an export volume.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.export.impl
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	public sealed class ExportVolume : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportVolume
	{
		/// <summary>
		/// Only code in the same assembly can create one. The counts are stored as given, with no
		/// range check, so zero or negative values pass straight through to the getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ExportVolume(int recordCount, int dataCellCount)
		{
			this.recordCount = recordCount;
			this.dataCellCount = dataCellCount;
		}

		public int getRecordCount()
		{
			return this.recordCount;
		}

		public int getDataCellCount()
		{
			return this.dataCellCount;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int recordCount;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int dataCellCount;
	}
}
