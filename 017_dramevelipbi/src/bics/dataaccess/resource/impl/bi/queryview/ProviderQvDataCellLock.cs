/*
 * Ties a lock flag to one result-set data cell and identifies the lock by the characteristic
 * members on that cell's column and row tuples. attachDataCell detaches any previous cell's lock,
 * then rebuilds the member array and a summed hash from the new cell's tuples. equals and hashCode
 * read only that state, so a lock's identity changes whenever a different cell is attached.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	public class ProviderQvDataCellLock : java.lang.Object
	{
		/// <summary>
		/// Cell currently attached; null until attachDataCell is given a cell, and set back to null
		/// when it is given null.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase dataCell;
		private bool @lock;
		/// <summary>
		/// Cached hash built in attachDataCell from the members' hash codes; 0 while no cell is
		/// attached.
		/// </summary>
		private int glc;
		/// <summary>
		/// Column-tuple members first, then row-tuple members, each in tuple order; an entry is
		/// null where a tuple element has no characteristic member.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase[] members;

		public virtual void setValueLock(bool @lock)
		{
			this.@lock = @lock;
		}
		
		public virtual bool isValueLocked()
		{
			return this.@lock;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase getAttachedDataCell()
		{
			return this.dataCell;
		}
		
		[IKVM.Attributes.LineNumberTable(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ProviderQvDataCellLock()
		{
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 170, 139, 107, 101, 135, 103, 103, 102, 103, 103, 133, 103, 135, 102, 103, 101, 134, 135, 102, 104, 101, 135, 137, 111, 100, 104, 123, 110, 244, 61, 235, 70, 104, 126, 110, 244, 61, 236, 70, 109, 123, 101, 169})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void attachDataCell(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase dataCell)
		{
			// When moving from one cell to another, the previous cell's lock is detached and the
			// lock flag keeps its value; only an attach with no previous cell resets it to false.
			if (this.dataCell != null)
			{
				this.dataCell.detachLock();
			}
			else
			{
				this.@lock = false;
			}
			this.dataCell = dataCell;
			this.glc = 0;
			// Attaching null clears the members, so equals then returns false against every lock,
			// this one included.
			if (dataCell == null)
			{
				this.members = null;
				this.@lock = false;
			}
			else
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase columnsTuple = dataCell.getColumnsTuple();
				dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase rowsTuple = dataCell.getRowsTuple();
				java.util.List columnTailMemberList;
				// A missing tuple counts as zero elements instead of failing, so a cell that has
				// only rows still gets a member array.
				if (columnsTuple != null)
				{
					columnTailMemberList = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple) columnsTuple).getElements();
				}
				else
				{
					columnTailMemberList = java.util.Collections.EMPTY_LIST;
				}
				int columnsDimLen = columnTailMemberList.size();
				java.util.List rowTailMemberList;
				if (rowsTuple != null)
				{
					rowTailMemberList = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple) rowsTuple).getElements();
				}
				else
				{
					rowTailMemberList = java.util.Collections.EMPTY_LIST;
				}
				int rowsDimLen = rowTailMemberList.size();
				this.members = new dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase[columnsDimLen + rowsDimLen];
				// Summed in a long so that adding many int hash codes cannot wrap before the fold
				// below.
				long myGLC = (long) 0;
				int index = 0;
				for (; index < columnsDimLen; index++)
				{
					this.members[index] = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement) columnTailMemberList.get(index)).getCharacteristicMember();
					if (this.members[index] != null)
					{
						myGLC += ((java.lang.Object) this.members[index]).GetHashCode();
					}
				}
				index = 0;
				for (; index < rowsDimLen; index++)
				{
					this.members[columnsDimLen + index] = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement) rowTailMemberList.get(index)).getCharacteristicMember();
					if (this.members[columnsDimLen + index] != null)
					{
						myGLC += ((java.lang.Object) this.members[columnsDimLen + index]).GetHashCode();
					}
				}
				// Only a sum above int max is folded: 3,000,000,000 gives 3,000,000,000 %
				// 2147483647 = 852,516,353. Sums in range, including negative ones, are cast
				// directly.
				if (myGLC > 2147483647)
				{
					this.glc = (int) (myGLC % (long) 2147483647);
				}
				else
				{
					this.glc = (int) myGLC;
				}
			}
		}
		
		public override int hashCode()
		{
			return this.glc;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]{64, 107, 103, 118, 130, 115, 130, 111, 117, 2, 232, 69, 130})]
		public override bool equals(object obj)
		{
			if (obj is ProviderQvDataCellLock)
			{
				ProviderQvDataCellLock o = (ProviderQvDataCellLock) obj;
				// Members are compared by reference, position by position. Columns and rows are
				// flattened into one array, so only the combined sequence counts. A sum that
				// matches in hashCode does not by itself make two locks equal.
				if (o.members == null || this.members == null)
				{
					return false;
				}
				if (o.members.Length != this.members.Length)
				{
					return false;
				}
				for (int i = 0, n = this.members.Length; i < n; i++)
				{
					if (this.members[i] != o.members[i])
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
	}
}
