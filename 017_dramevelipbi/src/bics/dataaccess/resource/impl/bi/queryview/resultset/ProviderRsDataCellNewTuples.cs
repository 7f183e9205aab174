/*
 * Implements a result-set data cell whose formatting and data-entry answers come from a per-cell
 * entry mask. getKid builds a numeric key from a fixed part plus the ids of the members that the
 * column and row tuples hold for query-view structures 0 and 1. getDataCellMask caches the mask
 * fetched for that key, and refetches only when the key changes. Value type, precision, decimal
 * places, scaling, currency unit and input permission are then read from the mask through the
 * result set's data cell accessor. Each of these falls back to a fixed default when there is no
 * mask.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	public class ProviderRsDataCellNewTuples:
		ProviderRsDataCellBase,
		IProviderRsDataCellDetailsSupport,
		IProviderRsDataCell,
		IProviderRsDataCellDataEntrySupport,
		IProviderRsDataEntrySupport,
		IProviderRsDataCellCurrencyUnitSupport
	{
		/// <summary>
		/// Mask fetched for lastKid; it is reused until getKid yields a different key.
		/// </summary>
		private IRfcStructure dataCellMask;

		/// <summary>
		/// Key that dataCellMask belongs to; 0 with a null mask is both the starting state and the
		/// state after destroy.
		/// </summary>
		private int lastKid;

		public ProviderRsDataCellNewTuples( )
		{
		}

		virtual public void setup( ProviderResultSet resultSet, ProviderRsAxisTupleBase columnTuple, ProviderRsAxisTupleBase rowTuple )
		{
			// Delegates to the base setup with a 0.0f initial value and both boolean flags false.
			base.setup( resultSet, 0.0f, columnTuple, rowTuple, false, false );
		}

		/// <summary>
		/// Returns -1 untouched when the fixed part is -1. Otherwise it adds the id of the
		/// structure 0 member and the id of the structure 1 member times the multiplier. Example:
		/// fixed part 1000, member ids 3 and 5, multiplier 100 gives 1000 + 3 + 500 = 1503.
		/// </summary>
		override internal int getKid( )
		{
			int kid = getProviderDataCells( ).getFixKidPart();
			if ( kid == -1 )
			{
				return -1;
			}
			IProviderQvCharacteristicMemberBase providerQvCharacteristicMemberBase = null;
			IProviderQvStructure providerQvStructure = ( IProviderQvStructure )getQueryView( ).getStructure( 0 );
			ProviderRsAxisTupleBase columnsTuple = getColumnsTuple();
			ProviderRsAxisTupleBase rowsTuple = getRowsTuple();
			if ( providerQvStructure != null )
			{
				// The column tuple wins; the row tuple is searched only when the columns hold no
				// member of this structure.
				if ( null != columnsTuple )
				{
					IProviderRsAxisTupleElement tupleElement = getTupleElement( columnsTuple, providerQvStructure );
					if ( null != tupleElement )
					{
						providerQvCharacteristicMemberBase = tupleElement.getCharacteristicMember( );
					}
				}
				if ( null != rowsTuple && providerQvCharacteristicMemberBase == null )
				{
					IProviderRsAxisTupleElement tupleElement2 = getTupleElement( rowsTuple, providerQvStructure );
					if ( null != tupleElement2 )
					{
						providerQvCharacteristicMemberBase = tupleElement2.getCharacteristicMember( );
					}
				}
				// If neither axis has a member of the structure, this structure adds nothing to
				// the key.
				if ( null != providerQvCharacteristicMemberBase )
				{
					kid += ( ( IBIProviderObject )( object )providerQvCharacteristicMemberBase ).getId( );
				}
			}
			IProviderQvCharacteristicMemberBase providerQvCharacteristicMemberBase2 = null;
			IProviderQvStructure providerQvStructure2 = ( IProviderQvStructure )getQueryView( ).getStructure( 1 );
			if ( providerQvStructure2 != null )
			{
				if ( null != columnsTuple )
				{
					IProviderRsAxisTupleElement tupleElement3 = getTupleElement( columnsTuple, providerQvStructure2 );
					if ( null != tupleElement3 )
					{
						providerQvCharacteristicMemberBase2 = tupleElement3.getCharacteristicMember( );
					}
				}
				if ( null != rowsTuple && providerQvCharacteristicMemberBase2 == null )
				{
					IProviderRsAxisTupleElement tupleElement4 = getTupleElement( rowsTuple, providerQvStructure2 );
					if ( null != tupleElement4 )
					{
						providerQvCharacteristicMemberBase2 = tupleElement4.getCharacteristicMember( );
					}
				}
				if ( null != providerQvCharacteristicMemberBase2 )
				{
					// Scaling by the multiplier keeps the second structure's id in a separate band
					// from the first structure's id.
					kid += ( ( IBIProviderObject )( object )providerQvCharacteristicMemberBase2 ).getId( ) * getKidMultiplier( );
				}
			}
			return kid;
		}

		/// <summary>
		/// Recomputes the key on every call but asks the data cells for a new mask only when the
		/// key differs from lastKid. A key of -1 is passed through like any other.
		/// </summary>
		virtual internal IRfcStructure getDataCellMask( )
		{
			int kid = getKid( );
			if ( kid != lastKid )
			{
				dataCellMask = getProviderDataCells( ).getDataEntryMask( kid );
				lastKid = kid;
			}
			return dataCellMask;
		}

		/// <summary>
		/// Returns the first tuple element whose member belongs to the given characteristic.
		/// Elements without a member are skipped, and the result is null when nothing matches.
		/// </summary>
		private IProviderRsAxisTupleElement getTupleElement( IProviderRsAxisTuple tuple, IProviderCharacteristic characteristic )
		{
			global::java.util.Iterator enumerator = tuple.getElements( ).iterator( );
			while ( enumerator.hasNext( ) )
			{
				IProviderRsAxisTupleElement providerRsAxisTupleElement = (IProviderRsAxisTupleElement)enumerator.next( );
				IProviderQvCharacteristicMemberBase characteristicMember = providerRsAxisTupleElement.getCharacteristicMember( );
				// Casting to object forces a reference comparison, so only the very same
				// characteristic instance matches.
				if ( characteristicMember != null && ( object )characteristicMember.getInfoObject( ) == ( object )characteristic )
				{
					return providerRsAxisTupleElement;
				}
			}
			return null;
		}

        override public bool hasNewValue( )
		{
			return base.hasNewValue( );
		}
		
       /// <summary>
       /// Without a mask the cell reports DOUBLE.
       /// </summary>
       override public dramevel.ip.bi.@base.application.@base.ValueType getValueType( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			if ( iRfcStructure == null )
			{
				return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
			}
			return getResultSet( ).getDataCellAccessor( iRfcStructure ).getValueType( iRfcStructure );
		}

		override public void destroy( )
		{
			dataCellMask = null;
			lastKid = 0;
			base.destroy( );
		}

		/// <summary>
		/// hasNewValue is checked first, so a missing value reports NULL rather than ZERO; only an
		/// exact 0.0f counts as ZERO.
		/// </summary>
		override public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException( )
		{
			if ( !hasNewValue( ) )
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
			}
			if ( 0.0f == getValue( ) )
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
			}
			return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
		}

		/// <summary>
		/// The mask's maximum precision is used, with 7 when no mask exists.
		/// </summary>
		virtual public int getNumericalPrecision( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			if ( null != iRfcStructure )
			{
				return getResultSet( ).getDataCellAccessor( iRfcStructure ).getMaxPrec( iRfcStructure );
			}
			return 7;
		}

		virtual public int getDefaultDecimalPlaces( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			if ( null != iRfcStructure )
			{
				return getResultSet( ).getDataCellAccessor( iRfcStructure ).getNumPrec( iRfcStructure );
			}
			return 7;
		}

		/// <summary>
		/// Looks up the currency unit by the mask's unit id, and uses entry 0 of the same table
		/// when there is no mask.
		/// </summary>
		override public IProviderRsCurrencyUnit getCurrencyUnit( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			if ( null != iRfcStructure )
			{
				return getProviderDataCells( ).currencyUnit.get( getResultSet( ).getDataCellAccessor( iRfcStructure ).getCudimId( iRfcStructure ) );
			}
			return getProviderDataCells( ).currencyUnit.get( 0 );
		}

		/// <summary>
		/// Starts from the mask's input flag and is false without a mask. If an axis tuple itself
		/// reports data entry disabled, the cell stays enabled only while none of that tuple's
		/// elements is a result member. The loop stops at the first such element. Tuples that do
		/// not support data entry, or that report it enabled, leave the outcome unchanged.
		/// </summary>
		override public bool isDataEntryEnabled( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			bool enabled = false;
			if ( null != iRfcStructure )
			{
				enabled = getResultSet( ).getDataCellAccessor( iRfcStructure ).getInputEnabled( iRfcStructure );
			}
			if ( enabled )
			{
				ProviderRsAxisTupleBase columnsTuple = getColumnsTuple();
				ProviderRsAxisTupleBase rowsTuple = getRowsTuple();
				if ( columnsTuple is IProviderRsDataEntrySupport && !( ( IProviderRsDataEntrySupport )columnsTuple ).isDataEntryEnabled( ) )
				{
					int i = 0;
					int count = ( ( IProviderRsAxisTuple )columnsTuple ).getElements( ).size( );
					while ( i < count && enabled )
					{
						enabled = !( ( IProviderRsAxisTupleElement ) ( ( IProviderRsAxisTuple )columnsTuple ).getElements( ).get( i ) ).getCharacteristicMember( ).getType( ).isResult( );
						i++;
					}
				}
				if ( rowsTuple is IProviderRsDataEntrySupport && !( ( IProviderRsDataEntrySupport )rowsTuple ).isDataEntryEnabled( ) )
				{
					int j = 0;
					int count2 = ( ( IProviderRsAxisTuple )rowsTuple ).getElements( ).size( );
					while ( j < count2 && enabled )
					{
						enabled = !( ( IProviderRsAxisTupleElement ) ( ( IProviderRsAxisTuple )rowsTuple ).getElements( ).get( j ) ).getCharacteristicMember( ).getType( ).isResult( );
						j++;
					}
				}
			}
			return enabled;
		}

		/// <summary>
		/// Always 0, whatever the mask or stored value.
		/// </summary>
		public override long getInt( )
		{
			return 0L;
		}

		/// <summary>
		/// Yields the planning string only for STRING cells whose rare content holds a new value;
		/// every other case gives null.
		/// </summary>
		override public string getString()
		{
			if ( getValueType( ) == dramevel.ip.bi.@base.application.@base.ValueType.STRING )
			{
				ProviderRsDataCellRareContent rareContent = getRareContent( );
				if ( rareContent != null && rareContent.hasNewValue( ) )
				{
					return rareContent.getPlanningStringValue( );
				}
			}
			return null;
		}

		public override string getCurrencyUnitString()
		{
			return null;
		}

		public virtual bool hasDataCellDetails( )
		{
			return true;
		}

		/// <summary>
		/// Default scale from the mask, or 0 when there is none.
		/// </summary>
		virtual public int getDefaultScalingFactor( )
		{
			IRfcStructure iRfcStructure = getDataCellMask( );
			if ( null != iRfcStructure )
			{
				return getResultSet( ).getDataCellAccessor( iRfcStructure ).getDefaultScale( iRfcStructure );
			}
			return 0;
		}

		public override bool getBoolean( )
		{
			return false;
		}

		public override long getLong( )
		{
			return 0L;
		}
	}
}
