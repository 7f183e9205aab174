/*
 * List calculation settings for a data cell, also an IProviderCapability. Three getters list the
 * supported detail calculations, result calculations and detail calculation directions; setters
 * choose one of each, plus three bool switches for cumulation, applying detail calculation to
 * results, and basing result calculation on calculated values.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellListCalculationSupport : IProviderCapability
	{
		/// <summary>
		/// Per the Signature attribute, elements are DataCell DetailCalculation values; the two
		/// getters after it hold ResultCalculation and CalculationDirection values.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$DetailCalculation;>;")]
		global::java.util.List getSupportedDetailCalculationOperators();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$ResultCalculation;>;")]
		global::java.util.List getSupportedResultCalculationOperators();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$CalculationDirection;>;")]
		global::java.util.List getSupportedDetailCalculationDirections();
		
		void setDetailCalculation(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation dcdc);
		
		void setResultCalculation(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation dcrc);
		
		void setDetailCalculationDirection(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection dccd);
		
		void setResultCalculationBasedOnCalculatedValues(bool b);
		
		void setApplyDetailCalculationToResults(bool b);
		
		void setCumulation(bool b);
	}
}
