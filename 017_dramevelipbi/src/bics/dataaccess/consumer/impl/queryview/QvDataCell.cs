namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using java;
	using java.lang;
	using java.util;

	using dramevel.ip.bi.bics.dataaccess.consumer;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
	using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
	using dramevel.ip.bi.bics.dataaccess.@base;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.@base.impl;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.@base.parameter;
	using dramevel.ip.bi.@base.service.session;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
	using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;

	public class QvDataCell : EventSource, IEventListener, IQvDataCellInternal, IQvDataCell, IObject, IQvContext, IContext, IEventSource, ICustomParameterContainer, IObjectProviderAccess, ICustomParameterContainerBase
	{
		internal static EventType eventSetDisaggrMode;

		internal static EventType eventSetDisaggrKid;

		internal static EventType eventFormatChanged;

		internal static EventType eventSetExceptionAggregation;

		internal static bool assertionsDisabled;

		internal static EventType eventDataCellGeneric;

		private static EventType EVENT_SET_SCALING_FACTOR;

		private static EventType EVENT_SET_DECIMAL_PLACES;

		private static EventType EVENT_SET_EMPHASIZED;

		private static EventType EVENT_SET_RESULT_CALC;

		private static EventType EVENT_SET_DETAIL_CALC;

		private static EventType EVENT_APPLY_DATA_CALC_TO_RS;

		private static EventType EVENT_DETAIL_CALC_DIR;

		private static EventType EVENT_SET_CUMULATION;

		private static EventType EVENT_SET_RS_CALC_BASED_ON_CALC_VALUES;

		private static EventType EVENT_SET_SIGN_REVERSAL;

		private int decimalPlaces = -1;

		private int scalingFactor = -1;

		private int disaggrMode = -1;

		private int disaggrkid = -1;

		private bool emphasized = false;

		private DataCell.DetailCalculation detailCalculation = DataCell.DetailCalculation.NONE;

		private DataCell.ResultCalculation resultCalculation = DataCell.ResultCalculation.NONE;

		private DataCell.CalculationDirection calculationDirection = DataCell.CalculationDirection.DEFAULT;

		private bool detailCalculationAppliedToResults = false;

		private bool resultCalculationBasedOnCalculatedValues = false;

		private bool cumulation = false;

		private bool signReversal = false;

		/// <summary>
		/// @sharpen.ignore 
		/// Lack of generics - needs to be ObjectListWithProviderObjects{IQvCharacteristic, IQvCharacteristicInternal}
		/// </summary>
		/// <seealso cref= ObjectListWithProviderObjects </seealso>
		private ObjectListWithProviderObjects exceptionAggregationCharacteristics = null;

		private IProviderQvDataCell providerDataCell;

		private IQueryViewInternal queryView;

		/// <summary>
		/// 
		/// </summary>
		private IQvStructureMember[] structureMembers;

		/// <summary>
		/// 
		/// </summary>
		private IProviderQvDataCellBaseValueDetails providerBaseValueDetailSupport;

		/// <summary>
		/// 
		/// </summary>
		private QvDataCellNativeListCalculationCapabilities nativeListCalculationCapabilities = null;

		/// <summary>
		/// Represents the name of the Kid characteristic. Its not the Kid of the Member, the Member is generated newly when access the Kid 
		/// representative member. Only set this name is possible, and when access the name or retrieve the kid member of the datacell. Note that the   
		/// name could be removed from the query view this datacell is assigned to.
		/// </summary>
		private string disaggrkidName;

		/// <summary>
		/// 
		/// </summary>
		private ISelection selection = null;

		/// <summary>
		/// 
		/// </summary>
		private IMdKeyfigure keyfigure = null;

		/// <summary>
		/// 
		/// </summary>
		private IModifiableListBase supportedDetailCalculationOperators = null;

		/// <summary>
		/// 
		/// </summary>
		private IModifiableListBase supportedResultCalculationOperators = null;

		/// <summary>
		/// 
		/// </summary>
		private IModifiableListBase supportedDetailCalculationDirections = null;

		private CustomParameterContainer customParameterContainer = null;

		private string dataCellName = null;

		/// <summary>
		/// the characteristics member accessor if needed
		/// </summary>
		private ICharacteristic memberAccessor = null;


		/// <summary>
		/// <para>
		/// Returns the textual representation of the data cell value.
		/// 
		/// </para>
		/// </summary>
		/// <returns> textual value of the data cell; gflg; </returns>
		/// <seealso cref= IQvDataCell#getText() </seealso>
		/// <seealso cref= IQvDataCell#getFormattedValue(String, int, String, int, int, boolean) </seealso>
		public virtual string getText()
		{
			IQvStructureMember keyfigureMember = getStructureMember(0);
			IQvStructureMember keyfigure2Member = getStructureMember(1);
			// A secondary key figure member without a primary one is treated as an invalid cell
			// state.
			if (!assertionsDisabled && keyfigureMember == null && keyfigure2Member != null)
			{
				throw new AssertionError();
			}

			// With two members the text reads "primary / secondary". With one member it is that
			// member's text. With none it is empty.
			if (keyfigureMember != null && keyfigure2Member != null) //detail data cell
			{
				return (new StringBuilder()).append(keyfigureMember.getText()).append(" / ").append(keyfigure2Member.getText()).ToString();
			}
			else if (keyfigureMember != null) //simple cell
			{
				return keyfigureMember.getText();
			}
			else
			{
				return "";
			}
		}


		/// <summary>
		/// <para>
		/// Creates a data cell
		/// 
		/// </para>
		/// </summary>
		/// <param name="queryView"> the query view context of the object </param>
		/// <param name="providerDataCell"> the underlying provider data cell </param>
		public QvDataCell(IQueryViewInternal queryView, IProviderQvDataCell providerDataCell)
		{
			this.providerDataCell = providerDataCell;
			this.queryView = queryView;

			// One member is stored per structure of the query view, at the same index as its
			// structure. getStructureMember(IQvStructure) depends on this when it maps a structure
			// index to a member.
			int counter = queryView.countStructures();
			structureMembers = new IQvStructureMember[counter];
			for (int i = 0; i < counter; i++)
			{
				IQvStructureInternal structure = this.queryView.getStructure(i);
				IProviderQvStructure providerStructureRef = (IProviderQvStructure) structure.getProviderCharacteristic();
				IProviderQvStructureMember providerMember = this.providerDataCell.getStructureMember(providerStructureRef);
				IQvCharacteristicMember member = ((IQvCharacteristicInternal) structure).getMember(providerMember);

				structureMembers[i] = (IQvStructureMember) member;
			}

			if (this.providerDataCell is IProviderQvDataCellBaseValueDetails)
			{
				this.providerBaseValueDetailSupport = (IProviderQvDataCellBaseValueDetails) this.providerDataCell;

				// The default scaling factor and decimal places are read only when the provider
				// offers both base value details and cell details. Otherwise both keep their
				// initial value of -1.
				if (this.providerDataCell is IProviderQvDataCellDetails)
				{
					IProviderQvDataCellDetails theDetailsSupport = (IProviderQvDataCellDetails) this.providerDataCell;
					int factor = theDetailsSupport.getDefaultScalingFactor();
					// A default scaling factor of zero or less is stored as -1, meaning no factor
					// is set. For example, 0 becomes -1 and 3 stays 3.
					this.scalingFactor = factor > 0 ? factor : -1;
					if (theDetailsSupport.useDefaultDecimalPlaces())
					{
						int places = theDetailsSupport.getDefaultDecimalPlaces();
						// Default decimal places below -1 fall back to -1, the same lower bound
						// that setDecimalPlaces enforces. For example, -5 becomes -1 and 2 stays
						// 2.
						this.decimalPlaces = places >= -1 ? places : -1;
					}
				}

			}

			// A provider that supports native list calculation has its capabilities wrapped here.
			// Every setter below then forwards the change to the provider and checks support
			// first.
			if (this.providerDataCell is IProviderQvDataCellListCalculationSupport)
			{
				nativeListCalculationCapabilities = new QvDataCellNativeListCalculationCapabilities((IProviderQvDataCellListCalculationSupport) this.providerDataCell);
			}
			if (this.providerDataCell is IProviderQvDataCellExceptionAggregationSupport)
			{
				IProviderQvDataCellExceptionAggregationSupport theExceptionSupport = (IProviderQvDataCellExceptionAggregationSupport) this.providerDataCell;
				// The list of exception aggregation characteristics exists only when the provider
				// reports support. Otherwise the field stays null, and
				// getExceptionAggregationCharacteristics throws instead of returning it.
				if (theExceptionSupport.supportsExceptionAggregation())
				{
					/// <summary>
					/// @sharpen.ignore 
					/// Lack of generics - needs to be ObjectListWithProviderObjects{IQvCharacteristic, IQvCharacteristicInternal}
					/// </summary>
					/// <seealso cref= ObjectListWithProviderObjects </seealso>
					exceptionAggregationCharacteristics = new ObjectListWithProviderObjects(this.getSessionAnchor(), theExceptionSupport.getExceptionAggregationCharacteristics(), typeof(IQvCharacteristicInternal));
					// This registration pairs with onEvent, which tidies the list and announces
					// each change to it.
					exceptionAggregationCharacteristics.registerEventListener(EventTypes.LIST_CHANGED, this);
				}
			}
		}

		/// <summary>
		/// <para>
		/// Returns the structure member representing one of the two keyfigures of a detailed cell.
		/// </para>
		/// <para>
		/// If the parameter is <code>0</code> the primary member - first structure member of structure based characteristic
		/// combination DATA_CELL. If the parameter is <code>1</code> the secondary member - second structure member of structure
		/// based characteristic combination DATA_CELL. 
		/// 
		/// </para>
		/// </summary>
		/// <param name="index"> which of the two structure members is returned (0 or 1) </param>
		/// <returns> specified structure member or <code>null</code> if not applicable
		///  </returns>
		/// <seealso cref= IQvDataCell#getStructureMember(int) </seealso>
		public virtual IQvStructureMember getStructureMember(int index)
		{
			// An index outside the member array returns null instead of throwing. This lets
			// callers probe index 1 on a simple cell.
			if (index < 0 || index >= structureMembers.Length)
			{
				return null;
			}
			return structureMembers[index];
		}

		/// <summary>
		/// Returns the EventType for Disaggregation Mode. 
		/// </summary>
		/// <returns> event type for the disaggregation mode. </returns>
		public static EventType EVENT_SET_DISAGGR_MODE
		{
			get
			{
				return eventSetDisaggrMode;
			}
		}

		/// <summary>
		/// Returns the EventType for Disaggregation Kid. 
		/// </summary>
		/// <returns> event type for the disaggregation kid. </returns>
		public static EventType EVENT_SET_DISAGGR_KID
		{
			get
			{
				return eventSetDisaggrKid;
			}
		}

		internal virtual bool requiresOverallResultTuples()
		{
			// Only a detail calculation operator that needs them causes overall result tuples to
			// be requested.
			return detailCalculation != null && detailCalculation.requriesOverallResultTuplesForCalculation();
		}

		/// <summary>
		/// <para>
		/// Returns the object from the provider layer this object was constructed from.
		/// 
		/// </para>
		/// </summary>
		/// <returns> provider object </returns>
		/// <seealso cref= IObjectProviderAccess#getProviderObject() </seealso>
		public virtual object getProviderObject()
		{
			return providerDataCell;
		}

		/// <summary>
		/// Returns the EventType for Format changed. 
		/// </summary>
		/// <returns> event type for the format changed value. </returns>
		public static EventType EVENT_FORMAT_CHANGED
		{
			get
			{
				return eventFormatChanged;
			}
		}

		/// <summary>
		/// Returns the EventType for excecption aggregation changed. 
		/// </summary>
		/// <returns> event type for the excecption aggregation. </returns>
		public static EventType EVENT_SET_EXCEPTION_AGGREGATION
		{
			get
			{
				return eventSetExceptionAggregation;
			}
		}

		/// <summary>
		/// Returns the EventType for generic data cell changes.<br>
		/// CAUTION: This is not a PropertyChangeEvent!
		/// </summary>
		/// <returns> event type for generic data cell changes
		/// </returns>
		public static EventType EVENT_DATA_CELL_GENERIC
		{
			get
			{
				return eventDataCellGeneric;
			}
		}

		/// <summary>
		/// <para>
		/// Returns the session anchor of this object.
		/// 
		/// </para>
		/// </summary>
		/// <returns> session anchor </returns>
		/// <seealso cref= IServiceLayerElement#getSessionAnchor() </seealso>
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return queryView.getSessionAnchor();
		}

		/// <summary>
		/// <para>
		/// Returns whether data entry is enabled. If this value is true the data cell is <i>input-ready</i> (in contrast to
		/// <i>protected</i>), implying other methods provide additional input-specific information relevant
		/// to the data entry process as a whole.
		/// </para>
		/// <para>
		/// How the information is used and displayed is completely up to the client application. <br>
		/// For a data cell to be in data entry mode the following prerequisite conditions must apply:
		/// <ul>
		/// <li>The InfoProvider itself supports data entry
		/// <li>The structure member skeleton supports data entry - true for BW basic cubes
		/// <li>The valuation/ accounting structure member (IQvDataCell#getStructureMember) supports data entry
		/// <li>For each structure member of the structure member skeleton the list of used characteristics can be
		/// determined that <b>all</b> support data entry and a valuation member is set for each of these characteristics
		/// </ul>
		/// </para>
		/// </summary>
		/// <returns> whether data entry is enabled </returns>
		/// <seealso cref= QvAggregationController#isDataEntryEnabled() </seealso>
		/// <seealso cref= QvStructureMemberSkeleton#isDataEntryEnabled() </seealso>
		/// <seealso cref= QvQueryController#isDataEntryEnabled() </seealso>
		public virtual bool isDataEntryEnabled()
		{
			if (providerDataCell is IProviderQvDataCellEntryEnabled)
			{
				// Data entry requires both the query view and the provider cell to allow it. A
				// provider without entry support is never input-ready.
				if (queryView.isDataEntryEnabled() && (((IProviderQvDataCellEntryEnabled) providerDataCell).isDataEntryEnabled()))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// <para>
		/// Returns whether or not the data cell has a selection.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if the data cell has a selection, <code>false</code> otherwise 
		/// 
		/// </returns>
		/// <seealso cref= IQvDataCell#getSelection() </seealso>
		public virtual bool hasSelection()
		{
			return ((providerDataCell is IProviderStructureMemberDetails) && ((IProviderStructureMemberDetails) providerDataCell).hasSelection());
		}

		/// <summary>
		/// <para>
		/// Returns whether or not the data cell has a key figure.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if the data cell has a key figure, <code>false</code> otherwise 
		/// 
		/// </returns>
		/// <seealso cref= IQvDataCell#getKeyfigure() </seealso>
		public virtual bool hasKeyfigure()
		{
			return ((providerDataCell is IProviderQvDataCellDetails) && ((IProviderStructureMemberDetails) providerDataCell).hasKeyfigure());
		}

		public virtual IQueryViewInternal getQueryView()
		{
			return queryView;
		}

		public virtual bool supportsDataCellOperations()
		{
			// A provider that gives member access disables all data cell operations. Every
			// capability check below depends on this.
			if (providerDataCell is IProviderQvDataCellMemberAccess)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public virtual bool supportsNativeListCalculation()
		{
			if (nativeListCalculationCapabilities != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// <para>
		/// Returns the exception aggregation mode of this data cell.
		/// </para>
		/// </summary>
		/// <returns> exception aggregation mode as {@link
		///         AggregationMode}, may be <code>null</code>
		/// </returns>
		/// <seealso cref= IQvDataCell#getExceptionAggregationMode() </seealso>
		public virtual DataCell.AggregationMode getExceptionAggregationMode()
		{
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupport)
			{
				IProviderQvDataCellExceptionAggregationSupport theAggregationSupport = (IProviderQvDataCellExceptionAggregationSupport) providerDataCell;
				return theAggregationSupport.getExceptionAggregationMode();
			}

			return null;
		}

		/// <summary>
		/// <para>
		/// Returns a list of {@link DataCell.DetailCalculation DataCell.DetailCalculation operators} the query context supports
		/// in list calculations in this data cell.
		///  <p>
		/// In case the query engine does not support list calculations internally, it is possible to add the list calculation
		/// operators as query definitions. In this case it is possible that more calculation operators are supported then
		/// returned by <code>IQvDataCell#getSupportedDetailCalculationOperators()</code>. This definition explicitly refers
		/// to the comprised list calculation operators suitable for list calculation operators.
		/// 
		/// </para>
		/// </summary>
		/// <returns> unmodifiable List containing the names of supported calculation operations, may be an empty list
		/// </returns>
		/// <seealso cref= QvDataCell#isRequiredRecalculationOfAggregationOnNavigation() </seealso>
		/// <seealso cref= IQvDataCell#getSupportedDetailCalculationOperators() </seealso>
		public virtual IUnmodifiableList getSupportedDetailCalculationOperators()
		{
			// The list is built once, on first access, and then locked. Capabilities that change
			// later are not reflected in it.
			if (supportedDetailCalculationOperators == null)
			{
				supportedDetailCalculationOperators = ModifiableList.createModifiableList(getSessionAnchor(), DataCell.DetailCalculation.getAllConstants().Length);

				// Native capabilities take precedence, and a null native list gives an empty
				// result. Without native support, every constant is offered only when data cell
				// operations are allowed; otherwise the list stays empty.
				if (nativeListCalculationCapabilities != null)
				{
					List nativeList = nativeListCalculationCapabilities.getSupportedDetailCalculationOperators();
					if (nativeList != null)
					{
						supportedDetailCalculationOperators.addAll(nativeList);
					}
				}
				else if (supportsDataCellOperations())
				{
					supportedDetailCalculationOperators.addAll(Arrays.asList(DataCell.DetailCalculation.getAllConstants()));
				}

				supportedDetailCalculationOperators.setLocked(true);
			}
			return supportedDetailCalculationOperators;
		}


		/// <summary>
		/// <para>
		/// Returns a list of {@link DataCell.ResultCalculation DataCell.ResultCalculation operators} the query context supports
		/// in list calculations in this data cell.
		///  <p>
		/// In case the query engine does not support list calculations internally, it is possible to add the list calculation
		/// operators as query definitions. In this case it is possible that more calculation operators are supported then
		/// returned by <code>IQvDataCell#getSupportedResultCalculationOperators()</code>. This definition explicitly refers
		/// to the comprised list calculation operators suitable for list calculation operators.
		/// 
		/// </para>
		/// </summary>
		/// <returns>  unmodifiable List containing the names of supported calculation operations, may be an empty list
		/// </returns>
		/// <seealso cref= QvDataCell#isRequiredRecalculationOfAggregationOnNavigation() </seealso>
		/// <seealso cref= IQvDataCell#getSupportedResultCalculationOperators() </seealso>
		public virtual IUnmodifiableList getSupportedResultCalculationOperators()
		{
			if (supportedResultCalculationOperators == null)
			{
				supportedResultCalculationOperators = ModifiableList.createModifiableList(getSessionAnchor(), DataCell.ResultCalculation.getAllConstants().Length);

				if (nativeListCalculationCapabilities != null)
				{
					List nativeList = nativeListCalculationCapabilities.getSupportedResultCalculationOperators();
					if (nativeList != null)
					{
						supportedResultCalculationOperators.addAll(nativeList);
					}
				}
				else if (supportsDataCellOperations())
				{
					supportedResultCalculationOperators.addAll(Arrays.asList(DataCell.ResultCalculation.getAllConstants()));
				}

				supportedResultCalculationOperators.setLocked(true);
			}
			return supportedResultCalculationOperators;
		}


		/// <summary>
		/// <para>
		/// Checks whether it is allowed to execute detail calculations on those data cells representing results
		/// for aggregation cells.
		/// </para>
		/// </summary>
		/// <returns>  <code>true</code> if yes, <code>false</code> otherwise. </returns>
		public virtual bool supportsApplyDetailCalculationToResults()
		{
			if (!supportsDataCellOperations())
			{
				return false;
			}

			// Native capabilities decide this. Without them, applying detail calculations to
			// results is allowed whenever data cell operations are.
			if (nativeListCalculationCapabilities != null)
			{
				return nativeListCalculationCapabilities.isApplyDetailCalculationToResultsSupported();
			}

			return true;
		}

		/// <summary>
		///  * <para>
		/// Returns a list of supported calculation directions for detail calculations that may be applied to this data cell.
		/// </para>
		/// </summary>
		/// <returns> a list of {@link CalculationDirection calculation directions} </returns>
		public virtual IUnmodifiableList getSupportedDetailCalculationDirections()
		{
			if (supportedDetailCalculationDirections == null)
			{
				supportedDetailCalculationDirections = ModifiableList.createModifiableList(getSessionAnchor(), DataCell.CalculationDirection.getAllConstants().Length);

				if (nativeListCalculationCapabilities != null)
				{
					List nativeList = nativeListCalculationCapabilities.getSupportedDetailCalculationDirections();
					if (nativeList != null)
					{
						supportedDetailCalculationDirections.addAll(nativeList);
					}
				}
				else if (supportsDataCellOperations())
				{
					supportedDetailCalculationDirections.addAll(Arrays.asList(DataCell.CalculationDirection.getAllConstants()));
				}

				supportedDetailCalculationDirections.setLocked(true);
			}
			return supportedDetailCalculationDirections;
		}

		/// <summary>
		/// <para>
		/// Checks whether <code>DataCell</code> may apply detail calculations and provides methods to that - compare
		/// dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell#getSupportedDetailCalculationOperators().
		/// 
		/// </para>
		/// </summary>
		public virtual bool supportsCalculations()
		{
			if (!supportsDataCellOperations())
			{
				return false;
			}

			// The query view's provider can exclude list calculation for consumers, and that
			// exclusion overrides this cell's own capabilities.
			if (getQueryView().getProviderObject() is IProviderQvConsumerCapabilityExclusion)
			{
				return !((IProviderQvConsumerCapabilityExclusion) getQueryView().getProviderObject()).isConsumerCapabilityExcluded(ProviderQvConsumerCapabilities.LIST_CALCULATION);
			}
			return true;
		}

		/// <summary>
		/// <para>
		/// Checks whether provider supports detail calculations to be executed based on the calculated values or
		/// settings of not yet calculated data cells.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if yes, <code>false</code> otherwise.
		/// 
		/// </returns>
		public virtual bool supportsResultCalculationBasedOnCalculatedValues()
		{
			// This method throws instead of returning false when data cell operations are
			// unavailable, so callers have to check supportsDataCellOperations first.
			if (!supportsDataCellOperations())
			{
				throw new UnsupportedOperationException("Data Cell operations not supported!");
			}

			if (nativeListCalculationCapabilities != null)
			{
				return nativeListCalculationCapabilities.isResultCalculationBasedOnCalculatedValuesSupported();
			}

			return true;
		}

		/// <summary>
		/// <para>
		/// Returns this data cell's disaggregation mode (NoDisaggregation, DisAggregationValue or
		/// DisAggregationDifference).
		/// </para>
		/// </summary>
		/// <returns> the disaggregation mode as {@link DataCell.DisAggregationMode DataCell.DisAggregationMode} </returns>
		public virtual DataCell.DisAggregationMode getDisaggregationModeText()
		{
			// Mode values 1 and 2 map to the disaggregation modes. Every other value, including
			// the initial -1, means no disaggregation.
			switch (disaggrMode)
			{
			case 1:
				return DataCell.DisAggregationMode.DisAggregationValue;
			case 2:
				return DataCell.DisAggregationMode.DisAggregationDifference;
			default:
				return DataCell.DisAggregationMode.NoDisaggregation;
			}
		}

		/// <summary>
		/// <para>
		/// Checks whether exception aggregation mode or a list of pairs of exception aggregation mode and aggregation are
		/// supported. The list of exception aggregation mode + aggregations pairs is may empty in this case
		/// exceptionAggregation mode is also empty.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if exceptionAggregation mode or a list of pairs of exception aggregation mode and
		///         aggregation are supported, <code>false</code> otherwise. </returns>
		/// <seealso cref= #getExceptionAggregationMode </seealso>
		public virtual bool supportsExceptionAggregation()
		{
			return ((providerDataCell is IProviderQvDataCellExceptionAggregationSupport) && ((IProviderQvDataCellExceptionAggregationSupport) providerDataCell).supportsExceptionAggregation());
		}

		/// <summary>
		/// <para>
		/// It is only allowed to manipulate the returned list in case of <code>exceptionAggregationMode</code> equals{@link
		/// RsDataCell#EAM_CHARACTERISTIC_BASED +
		/// dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell#EAM_CHARACTERISTIC_BASED}.
		/// </para>
		/// </summary>
		/// <returns> modifiable list of {@link IQvCharacteristic characteristics} and never <code>null</code>
		/// </returns>
		/// <seealso cref= #supportsExceptionAggregation </seealso>
		/// <seealso cref= #setExceptionAggregationMode </seealso>
		/// <seealso cref= #getExceptionAggregationMode </seealso>
		public virtual IModifiableList getExceptionAggregationCharacteristics()
		{
			//CAUTION: Maybe we should instead assert!!!!
			if (!supportsExceptionAggregation())
			{
				throw new UnsupportedOperationException();
			}

			return exceptionAggregationCharacteristics;
		}

		/// <summary>
		/// <para>
		/// Returns the structure member skeleton underlying the query view.
		/// 
		/// </para>
		/// </summary>
		/// <returns> the underlying feeder instance </returns>
		/// <seealso cref= IQvContext#getQueryView() </seealso>
		public virtual IQueryView getSelector()
		{
			return queryView;
		}

		static QvDataCell()
		{
			// The assertion checks in getText and ToString run only when assertions are enabled
			// for this class at runtime.
			assertionsDisabled = !ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvDataCell).TypeHandle).desiredAssertionStatus();
			// The data cell event types form a tree. Listeners on EVENT_DATA_CELL_GENERIC receive
			// every event below, and listeners on EVENT_FORMAT_CHANGED receive scaling factor,
			// decimal places, disaggregation and sign reversal changes.
			eventDataCellGeneric = EventTypes.STATE_CHANGED.createChild("bics.internal.datacell.CHANGED");
			// The order of these assignments matters. The property getters read the static fields,
			// so a parent has to be created before any child that is built from it.
			eventFormatChanged = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.FORMAT_CHANGED");
			EVENT_SET_SCALING_FACTOR = EVENT_FORMAT_CHANGED.createChild("bics.internal.datacell.SET_SCALING_FACTOR");
			eventSetDisaggrMode = EVENT_FORMAT_CHANGED.createChild("bics.internal.datacell.SET_DISAGGR_MODE");
			eventSetDisaggrKid = EVENT_FORMAT_CHANGED.createChild("bics.internal.datacell.SET_DISAGGR_KID");
			EVENT_SET_DECIMAL_PLACES = EVENT_FORMAT_CHANGED.createChild("bics.internal.datacell.SET_DECIMAL_PLACES");
			EVENT_SET_EMPHASIZED = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_EMPHASIZED");
			EVENT_SET_RESULT_CALC = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_RESULT_CALC");
			EVENT_SET_DETAIL_CALC = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_DETAIL_CALC");
			EVENT_APPLY_DATA_CALC_TO_RS = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.APPLY_DATA_CALC_TO_RS");
			EVENT_DETAIL_CALC_DIR = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.DETAIL_CALC_DIR");
			EVENT_SET_CUMULATION = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_CUMULATION");
			EVENT_SET_RS_CALC_BASED_ON_CALC_VALUES = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_RS_CALC_BASED_ON_CALC_VALUES");
			EVENT_SET_SIGN_REVERSAL = EVENT_FORMAT_CHANGED.createChild("bics.internal.datacell.SET_SIGN_REVERSAL");
			eventSetExceptionAggregation = EVENT_DATA_CELL_GENERIC.createChild("bics.internal.datacell.SET_EXCEPTION_AGGREGATION");
		}

		/// <summary>
		/// <para>
		/// Returns the number of decimal places the data cell value is usually formatted with. If this value is
		/// less than -1 then it is irrelevant for value formatting.
		/// </para>
		/// </summary>
		/// <returns> the number of decimal places formatted with </returns>
		/// <seealso cref= IQvDataCell#getFormattedValue(String, int, String, int, int, boolean) </seealso>
		public virtual int getDecimalPlaces()
		{
			return decimalPlaces;
		}

		/// <summary>
		/// <para>
		/// Sets the default number of decimal places the data cell value is returned with. If set to <code>-1</code>
		/// the default from the info provider is used. If set to <code>-2</code> the logic is disabled, i.e. it is set to
		/// irrelevant.
		/// </para>
		/// <p>
		/// Fires a {
		/// </summary>
		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.QvConstants#EVENT_DATA_CELL_FORMAT_CHANGED
		///  } event on change.
		/// </seealso>
		/// <param name="places"> argument out of range leaves the setting unchanged </param>
		/// <seealso cref= IQvDataCell#getFormattedValue(String, int, String, int, int, boolean) </seealso>
		public virtual void setDecimalPlaces(int places)
		{
			// Only values of -1 or higher are accepted. Anything lower leaves the setting as it
			// is, and no event is raised.
			if (places >= -1 && decimalPlaces != places)
			{
				decimalPlaces = places;
				raiseEvent(EVENT_SET_DECIMAL_PLACES, Integer.valueOf(places));
			}
		}

		/// <summary>
		/// <para>
		/// Returns the default scaling factor of the data cell defining the number of leading zeros to be replaced by
		/// a unit of scale.
		/// </para>
		/// </summary>
		/// <returns> the format scaling factor </returns>
		public virtual int getScalingFactor()
		{
			return scalingFactor;
		}

		/// <summary>
		/// <para>
		/// Returns disaggregation mode of this data cell which is one of {DataCell DataCell.DisaggreationMode}
		/// </para>
		/// </summary>
		/// <returns> disaggregation mode of this data cell </returns>
		public virtual int getDisaggregationMode()
		{
			return disaggrMode;
		}

		/// <summary>
		/// <para>
		/// Returns the disaggregation kid of this data cell
		/// </para>
		/// </summary>
		/// <returns> disaggregation kid of this data cell </returns>
		public virtual int getDisaggregationKid()
		{
			return disaggrkid;
		}

		/// <summary>
		/// Sets the information about the given data cell as disaggregation kid 
		/// for the current selected data cell. 
		/// </summary>
		/// <param name="dataCell"> of which kid will have to be fetched </param>
		public virtual void setDisaggregationKid(IQvDataCell dataCell)
		{
			// The kid is taken only while data entry is enabled; otherwise the call does nothing.
			// The member name is cached for the later lookup, and the internal id is cached for
			// the provider.
			if (isDataEntryEnabled())
			{
				// Cache the name of the structure member - the constant "Kid"
				this.disaggrkidName = dataCell.getStructureMember(0).getName();
				// Cache additional the internal id, if applicable in framework
				this.disaggrkid = dataCell.getStructureMember(0).getInternalId();

				// The event is raised only when the provider accepts disaggregation settings. For
				// other providers the values are cached without any notification.
				if (providerDataCell is IProviderQvDisaggrDataCell)
				{
					((IProviderQvDisaggrDataCell) providerDataCell).setDisaggregationKid(disaggrkid);
					raiseEvent(EVENT_SET_DISAGGR_KID, Integer.valueOf(disaggrkid));
				}
			}
		}

		/// <summary>
		/// Sets the given disaggregation mode to the provider data cell if its 
		/// applicable in the framework.
		/// </summary>
		/// <param name="mode"> of the data cell, either DataCell.DisAggregationMode.DisAggregationValue or
		///       DataCell.DisAggregationMode.DisAggregationDifference </param>
		public virtual void setDisaggregationMode(DataCell.DisAggregationMode mode)
		{
			if (isDataEntryEnabled())
			{
				// The mode is parsed from its string form. A value of 0 or below is stored locally
				// but is not passed to the provider and raises no event.
				disaggrMode = Integer.parseInt(mode.ToString());
				if (providerDataCell is IProviderQvDisaggrDataCell && disaggrMode > 0)
				{
					((IProviderQvDisaggrDataCell) providerDataCell).setDisaggregationMode(disaggrMode);
					raiseEvent(EVENT_SET_DISAGGR_MODE, Integer.valueOf(disaggrMode));
				}
			}
		}

		/// <summary>
		/// <para>
		/// Set the scaling factor defining the number of leading zeros to be replaced by a unit of scale.
		/// 
		/// </para>
		/// </summary>
		/// <param name="factor"> the required scaling factor
		/// 
		/// </param>
		public virtual void setScalingFactor(int factor)
		{
			// No range check is done here. Any value that differs from the current one is stored
			// and announced.
			if (scalingFactor != factor)
			{
				scalingFactor = factor;
				raiseEvent(EVENT_SET_SCALING_FACTOR, Integer.valueOf(factor));
			}
		}

		/// <summary>
		/// <para>
		/// Returns the structure member representing the data cell value's characteristics value in the given structure.
		/// </para>
		/// </summary>
		/// <param name="structure"> the structure whose member is returned </param>
		/// <returns> specified structure member or <code>null</code> if not applicable </returns>
		public virtual IQvStructureMember getStructureMember(IQvStructure structure)
		{
			// A null structure yields null. Otherwise the structure is cast to IStructureBase so
			// its index can be used as a position in structureMembers.
			if (structure == null)
			{
				return null;
			}

			IStructureBase structureBase = (IStructureBase) structure;
			return getStructureMember(structureBase.getStructureIndex());
		}

		/// <summary>
		/// Returns a <code>ISelection</code> instance which allows for accessing complex selection. This method will throw
		/// an exception for data cells that do not support complex selection. To check whether complex selection can be
		/// retrieved use {@link #hasSelection()}. {@link dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelection#getComplexSelection()} 
		/// will always return a valid complex selection.
		/// </summary>
		/// <returns> <code>ISelection</code> instance which allows complex selection access
		/// </returns>
		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell#supportsSelection()
		///  </seealso>
		public virtual ISelection getSelection()
		{
			if (!hasSelection())
			{
				return null;
			}

			// Lazy initialization
			if (selection == null)
			{
				// The selection is created on first access and then reused. It is built only when
				// hasSelection is true, and null is returned otherwise.
				selection = new Selection(queryView, ((IProviderQvDataCellDetails) providerDataCell).getSelection(), false);
			}

			return selection;
		}

		/// <summary>
		/// <para>
		/// Returns the key figure associated with the data cell (result of combination of a structure member from the valuation
		/// and accounting structure with a key figure characteristic).
		/// 
		/// </para>
		/// </summary>
		/// <returns> key figure associated with the data cell </returns>
		public virtual IMdKeyfigure getKeyfigure()
		{
			// Lazy initialization
			if (keyfigure == null && hasKeyfigure())
			{
				// The key figure is created on first access. While hasKeyfigure is false, this
				// keeps returning null.
				keyfigure = new MdKeyfigure(queryView, ((IProviderQvDataCellDetails) providerDataCell).getKeyfigure());
			}

			return keyfigure;
		}

		/// <summary>
		/// <para>
		/// Returns the data cell's <code>emphasized</code> attribute.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> iff the data cell is emphasized </returns>
		public virtual bool isEmphasized()
		{
			return emphasized;
		}

		/// <summary>
		/// <para>
		/// Sets the data cell's <code>emphasized</code> attribute. As an <code>emphasized</code>
		/// cell will in general be displayed differently from a non-emphasized cell, usually
		/// cells should not be emphasized across result set refreshes. 
		/// 
		/// </para>
		/// </summary>
		/// <param name="emphasized">       <code>true</code> iff the data cell shall be emphasized
		/// </param>
		/// <seealso cref= QvConstants#EVENT_DATA_CELL_FORMAT_CHANGED </seealso>
		public virtual void setEmphasized(bool emphasized)
		{
			// Booleans are compared as 0 and 1 so that the event is raised only on an actual
			// change. The same pattern is used in the setters below.
			int helper = emphasized ? 1 : 0;
			if ((this.emphasized ? 1 : 0) != helper)
			{
				this.emphasized = (helper != 0) ? true : false;
				raiseEvent(EVENT_SET_EMPHASIZED, Boolean.valueOf(helper != 0));
			}
		}

		/// <summary>
		/// <para>
		/// Checks whether list calculations for this data cell are supported. This is true if
		/// <ul>
		/// <li>the query context supports list calculations in general 
		///     ({@link #isRequiredRecalculationOfAggregationOnNavigation() }  is <code>true</code>) or, in case of not
		/// <li>operations on data cells are in general supported.
		/// </li>
		/// </ul>
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if list calculations for this data cell are supported, <code>false</code>
		///         otherwise </returns>
		/// <seealso cref= #setDetailCalculation </seealso>
		/// <seealso cref= #setResultCalculation </seealso>
		public virtual bool supportsAllListCalculations()
		{
			// This is true only for cells without native support that still allow data cell
			// operations, because only then is the full set of operators offered.
			if (!supportsNativeListCalculation() && supportsDataCellOperations())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// <para>
		/// Returns the detail calculation operator.
		/// </para>
		/// </summary>
		/// <returns> {@link DataCell#DC_DETAIL_CALC_NONE DataCell.DC_DETAIL_CALC_NONE} in case it is not set </returns>
		/// <seealso cref= #setDetailCalculation </seealso>
		/// <seealso cref= DataCell#getAllDetailCalculations() </seealso>
		public virtual DataCell.DetailCalculation getDetailCalculation()
		{
			return detailCalculation;
		}

		/// <summary>
		/// <para>
		/// Sets the detail calculation operator for this data cell.
		/// 
		/// </para>
		/// </summary>
		/// <param name="operation"> the detail calculation operator; can be null in case there is no calculation
		///      operator. </param>
		/// <exception cref="UnsupportedOperationException">  in case the required
		///      detail calculation operator is not supported.
		/// </exception>
		/// <exception cref="NullPointerException">          in case the required detail calculation operator is not supported.
		/// </exception>
		/// <seealso cref= #getDetailCalculation()  </seealso>
		public virtual void setDetailCalculation(DataCell.DetailCalculation operation)
		{
			// While an exception aggregation mode is set, a detail calculation is rejected with a
			// warning message and nothing changes. No exception is thrown.
			if (getExceptionAggregationMode() != null)
			{
				IMessageManagerBase mm = this.getQueryView().getMessageManagerBase();
				IMessage message = mm.createMessage(Level.WARNING, typeof(Localization), "calculation_not_applicable", new string[]{getExceptionAggregationMode().getName()});
				mm.addMessage(message);
				return;
			}
			// A null operator and the current operator are both ignored, so no event is raised for
			// them.
			if (operation != null && detailCalculation != operation)
			{
				if (nativeListCalculationCapabilities != null)
				{
					// The non-short-circuit & evaluates both sides. NONE is accepted whenever
					// detail calculation is supported at all, even if it is missing from the
					// operator list.
					bool isSupported = nativeListCalculationCapabilities.isDetailCalculationSupported() & (operation == DataCell.DetailCalculation.NONE || getSupportedDetailCalculationOperators().contains(operation));
					if (!isSupported)
					{
						throw new UnsupportedOperationException("Detail calculation mode " + operation.getName() + " not supported.");
					}

					// The provider is updated before the local field. If the provider throws, the
					// local state and the provider stay in step.
					nativeListCalculationCapabilities.getProviderListCalculationSupport().setDetailCalculation(operation);
				}

				detailCalculation = operation;
				raiseEvent(EVENT_SET_DETAIL_CALC, operation);
			}
		}
		/// <summary>
		/// <para>
		/// Returns the result calculation operator used in nativeListCalculationCapabilities.
		/// </para>
		/// </summary>
		/// <returns> {@link DataCell#RC_RESULT_CALC_NONE DataCell.RC_RESULT_CALC_NONE} in case it is not set </returns>
		/// <seealso cref= #setResultCalculation </seealso>
		/// <seealso cref= DataCell#getAllResultCalculations() </seealso>
		public virtual DataCell.ResultCalculation getResultCalculation()
		{
			return resultCalculation;
		}

		/// <summary>
		/// <para>
		/// Sets the result calculation operator for this data cell.
		/// 
		/// </para>
		/// </summary>
		/// <param name="operation"> the detail calculation operator; can be null </param>
		/// <exception cref="UnsupportedOperationException"> in case the required    detail calculation operator is not
		///      supported. </exception>
		/// <seealso cref= #getResultCalculation() </seealso>
		public virtual void setResultCalculation(DataCell.ResultCalculation operation)
		{
			if (operation != null && resultCalculation != operation)
			{
				if (nativeListCalculationCapabilities != null)
				{
					// The same rule applies here as for detail calculations: NONE passes whenever
					// result calculation is supported, and any other operator must be in the
					// supported list.
					bool isSupported = nativeListCalculationCapabilities.isResultCalculationSupported() & (operation == DataCell.ResultCalculation.NONE || getSupportedResultCalculationOperators().contains(operation));
					if (!isSupported)
					{
						throw new UnsupportedOperationException("Result calculation mode " + operation.getName() + " not supported.");
					}

					nativeListCalculationCapabilities.getProviderListCalculationSupport().setResultCalculation(operation);
				}

				resultCalculation = operation;
				raiseEvent(EVENT_SET_RESULT_CALC, operation);
			}
		}

		/// <summary>
		/// <para>
		/// Returns whether to apply detail calculations to results.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if detail calculations are applied to results, <code>false</code> otherwise. </returns>
		/// <seealso cref= #setApplyDetailCalculationToResults </seealso>
		public virtual bool applyDetailCalculationToResults()
		{
			return detailCalculationAppliedToResults;
		}

		/// <summary>
		/// <para>
		/// Sets whether to apply detail calculations to results.
		/// 
		/// </para>
		/// </summary>
		/// <param name="applyToResults"> <code>true</code> in case of apply the detail calculations to result,
		///      <code>false</code> otherwise. </param>
		/// <seealso cref= #getDetailCalculation </seealso>
		/// <seealso cref= #setDetailCalculation </seealso>
		/// <seealso cref= #applyDetailCalculationToResults </seealso>
		/// <seealso cref= #supportsApplyDetailCalculationToResults </seealso>
		/// <exception cref="UnsupportedOperationException">
		///      in case of {@link #supportsApplyDetailCalculationToResults() supportsCalcApply}() returns <code>false</code>
		///      and the given argument <code>true</code> </exception>
		public virtual void setApplyDetailCalculationToResults(bool applyToResults)
		{
			int helper = applyToResults ? 1 : 0;
			if ((detailCalculationAppliedToResults ? 1 : 0) != helper)
			{
				// The support check runs only for native providers. Without native support the
				// flag is set locally without any check.
				if (nativeListCalculationCapabilities != null)
				{
					if (!supportsApplyDetailCalculationToResults())
					{
						throw new UnsupportedOperationException("Applying detail calculation to results not supported.");
					}

					nativeListCalculationCapabilities.getProviderListCalculationSupport().setApplyDetailCalculationToResults(helper != 0);
				}

				detailCalculationAppliedToResults = (helper != 0) ? true : false;
				raiseEvent(EVENT_APPLY_DATA_CALC_TO_RS, Boolean.valueOf(helper != 0));
			}
		}

		/// <summary>
		/// <para>
		/// Returns the current detail calculation direction.
		/// </para>
		/// </summary>
		/// <returns> detail calculation direction as {@link DataCell.CalculationDirection DataCell.CalculationDirection}
		/// </returns>
		/// <seealso cref= #setDetailCalculationDirection  </seealso>
		/// <seealso cref= DataCell#getDefaultCalcDirection() </seealso>
		public virtual DataCell.CalculationDirection getDetailCalculationDirection()
		{
			return calculationDirection;
		}

		/// <summary>
		/// <para>
		/// Sets the detail calculation direction.
		/// 
		/// </para>
		/// </summary>
		/// <param name="direction"> detail calculation direction as {@link DataCell.CalculationDirection
		///       DataCell.CalculationDirection} </param>
		/// <seealso cref= #getDetailCalculationDirection()  </seealso>
		/// <exception cref="UnsupportedOperationException">
		///      in case the detail calculation direction is not supported.
		///      </exception>
		public virtual void setDetailCalculationDirection(DataCell.CalculationDirection direction)
		{
			if (calculationDirection != direction)
			{
				if (nativeListCalculationCapabilities != null)
				{
					// DEFAULT is always accepted when direction changes are supported, and other
					// directions must be in the supported list.
					bool isSupported = nativeListCalculationCapabilities.isDetailCalculationDirectionSupported() & (direction == DataCell.CalculationDirection.DEFAULT || getSupportedDetailCalculationDirections().contains(direction));
					if (!isSupported)
					{
						throw new UnsupportedOperationException("Detail calculation direction " + direction.getName() + " not supported.");
					}

					nativeListCalculationCapabilities.getProviderListCalculationSupport().setDetailCalculationDirection(direction);
				}

				calculationDirection = direction;
				raiseEvent(EVENT_DETAIL_CALC_DIR, direction);
			}
		}

		/// <summary>
		/// Checks whether provider supports cumulation of values.
		/// </summary>
		/// <returns> <code>true</code> if yes, <code>false</code> otherwise. </returns>
		public virtual bool supportsCumulation()
		{
			// Cumulation requires calculations to be supported in general. Native capabilities
			// then have the final say.
			if (!supportsCalculations())
			{
				return false;
			}

			if (!supportsDataCellOperations())
			{
				return false;
			}

			if (nativeListCalculationCapabilities != null)
			{
				return nativeListCalculationCapabilities.isCumulationSupported();
			}

			return true;
		}

		/// <summary>
		/// <para>
		/// Returns whether to apply cumulation on the calculated data cell values.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if yes, <code>false</code> otherwise. </returns>
		/// <seealso cref= #setCumulation </seealso>
		public virtual bool isCumulated()
		{
			return cumulation;
		}

		/// <summary>
		/// <para>
		/// Sets whether to apply cumulation on the calculated data cell values.
		/// 
		/// </para>
		/// </summary>
		/// <param name="cumulate">   <code>true</code> in case of apply cumulation, <code>false</code> otherwise. </param>
		/// <seealso cref= #isCumulated </seealso>
		/// <exception cref="UnsupportedOperationException"> in case cumulation is not supported and the given argument <code>true</code>
		/// </exception>
		public virtual void setCumulation(bool cumulate)
		{
			int helper = cumulate ? 1 : 0;
			if ((cumulation ? 1 : 0) != helper)
			{
				if (nativeListCalculationCapabilities != null)
				{
					if (!nativeListCalculationCapabilities.isCumulationSupported())
					{
						throw new UnsupportedOperationException("Cumulation is not supported.");
					}

					nativeListCalculationCapabilities.getProviderListCalculationSupport().setCumulation(helper != 0);
				}
				// The local flag is updated only after a native provider has accepted the change.
				// An UnsupportedOperationException thrown above therefore leaves the cell
				// unchanged.
				cumulation = (helper != 0) ? true : false;

				// Turning cumulation on forces the detail calculation back to NONE when the
				// current operator cannot be combined with cumulation. This check runs only after
				// the cumulation flag has been set, and it updates both the local field and the
				// native provider. Only EVENT_SET_CUMULATION is raised for this; no separate
				// detail-calculation event follows.
				if (helper != 0 && !detailCalculation.supportsCumulation())
				{
					detailCalculation = DataCell.DetailCalculation.NONE;
					if (nativeListCalculationCapabilities != null)
					{
						nativeListCalculationCapabilities.getProviderListCalculationSupport().setDetailCalculation(DataCell.DetailCalculation.NONE);
					}
				}

				raiseEvent(EVENT_SET_CUMULATION, Boolean.valueOf(helper != 0));
			}
		}

		/// <summary>
		/// For debugging purposes. Creates a proxy band for the rows axis. Only access the 
		/// band directly if you know what you are doing and don't crash the client app.
		/// </summary>
		/// <returns> the current rows band; <code>null</code> if there is no rows band.
		/// 
		/// </returns>
		public virtual ListCalculationBand getDebugToolCreateRowsBand()
		{
			IRsAxis rowsAxis = ((IRsResultSetManagerSimple) queryView).getResultSet().getRowsAxis();
			// These debug bands exist only for generic row and column axes. Any other axis type
			// yields null.
			if (rowsAxis is RsAxisGeneric)
			{
				return ((RsAxisGeneric) rowsAxis).debugToolCreateBand(this);
			}

			return null;
		}

		/// <summary>
		/// For debugging purposes. Creates a proxy band for the columns axis. Only access the 
		/// band directly if you know what you are doing and don't crash the client app.
		/// </summary>
		/// <returns> the current columns band; <code>null</code> if there is no columns band.
		/// 
		/// </returns>
		public virtual ListCalculationBand getDebugToolCreateColumnsBand()
		{
			IRsAxis columnsAxis = ((IRsResultSetManagerSimple) queryView).getResultSet().getColumnsAxis();
			if (columnsAxis is RsAxisGeneric)
			{
				return ((RsAxisGeneric) columnsAxis).debugToolCreateBand(this);
			}

			return null;
		}

		/// <summary>
		/// <para>
		/// Returns whether the result calculations are based on already calculated values.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if calculation is based on already calculated values, <code>false</code> otherwise.
		/// 
		/// </returns>
		/// <seealso cref= #setResultCalculationBasedOnCalculatedValues </seealso>
		public virtual bool isResultCalculationBasedOnCalculatedValues()
		{
			return resultCalculationBasedOnCalculatedValues;
		}

		/// <summary>
		/// <para>
		/// Defines whether result calculations are based on already calculated values.  
		/// 
		/// </para>
		/// </summary>
		/// <param name="basedOnCalculatedValues"> <code>true</code> in case of result calculations are based on already calculated
		///      values, <code>false</code> otherwise. </param>
		/// <seealso cref= #isResultCalculationBasedOnCalculatedValues </seealso>
		/// <exception cref="UnsupportedOperationException">
		///      in case of result calculation based on already calculated values is not supported and the given
		///      parameter is <code>true</code>.
		///       </exception>
		public virtual void setResultCalculationBasedOnCalculatedValues(bool basedOnCalculatedValues)
		{
			int helper = basedOnCalculatedValues ? 1 : 0;
			if ((resultCalculationBasedOnCalculatedValues ? 1 : 0) != helper)
			{
				if (nativeListCalculationCapabilities != null)
				{
					// This support check only runs when native capabilities exist, and in that
					// branch supportsResultCalculationBasedOnCalculatedValues does not throw.
					if (!supportsResultCalculationBasedOnCalculatedValues())
					{
						throw new UnsupportedOperationException("Result calculation based on calculated values not supported.");
					}

					nativeListCalculationCapabilities.getProviderListCalculationSupport().setResultCalculationBasedOnCalculatedValues(helper != 0);
				}
				resultCalculationBasedOnCalculatedValues = (helper != 0) ? true : false;
				raiseEvent(EVENT_SET_RS_CALC_BASED_ON_CALC_VALUES, Boolean.valueOf(helper != 0));
			}
		}

		/// <summary>
		/// <para>
		/// Returns <code>true</code> if this <b>IQvDataCell</b> has a sign reversal; <code>false</code> otherwise.
		/// </para>
		/// </summary>
		/// <returns> <code>true</code> if this <b>IQvDataCell</b> has a sign reversal; <code>false</code> otherwise </returns>
		public virtual bool hasSignReversal()
		{
			return signReversal;
		}

		/// <summary>
		/// <para>
		/// Sets the sign reversal of this data cell. 
		/// 
		/// </para>
		/// </summary>
		/// <param name="reverse"> value determining the new sign reversal of the data cell </param>
		/// <seealso cref= #hasSignReversal </seealso>
		public virtual void setSignReversal(bool reverse)
		{
			int helper = reverse ? 1 : 0;
			if ((signReversal ? 1 : 0) != helper)
			{
				// The event is raised before the sortings are flipped, so listeners see the new
				// sign while the old sort direction is still in place.
				signReversal = (helper != 0) ? true : false;
				raiseEvent(EVENT_SET_SIGN_REVERSAL, Boolean.valueOf(helper != 0));

				// Reversing the sign inverts the order of the values. Every drillable
				// characteristic whose result set is sorted by this data cell's value gets its
				// sort direction flipped, which keeps the rows in the same order on screen.
				var it = queryView.getCharacteristicsExt().unmodifiableIterator();
				while (it.hasNext())
				{
					var chr = (IQvCharacteristic) it.next();
					if (chr.supportsDrillDown() && chr.supportsResultSetSorting() && chr.getResultSetSorting().getType() == Sorting.Type.DATA_CELL_VALUE)
					{
						// Characteristics sorted by another data cell's value are left untouched,
						// because their order does not depend on this cell's sign.
						if (chr.getResultSetSorting().getDataCell() != this)
						{
							continue; //not this data cell
						}
						chr.getResultSetSorting().setDirection(chr.getResultSetSorting().getDirection().getReverseDirection());
					}
				}
			}
		}

		public virtual string[] getCustomParameterNamespaces()
		{
			if (customParameterContainer == null)
			{
				// Without a container an empty array is returned, while getCustomParameters()
				// returns null. Callers need to handle both.
				return new string[0];
			}

			return customParameterContainer.getCustomParameterNamespaces();
		}

		public virtual IParameterList getCustomParameters(string @namespace)
		{
			if (customParameterContainer == null)
			{
				// CAUTION: I'm not sure if this is really sensible...
				return ParameterFactory.createParameterList();
			}

			return customParameterContainer.getCustomParameters(@namespace);
		}

		public virtual Map getCustomParameters()
		{
			if (customParameterContainer == null)
			{
				// CAUTION: I'm not sure if this is really sensible...
				return null;
			}

			return customParameterContainer.getCustomParameters();
		}

		public virtual ICustomParameterContainerBase getCustomParameterContainer()
		{
			return customParameterContainer;
		}

		public virtual void setCustomParameters(string @namespace, IParameterList parameterList)
		{
			if (customParameterContainer == null)
			{
				customParameterContainer = new CustomParameterContainer();
			}

			// A copy of the list is stored, so later changes the caller makes to parameterList do
			// not reach this container. An event is raised on every call, even when the values are
			// unchanged.
			customParameterContainer.setCustomParameters(@namespace, parameterList.copy());
			raiseEvent(EventTypes.CUSTOM_PARAMETERS_CHANGED, this);
		}

		public virtual bool supportsBaseValueType()
		{
			return providerBaseValueDetailSupport != null && providerBaseValueDetailSupport.supportsBaseValueType();
		}

		public virtual ValueType getBaseValueType()
		{
			if (providerBaseValueDetailSupport != null)
			{
				return providerBaseValueDetailSupport.getBaseValueType();
			}
			return null;
		}

		public virtual bool supportsBaseValueCurrencyUnitAwareness()
		{
			return providerBaseValueDetailSupport != null && providerBaseValueDetailSupport.supportsBaseValueCurrencyUnitAwareness();
		}

		public virtual bool isBaseValueCurrencyAware()
		{
			// Without base value details the value counts as currency aware. The unit check below
			// behaves the same way.
			return providerBaseValueDetailSupport == null || providerBaseValueDetailSupport.isBaseValueCurrencyAware();
		}

		public virtual bool isBaseValueUnitAware()
		{
			return providerBaseValueDetailSupport == null || providerBaseValueDetailSupport.isBaseValueUnitAware();
		}

		public virtual DataCell.AggregationMode getAggregationMode()
		{
			if (providerDataCell is IProviderQvDataCellDetails)
			{
				DataCell.AggregationMode mode = ((IProviderQvDataCellDetails) providerDataCell).getAggregationMode();
				if (mode != null)
				{
					return mode;
				}
			}

			// A missing provider detail or a null mode is reported as UNKNOWN rather than null.
			return DataCell.AggregationMode.UNKNOWN;
		}

		public virtual string getAlternativeName()
		{
			// An alternative name exists only for a cell with exactly one structure member.
			if (structureMembers.Length == 1)
			{
				return structureMembers[0].getAlternativeName();
			}
			return null;
		}

		public virtual string getName()
		{
			// With no members the name is "KEYFIGURE", and with one member it is that member's
			// alternative name. For two members the serialized pair of names is built once and
			// cached. More than two members yields null.
			if (structureMembers.Length == 0)
			{
				return "KEYFIGURE";
			}

			if (structureMembers.Length == 1)
			{
				return structureMembers[0].getAlternativeName();
			}

			if (dataCellName == null && structureMembers.Length == 2)
			{
				dataCellName = ComponentSerializer.serialize(structureMembers[0].getName(), structureMembers[1].getName());
			}

			return dataCellName;
		}

		public virtual bool hasAlternativeName()
		{
			return structureMembers.Length == 1 && structureMembers[0].hasAlternativeName();
		}

		public virtual bool supportsValueHelp()
		{
			return (providerDataCell is IProviderQvDataCellMemberAccess) && ((IProviderQvDataCellMemberAccess) providerDataCell).supportsValueHelp();
		}

		public virtual bool supportsCreatingNewValues()
		{
			return (!(providerDataCell is IProviderQvDataCellMemberAccess)) || ((IProviderQvDataCellMemberAccess) providerDataCell).isNewMemberAllowed();
		}

		public virtual IInfoObjectMemberAccessor getMemberAccessor()
		{
			// The accessor is created once, on first access, through a new selector service for
			// the base characteristic. That service takes its due date, system alias and info
			// provider from the query view. The cast requires a provider with member access.
			if (memberAccessor == null)
			{
				var providerMemberDetails = (IProviderQvDataCellMemberAccess) providerDataCell;
				string characteristicName = providerMemberDetails.getBaseCharacteristicName();
				var serviceDescription = (ISelectorServiceDescription) ISelector.SERVICE_TYPE_SELECTOR2.createServiceDescription(queryView.getSessionAnchor());
				serviceDescription.getCharacteristicNames().add(characteristicName);
				serviceDescription.setDueDate(queryView.getDueDate());
				serviceDescription.setSystemAlias(queryView.getSystemDescription().getSystemAlias());
				serviceDescription.getPropertiesExt().put("INFO_PROVIDER", queryView.getInfoProvider().getName());
				var selector = (ISelector) serviceDescription.createService(queryView.getApplication(), queryView);
				memberAccessor = selector.getCharacteristic(characteristicName);
				// When the accessor exposes a provider object with member access support, it is
				// handed back to the provider data cell so both share it.
				if (memberAccessor is IObjectProviderAccess && ((IObjectProviderAccess) memberAccessor).getProviderObject() is IProviderMemberAccessSupport)
				{
					providerMemberDetails.setMemberAccessor((IProviderMemberAccessSupport) ((IObjectProviderAccess) memberAccessor).getProviderObject());
				}
			}

			return memberAccessor;
		}

		/// <summary>
		/// <para>
		/// @sharpen.delete
		/// 
		/// </para>
		/// </summary>
		/// <returns> String representation of the object; fzop;
		/// </returns>
		/// <seealso cref= Object#toString() </seealso>
		public override string ToString()
		{
			IQvStructureMember keyfigureMember = getStructureMember(0);
			IQvStructureMember keyfigure2Member = getStructureMember(1);
			if (!assertionsDisabled && keyfigureMember == null && keyfigure2Member != null)
			{
				throw new AssertionError();
			}

			if (keyfigureMember != null && keyfigure2Member != null) //detail data cell
			{
				// This mirrors getText but uses the members' ToString output with a plain "/"
				// separator.
				return (new StringBuilder()).append(keyfigureMember).append("/").append(keyfigure2Member).ToString();
			}
			else if (keyfigureMember != null) //simple cell
			{
				return keyfigureMember.ToString();
			}
			else
			{
				return "Single Data Cell";
			}
		}

		public virtual bool supportsDisagrregationMode()
		{
			// This is true only while data entry is enabled and a disaggregation mode of 1 or 2 is
			// stored.
			if (isDataEntryEnabled() && getDisaggregationModeText() != DataCell.DisAggregationMode.NoDisaggregation)
			{
				return true;
			}

			return false;
		}

		public virtual bool isBufferFilled()
		{
			return (providerDataCell is IProviderQvDisaggrDataCell) && ((IProviderQvDisaggrDataCell) providerDataCell).isBufferFilled();
		}

		public virtual IQvStructureMember getDisaggregationKidMember()
		{
			// The kid member is looked up by its cached name in the first structure on every call.
			// This returns null when there is no first structure, and it depends on the query view
			// for the result when the name is absent.
			if (getQueryView().getStructure(0) != null)
			{
				return getQueryView().getStructure(0).getMember(disaggrkidName);
			}
			return null;
		}

		public virtual List getSupportedExceptionAggregationModes()
		{
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupport)
			{
				IProviderQvDataCellExceptionAggregationSupport theQvProviderDataCell = (IProviderQvDataCellExceptionAggregationSupport) providerDataCell;
				return theQvProviderDataCell.getSupportedExceptionAggregationModes();
			}

			return null;
		}

		public virtual void setExceptionAggregationMode(DataCell.AggregationMode exceptionAggregation)
		{
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupport)
			{
				var theQvProviderDataCell = (IProviderQvDataCellExceptionAggregationSupport) providerDataCell;

				// A null mode is always accepted. Any other mode must be in the provider's
				// supported list, or a warning message is added and nothing changes.
				if (exceptionAggregation == null || theQvProviderDataCell.getSupportedExceptionAggregationModes().contains(exceptionAggregation))
				{
					// The comparison uses the provider's current mode, so setting the same mode
					// again raises no event.
					if (getExceptionAggregationMode() != exceptionAggregation)
					{
						theQvProviderDataCell.setExceptionAggregationMode(exceptionAggregation);
						raiseEvent(EVENT_SET_EXCEPTION_AGGREGATION, exceptionAggregation);
					}
				}
				else
				{
					IMessageManagerBase mm = this.getQueryView().getMessageManagerBase();
					IMessage message = mm.createMessage(Level.WARNING, typeof(Localization), "excepetion_aggregation_mode_not_supported", new string[]{exceptionAggregation.getName()});
					mm.addMessage(message);
				}
			}
		}

		/// <summary>
		/// The only registration in this class is on exceptionAggregationCharacteristics for
		/// LIST_CHANGED, so every LIST_CHANGED event here comes from that list.
		/// </summary>
		public virtual void onEvent(IEvent @event) //only our exceptionAggregationCharacteristics list is registered to
		{
			if (@event.getType() == EventTypes.LIST_CHANGED)
			{
				// Workaround for missing ObservableList.
				exceptionAggregationCharacteristics.unregisterEventListener(EventTypes.LIST_CHANGED, this);
				// Copying through a HashSet removes duplicate characteristics. For example, adding
				// a characteristic that is already present leaves it in the list once. The set
				// does not keep the previous list order, so the rebuilt list may come back in a
				// different order.
				var tempSet = new HashSet(getExceptionAggregationCharacteristics());
				exceptionAggregationCharacteristics.clear();
				exceptionAggregationCharacteristics.addAll(tempSet);
				exceptionAggregationCharacteristics.registerEventListener(EventTypes.LIST_CHANGED, this);

				// Provider object is the same!
				raiseEvent(EVENT_SET_EXCEPTION_AGGREGATION);
			}
		}

		public virtual bool isDocumentable()
		{
			return (providerDataCell is IProviderQvDataCellIsDocumentable) && ((IProviderQvDataCellIsDocumentable) providerDataCell).isDocumentable();
		}

		public virtual int getAllowedCharacteristic(DataCell.AggregationMode mode)
		{
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupportDetails)
			{
				return ((IProviderQvDataCellExceptionAggregationSupportDetails) providerDataCell).getMaxAllowedCharacterstics(mode);
			}
			// Without group details, exactly one characteristic is allowed for every mode.
			return 1;
		}

		public virtual Map getGroupExceptionAggregationModes()
		{
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupportDetails)
			{
				return ((IProviderQvDataCellExceptionAggregationSupportDetails) providerDataCell).getGroupAggregationModes();
			}

			return null;
		}

		public virtual List getSupportCharacteristics(DataCell.AggregationMode aggregationMode)
		{
			List result = new ArrayList();
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupportDetails)
			{
				List chrs = ((IProviderQvDataCellExceptionAggregationSupportDetails) providerDataCell).getSupportedCharacteristics(aggregationMode);
				Iterator it = chrs.iterator();
				while (it.hasNext())
				{
					IProviderQvCharacteristic theProvider = (IProviderQvCharacteristic) it.next();
					// Provider characteristics are mapped to the query view's characteristics by
					// name.
					result.add(queryView.getCharacteristic(theProvider.getName()));
				}
			}

			return result;
		}

		public virtual bool supportExceptionAggregationModeGroups()
		{
			return (providerDataCell is IProviderQvDataCellExceptionAggregationSupportDetails);
		}

		public virtual List getExceptionAggregationModeGroups()
		{
			List result = new ArrayList();
			if (providerDataCell is IProviderQvDataCellExceptionAggregationSupportDetails)
			{
				List groups = ((IProviderQvDataCellExceptionAggregationSupportDetails) providerDataCell).getExceptionAggregationGroups();
				Iterator it = groups.iterator();
				while (it.hasNext())
				{
					IProviderQvDataCellExceptionAggregationGroup group = (IProviderQvDataCellExceptionAggregationGroup) it.next();
					result.add(new QvDataCellExceptionAggregationModeGroups(group));

				}
			}

			return result;
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView IQvContext.getQueryView()
		{
			return getQueryView();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
	}

}
