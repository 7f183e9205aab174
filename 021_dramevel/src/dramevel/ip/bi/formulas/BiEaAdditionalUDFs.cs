using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Text;

using DrameVel.Cof.Interfaces.Logging;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.model;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// Additional UDFs used for Design Time
	/// </summary>
	[Serializable]
    public class EaUdfDynGenEffectiveFilters : EaUdfBase
    {
        /// <summary>
        /// Reference to the EA DP
        /// </summary>
        private EaDataProviderParameter _dpKey;

        /// <summary>
        /// String value for the requested property (e.g. "Effective" or "Dynamic" or "Static" etc.)
        /// </summary>
        private EaStringParameter _propertyName;

        /// <summary>
        /// String value for the requested presentation (e.g.  "DisplayString", "DescriptionString", "KeyString")
        /// </summary>
        private EaStringParameter _presentation;

        /// <summary>
        /// models domain object
        /// </summary>
        private CrPlanningObjectManager _planningObjectManager;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="formulaNames">the formula's name</param>
		/// <param name="dpKey">the key of a given DP</param>
		/// <param name="propertyName">The name to display in first column. Can be "Effective" or "Dynamic" or "Static" etc. </param>
        /// <param name="presentation">Which string representation to use in display string. Can be "DisplayString", "DescriptionString", "KeyString".</param>
        public EaUdfDynGenEffectiveFilters(FormulaNames formulaNames, string dpKey, string propertyName, string presentation) : base(formulaNames)
        {
			// Marks the result as an array, which matches the two-row result built in
			// CalculateValue.
			IsFormulaArray = true;
			_dpKey = new EaDataProviderParameter();
			_dpKey.SetUdfFunc(this);
            _propertyName = new EaStringParameter();
            _presentation = new EaStringParameter();
            _planningObjectManager = null;
            InitParameters(dpKey, propertyName, presentation);
        }

        /// <summary>
        /// Sets the transmitted values locally. If no presentation is given, "Default" is used.
        /// </summary>
        /// <param name="dpKey">The EA datasource to read from</param>
		/// <param name="propertyName">E.g. "Effective" or "Dynamic" or "Static"</param>
		/// <param name="presentation">Which string representation to use in display string. Can be "DisplayString", "DescriptionString", "KeyString".</param>
        private void InitParameters(string dpKey, string propertyName, string presentation)
        {
            // Null and empty presentations both become "Default", so later string comparisons on
            // _presentation never see null.
            if (string.IsNullOrEmpty(presentation))
            {
                presentation = "Default";
            }

            _dpKey.DpKey = dpKey;
            _propertyName.StringValue = propertyName;
            _presentation.StringValue = presentation;
        }

        /// <summary>
        /// determines equality of this object with another one
        /// </summary>
        /// <param name="obj">Object compared for equality</param>
        /// <returns>true if both objects are equal else false</returns>
        public override bool Equals(object obj)
        {
            bool retVal = true;

            EaUdfDynGenEffectiveFilters other = obj as EaUdfDynGenEffectiveFilters;
            if (other != null)
            {
                if (_dpKey == null && other._dpKey != null)
                {
                    retVal = false;
                }
                else if (!_dpKey.Equals(other._dpKey))
                {
                    retVal = false;
                }
                if (_propertyName == null && other._propertyName != null)
                {
                    retVal = false;
                }
                else if (!_propertyName.Equals(other._propertyName))
                {
                    retVal = false;
                }
                if (_presentation == null && other._presentation != null)
                {
                    retVal = false;
                }
                else if (!_presentation.Equals(other._presentation))
                {
                    retVal = false;
                }

            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the hash code
        /// </summary>
        /// <returns>Hash code of this object </returns>
        public override int GetHashCode()
        {
            // Only the formula name feeds the hash, so instances that differ in key or parameters
            // share a hash. That is consistent with Equals, because equal instances have the same
            // formula name.
            return (System.Int32)(FormulaName.GetHashCode());
        }

        public override void CalculateValue()
        {
            /// entering EaUdfDynGenEffectiveFilters.CalculateValue
            CoLogger.Write("Entering EaUdfDynGenEffectiveFilters.CalculateValue", CoLogger.Severity.Verbose);

            /// First make sure to initialize the value and the datasource. This will also prepare for a model changed
            /// event subscription in case the datasource is resolved.
            InitValue();
            ICrDataProvider outDataProvider = null;
            CrPlanningFunctionUsage functionUsage = null;
            CurrentValue = _dpKey.VerifyDp(out outDataProvider);

            // The subscription is made once, and only when a caller exists. Release removes it and
            // clears the field, so a later calculation subscribes again.
            if (null == _planningObjectManager && null != LatestCaller)
            {
                // models domain object
                _planningObjectManager = GetModelWbApplication().PlanningObjectManager;
                // models change event handling
                _planningObjectManager.ModelChangedEvent += new CommonEventHandler(ModelChangedEvent);
            }

            // A non-null CurrentValue from VerifyDp means the key did not resolve to a data
            // provider. The key is then looked up as a planning function usage instead.
            if (null != CurrentValue)
            {
                // The cast yields null when the key names another kind of plan object, which is
                // reported as an unknown reference.
                functionUsage = GetModelWbApplication().PlanningObjectManager.GetPlanObject(_dpKey.DpKey) as CrPlanningFunctionUsage;

                if (null == functionUsage)
                {
                    // $dynGenEffectiveFilters$: Unknown object with key ({0}) cannot be requested
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dpKey.DpKey);
                    return;
                }

                // Clears the value set by VerifyDp again, so the planning function path starts
                // from an initialized result.
                InitValue();
                
                if (functionUsage.IsPlanningFunctionReady())
                {
                    CrPlanningFunction planningFunction = functionUsage.PlanningObject as CrPlanningFunction;
                    if(null != planningFunction)
                    {
                        // Update function selector (constants etc.)
                        planningFunction.UpdateFunctionSelector(false);
                    }
                }
            }

            /// ModelApplication Object (discovery provider)
            EaModelWbApplication modelWbApplication = GetModelWbApplication();
			IUnmodifiableList characteristicsExt = null;

            // The data provider takes precedence. The function selector is only used when no
            // provider was resolved.
            if (null != outDataProvider)
			{
				// for a valid description context we get the filters (Effective, Dynamic or Static - given by this UDF) from the queryview
				characteristicsExt = outDataProvider.CrQueryView.QueryView.getCharacteristicsExt();

			}
			else if (functionUsage?.PlanningObject is CrPlanningFunction)
			{
				// get filters from function's bics selector!
				characteristicsExt = (functionUsage.PlanningObject as CrPlanningFunction).BicsPlanningFunction.getSelector().getCharacteristicsExt();
			}
            
            // Stays empty when neither a data provider nor a planning function gave
            // characteristics. In that case no array is produced and CurrentValue keeps what was
            // set above.
            SortedList<string, ICharacteristic> sortedCharacteristics = new SortedList<string, ICharacteristic>();

            int count = 1;
            // Keys are the characteristic texts, so the result comes out ordered by text rather
            // than by query order. A repeated text gets a running number appended. One counter is
            // shared by all texts, so "Region", "Region", "Country", "Country" become "Region",
            // "Region1", "Country", "Country2".
            foreach (ICharacteristic characteristic in java.util.IteratorAdapter.OfType<ICharacteristic>(characteristicsExt))
            {
                string characteristicText = characteristic.getText();
                if (sortedCharacteristics.ContainsKey(characteristicText))
                {
                    characteristicText += count.ToString();
                    count++;
                }

                sortedCharacteristics.Add(characteristicText, characteristic);
            }

            List<string> characteristicLabels = new List<string>();
            List<string> characteristicValues = new List<string>();
            foreach (var characteristic in sortedCharacteristics.Values)
            {
                IComponentList characteristicValue = null;
                string characteristicLabel = string.Empty;
                string characteristicFormattedValue = string.Empty;
                try
                {
                    // INPUT_STRING bypasses the presentation lookup and takes the raw input string
                    // of the selection. It is compared case-insensitively here with the current
                    // culture, but with the invariant culture in the Effective check below.
                    if (_presentation.StringValue.Equals("INPUT_STRING", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // special treatment when input string is required (series formulas should need this)
                        characteristicValue = GetComponentList(characteristic);
                        if (characteristicValue != null && !characteristicValue.getComponents().isEmpty())
                        {
                            characteristicFormattedValue = characteristicValue.getInputString();
                        }
                    }
                    else
                    {
                        // The delegate also assigns characteristicValue. The label and
                        // cell-reference steps below depend on that assignment, so they only see a
                        // value if the delegate was actually invoked.
                        characteristicFormattedValue = GetDisplayStringForPresentation(characteristic, _presentation.StringValue, delegate ()
                        {
                            characteristicValue = GetComponentList(characteristic);
                            if (characteristicValue == null || characteristicValue.getComponents().isEmpty())
                            {
                                return string.Empty;
                            }

                            return characteristicValue.getDisplayString(PresentationTypeForDisplayString);

                        });
                    }
                    
                    // A label is only set when the selection is non-empty. Characteristics without
                    // a filter therefore get no label and are dropped at the end, unless a cell
                    // reference or override condition supplies one.
                    if (null != characteristicValue && !characteristicValue.getComponents().isEmpty())
                    {
						// structure of keyfigures, i.e. keyfigures tuples
						if (characteristic is IMdStructure && (characteristic as IMdStructure).containsKeyfigures())
						{
							// Key-figure structures are shown under one localized "Measures" label
							// instead of the structure's own text.
							characteristicLabel = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
						}
                        else
                        {
							characteristicLabel = characteristic.getText();
						}
					}

                    /// apply settings for cell references from datarange or function usages
                    if (null != functionUsage && functionUsage.IsPlanningFunctionReady()
                        && null != characteristicValue)
                    {
                        IDictionary<string, string> cellReferences = functionUsage.GetCellReferences();
                        if(null != cellReferences && cellReferences.Count > 0)
                        {
                            // get cell reference to the filter value from datarange settings
                            string cellReference;
                            // Cell references are keyed by technical name, not by the display text
                            // used for sorting. If the key is missing, cellReference stays null
                            // and nothing changes.
                            cellReferences.TryGetValue(characteristic.getName(), out cellReference);

                            // resolve given references (something like "datarange!A1", "$datarange$!$A$1", ...)
                            if (!string.IsNullOrEmpty(cellReference))
                            {
                                cellReference = modelWbApplication.ResolveAddress(cellReference);
                                if (!string.IsNullOrEmpty(cellReference))
                                {
                                    if (string.IsNullOrEmpty(characteristicLabel))
                                    {
                                        characteristicLabel = characteristic.getText();
                                    }
									// cell references will always be returned as calculated results
									// if not handled by datarange settings
                                    characteristicFormattedValue = cellReference;
                                }
                            }
                        }
                    }

					// Only the effective view, and only outside INPUT_STRING mode, replaces the
					// value with the override condition's rules. This runs after the
					// cell-reference step, so a non-empty condition wins over a cell reference.
					if (string.Compare(_propertyName.StringValue, "Effective", StringComparison.InvariantCultureIgnoreCase) == 0 && !_presentation.StringValue.Equals("INPUT_STRING", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (characteristic is IQvCharacteristic queryViewCharacteristic)
                        {
                            // outDataProvider is dereferenced here. Characteristics that came from
                            // a planning function selector reach this line only if they are query
                            // view characteristics.
                            CrMemberBasedCondition overrideCondition = CrMemberBasedCondition.TransferFromBICS(outDataProvider.CrQueryView, queryViewCharacteristic);
                            if (null != overrideCondition && overrideCondition.Rules.Count > 0)
                            {
                                if (string.IsNullOrEmpty(characteristicLabel))
                                {
                                    characteristicLabel = queryViewCharacteristic.getText();
                                }

                                StringBuilder str = new StringBuilder();
                                /// get selections from conditions
                                for (int j = 0; j < overrideCondition.Rules.Count; j++)
                                {
                                    /// retrieve the display string from the condition
                                    str.Append(overrideCondition.Rules[j].GetDisplayString());
                                    str.Append("; ");
                                }

                                // Rules are joined with "; " and the trailing separator is cut,
                                // e.g. "A; B; " becomes "A; B".
                                characteristicFormattedValue = str.ToString();
                                if (characteristicFormattedValue.EndsWith("; "))
                                {
                                    characteristicFormattedValue = characteristicFormattedValue.Substring(0, characteristicFormattedValue.Length - 2);
                                }
                            }
                        }
                    }
                    // Labels and values are added in pairs, so both lists always have the same
                    // length and index i refers to the same filter in each.
                    if (!string.IsNullOrEmpty(characteristicLabel))
                    {
                        characteristicLabels.Add(characteristicLabel);
                        characteristicValues.Add(characteristicFormattedValue);
                    }
                }
                catch (Exception e)
                {
                    String msg = "Filter values could not be determined for " + characteristic.getText() + " (" + characteristic.getName() + ")";
                    String text = CoLanguageOptions.GetLocalizedText("lbl.FilterValNotDetermined", "Filter values could not be determined for {0} ({1})", new object[] {characteristic.getText(), characteristic.getName()});
                    CoLogger.Write(msg, e, CoLogger.Severity.Warning, null, false);
                    characteristicLabels.Add(characteristic.getText());
                    characteristicValues.Add(text);
                }
            } // characteristic in characteristicsExt
            CoLogger.Write("Number of found filters: " + characteristicLabels.Count, CoLogger.Severity.Verbose);
            if (characteristicLabels.Count > 0)
            {
                // Row 0 holds the labels and row 1 the values, one column per filter.
                string[,] finalResult = new string[2, characteristicLabels.Count];

                for (int i = 0, sizeI = characteristicLabels.Count; i < sizeI; i++)
                {
                    CoLogger.Write("Found filter with label '" + characteristicLabels[i] + "' and value '" + characteristicValues[i] + "'", CoLogger.Severity.Verbose);
                    finalResult[0, i] = characteristicLabels[i];
                    finalResult[1, i] = characteristicValues[i];
                }

                CurrentValue = finalResult;
                ValueType = CreValueType.Unknown;
                // ResultSize is built from the same count as the array, so the spilled range
                // matches the array.
                ResultSize = new Size(2, characteristicLabels.Count);
            }

            /// Leaving EaUdfDynGenEffectiveFilters.CalculateValue
            CoLogger.Write("Leaving EaUdfDynGenEffectiveFilters.CalculateValue", CoLogger.Severity.Verbose);
        }

        #region CommonFunctionality

        /// <summary>
        /// Returns component list depending on property name provided from the outside.
        /// </summary>
        /// <param name="characteristic">characteristic</param>
        /// <returns>component list</returns>
        private IComponentList GetComponentList(ICharacteristic characteristic)
        {
			// Property names are matched case-insensitively. Any other name yields null, which
			// makes every characteristic count as unfiltered.
			if (string.Compare(_propertyName.StringValue, "Effective", StringComparison.InvariantCultureIgnoreCase) == 0)
			{
                // all filters consisting of a dynamic filter +/- override with navigation state
                return characteristic.getEffectiveSelection();
			}
            else if (string.Compare(_propertyName.StringValue, "Dynamic", StringComparison.InvariantCultureIgnoreCase) == 0)
			{
                // dynamic filters (user provided by default + input ready query)
                return characteristic.getSelectionState();
			}
            else if (string.Compare(_propertyName.StringValue, "Static", StringComparison.InvariantCultureIgnoreCase) == 0)
			{
                // static filters (preceding input ready queries...)
                return characteristic.getSelectionSpace();
			}

			// With null the selection is treated as empty, so no label is set and the
			// characteristic is omitted unless another step supplies a label.
			return null;
        }

        #endregion
        #region ModelChangedEvent handling

        /// <summary>
        /// releases the model changed event subscription
        /// </summary>
        public override void Release()
        {
            if (null != _planningObjectManager)
            {
                // Unsubscribing with a new delegate instance works because delegate removal
                // matches on target and method.
                _planningObjectManager.ModelChangedEvent -= new CommonEventHandler(ModelChangedEvent);
                _planningObjectManager = null;
            }

            base.Release();
        }

        /// <summary>
        /// model has been changed
        /// </summary>
        private void ModelChangedEvent(CoEventArgs eventArgs)
        {
            // Every branch refreshes only when the event concerns the plan object whose key equals
            // this formula's key. Unrelated events are ignored.
            if (eventArgs is CrPlanningObjectManager.EventArgs)
            {
                CrPlanningObjectUsage planObject = (eventArgs as CrPlanningObjectManager.EventArgs).PlanObject;

                if (planObject is CrPlanningFunctionUsage && _dpKey.DpKey.Equals(planObject.Key.StringValue))
                {
                    FireResultSetChangedEvent();
                }
            }
            else if (eventArgs is CrPlanningFunction.EventArgs
                && CrPlanningFunction.EventType.PLANNING_FUNCTION_DISPLAY_COMPLETED == (eventArgs as CrPlanningFunction.EventArgs).Type)
            {
                CrPlanningFunction planningFunction = (eventArgs as CrPlanningFunction.EventArgs).PlanningFunction;

                if (planningFunction?.PlanningFunctionUsage == null)
                    return;

                if (_dpKey.DpKey.Equals(planningFunction.PlanningFunctionUsage.Key.StringValue))
                {
                    FireResultSetChangedEvent();
                }
            }
            else if (eventArgs is CrPlanningFunctionUsage.EventArgsFunctionUsage
                && CrPlanningFunctionUsage.EventTypeFunctionUsage.FUNCTION_EXEC_COMPLETED == (eventArgs as CrPlanningFunctionUsage.EventArgsFunctionUsage).Type)
            {
                CrPlanningFunctionUsage functionUsage = (eventArgs as CrPlanningFunctionUsage.EventArgsFunctionUsage).PlanningFunctionUsage;

                if (functionUsage == null)
                    return;
                
                if (_dpKey.DpKey.Equals(functionUsage.Key.StringValue))
                {
                    FireResultSetChangedEvent();
                }
            }
            else if (eventArgs is CoPropertyBase.EventArgs)
            {
                CoPropertyBase.EventArgs eventArg = eventArgs as CoPropertyBase.EventArgs;
                // A key rename matches on either the old or the new key, so formulas that
                // referenced either one recalculate.
                if (eventArg.Property.Name == "Key")
                {
                    if (eventArg.OldValue.Equals(_dpKey.DpKey) || eventArg.Property.Value.Equals(_dpKey.DpKey))
                    {
                        FireResultSetChangedEvent();
                    }
                    return;
                }
                else if (eventArg.Property.Name != "PropertyPlanConfigEntry")
                {
                    return;
                }
                // The variable names are swapped relative to the event values. oldConfigEntry
                // holds the new value and configEntry holds the old one.
                CrPlanningConfigEntry oldConfigEntry = eventArg.Property.Value as CrPlanningConfigEntry;
                CrPlanningConfigEntry configEntry = eventArg.OldValue as CrPlanningConfigEntry;
                // Refreshes only for a config entry of this plan object where a selector change is
                // recorded.
                if (null != oldConfigEntry && oldConfigEntry.PlanningObjectUsage.Key.StringValue == _dpKey.DpKey &&
                    ((null != configEntry && configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.SELECTOR_CHANGED) ||
                    (null != eventArg.Property && oldConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.SELECTOR_CHANGED)))
                {
                    FireResultSetChangedEvent();
                }
            }
        }
        #endregion
    }

	/// <summary>
	/// Additional UDFs used for Design Time
	/// </summary>
	[Serializable]
	public class EaUdfGetMeasureFilter : EaUdfBase
	{
		/// <summary>
		/// Reference to the EA DP
		/// </summary>
		private EaDataProviderParameter mDpKey;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iDpKey">DP key</param>
		public EaUdfGetMeasureFilter(String iDpKey) : base(FormulaNames.SAPGetMeasureFilter)
		{
			mDpKey = new EaDataProviderParameter();
			mDpKey.SetUdfFunc(this);

			InitParameters(iDpKey);
		}

		/// <summary>
		/// Sets the transmitted values locally
		/// </summary>
		/// <param name="iDpKey">DataProvider</param>
		private void InitParameters(String iDpKey)
		{
			mDpKey.DpKey = iDpKey;
		}

		/// <summary>
		/// Determines equality of this object with another one
		/// </summary>
		/// <param name="obj">Object to be compared for equality</param>
		/// <returns>true if both objects are equal else false</returns>
		public override bool Equals(Object obj)
		{
			Boolean retVal = true;

			if (obj is EaUdfGetMeasureFilter)
			{
				EaUdfGetMeasureFilter other = (EaUdfGetMeasureFilter)obj;

				if (mDpKey == null && other.mDpKey != null)
				{
					retVal = false;
				}
				else if (!mDpKey.Equals(other.mDpKey))
				{
					retVal = false;
				}
			}
			else
			{
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Returns the hash code
		/// </summary>
		/// <returns>Hash code of this object.</returns>
		public override int GetHashCode()
		{
			return ((System.Int32)(FormulaName.GetHashCode()));
		}

		/// <summary>
		/// Evaluate the value of the UDF looking for a Data Region with the same key as desired
		/// </summary>
		public override void CalculateValue()
		{
			InitValue();

			/// First make sure to initialize the value and the datasource. This will also prepare for a model changed
			/// event subscription in case the datasource is resolved.
			ICrDataProvider lOutDataProvider = null;
			this.CurrentValue = mDpKey.VerifyDp(out lOutDataProvider);
			// Here a non-null value from VerifyDp means the data provider did not resolve. The
			// formula then reports an unknown data provider and stops.
			if (this.CurrentValue != null)
			{
				/// If there is basically an error from the beginning, obviously on bad UDF configuration, directly return.
				this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
				return;
			}

			// Only conditions with the Select assignment are read. With no rules, CurrentValue
			// keeps the null left by VerifyDp.
			CrValueBasedCondition measureFilterCondition = CrValueBasedCondition.TransferFromBICS(lOutDataProvider.CrQueryView, CreCharacteristicAssignment.All);
			if (null != measureFilterCondition && null != measureFilterCondition && measureFilterCondition.Rules.Count > 0)
			{
				StringBuilder str = new StringBuilder();
				for (int i = 0; i < measureFilterCondition.Rules.Count; i++)
				{
					str.Append(measureFilterCondition.Rules[i].GetDisplayString());
					str.Append("; ");
				}
				string resultText = str.ToString();
				// Strips the separator after the last rule, e.g. "X > 5; " becomes "X > 5".
				if (resultText.EndsWith("; "))
				{
					resultText = resultText.Substring(0, resultText.Length - 2);
				}

				this.CurrentValue = resultText;
				this.ValueType = CreValueType.Unknown;

			}
		}
	}

	/// <summary>
	/// Additional UDFs used for Design Time
	/// </summary>
	[Serializable]
	public class EaUdfGetDisplayedMeasures : EaUdfBase
	{
		/// <summary>
		/// Reference to the EA DP
		/// </summary>
		private EaDataProviderParameter mDpKey;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iDpKey">DP key</param>
		public EaUdfGetDisplayedMeasures(String iDpKey) : base(FormulaNames.SAPGetDisplayedMeasures)
		{
			mDpKey = new EaDataProviderParameter();
			mDpKey.SetUdfFunc(this);

			InitParameters(iDpKey);
		}

		/// <summary>
		/// Sets the transmitted values locally
		/// </summary>
		/// <param name="iDpKey">DataProvider</param>
		private void InitParameters(String iDpKey)
		{
			mDpKey.DpKey = iDpKey;
		}

		/// <summary>
		/// Determines equality of this object with another one
		/// </summary>
		/// <param name="obj">Object to be compared for equality</param>
		/// <returns>true if both objects are equal else false</returns>
		public override bool Equals(Object obj)
		{
			Boolean retVal = true;

			if (obj is EaUdfGetDisplayedMeasures)
			{
				EaUdfGetDisplayedMeasures other = (EaUdfGetDisplayedMeasures)obj;

				if (mDpKey == null && other.mDpKey != null)
				{
					retVal = false;
				}
				else if (!mDpKey.Equals(other.mDpKey))
				{
					retVal = false;
				}
			}
			else
			{
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Returns the hash code
		/// </summary>
		/// <returns>Hash code of this object</returns>
		public override int GetHashCode()
		{
			return ((System.Int32)(FormulaName.GetHashCode()));
		}

		/// <summary>
		/// Evaluate the value of the UDF looking for a Data Region with the same key as desired
		/// </summary>
		public override void CalculateValue()
		{
			InitValue();

			/// First make sure to initialize the value and the datasource. This will also prepare for a model changed
			/// event subscription in case the datasource is resolved.
			ICrDataProvider lOutDataProvider = null;
			this.CurrentValue = mDpKey.VerifyDp(out lOutDataProvider);
			// Here a non-null value from VerifyDp means the data provider did not resolve. The
			// formula then reports an unknown data provider and stops.
			if (this.CurrentValue != null)
			{
				/// If there is basically an error from the beginning, obviously on bad UDF configuration, directly return.
				this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
				return;
			}

			/// Retrieve the characteristics from the query view
			IUnmodifiableList characteristicsExt = lOutDataProvider.CrQueryView.QueryView.getCharacteristicsExt();
			/// The structure is required for determining the display order
			IQvStructure structure = null;
			// Only the first structure containing key figures is used. Any further such structures
			// are ignored.
			for (int i = 0, sizeI = characteristicsExt.size(); i < sizeI; i++)
			{
				ICharacteristic characteristic = null;

				characteristic = (ICharacteristic)characteristicsExt.get(i);
				/// find charateristic that contains keyfigures
				if (characteristic.isStructure() && ((IMdStructure)characteristic).containsKeyfigures())
				{
					structure = (IQvStructure)characteristic;
					break;
				}
			}
			// Without a key-figure structure, the result stays as VerifyDp left it.
			if (null != structure)
			{
				/// retrieve measures in display order
				java.util.List lstMembersSorted = CrQvCharacteristic.GetMembersFilteredSorted((IQvCharacteristic)structure);

				String resultText = null;
				/// determine display order from qv member position
				StringBuilder str = new StringBuilder();
				for (int i = 0, sizeI = lstMembersSorted.size(); i < sizeI; i++)
				{
					IQvStructureMember member = (IQvStructureMember)lstMembersSorted.get(i);
					/// use member text
					str.Append(member.getText());
					str.Append("; ");
				}
				resultText = str.ToString();
				// Strips the trailing separator, e.g. "Sales; Cost; " becomes "Sales; Cost". An
				// empty member list gives an empty string.
				if (resultText.EndsWith("; "))
				{
					resultText = resultText.Substring(0, resultText.Length - 2);
				}

				this.CurrentValue = resultText;
				this.ValueType = CreValueType.Unknown;

			}
		}
	}
}
