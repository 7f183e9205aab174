/*
 * A result set with no data, which carries only a state and the request that produced it. Every
 * data accessor returns an empty list, null or -1, and the data-entry methods accept nothing:
 * setNewValues returns false and verifyNewValues throws. getState turns the stored
 * PolyResultSetState into a ResultSet.State through an ordinal-indexed map that is built on first
 * use and cached. The explicitly implemented IProviderResultSet methods go through the bridge
 * methods to the public virtual getAxis and getDataCell, so overriding either of those also
 * changes what interface callers get.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.provider.conn.request;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;
using IKVM.Attributes;
using ikvm.runtime;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.rs
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSetPlanning"
	})]
	public class MokuResultSetEmpty : java.lang.Object, IMokuResultSetPlanning, IMokuResultSet, IProviderResultSet, IProviderResultSetDataEntrySupport
	{
		// mappings of ordinal value to case label
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int[] switchMapPolyResultSetState;

		[LineNumberTable(new byte[]
		{
			159, 165, 104, 103, 
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuResultSetEmpty(PolyResultSetState resultSetState, AbstractMokuResultSetRequest request)
		{
			this.resultSetState = resultSetState;
			this.request = request;
		}

		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		internal static int[] getSwitchMapPolyResultSetState()
		{
			int[] array = MokuResultSetEmpty.switchMapPolyResultSetState;
			if (array != null)
			{
				return array;
			}
			// Sizing the array by the number of states keeps every ordinal in range; any state
			// that is not assigned below stays 0.
			int[] array2 = new int[PolyResultSetState.values().Length];
			try
			{
				// Each assignment is guarded on its own, so a constant that is missing at run time
				// leaves only its own slot at 0 instead of stopping the map from being built.
				array2[PolyResultSetState.DATA_AVAILABLE.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyResultSetState.ERROR.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyResultSetState.NO_DATA_AVAILABLE.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				array2[PolyResultSetState.SIZE_LIMIT_EXCEEDED.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			return MokuResultSetEmpty.switchMapPolyResultSetState = array2;
		}

		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MokuRsAxis getAxis(Axis axis)
		{
			// Each call builds a new axis with no tuples.
			return new MokuRsAxis(Collections.emptyList());
		}

		// Returns null for any coordinates, because there are no cells.
		public virtual IMokuRsDataCell getDataCell(int column, int row)
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
			159, 172, 159, 10, 166, 166, 166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ResultSet.State getState()
		{
			// Worked trace: ERROR maps to 2 and gives DATA_ACCESS_PROBLEMS, while DATA_AVAILABLE
			// maps to 1, which has no case and throws. The constructor should therefore not
			// receive DATA_AVAILABLE if getState will be called, and a null state fails on
			// ordinal().
			switch (MokuResultSetEmpty.getSwitchMapPolyResultSetState()[this.resultSetState.ordinal()])
			{
			case 2:
				return ResultSet.State.DATA_ACCESS_PROBLEMS;
			case 4:
				return ResultSet.State.NO_DATA_AVAILABLE;
			case 3:
				return ResultSet.State.SIZE_LIMIT_EXCEEDED;
			default:
				throw new IllegalArgumentException();
			}
		}

		public virtual bool containsDataCells()
		{
			return false;
		}

		[LineNumberTable(62)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getDataCells()
		{
			return Collections.emptyList();
		}

		public virtual void clear()
		{
		}

		[Signature("(Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;)Z")]
		public virtual bool setNewValues(Set changedDataCells)
		{
			// False reports that none of the changed cells were taken.
			return false;
		}

		[Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;ZZ)Z")]
		[LineNumberTable(76)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool verifyNewValues(Set changedDataCells, bool writeToBufferIfValid, bool fillDefault)
		{
			// Unlike setNewValues, this throws instead of returning false, so callers of
			// verification must not reach it for an empty result.
			throw new UnsupportedOperationException("No New Lines Planning Support!");
		}

		public virtual IProviderRsDataCell getDataCell(IProviderRsAxisTuple columnTuple, IProviderRsAxisTuple rowTuple)
		{
			return null;
		}

		public virtual void removeDataEntryNewDataCells()
		{
		}

		public virtual int getX(int position)
		{
			// -1 is returned for every position, so this never yields a valid index.
			return -1;
		}

		public virtual int getY(int position)
		{
			return -1;
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/response/resultSet/IPolyResultSet<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCell;>;")]
		public virtual IPolyResultSet getPolyResultSet()
		{
			// There is no underlying poly result set, so callers must handle null.
			return null;
		}

		public virtual AbstractMokuResultSetRequest getRequest()
		{
			return this.request;
		}

		[LineNumberTable(111)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getLastSubResultSets()
		{
			return Collections.emptyList();
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<*>;)Ljava/lang/Integer;")]
		public virtual Integer locateBaseDataCell(IMokuRsDataCellPlanning dataCell)
		{
			return null;
		}

		// Serves IProviderResultSet.getAxis and returns the MokuRsAxis from getAxis typed as
		// IProviderRsAxis.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getAxis", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Axis;)Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderRsAxis __n9452012cd54fc96680d67a52(Axis a)
		{
			return this.getAxis(a);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[NameSig("getDataCell", "(II)Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderRsDataCell __n0d71e9d7e5d4f9cd50745a16(int i1, int i2)
		{
			return this.getDataCell(i1, i2);
		}

		// Routing through the bridge into the virtual getAxis means subclass overrides are honored
		// here as well.
		[HideFromJava]
		IProviderRsAxis IProviderResultSet.getAxis(Axis a)
		{
			return this.__n9452012cd54fc96680d67a52(a);
		}

		[HideFromJava]
		IProviderRsDataCell IProviderResultSet.getDataCell(int a, int b)
		{
			return this.__n0d71e9d7e5d4f9cd50745a16(a, b);
		}

		// The state and request are set once in the constructor and never changed.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyResultSetState resultSetState;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private AbstractMokuResultSetRequest request;
	}
}
