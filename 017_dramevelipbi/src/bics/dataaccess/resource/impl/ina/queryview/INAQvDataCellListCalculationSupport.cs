/*
 * Describes which data cell list calculations the INA provider offers, and stores the chosen
 * detail operator and direction. Capability and option lists are filled lazily by setup on the
 * first query call, guarded by a flag, rather than in the constructor. Only the detail operator
 * and the direction can be set; the other setters throw UnsupportedOperationException. The list
 * getters return the held lists themselves, so a caller's changes show up in later queries.
 */
using System;
using System.Collections;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;

	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;

	using IProviderCapability = dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability;

	using ProviderQvDataCellListCalculationCapabilities = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.ProviderQvDataCellListCalculationCapabilities;

	using IProviderQvDataCellListCalculationSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellListCalculationSupport;

	public class INAQvDataCellListCalculationSupport : java.lang.Object, IProviderQvDataCellListCalculationSupport
	{
		

		/** Valid configurations. */
		private java.util.List capabilities;

		private java.util.List supportedDetailCalculation;

		private java.util.List supportedResultCalculation;

		private java.util.List supportedDirections;

		/** The selected operator. */
		private DataCell.DetailCalculation detailCalculation;

		private DataCell.CalculationDirection calculationDirection;

		/// <summary>
		/// Set at the start of setup, so the lists are filled once however many query methods are
		/// called.
		/// </summary>
		private bool initialized;

		public virtual bool supportsListCalculation()
		{
			// Returns false, so setup leaves the detail operator list empty unless a subclass
			// overrides this to return true and gets RANK and RANK_OLYMPIC.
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

			// Example: after setup, capabilities holds these two entries, so supports returns true
			// for DETAIL_CALCULATION and DETAIL_CALCULATION_DIRECTION and false for any other
			// capability.
			this.capabilities.add(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION);
			this.capabilities.add(ProviderQvDataCellListCalculationCapabilities.DETAIL_CALCULATION_DIRECTION);


			if (supportsListCalculation())
			{
				supportedDetailCalculation.add(DataCell.DetailCalculation.RANK);
				supportedDetailCalculation.add(DataCell.DetailCalculation.RANK_OLYMPIC);
			}

			// Directions are added whatever supportsListCalculation returns, giving three entries.
			supportedDirections.add(DataCell.CalculationDirection.DEFAULT);
			supportedDirections.add(DataCell.CalculationDirection.ROWS_AXIS);
			supportedDirections.add(DataCell.CalculationDirection.COLUMNS_AXIS);
		}

		public INAQvDataCellListCalculationSupport()
		{
			capabilities = new java.util.ArrayList();
			supportedDetailCalculation = new java.util.ArrayList();
			supportedResultCalculation = new java.util.ArrayList();
			supportedDirections = new java.util.ArrayList();

			// Defaults before any setter call are no detail calculation and the default direction.
			detailCalculation = DataCell.DetailCalculation.NONE;
			calculationDirection = DataCell.CalculationDirection.DEFAULT;
		}


		public virtual bool supports(CapabilityBase capability)
		{
			setup();
			return this.capabilities.contains(capability);
		}

		public virtual java.util.List getSupportedCapabilities()
		{
			setup();
			return capabilities;
		}

		public virtual java.util.List getSupportedDetailCalculationOperators()
		{
			setup();
			return supportedDetailCalculation;
		}

		public virtual java.util.List getSupportedResultCalculationOperators()
		{
			// Does not call setup, and no code here adds to this list, so it stays empty.
			return supportedResultCalculation;
		}

		/// <summary>
		/// This calls setup, so the list is filled on first use.
		/// </summary>
		public virtual java.util.List getSupportedDetailCalculationDirections()
		{
			setup();
			return supportedDirections;
		}

		public virtual void setDetailCalculation(DataCell.DetailCalculation detailCalculation)
		{
			// Stored without checking against the supported operator list, so NONE and unlisted
			// operators are both accepted.
			this.detailCalculation = detailCalculation;
		}

		public virtual void setResultCalculation(DataCell.ResultCalculation resultCalculation)
		{
			// This provider does not offer result calculation settings, so this setter and the
			// three below throw instead of storing anything.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual void setDetailCalculationDirection(DataCell.CalculationDirection calculationDirection)
		{

			this.calculationDirection = calculationDirection;

		}

		public virtual void setResultCalculationBasedOnCalculatedValues(bool basedOnCalculatedValues)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual void setApplyDetailCalculationToResults(bool applyToResults)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual void setCumulation(bool cumulated)
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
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
