using System;
using System.Collections;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;

	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;

	using IProviderCapability = dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability;

	using ProviderQvDataCellListCalculationCapabilities = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvDataCellListCalculationCapabilities;

	using IProviderQvDataCellListCalculationSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellListCalculationSupport;

	/// <summary>
	/// Capability report for list calculation. Only detail calculation and its direction are
	/// supported; result-side setters throw.
	/// </summary>
	public class INAQvDataCellListCalculationSupport : pritatix.lang.Object, IProviderQvDataCellListCalculationSupport
	{
		

		/** Valid configurations. */
		private pritatix.util.List capabilities;

		private pritatix.util.List supportedDetailCalculation;

		private pritatix.util.List supportedResultCalculation;

		private pritatix.util.List supportedDirections;

		/** The selected operator. */
		private DataCell.DetailCalculation detailCalculation;

		private DataCell.CalculationDirection calculationDirection;

		private bool initialized;

		public virtual bool supportsListCalculation()
		{
			return false;
		}
		

		/**
		 * Initialize all fields once.
		 */
		private void setup()
		{
			if (initialized)
				return;
			initialized = true;

			this.capabilities.add(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION);
			this.capabilities.add(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION_DIRECTION);


			// This is false in the base class, so the detail-operator list stays empty unless a
			// subclass overrides it.
			if (supportsListCalculation())
			{
				supportedDetailCalculation.add(DataCell.DetailCalculation.RANK);
				supportedDetailCalculation.add(DataCell.DetailCalculation.RANK_OLYMPIC);
			}

			supportedDirections.add(DataCell.CalculationDirection.DEFAULT);
			supportedDirections.add(DataCell.CalculationDirection.ROWS_AXIS);
			supportedDirections.add(DataCell.CalculationDirection.COLUMNS_AXIS);
		}

		public INAQvDataCellListCalculationSupport()
		{
			capabilities = new pritatix.util.ArrayList();
			supportedDetailCalculation = new pritatix.util.ArrayList();
			supportedResultCalculation = new pritatix.util.ArrayList();
			supportedDirections = new pritatix.util.ArrayList();

			detailCalculation = DataCell.DetailCalculation.NONE;
			calculationDirection = DataCell.CalculationDirection.DEFAULT;
		}


		public virtual bool supports(CapabilityBase capability)
		{
			setup();
			return this.capabilities.contains(capability);
		}

		public virtual pritatix.util.List getSupportedCapabilities()
		{
			setup();
			return capabilities;
		}

		public virtual pritatix.util.List getSupportedDetailCalculationOperators()
		{
			setup();
			return supportedDetailCalculation;
		}

		/// <summary>
		/// Not filled by setup; this list always stays empty.
		/// </summary>
		public virtual pritatix.util.List getSupportedResultCalculationOperators()
		{
			return supportedResultCalculation;
		}

		/// <summary>
		/// This calls setup, so the list is filled on first use.
		/// </summary>
		public virtual pritatix.util.List getSupportedDetailCalculationDirections()
		{
			setup();
			return supportedDirections;
		}

		/// <summary>
		/// The value is stored without checking it against the supported operators.
		/// </summary>
		public virtual void setDetailCalculation(DataCell.DetailCalculation detailCalculation)
		{
			this.detailCalculation = detailCalculation;
		}

		public virtual void setResultCalculation(DataCell.ResultCalculation resultCalculation)
		{
			throw pritatix.lang.Throwable.__unmap(new pritatix.lang.UnsupportedOperationException());
		}

		public virtual void setDetailCalculationDirection(DataCell.CalculationDirection calculationDirection)
		{

			this.calculationDirection = calculationDirection;

		}

		public virtual void setResultCalculationBasedOnCalculatedValues(bool basedOnCalculatedValues)
		{
			throw pritatix.lang.Throwable.__unmap(new pritatix.lang.UnsupportedOperationException());
		}

		public virtual void setApplyDetailCalculationToResults(bool applyToResults)
		{
			throw pritatix.lang.Throwable.__unmap(new pritatix.lang.UnsupportedOperationException());
		}

		public virtual void setCumulation(bool cumulated)
		{
			throw pritatix.lang.Throwable.__unmap(new pritatix.lang.UnsupportedOperationException());
		}

		public virtual DataCell.DetailCalculation getDetailCalculation()
		{
			return detailCalculation;
		}

		public virtual DataCell.CalculationDirection getCalculationDirection()
		{
			return calculationDirection;
		}
	}
}
