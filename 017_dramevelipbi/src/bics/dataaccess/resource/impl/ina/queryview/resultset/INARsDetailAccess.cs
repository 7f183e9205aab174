/*
 * Holds result-set detail contexts for the two axes of a query view: one list of characteristic
 * contexts for rows and one for columns, plus a per-axis flag saying whether sorting is applied.
 * getAxisDetails hands out the live lists, so whatever is added through them is what
 * getCharacteristicContext searches and what getAllCharacteristicsInContext collects. Rows are
 * visited before columns in both of those methods. Only Axis.ROWS and Axis.COLUMNS are handled;
 * any other axis gives null, is ignored, or throws, depending on the method.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.exceptions;
using ikvm.runtime;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess"
	})]
	public class INARsDetailAccess : java.lang.Object, IProviderRsDetailAccess
	{
		// Finds the context whose characteristic is the very same object as the argument
		// (reference equality, not equals), searching rows and then columns, so a characteristic
		// present on both axes yields its rows context. Returns null when neither list holds it.
		[LineNumberTable(new byte[] { 42, 125, 108, 7, 232, 69, 125, 108, 7, 232, 69 })]
		public virtual INARsDetailAccessCharacteristicContext getCharacteristicContext(IProviderCharacteristic characteristic)
		{
			Iterator iterator = rowsDetails.iterator();
			while (iterator.hasNext())
			{
				IProviderRsDetailAccessCharacteristicContext iProviderRsDetailAccessCharacteristicContext = (IProviderRsDetailAccessCharacteristicContext)iterator.next();
				if ((object)iProviderRsDetailAccessCharacteristicContext.getCharacteristic() == (object)characteristic)
				{
					// The match is cast to the INA context type, so a list entry of another
					// IProviderRsDetailAccessCharacteristicContext implementation makes this throw
					// InvalidCastException.
					return (INARsDetailAccessCharacteristicContext)iProviderRsDetailAccessCharacteristicContext;
				}
			}
			iterator = columnsDetails.iterator();
			while (iterator.hasNext())
			{
				IProviderRsDetailAccessCharacteristicContext iProviderRsDetailAccessCharacteristicContext = (IProviderRsDetailAccessCharacteristicContext)iterator.next();
				if ((object)iProviderRsDetailAccessCharacteristicContext.getCharacteristic() == (object)characteristic)
				{
					return (INARsDetailAccessCharacteristicContext)iProviderRsDetailAccessCharacteristicContext;
				}
			}
			return null;
		}

		// Returns the internal list itself, not a copy; any axis other than rows or columns yields
		// null.
		[LineNumberTable(new byte[] { 159, 175, 107, 135, 107, 135 })]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		public virtual List getAxisDetails(Axis axis)
		{
			if (axis == Axis.ROWS)
			{
				return rowsDetails;
			}
			if (axis == Axis.COLUMNS)
			{
				return columnsDetails;
			}
			return null;
		}

		// Builds the list once, on the first call, from the rows contexts and then the columns
		// contexts, keeping only characteristics that are INAQvAbstractCharacteristic. Later calls
		// return the same cached list, so contexts added to either axis afterwards do not appear
		// in it.
		[LineNumberTable(new byte[] { 18, 107, 107, 125, 103, 107, 242, 61, 232, 70, 125, 103, 107, 242, 61, 232, 71 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAbstractCharacteristic;>;")]
		public virtual List getAllCharacteristicsInContext()
		{
			if (chars == null)
			{
				chars = new ArrayList();
				Iterator iterator = rowsDetails.iterator();
				while (iterator.hasNext())
				{
					IProviderRsDetailAccessCharacteristicContext iProviderRsDetailAccessCharacteristicContext = (IProviderRsDetailAccessCharacteristicContext)iterator.next();
					IProviderQvCharacteristic characteristic = iProviderRsDetailAccessCharacteristicContext.getCharacteristic();
					if (characteristic is INAQvAbstractCharacteristic)
					{
						chars.@add((INAQvAbstractCharacteristic)characteristic);
					}
				}
				iterator = columnsDetails.iterator();
				while (iterator.hasNext())
				{
					IProviderRsDetailAccessCharacteristicContext iProviderRsDetailAccessCharacteristicContext = (IProviderRsDetailAccessCharacteristicContext)iterator.next();
					IProviderQvCharacteristic characteristic = iProviderRsDetailAccessCharacteristicContext.getCharacteristic();
					if (characteristic is INAQvAbstractCharacteristic)
					{
						chars.@add((INAQvAbstractCharacteristic)characteristic);
					}
				}
			}
			return chars;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private List rowsDetails;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private List columnsDetails;

		// Both flags start false, so sorting stays off on each axis until setApplySorting turns it
		// on.
		private bool applySortingRows;

		private bool applySortingColumns;

		// Null until getAllCharacteristicsInContext first runs; from then on, the cached list it
		// returns.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAbstractCharacteristic;>;")]
		private List chars;

		[LineNumberTable(new byte[] { 159, 161, 136, 139, 139, 135, 135, 231, 54 })]
		public INARsDetailAccess()
		{
			rowsDetails = new ArrayList();
			columnsDetails = new ArrayList();
			applySortingRows = false;
			applySortingColumns = false;
			chars = null;
		}

		[LineNumberTable(new byte[] { 159, 186, 107, 135, 107, 135 })]
		public virtual bool applySorting(Axis axis)
		{
			if (axis == Axis.ROWS)
			{
				return applySortingRows;
			}
			if (axis == Axis.COLUMNS)
			{
				return applySortingColumns;
			}
			// Any axis other than rows or columns ends in a BicsProgrammErrorException rather than
			// a default value.
			global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
			throw Throwable.__unmap(new BicsProgrammErrorException());
		}

		[LineNumberTable(new byte[] { 159, 129, 163, 107, 135, 107, 135 })]
		public virtual void setApplySorting(Axis axis, bool applySorting)
		{
			// Unlike applySorting, an axis other than rows or columns is silently ignored here and
			// neither flag changes.
			int apply = (applySorting ? 1 : 0);
			if (axis == Axis.ROWS)
			{
				applySortingRows = apply != 0;
			}
			if (axis == Axis.COLUMNS)
			{
				applySortingColumns = apply != 0;
			}
		}
	}
}
