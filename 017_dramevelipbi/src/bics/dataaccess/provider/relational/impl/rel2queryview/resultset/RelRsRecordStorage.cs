/*
 * Holds the rows of a relational record set in memory, one object array per record with one slot
 * per extractor, and serves cells and members from a single focused row. The constructor gathers
 * extractors from the query view's characteristics and data cells into an array indexed by each
 * extractor's storage content id. fillStorage rebuilds the rows from an IRecords source, and
 * setFocusRow selects a row. getCharacteristicMember and getDataCell then read slots from that
 * row; calling them before setFocusRow after a fill throws.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	public class RelRsRecordStorage : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRecordExtractor[] extractors;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int numberOfExtractors;

		/// <summary>
		/// -1 means no row is focused. The constructor and each fillStorage set it to -1, and both
		/// slot readers check it.
		/// </summary>
		private int lastRowAccessed;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/List<[Ljava/lang/Object;>;")]
		private java.util.List storage;

		/// <summary>
		/// Array of the focused row, reused while setFocusRow keeps receiving the same index.
		/// </summary>
		private object[] lastElementsAccessed;

		[LineNumberTable(new byte[]
		{
			113, 108, 149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelCharacteristicMember getCharacteristicMember(RelCharacteristic characteristic)
		{
			if (this.lastRowAccessed < 0)
			{
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("setFocusRow is missing"));
			}
			return (RelCharacteristicMember)this.lastElementsAccessed[characteristic.getRecordStorageContentId()];
		}

		[Signature("()Ljava/util/List<[Ljava/lang/Object;>;")]
		public virtual java.util.List getStorage()
		{
			return this.storage;
		}

		[LineNumberTable(new byte[]
		{
			99, 108, 103, 151
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setFocusRow(int rowIndex)
		{
			// Repeating the current index skips the list lookup. fillStorage resets the index to
			// -1, so a refill never reuses an old row. An index outside the stored rows makes the
			// list access throw.
			if (rowIndex != this.lastRowAccessed)
			{
				this.lastRowAccessed = rowIndex;
				this.lastElementsAccessed = (object[])this.storage.@get(rowIndex);
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 179, 168, 140, 123, 100, 204, 109,
			136, 105, 108, 137, 103, 136, 240, 56,
			233, 77, 237, 50, 235, 80, 173, 103,
			112
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal RelRsRecordStorage(Rel2QueryView qv)
		{
			int dataCellCount = qv.getDataCells().size();
			// One characteristic is left out of the count when data cells exist, so 3
			// characteristics and 2 data cells give 3 - 1 + 2 = 4 slots; every content id must lie
			// below this count.
			int characteristicCount = qv.getCharacteristics().size() - ((dataCellCount <= 0) ? 0 : 1);
			int extractorCount = characteristicCount + dataCellCount;
			this.extractors = new IRecordExtractor[extractorCount];
			java.util.Iterator iterator = qv.getCharacteristics().iterator();
			// Pass 0 walks the characteristics and turns on collection of last extracted objects.
			// At its end the iterator switches to the data cells for pass 1, which only places
			// extractors. Elements that are not IRecordExtractor get no slot.
			for (int pass = 0; pass < 2; pass++)
			{
				while (iterator.hasNext())
				{
					object value = iterator.next();
					if (value is IRecordExtractor)
					{
						IRecordExtractor extractor = (IRecordExtractor)value;
						if (pass == 0)
						{
							extractor.setCollectLastExtractedObjects(true);
						}
						this.extractors[extractor.getRecordStorageContentId()] = extractor;
					}
				}
				iterator = qv.getDataCells().iterator();
			}
			this.numberOfExtractors = this.extractors.Length;
			this.lastRowAccessed = -1;
			this.storage = new java.util.ArrayList(512);
		}

		[LineNumberTable(new byte[]
		{
			34, 107, 103, 167, 103, 109, 114, 109,
			101, 238, 59, 237, 78, 98, 107, 135,
			98, 107, 135, 101, 140, 104, 110, 108,
			116, 107, 116, 101, 244, 57, 240, 75,
			237, 50, 255, 22, 80, 103, 103, 168
		}), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRecords;)V")]
		internal virtual void fillStorage(java.util.Set fields, IRecords records)
		{
			// Resetting the focus and the cached row makes the slot readers throw until
			// setFocusRow is called on the new rows.
			this.storage.clear();
			this.lastRowAccessed = -1;
			this.lastElementsAccessed = null;
			// Every placed extractor ends up collecting into a fresh collection: those already
			// collecting are reset, and the others are switched on.
			for (int i = 0; i < this.numberOfExtractors; i++)
			{
				if (this.extractors[i] != null)
				{
					if (this.extractors[i].collectsLastExtractedObjects())
					{
						this.extractors[i].resetLastExtractedObjects();
					}
					else
					{
						this.extractors[i].setCollectLastExtractedObjects(true);
					}
				}
			}
			try
			{
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport directAccessSupport = null;
				if (records is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport)
				{
					directAccessSupport = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport)records;
				}
				dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport hierarchicalSupport = null;
				if (records is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport)
				{
					hierarchicalSupport = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport)records;
				}
				while (records.nextRecord())
				{
					object[] array = new object[this.numberOfExtractors];
					for (int j = 0; j < this.numberOfExtractors; j++)
					{
						if (this.extractors[j] != null)
						{
							// Hierarchical support wins when the source offers both optional
							// interfaces; only a source with neither gets the plain IRecords
							// overload. Slots without an extractor stay null in the row.
							if (directAccessSupport == null && hierarchicalSupport == null)
							{
								array[j] = this.extractors[j].extract(fields, records);
							}
							else
							{
								if (hierarchicalSupport != null)
								{
									array[j] = this.extractors[j].extract(fields, hierarchicalSupport);
								}
								else
								{
									array[j] = this.extractors[j].extract(fields, directAccessSupport);
								}
							}
						}
					}
					this.storage.add(array);
				}
			}
			catch (java.lang.RuntimeException ex)
			{
				// Runtime exceptions are printed and rethrown; rows added before the failure stay
				// in storage.
				java.lang.Throwable.__map(ex, true);
				java.lang.RuntimeException runtimeException = ex;
				runtimeException.printStackTrace();
				throw java.lang.Throwable.__unmap(runtimeException);
			}
		}

		[LineNumberTable(140), MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int size()
		{
			return this.storage.size();
		}

		[LineNumberTable(new byte[]
		{
			127, 108, 149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual RelRsDataCell getDataCell(RelStructureMemberDataCell cell)
		{
			if (this.lastRowAccessed < 0)
			{
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("setFocusRow is missing"));
			}
			return (RelRsDataCell)this.lastElementsAccessed[cell.getRecordStorageContentId()];
		}
	}
}
