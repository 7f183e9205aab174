/*
 * Provider-side tuple on a result-set axis that maps each tuple position to rows of the axis's
 * tuple element accessor. refreshData caches the axis characteristics from the consumer and
 * provider sides and resets the scan state. notifyAxisCursorChange then walks accessor rows
 * forward until the requested tuple is reached, recording for each element the accessor row that
 * holds it. Element providers read those rows through getTupleElementAccessorIndex and
 * getProviderCharacteristic. refreshData must run before the first cursor change, since it
 * allocates the index array, and destroy drops all references and resets the counters.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor
{
	public partial class BWProviderRsAxisTupleMx : ProviderRsAxisTupleMx
	{
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor.BWProviderRsAxisMx m_providerAxisMx;

		private IQvAxis m_qvAxis;

		private IQvCharacteristic[] m_qvCharacteristics;

		private IProviderQvCharacteristic[] m_providerCharacteristics;

		/// <summary>
		/// Per element position (0-based), the accessor row last recorded for the current tuple;
		/// sized to the number of axis characteristics.
		/// </summary>
		private int[] m_statefullTupleElementIndices;

		/// <summary>
		/// Index of the last tuple fully scanned, -1 before any scan.
		/// </summary>
		private int m_statefullTupleIndex;

		private int m_statefullTupleElementAccessorIndex;

		/// <summary>
		/// Hides the base method with a more specific return type; the bridge method at the end
		/// routes interface callers here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(80)]
		public new virtual ProviderRsAxisTupleElementMx createTupleElementProvider()
		{
			return new BWProviderRsAxisTupleElementMx(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 185, 104, 103 })]
		protected internal BWProviderRsAxisTupleMx(BWProviderRsAxisMx axis) : base()
		{
			m_providerAxisMx = axis;
		}

		public override void destroy()
		{
			m_providerAxisMx = null;
			m_qvAxis = null;
			m_qvCharacteristics = null;
			m_providerCharacteristics = null;
			m_statefullTupleElementIndices = null;
			m_statefullTupleIndex = -1;
			m_statefullTupleElementAccessorIndex = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 15, 113, 135, 103, 113, 127, 2, 159, 7, 114, 103, 103 })]
		public override void refreshData()
		{
			m_providerAxisMx.getResultSet().getProviderQueryView();
			IRsAxisTupleMx rsAxisTupleMx = getTuple();
			((IRsAxisTupleBase)rsAxisTupleMx).getQueryView();
			m_qvAxis = rsAxisTupleMx.getAxis().getAxis();
			m_qvCharacteristics = (IQvCharacteristic[])((java.util.List)m_qvAxis.getCharacteristics())
				.toArray(new IQvCharacteristic[0]);
			m_providerCharacteristics = (IProviderQvCharacteristic[])m_providerAxisMx.getProviderAxis
				().getCharacteristics().toArray(new IProviderQvCharacteristic[0]);
			m_statefullTupleElementIndices = new int[m_qvCharacteristics.Length];
			m_statefullTupleIndex = -1;
			m_statefullTupleElementAccessorIndex = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 37, 108, 103, 167, 103, 103, 204, 165, 110, 108, 
			167, 144, 132, 238, 52, 233, 81 })]
		public override void notifyAxisCursorChange(int newIndex, int delta)
		{
			// Moving backwards restarts the scan from row 0, since rows are only walked forwards.
			if (newIndex < m_statefullTupleIndex)
			{
				m_statefullTupleIndex = -1;
				m_statefullTupleElementAccessorIndex = -1;
			}
			BWProviderRsAxisMx providerAxisMx = m_providerAxisMx;
			TupleElementAccessor tupleElementAccessor = providerAxisMx.getTupleElementAccessor
				();
			// Tuple size; an accessor row whose 1-based element index equals it closes a tuple.
			int j = ((IRsAxisTuple)getTuple()).size();
			// For example, take tuple size 2 and newIndex 0 from a reset state. Row 0 has element
			// 1, so slot 0 gets 0. Row 1 has element 2, so slot 1 gets 1, the tuple index becomes
			// 0 and the loop ends. Moving on to index 1 then fills the slots with rows 2 and 3.
			while (m_statefullTupleIndex < newIndex)
			{
				m_statefullTupleElementAccessorIndex++;
				tupleElementAccessor.setRow(m_statefullTupleElementAccessorIndex);
				int elementIndex = tupleElementAccessor.getElementIndex();
				m_statefullTupleElementIndices[elementIndex - 1] = m_statefullTupleElementAccessorIndex;
				if (elementIndex == j)
				{
					m_statefullTupleIndex++;
				}
			}
		}

		[LineNumberTable(122)]
		internal virtual int getTupleElementAccessorIndex(int index)
		{
			return m_statefullTupleElementIndices[index];
		}

		public override IRsAxisTupleDataCellDetailsMx getDataCellDetailsInternal()
		{
			return null;
		}

		internal virtual BWProviderRsAxisMx getAxis()
		{
			return m_providerAxisMx;
		}

		[LineNumberTable(135)]
		internal virtual IProviderQvCharacteristic getProviderCharacteristic(int index)
		{
			return m_providerCharacteristics[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("createTupleElementProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleElementMx;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IProviderRsAxisTupleElementMx __n2b69297d88696deea165b5cc()
		{
			return this.createTupleElementProvider();
		}
	}
}
