using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	
	/// <summary>
	/// Represents a datacell of a result set in a query view.
	/// </summary>
	public interface IQvDataCell : dramevel.ip.bi.@base.application.@base.IObject, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IEventSource, ICustomParameterContainer
	{
		/// <summary>
		/// Reports whether documents can be attached to this data cell.
		/// </summary>
		bool isDocumentable();
		/// <summary>
		/// Returns false when the cell has no key figure, in which case getKeyfigure returns null.
		/// </summary>
		bool hasKeyfigure();
		/// <summary>
		/// Tells whether the detail calculation also applies to result rows. The setter is
		/// setApplyDetailCalculationToResults, and support can be checked with
		/// supportsApplyDetailCalculationToResults.
		/// </summary>
		bool applyDetailCalculationToResults();
		/// <summary>
		/// Returns this cell's member in the given structure. The second overload takes the
		/// structure's integer position instead of the structure object.
		/// </summary>
		IQvStructureMember getStructureMember(IQvStructure structure);
		IQvStructureMember getStructureMember(int structure);
		/// <summary>
		/// Gives the current detail and result calculations. The allowed values come from
		/// getSupportedDetailCalculationOperators and getSupportedResultCalculationOperators.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation getDetailCalculation();
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation getResultCalculation();
		/// <summary>
		/// Tells whether values are shown with reversed sign. setSignReversal changes it.
		/// </summary>
		bool hasSignReversal();
		/// <summary>
		/// Gives the display scaling factor and the decimal places. Both have setters further down
		/// this interface.
		/// </summary>
		int getScalingFactor();
		int getDecimalPlaces();
		/// <summary>
		/// Reports whether values can be entered in this cell.
		/// </summary>
		bool isDataEntryEnabled();
		/// <summary>
		/// Reports whether value help is available. getMemberAccessor provides the members offered
		/// by that help.
		/// </summary>
		bool supportsValueHelp();
		IInfoObjectMemberAccessor getMemberAccessor();
		/// <summary>
		/// Reports whether new values can be created through this cell.
		/// </summary>
		bool supportsCreatingNewValues();
		/// <summary>
		/// Gets the detail calculation direction.
		///    
		/// </summary>
		/// <returns>
		/// Returns the drill-down calculation direction for the detail value. 
		///          If direction is defaulted, this method will return {@link dramevel.ip.bi.bics.dataaccess.base.constants.DataCell#DETAIL_CALCULATION_DIRECTION_DEFAULT}
		/// </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection getDetailCalculationDirection();
		/// <summary>
		/// Sets the detail calculation direction.
		/// 
		/// 
		/// </summary>
		void setDetailCalculationDirection(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection direction);
		/// <summary>
		/// Sets the decimalPlaces.
		/// 
		/// @param pDecimalPlaces the value to be set.
		/// </summary>
		void setDecimalPlaces(int decimalPlaces);
		/// <summary>
		/// Gets the disaggregation mode.
		/// </summary>
		/// <returns>
		/// the disaggregation mode
		///      
		/// @since 7.30 SP08
		///      </returns>
		int getDisaggregationMode();
		/// <summary>
		/// Gets the disaggregation KID.
		/// </summary>
		/// <returns>
		/// the disaggregation KID
		///      
		/// @since 7.30 SP08
		///      </returns>
		int getDisaggregationKid();
		/// <summary>
		/// Sets the scalingFactor.
		/// 
		/// @param pScalingFactor the value to be set.
		/// </summary>
		void setScalingFactor(int scalingFactor);
		/// <summary>
		/// Sets the disaggregationMode.
		/// </summary>
		/// <param name="disaggregationMode"> 
		///      
		/// @since 7.30 SP08
		///      </param>
		void setDisaggregationMode(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DisAggregationMode disaggregationMode);
		/// <summary>
		/// Sets the disaggregationKid.
		/// </summary>
		/// <param name="value"> 
		///      
		/// @since 7.30 SP08
		///      </param>
		void setDisaggregationKid(IQvDataCell value);
		/// <summary>
		/// Sets the signReversal.
		/// 
		/// @param pSignReversal the value to be set.
		/// </summary>
		void setSignReversal(bool signReversal);
		/// <summary>
		/// Checks, if this data cell has a defined selection.
		/// </summary>
		/// <returns>
		/// true, if a selection is defined for this data cell
		/// </returns>
		bool hasSelection();
		/// <summary>
		/// Gets the selection, if a selection is defined.
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// the selection, if defined, otherwise <code>null</code>.
		/// </returns>
		ISelection getSelection();
		/// <summary>
		/// Gets the Infoobject of this data cell.
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// the info object, or <code>null</code>, if this data cell does not refer to an info object.
		/// </returns>
		IMdKeyfigure getKeyfigure();
		/// <summary>
		/// Gets the used aggregation mode.
		/// 
		/// </summary>
		/// <returns>
		/// (@link DataCell.AGGREGATION_MODE_SUM), if no specific aggregation mode is defined.
		/// </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode();
		/// <summary>
		/// Is emphasized e.g. bold in the result set?
		/// </summary>
		bool isEmphasized();
		/// <summary>
		/// Sets the emphasized
		/// </summary>
		void setEmphasized(bool emphasized);
		/// <summary>
		/// Does this data cell support application of calculations?
		/// </summary>
		bool supportsCalculations();
		/// <summary>
		/// Sets the detail calculation to value type dependent operator
		/// This is the preferred method. Use it instead of setDetailCalculation( DetailCalculation, Selection).
		/// </summary>
		/// <param name="calcOp"> The detail calculation </param>
		void setDetailCalculation(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation calcOp);
		/// <summary>
		/// Sets the apply detail calculation
		/// </summary>
		void setApplyDetailCalculationToResults(bool applyDetailCalculationToResults);
		/// <summary>
		/// Sets the result calculation to value type dependent operator
		/// This is the preferred method. Use it instead of setResultCalculation( ResultCalculation, Selection).
		/// </summary>
		/// <param name="calcOp"> The result calculation </param>
		void setResultCalculation(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation calcOp);
		/// <summary>
		/// Gets the result calculation based on calculated values
		/// </summary>
		bool isResultCalculationBasedOnCalculatedValues();
		/// <summary>
		/// Sets the result calculation based on calculated values update
		///  the detail calculation accordingly
		/// </summary>
		void setResultCalculationBasedOnCalculatedValues(bool resultCalculationBasedOnCalculatedValues);
		/// <summary>
		/// Gets if this data cell is cumulated or not
		/// </summary>
		/// <returns>
		/// boolean true if cumulated, false else
		/// </returns>
		bool isCumulated();
		/// <summary>
		/// Query the service, if cumulation is supported
		/// </summary>
		bool supportsCumulation();
		/// <summary>
		/// Sets the cumulation
		/// </summary>
		void setCumulation(bool cumulation);
		/// <summary>
		/// Returns the data type of the number values of the data cell.
		/// Only valid if <code>supportsBaseValueType()</code> returns true.
		/// Note: This method is probable more efficient to implement than
		///  the analog method for a keyfigure.
		/// </summary>
		/// <returns>
		/// Returns the data type. If data type is not supported,
		///          ValueType.Unknown is returned.
		/// </returns>
		bool supportsBaseValueType();
		/// <summary>
		/// Gives the base value type. It is only meaningful when supportsBaseValueType returns
		/// true; otherwise it returns ValueType.Unknown.
		/// </summary>
		dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType();
		/// <summary>
		/// The currency and unit awareness flags below are only meaningful when this method returns
		/// true.
		/// </summary>
		bool supportsBaseValueCurrencyUnitAwareness();
		bool isBaseValueCurrencyAware();
		bool isBaseValueUnitAware();
		/// <summary>
		/// Queries the service whether detail and result calculations can be applied on lists.
		/// </summary>
		/// <returns>
		/// Method returns <code>true</code> if it is possible to apply 
		/// 		 detail and result calculations on lists.
		/// 		 If not possible method returns <code>false</code>.
		/// </returns>
		bool supportsAllListCalculations();
		/// <summary>
		/// Lists the detail calculation operators allowed for this cell. The Signature attribute
		/// records the element type.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$DetailCalculation;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedDetailCalculationOperators();
		/// <summary>
		/// Lists the result calculation operators allowed for this cell.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$ResultCalculation;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedResultCalculationOperators();
		/// <summary>
		/// Lists the detail calculation directions allowed for this cell.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$CalculationDirection;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedDetailCalculationDirections();
		/// <summary>
		/// These capability checks tell whether the matching setters may be used.
		/// </summary>
		bool supportsApplyDetailCalculationToResults();
		bool supportsResultCalculationBasedOnCalculatedValues();
		/// <summary>
		/// Checks the support of DataCell-specific operations
		/// like overriding the standard calculation operators defined in the Characteristic.
		/// If true, the datacell provides the method setDataCellOperation to override them with specific calculation operators.
		/// </summary>
		/// <returns>
		/// true, if the datacell supports dataCell-specific operations, otherwise false
		/// </returns>
		bool supportsDataCellOperations();
		/// <summary>
		/// Check the support of disaggregation mode functionality.
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// true if the IQvDataCell with disaggregation mode functionality
		///      
		/// @since 7.30 SP08
		///      </returns>
		bool supportsDisagrregationMode();
		/// <summary>
		/// Determines if this data cell supports the use of different exception aggregation modes.
		/// </summary>
		/// <returns> oflag if data cell supports the use of different exception aggregation modes. </returns>
		bool supportsExceptionAggregation();
		/// <summary>
		/// Lists the exception aggregation modes available. It is only meaningful when
		/// supportsExceptionAggregation returns true.
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		java.util.List getSupportedExceptionAggregationModes();
		/// <summary>
		/// Sets or reads the exception aggregation mode. The characteristics it aggregates over are
		/// held in getExceptionAggregationCharacteristics.
		/// </summary>
		void setExceptionAggregationMode(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode);
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getExceptionAggregationMode();
		/// <summary>
		/// Returns a modifiable list, so changes to it change the characteristics the exception
		/// aggregation uses.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getExceptionAggregationCharacteristics();
		/// <summary>
		/// Reports whether this cell's buffer has been filled.
		/// </summary>
		bool isBufferFilled();
		/// <summary>
		/// Checks the disaggregation mode of this data cell.
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// mode of disaggregation, set at this data cell (or defaulted).
		///      
		/// @since
		///  7.30 SP08
		///      </returns>
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DisAggregationMode getDisaggregationModeText();
		/// <summary>
		/// Checks the disaggregation kid of this data cell.
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// kid of disaggregation, set at this data cell.
		///      
		/// @since
		///  7.30 SP08
		///      </returns>
		IQvStructureMember getDisaggregationKidMember();
		/// <summary>
		/// Gives how many characteristics may be used with the given aggregation mode.
		/// </summary>
		int getAllowedCharacteristic(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode);
		/// <summary>
		/// Maps each group name to the aggregation modes in that group.
		/// </summary>
		[Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;>;")]
		java.util.Map getGroupExceptionAggregationModes();
		/// <summary>
		/// Returns the characteristics that can be used with the given aggregation mode.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		java.util.List getSupportCharacteristics(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode);
		/// <summary>
		/// When this returns true, getExceptionAggregationModeGroups returns the groups of
		/// exception aggregation modes.
		/// </summary>
		bool supportExceptionAggregationModeGroups();
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvDataCellExceptionAggregationGroup;>;")]
		java.util.List getExceptionAggregationModeGroups();
	}
}
