/*
 * Binds a configured planning function to its live backend service and keeps its variables, filter
 * selection and reference entries in step with it. Assign builds a service description from the
 * object info, the data area, the delta settings and any saved filter state, then creates the
 * service and wraps it in a CrPlanningFunction. After that it restores saved variable state, adds
 * placeholder entries for unfilled variables and rebinds filter characteristics. Events from the
 * wrapped function, the selector data provider and the filter property all pass through
 * OnModelChangedEvent. The restart-state strings carry variable and filter state across UnAssign,
 * save (Serialize/Deserialize) and the next Assign.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
	[Serializable]
	public class CrPlanningFunctionUsage : CrPlanningObjectUsage, System.ICloneable, ICoNameTextSupport
	{
		/// <summary>
		/// Event payload for usage-specific notifications; DimensionName is only filled for
		/// ValueOfReferencedCellChanged and is empty otherwise.
		/// </summary>
		public class EventArgsFunctionUsage : CoEventArgs
		{
			public EventTypeFunctionUsage Type { get; set; }

			public CrPlanningFunctionUsage PlanningFunctionUsage { get; set; }

			public string DimensionName { get; set; }

			public EventArgsFunctionUsage(EventTypeFunctionUsage type, CrPlanningFunctionUsage planningFunctionUsage)
				: this(type, planningFunctionUsage, string.Empty)
			{
			}

			public EventArgsFunctionUsage(EventTypeFunctionUsage type, CrPlanningFunctionUsage planningFunctionUsage, string dimName)
			{
				Type = type;
				PlanningFunctionUsage = planningFunctionUsage;
				DimensionName = dimName;
			}
		}

		public enum EventTypeFunctionUsage
		{
			BeforeSelectorRemove,
			SelectorAssigned,
			ValueOfReferencedCellChanged,
			FUNCTION_EXEC_COMPLETED
		}

		/// <summary>
		/// Matches the Name given to _planFunctionFilter in the constructor and the name
		/// OnModelChangedEvent checks to trigger a reassign.
		/// </summary>
		public const string FilterPlanFunction = "PlanFunctionFilter";

		public const String XmlPlanningFunctionUsage = "PlanningFunctionUsage";

		private const string XmlPlanFilter = "PlanFilter";

		private const string XmlPlanFunctionVariables = "PlanFunctionVariables";

		private const string XmlFilterRefConfig = "FilterRefConfig";

		/// <summary>
		/// Property holding the function filter text; a change to it reaches OnModelChangedEvent,
		/// which copies the value here and calls Assign again.
		/// </summary>
		private CoPropertyString _planFunctionFilter;

		[NonSerialized]
		private IPlanningFunctionServiceDescription _pfServiceDescription;

		[NonSerialized]
		private CrPlanningFunction _crPlanningFunction;

		/// <summary>
		/// Optional data provider whose selector can supply filter characteristics (see
		/// GetFilterCharacteristic, GetBicsSelector); its model changes are forwarded through
		/// EhDataProviderChanged.
		/// </summary>
		private ICrDataProvider _selectorDataProvider;

		/// <summary>
		/// Serialized filter state of the function's selector, captured in PrepareForRestart and
		/// passed to the service description as view XML on the next Assign.
		/// </summary>
		[NonSerialized]
		private string _functionFilterRestartNavState;

		public override CrPlanningObject PlanningObject
		{
			get
			{
				return _crPlanningFunction;
			}
			// Unsubscribes from the old function and subscribes to the new one only when the
			// instance actually changes, so assigning the same function twice leaves exactly one
			// FunctionChangedEvent subscription; a value that is not a CrPlanningFunction fails
			// the cast.
			set
			{
				if (_crPlanningFunction != null && _crPlanningFunction != value)
				{
					_crPlanningFunction.FunctionChangedEvent -= EhFunctionChanged;
				}
				CrPlanningFunction crPlanningFunction = _crPlanningFunction;
				_crPlanningFunction = (CrPlanningFunction)value;
				if (_crPlanningFunction != null && _crPlanningFunction != crPlanningFunction)
				{
					_crPlanningFunction.FunctionChangedEvent += EhFunctionChanged;
				}
			}
		}

		public ICrDataProvider SelectorDataProvider
		{
			get
			{
				return _selectorDataProvider;
			}
			// BeforeSelectorRemove is raised while the field still holds the old provider, so
			// handlers can read it. Both events fire on any change, including from null to a
			// provider or from a provider to null.
			set
			{
				if (_selectorDataProvider != value)
				{
					if (_selectorDataProvider != null)
					{
						_selectorDataProvider.ModelChangedEvent -= EhDataProviderChanged;
					}
					OnModelChangedEvent(new EventArgsFunctionUsage(EventTypeFunctionUsage.BeforeSelectorRemove, this));
				}
				ICrDataProvider selectorDataProvider = _selectorDataProvider;
				_selectorDataProvider = value;
				if (_selectorDataProvider != selectorDataProvider)
				{
					if (_selectorDataProvider != null)
					{
						_selectorDataProvider.ModelChangedEvent += EhDataProviderChanged;
					}
					OnModelChangedEvent(new EventArgsFunctionUsage(EventTypeFunctionUsage.SelectorAssigned, this));
				}
			}
		}

		public string FunctionFilterRestartNavState
		{
			get
			{
				return _functionFilterRestartNavState;
			}
			set
			{
				_functionFilterRestartNavState = value;
			}
		}

		public CrPlanningFunctionUsage(ICrModel parent, string key)
			: base(parent, key)
		{
			// The name given to the filter property must stay "PlanFunctionFilter", because
			// OnModelChangedEvent compares property names against that string.
			Key.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");
			_planFunctionFilter = new CoPropertyString
			{
				Name = "PlanFunctionFilter",
				Owner = this,
				StringValue = string.Empty
			};
			_planFunctionFilter.PropertyChangedEvent += EhPropertyChangedEvent;
		}

		/// <summary>
		/// Creates the backend planning function and rebuilds all state hanging off it. A missing
		/// ObjectInfo marks the usage as failed and throws; a null service marks it failed and only
		/// logs a warning, so callers must check InstantiationFailed.
		/// </summary>
		public override void Assign()
		{
			if (ObjectInfo == null)
			{
				InstantiationFailed = true;
				throw new CoArgumentNullException(103036);
			}
			if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
			{
				CoLogger.Write(string.Format("PLAN: Assign Planning Function {0} \n System: {1}\n Id: {2}\n Name: {3}\n", Key.Value, ObjectInfo.SystemInfo.SystemId, ObjectInfo.Id, ObjectInfo.Name), CoLogger.Severity.Verbose);
			}
			// UnAssign clears both restart states, so they are saved first and put back
			// afterwards; without this, the variable values and the filter saved for restart would
			// be lost on every reassign.
			string state = PlanVariablesRestartNavState;
			string filterState = FunctionFilterRestartNavState;
			UnAssign();
			PlanVariablesRestartNavState = state;
			FunctionFilterRestartNavState = filterState;
			ModelApplication.EnsureFirstRefreshCall();
			CrDataArea createDataArea = ModelApplication.GetCreateDataArea(ObjectInfo.SystemInfo);
			_pfServiceDescription = (IPlanningFunctionServiceDescription)IPlanningFunction.__Fields.SERVICE_TYPE.createServiceDescription(ModelApplication.BicsApplication);
			_pfServiceDescription.setName(GetName());
			_pfServiceDescription.setSystemAlias(ObjectInfo.SystemInfo.Alias);
			_pfServiceDescription.setReusable(true);
			string name = createDataArea.BicsDataArea.getName();
			_pfServiceDescription.setDataArea(name);
			// Delta parameters and the saved filter view must be set on the description before
			// createService, because the service is built from the description.
			SetDeltaParameters();
			_pfServiceDescription.setViewXml(_functionFilterRestartNavState);
			IPlanningFunction planningFunction = (IPlanningFunction)_pfServiceDescription.createService(ModelApplication.BicsApplication, ModelApplication.BicsApplication);
			// The creation result is recorded whether or not a service came back, so a failed
			// attempt can still be inspected.
			LastCreationResult = CrServiceCreationResult.Translate(_pfServiceDescription.getLastCreationAttemptResult());
			if (planningFunction != null)
			{
				// Remembers the delta mode the service was created with.
				_initialDeltaMode = ChangedData.BoolValue;
				// The PlanningObject setter subscribes to FunctionChangedEvent, so later function
				// changes reach OnModelChangedEvent.
				PlanningObject = new CrPlanningFunction(this, planningFunction);
				IVariableProcessor variableProcessor = planningFunction.getVariableProcessor();
				if (variableProcessor != null)
				{
					if (!string.IsNullOrEmpty(PlanVariablesRestartNavState))
					{
						variableProcessor.setStateByXml(PlanVariablesRestartNavState);
					}
				}
				else
				{
					CoLogger.Write("PLAN: Variable Processor of Planning Function " + planningFunction.getName() + " is null", CoLogger.Severity.Error);
				}
				// Runs after the saved variable state is applied, so only variables still unfilled
				// after the restore get placeholder entries.
				PrepareEmptyMandatoryVariables();
				if (_crPlanningFunction != null)
				{
					// A configuration switch chooses between relinking the function selector to
					// its filter source and only updating the existing selector.
					if (new PlanningConfiguration().ReassignPFLinkFilterOnInitialRefresh.Value)
					{
						_crPlanningFunction.LinkAndUpdateFunctionSelector();
					}
					else
					{
						_crPlanningFunction.UpdateFunctionSelector(true);
					}
				}
				RefreshReferences();
				string functionText = planningFunction.getText();
				// An empty service text keeps the name already held in ObjectInfo.
				if (!string.IsNullOrEmpty(functionText))
				{
					ObjectInfo.Name = functionText;
				}
				OnModelChangedEvent(new EventArgs(EventType.PlanningObjectAssigned, this));
			}
			else
			{
				InstantiationFailed = true;
				CoLogger.Write(string.Format("Planning function {0} couldn't be created", Key.Value), CoLogger.Severity.Warning);
			}
		}

		/// <summary>
		/// Resolves mandatory cell references first so the values they supply are in place before
		/// the function prepares and submits its variables; the callback resolves all references
		/// during that step. For each variable returned (null or an empty list ends here), a
		/// Value-type entry with empty input is added unless its technical name already has an
		/// entry, so existing user configuration is never overwritten.
		/// </summary>
		private void PrepareEmptyMandatoryVariables()
		{
			base.RefreshReferences();
			base.ResolveAndCheckCellReferences(mandatoryOnly: true);
			List<IVariable> list = _crPlanningFunction.PrepareAndSubmitVariables(delegate
			{
				base.ResolveAndCheckCellReferences(false);
			});
			if (!(list?.Count > 0))
			{
				return;
			}
			foreach (IVariable variable in list)
			{
				string technicalName = variable.getTechnicalName();
				if (GetReferenceConfigEntry(technicalName) == null)
				{
					CrPlanningConfigEntry entry = new CrPlanningConfigEntry(this, CrPlanningConfigEntry.CreReferenceType.Value)
					{
						Variable = variable,
						IsVariableEntry = true,
						InputValue = string.Empty
					};
					AddValueConfiguration(technicalName, entry);
				}
			}
		}

		/// <summary>
		/// Captures current variable state and, only when the selector's variables have been
		/// submitted, the selector's filter state; otherwise the previously held filter state is
		/// kept. Does nothing before a function is assigned.
		/// </summary>
		public override void PrepareForRestart()
		{
			if (IsPlanningFunctionReady())
			{
				IVariableProcessor variableProcessor = _crPlanningFunction.BicsPlanningFunction.getVariableProcessor();
				if (variableProcessor != null)
				{
					PlanVariablesRestartNavState = GetStateXml();
					if (_crPlanningFunction.BicsPlanningFunction.getSelector().getVariableProcessor().isSubmitted())
					{
						FunctionFilterRestartNavState = ((IStateSerializer)_crPlanningFunction.BicsPlanningFunction.getSelector()).getStateXml(4608L);
					}
				}
			}
		}

		public override void PrepareForSave()
		{
			SubmitVariables();
			base.PrepareForSave();
		}

		/// <summary>
		/// Returns true when no function is assigned or the selector's variables are already
		/// submitted; only otherwise does it submit and report the outcome.
		/// </summary>
		public bool SubmitVariables()
		{
			bool submitted = true;
			if (IsPlanningFunctionReady())
			{
				if (!_crPlanningFunction.BicsPlanningFunction.getSelector().getVariableProcessor().isSubmitted())
				{
					submitted = _crPlanningFunction.BicsPlanningFunction.getSelector().getVariableProcessor()
						.submitVariables();
				}
			}
			return submitted;
		}

		public bool IsPlanningFunctionReady()
		{
			return PlanningObject != null;
		}

		public override bool IsPlanningObjectReady()
		{
			return IsPlanningFunctionReady();
		}

		public bool IsSelectorDataProviderReady()
		{
			return SelectorDataProvider != null && SelectorDataProvider.IsReady();
		}

		/// <summary>
		/// Prefers the provider's query view over its plain selector; null when the provider is
		/// missing or not ready, or neither is ready.
		/// </summary>
		public ISelector GetBicsSelector()
		{
			ISelector selector = null;
			if (IsSelectorDataProviderReady())
			{
				if (SelectorDataProvider.IsQueryViewReady())
				{
					selector = SelectorDataProvider.CrQueryView.QueryView;
				}
				else if (SelectorDataProvider.IsSelectorReady())
				{
					selector = SelectorDataProvider.CrSelector.BicsSelector;
				}
			}
			return selector;
		}

		public override void FindDirectlyDependingModels(List<ICrModel> dependingModels)
		{
			// The provider is reported as a dependency only when it is a selector-type provider.
			if (SelectorDataProvider != null && SelectorDataProvider.IsSelector())
			{
				dependingModels.Add(SelectorDataProvider);
			}
			base.FindDirectlyDependingModels(dependingModels);
		}

		public override void DoPendingCalculations()
		{
			_crPlanningFunction?.UpdateFunctionSelector(true);
			base.DoPendingCalculations();
		}

		/// <summary>
		/// The Deleted guard makes repeated calls do nothing; the object is released before it is
		/// removed from the planning object manager.
		/// </summary>
		public override void Delete()
		{
			if (!Deleted)
			{
				Release();
				ModelApplication.PlanningObjectManager.RemovePlanObject(this);
				base.Delete();
			}
		}

		/// <summary>
		/// The finally block makes sure base.Release runs even if releasing the function or
		/// clearing PlanningObject throws.
		/// </summary>
		public override void Release()
		{
			if (IsReleased)
			{
				return;
			}
			try
			{
				CrPlanningObject planningObject = PlanningObject;
				if (planningObject != null)
				{
					ModelApplicationHelper.TryRelease(planningObject, "Release");
				}
				PlanningObject = null;
			}
			finally
			{
				base.Release();
			}
		}

		/// <summary>
		/// BeforePlanningObjectRemove is raised before the function is torn down, so listeners can
		/// still reach it. The restart states are cleared whether or not a function was assigned.
		/// </summary>
		public override void UnAssign()
		{
			if (_crPlanningFunction != null)
			{
				OnModelChangedEvent(new EventArgs(EventType.BeforePlanningObjectRemove, this));
				_crPlanningFunction.UnRegister();
				_crPlanningFunction.FunctionChangedEvent -= EhFunctionChanged;
				PlanningObject?.Release();
				PlanningObject = null;
			}
			PlanVariablesRestartNavState = null;
			FunctionFilterRestartNavState = null;
		}

		/// <summary>
		/// Collects the keys of non-variable entries of Filter type; Cell and Value entries and all
		/// variable entries are left out.
		/// </summary>
		public List<string> GetFilterKeys()
		{
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, CrPlanningConfigEntry> item in _referenceConfiguration)
			{
				CrPlanningConfigEntry value = item.Value;
				if (value.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter && !value.IsVariableEntry)
				{
					list.Add(item.Key);
				}
			}
			return list;
		}

		/// <summary>
		/// Keys are gathered into a separate list first, so entries are not removed from the
		/// dictionary while it is being enumerated.
		/// </summary>
		public void DeleteFilterEntries()
		{
			foreach (string filterKey in GetFilterKeys())
			{
				_referenceConfiguration.Remove(filterKey);
			}
		}

		public void AddFilterEntries(Dictionary<string, CrPlanningConfigEntry> referenceList)
		{
			foreach (KeyValuePair<string, CrPlanningConfigEntry> item in referenceList)
			{
				AddReferenceConfiguration(item.Key, item.Value);
			}
		}

		/// <summary>
		/// After the base check, pushes the current value of each referenced cell into the matching
		/// characteristic of the function's selector. Only non-variable Cell entries are handled,
		/// and only once the function exists and is valid. A cell whose content the component list
		/// cannot parse leaves the selection unchanged; a characteristic without selection state or
		/// string input is logged and makes the result false.
		/// </summary>
		public override bool ResolveAndCheckCellReferences(bool mandatoryOnly = false)
		{
			bool result = base.ResolveAndCheckCellReferences(mandatoryOnly);
			if (PlanningObject != null && PlanningObject.CheckValid() && _referenceConfiguration != null && _referenceConfiguration.Count > 0)
			{
				foreach (KeyValuePair<string, CrPlanningConfigEntry> item in _referenceConfiguration)
				{
					CrPlanningConfigEntry value = item.Value;
					if (value.ReferenceType != CrPlanningConfigEntry.CreReferenceType.Cell || value.IsVariableEntry)
					{
						continue;
					}
					string cellValue = ModelApplication.ResolveAddress(value.CellReference);
					ISelector selector = _crPlanningFunction.BicsPlanningFunction.getSelector();
					if (cellValue == null || selector == null)
					{
						continue;
					}
					ICharacteristic characteristic = value.Characteristic;
					IComponentList componentList = characteristic?.createSelectionComponentList();
					if (componentList != null)
					{
						if (characteristic.supportsSelectionState() && componentList.supportsStringInput())
						{
							// The selection is replaced, not merged: old components are cleared
							// and the parsed ones added, so a cell holding one member key leaves
							// exactly that member selected.
							if (componentList.setInputString(cellValue))
							{
								characteristic.getSelectionState().getComponents().clear();
								characteristic.getSelectionState().getComponents().addAll(componentList.getComponents());
							}
						}
						else
						{
							CoLogger.Write(string.Format("Invalid Characteristic behaviour. supportsSelectionState = {0}", characteristic.supportsSelectionState()), CoLogger.Severity.Information);
							result = false;
						}
					}
				}
			}
			return result;
		}

		public void RaiseValueOfCellReferenceChanged(string iDimName)
		{
			OnModelChangedEvent(new EventArgsFunctionUsage(EventTypeFunctionUsage.ValueOfReferencedCellChanged, this, iDimName));
		}

		/// <summary>
		/// Variable entries go to the base handling. For a filter entry a fresh entry is built from
		/// the characteristic currently on the function's selector. Its component list is seeded
		/// with that characteristic's current selection string and stored under the
		/// characteristic's own name. If the selector has no such characteristic, nothing is
		/// preserved.
		/// </summary>
		public override void PreservePlanConfig(CrPlanningConfigEntry planningConfigEntry)
		{
			if (planningConfigEntry.IsVariableEntry)
			{
				base.PreservePlanConfig(planningConfigEntry);
				return;
			}
			CrPlanningConfigEntry crPlanningConfigEntry = new CrPlanningConfigEntry(this);
			ICharacteristic characteristic = GetCharacteristic(planningConfigEntry.CharacteristicName);
			if (characteristic != null)
			{
				crPlanningConfigEntry.Characteristic = characteristic;
				if (crPlanningConfigEntry.Characteristic != null)
				{
					crPlanningConfigEntry.Components = crPlanningConfigEntry.Characteristic.createSelectionComponentList();
					crPlanningConfigEntry.Components.setInputString(crPlanningConfigEntry.Characteristic.getSelectionState().getInputString());
				}
				string name = characteristic.getName();
				AddModelPlanConfig(crPlanningConfigEntry, name);
			}
		}

		/// <summary>
		/// Looks the name up on the function's own selector; returns null when no function, service
		/// or selector is present.
		/// </summary>
		public ICharacteristic GetCharacteristic(string name)
		{
			ISelector iSelector = _crPlanningFunction?.BicsPlanningFunction?.getSelector();
			if (iSelector == null)
			{
				return null;
			}
			return iSelector.getCharacteristic(name);
		}

		/// <summary>
		/// Cell entries never expose a characteristic here. Otherwise the selector data provider's
		/// characteristic wins. When it has none, a Filter entry falls back to its stored
		/// characteristic and any other case to the function's selector.
		/// </summary>
		public ICharacteristic GetFilterCharacteristic(string characteristicName)
		{
			CrPlanningConfigEntry crPlanningConfigEntry = null;
			if (_referenceConfiguration.ContainsKey(characteristicName))
			{
				crPlanningConfigEntry = _referenceConfiguration[characteristicName];
				if (crPlanningConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
				{
					return null;
				}
			}
			ICharacteristic iCharacteristic = null;
			ISelector iSelector = SelectorDataProvider?.GetBicsSelector();
			if (iSelector != null)
			{
				iCharacteristic = iSelector.getCharacteristic(characteristicName);
			}
			if (iCharacteristic != null)
			{
				return iCharacteristic;
			}
			iCharacteristic = ((crPlanningConfigEntry == null || crPlanningConfigEntry.ReferenceType != CrPlanningConfigEntry.CreReferenceType.Filter) ? GetCharacteristic(characteristicName) : crPlanningConfigEntry.Characteristic);
			return iCharacteristic;
		}

		/// <summary>
		/// Rebinds every non-variable entry to the characteristic of the same key on the function's
		/// selector. A failed lookup, whether null or an exception, is logged and turns the result
		/// false but leaves the entry in place with its old characteristic.
		/// </summary>
		protected override bool RefreshReferences()
		{
			bool result = base.RefreshReferences();
			if (_referenceConfiguration == null)
			{
				return result;
			}
			foreach (KeyValuePair<string, CrPlanningConfigEntry> item in _referenceConfiguration)
			{
				string key = item.Key;
				CrPlanningConfigEntry value = item.Value;
				if (!value.IsVariableEntry)
				{
					ICharacteristic iCharacteristic = null;
					try
					{
						iCharacteristic = GetCharacteristic(key);
					}
					catch (Exception e)
					{
						CoLogger.Write("Error in Refresh Filter References for Key: " + key, e, CoLogger.Severity.Error, null, isForced: false);
					}
					if (iCharacteristic != null)
					{
						value.Characteristic = iCharacteristic;
						continue;
					}
					CoLogger.Write("Reference Configuration: dimension" + key + "not in ALVL Filters", CoLogger.Severity.Information);
					result = false;
				}
			}
			return result;
		}

		public override string GetObjectType()
		{
			return CoLanguageOptions.GetLocalizedText("lbl.planningfunction", "Planning Function");
		}

		/// <summary>
		/// Applies one plan configuration entry coming from a property change. It does nothing
		/// until the function is valid and does nothing when the entry's characteristic cannot be
		/// found. Variable entries are handed to AddVariableEntry.
		/// </summary>
		private void AddFilterEntry(CrPropertyPlanConfigEntry propertyPlanConfigEntry)
		{
			if (PlanningObject == null || !PlanningObject.CheckValid())
			{
				return;
			}
			CrPlanningConfigEntry planConfigEntry = propertyPlanConfigEntry.PlanConfigEntry;
			if (planConfigEntry.IsVariableEntry)
			{
				AddVariableEntry(planConfigEntry);
				return;
			}
			planConfigEntry.Characteristic = GetCharacteristic(planConfigEntry.CharacteristicName);
			if (planConfigEntry.Characteristic == null)
			{
				return;
			}
			// Only Value and Filter entries that carry components push their input string into the
			// live selection; Cell entries are registered without touching the selection, since
			// ResolveAndCheckCellReferences fills them from the cell.
			if ((planConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value || planConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter) && _crPlanningFunction.BicsPlanningFunction.getSelector() != null && planConfigEntry.Components != null)
			{
				ICharacteristic characteristic = planConfigEntry.Characteristic;
				IComponentList componentList = characteristic.createSelectionComponentList();
				if (componentList.setInputString(planConfigEntry.ComponentListInputString))
				{
					characteristic.getSelectionState().getComponents().clear();
					characteristic.getSelectionState().getComponents().addAll(componentList.getComponents());
				}
				else
				{
					CoLogger.Write("invalid Input for Filter Characteristic: " + characteristic.getName(), CoLogger.Severity.Information);
				}
			}
			// The entry is stored under the characteristic's name as reported by the selector, not
			// under the entry's CharacteristicName.
			string name = planConfigEntry.Characteristic.getName();
			AddReferenceConfiguration(name, planConfigEntry);
		}

		/// <summary>
		/// Only when ChangedData is set are the changed-data flag and, if a delta aggregation level
		/// is chosen, its id added as extended properties of the service description.
		/// </summary>
		private void SetDeltaParameters()
		{
			if (ChangedData.BoolValue)
			{
				_pfServiceDescription.getPropertiesExt().put("PROCESS_CHANGED_DATA", "X");
				if (DeltaALVL != null)
				{
					_pfServiceDescription.getPropertiesExt().put("AGGREGATION_LEVEL", DeltaALVL.Id);
				}
			}
		}

		/// <summary>
		/// Returns before any handling while _preventModelChangedEvent is set, so neither the
		/// property reactions below nor the base event run. A filter property change copies the new
		/// text and calls Assign, which recreates the whole function.
		/// </summary>
		public override void OnModelChangedEvent(CoEventArgs eventArgs)
		{
			if (_preventModelChangedEvent)
			{
				return;
			}
			if (eventArgs is CoPropertyBase.EventArgs eventArgs2)
			{
				CoPropertyBase property = eventArgs2.Property;
				if (property.Name == "PropertyPlanConfigEntry")
				{
					if (_crPlanningFunction != null)
					{
						AddFilterEntry((CrPropertyPlanConfigEntry)property);
					}
				}
				else if (property.Name == "PlanFunctionFilter")
				{
					_planFunctionFilter.StringValue = eventArgs2.Property.ValueText;
					Assign();
				}
			}
			base.OnModelChangedEvent(eventArgs);
		}

		/// <summary>
		/// Forwards provider changes through this usage's own dispatch, so listeners of the usage
		/// see them.
		/// </summary>
		public void EhDataProviderChanged(CoEventArgs eventArgs)
		{
			OnModelChangedEvent(eventArgs);
		}

		public void EhFunctionChanged(CoEventArgs eventArgs)
		{
			OnModelChangedEvent(eventArgs);
		}

		/// <summary>
		/// Writes the usage as one PlanningFunctionUsage element. PrepareForRestart runs first, so
		/// the saved variable and filter state reflect the live function rather than what was last
		/// loaded.
		/// </summary>
		public override void Serialize(XmlWriter xmlWriter, bool forceCompressBicsStateXml)
		{
			xmlWriter.WriteStartElement("PlanningFunctionUsage");
			base.Serialize(xmlWriter, forceCompressBicsStateXml);
			if (SelectorDataProvider != null)
			{
				xmlWriter.WriteElementString("DataProviderKey", SelectorDataProvider.Key.StringValue);
			}
			PrepareForRestart();
			xmlWriter.WriteStartElement("PlanFunctionVariables");
			if (!string.IsNullOrEmpty(PlanVariablesRestartNavState))
			{
				if (forceCompressBicsStateXml || ModelApplication.CompressBicsStateXml)
				{
					xmlWriter.WriteStartElement(XmlVariablesHeader);
					xmlWriter.WriteAttributeString("compressed", "true");
					xmlWriter.WriteRaw(CoCompressorUtil.Compress(PlanVariablesRestartNavState));
				}
				else
				{
					// The uncompressed form moves the XML declaration's attributes onto the header
					// element. For example, a declaration with version="1.0" and encoding="UTF-8"
					// splits into "<?xml", version="1.0" and encoding="UTF-8"; the first token has
					// no '=' and is skipped, the others become attributes version=1.0 and
					// encoding=UTF-8, and the text after "?>" is written raw. This relies on the
					// state containing "?>".
					int declarationEnd = PlanVariablesRestartNavState.IndexOf("?>");
					string[] tokens = PlanVariablesRestartNavState.Substring(0, declarationEnd).Split(' ');
					xmlWriter.WriteStartElement(XmlVariablesHeader);
					foreach (string token in tokens)
					{
						string[] nameAndValue = token.Split('=');
						if (nameAndValue.Length == 2)
						{
							xmlWriter.WriteAttributeString(nameAndValue[0], nameAndValue[1].Replace("\"", ""));
						}
					}
					xmlWriter.WriteRaw(PlanVariablesRestartNavState.Substring(declarationEnd + 2));
				}
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement("PlanFilter");
			if (!string.IsNullOrEmpty(_functionFilterRestartNavState))
			{
				if (forceCompressBicsStateXml || ModelApplication.CompressBicsStateXml)
				{
					xmlWriter.WriteStartElement(XmlBicsViewHeader);
					xmlWriter.WriteAttributeString("compressed", "true");
					xmlWriter.WriteRaw(CoCompressorUtil.Compress(_functionFilterRestartNavState));
				}
				else
				{
					// Same declaration-to-attribute layout as for the variable state above;
					// Deserialize rebuilds the declaration from these attributes.
					int declarationEnd = _functionFilterRestartNavState.IndexOf("?>");
					string[] tokens = _functionFilterRestartNavState.Substring(0, declarationEnd).Split(' ');
					xmlWriter.WriteStartElement(XmlBicsViewHeader);
					foreach (string token in tokens)
					{
						string[] nameAndValue = token.Split('=');
						if (nameAndValue.Length == 2)
						{
							xmlWriter.WriteAttributeString(nameAndValue[0], nameAndValue[1].Replace("\"", ""));
						}
					}
					xmlWriter.WriteRaw(_functionFilterRestartNavState.Substring(declarationEnd + 2));
				}
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteEndElement();
			xmlWriter.WriteStartElement(XmlReferenceConfiguration);
			CrPlanningConfigEntry crPlanningConfigEntry = null;
			// Variable entries are written in a first pass and filter entries in a second, so all
			// VariableRefConfig elements come before all FilterRefConfig elements; a cell address
			// is only written for Cell entries.
			foreach (KeyValuePair<string, CrPlanningConfigEntry> item in _referenceConfiguration)
			{
				crPlanningConfigEntry = item.Value;
				if (crPlanningConfigEntry.IsVariableEntry)
				{
					xmlWriter.WriteStartElement(XmlVariableRefConfig);
					xmlWriter.WriteElementString(XmlTechName, item.Key);
					xmlWriter.WriteElementString(XmlReferenceType, crPlanningConfigEntry.ReferenceType.ToString());
					if (crPlanningConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
					{
						xmlWriter.WriteElementString(XmlCellAdress, crPlanningConfigEntry.CellReference);
					}
					xmlWriter.WriteEndElement();
				}
			}
			foreach (KeyValuePair<string, CrPlanningConfigEntry> item in _referenceConfiguration)
			{
				crPlanningConfigEntry = item.Value;
				if (!crPlanningConfigEntry.IsVariableEntry)
				{
					xmlWriter.WriteStartElement("FilterRefConfig");
					xmlWriter.WriteElementString(XmlTechName, item.Key);
					xmlWriter.WriteElementString(XmlReferenceType, crPlanningConfigEntry.ReferenceType.ToString());
					if (crPlanningConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
					{
						xmlWriter.WriteElementString(XmlCellAdress, crPlanningConfigEntry.CellReference);
					}
					xmlWriter.WriteEndElement();
				}
			}
			xmlWriter.WriteEndElement();
			// Closes the outer PlanningFunctionUsage element opened at the start.
			xmlWriter.WriteEndElement();
		}

		public override bool Deserialize(XmlNode xmlNode)
		{
			bool result = base.Deserialize(xmlNode);
			XmlNode dataProviderKeyNode = CoUtils.XMLSelectSingleNode(xmlNode, "DataProviderKey");
			if (dataProviderKeyNode != null)
			{
				// The provider is looked up by key among already loaded data providers, so it must
				// be deserialized before this usage to be found.
				SelectorDataProvider = ModelApplication.DataProviderManager.GetDataProvider(dataProviderKeyNode.InnerText);
			}
			XmlNode variablesNode = CoUtils.XMLSelectSingleNode(xmlNode, "PlanFunctionVariables");
			if (variablesNode != null && variablesNode.HasChildNodes)
			{
				XmlNode variablesHeaderNode = CoUtils.XMLSelectSingleNode(variablesNode, XmlVariablesHeader);
				if (variablesHeaderNode != null)
				{
					if (variablesHeaderNode.Attributes["compressed"] != null && variablesHeaderNode.Attributes["compressed"].Value.ToLower().Equals("true"))
					{
						PlanVariablesRestartNavState = CoCompressorUtil.Decompress(variablesHeaderNode.InnerText);
					}
					else
					{
						XmlNode variablesBodyNode = CoUtils.XMLSelectSingleNode(variablesHeaderNode, XmlVariables);
						if (variablesBodyNode != null)
						{
							// Reverses the uncompressed layout written by Serialize: the namespace
							// declaration the XML document adds to the body is stripped, and a
							// declaration is rebuilt from the header's attributes. For example, a
							// header with version and encoding attributes yields a declaration
							// carrying those two values, followed by the body's outer XML.
							string outerXml = variablesBodyNode.OuterXml;
							string oldValue = " xmlns=\"" + variablesBodyNode.NamespaceURI + "\"";
							outerXml = outerXml.Replace(oldValue, "");
							StringBuilder stringBuilder = new StringBuilder(outerXml.Length + 100);
							stringBuilder.Append("<?xml");
							foreach (XmlAttribute attribute in variablesHeaderNode.Attributes)
							{
								stringBuilder.Append(" " + attribute.OuterXml);
							}
							stringBuilder.Append("?>");
							stringBuilder.Append(outerXml);
							PlanVariablesRestartNavState = stringBuilder.ToString();
						}
					}
				}
			}
			XmlNode filterNode = CoUtils.XMLSelectSingleNode(xmlNode, "PlanFilter");
			if (filterNode != null && filterNode.HasChildNodes)
			{
				XmlNode filterHeaderNode = CoUtils.XMLSelectSingleNode(filterNode, XmlBicsViewHeader);
				if (filterHeaderNode != null)
				{
					if (filterHeaderNode.Attributes["compressed"] != null && filterHeaderNode.Attributes["compressed"].Value.ToLower().Equals("true"))
					{
						_functionFilterRestartNavState = CoCompressorUtil.Decompress(filterHeaderNode.InnerText);
					}
					else
					{
						XmlNode filterBodyNode = CoUtils.XMLSelectSingleNode(filterHeaderNode, XmlBicsView);
						if (filterBodyNode != null)
						{
							string oldValue = " xmlns=\"" + filterBodyNode.NamespaceURI + "\"";
							string outerXml = filterBodyNode.OuterXml;
							outerXml = outerXml.Replace(oldValue, "");
							StringBuilder stringBuilder = new StringBuilder(outerXml.Length + 100);
							stringBuilder.Append("<?xml");
							foreach (XmlAttribute attribute in filterHeaderNode.Attributes)
							{
								stringBuilder.Append(" " + attribute.OuterXml);
							}
							stringBuilder.Append("?>");
							stringBuilder.Append(outerXml);
							_functionFilterRestartNavState = stringBuilder.ToString();
						}
					}
				}
			}
			// The reference configuration is replaced wholesale only when the node has children;
			// otherwise entries set up by the base deserialization stay.
			XmlNode referenceConfigurationNode = CoUtils.XMLSelectSingleNode(xmlNode, XmlReferenceConfiguration);
			if (referenceConfigurationNode != null && referenceConfigurationNode.HasChildNodes)
			{
				_referenceConfiguration = new Dictionary<string, CrPlanningConfigEntry>();
				XmlNodeList variableRefNodes = CoUtils.XMLSelectNodes(referenceConfigurationNode, XmlVariableRefConfig);
				foreach (XmlNode entryNode in variableRefNodes)
				{
					CrPlanningConfigEntry entry = new CrPlanningConfigEntry(this);
					string techName = CoUtils.XMLSelectSingleNode(entryNode, XmlTechName).InnerText;
					string referenceType = CoUtils.XMLSelectSingleNode(entryNode, XmlReferenceType).InnerText;
					entry.IsVariableEntry = true;
					if (!string.IsNullOrEmpty(referenceType))
					{
						// A reference type that cannot be read makes the whole Deserialize result
						// false through the success flag.
						entry.ReferenceType = DeserializeReferenceType(referenceType, out var success);
						result &= success;
					}
					if (entry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
					{
						entry.CellReference = CoUtils.XMLSelectSingleNode(entryNode, XmlCellAdress).InnerText;
					}
					if (!string.IsNullOrEmpty(techName))
					{
						// Entries without a technical name are dropped; a technical name that
						// repeats makes Dictionary.Add throw.
						_referenceConfiguration.Add(techName, entry);
					}
				}
				XmlNodeList filterRefNodes = CoUtils.XMLSelectNodes(referenceConfigurationNode, "FilterRefConfig");
				foreach (XmlNode entryNode in filterRefNodes)
				{
					CrPlanningConfigEntry entry = new CrPlanningConfigEntry(this);
					string techName = CoUtils.XMLSelectSingleNode(entryNode, XmlTechName).InnerText;
					string referenceType = CoUtils.XMLSelectSingleNode(entryNode, XmlReferenceType).InnerText;
					entry.IsVariableEntry = false;
					if (!string.IsNullOrEmpty(referenceType))
					{
						try
						{
							// Unlike variable entries, an unreadable reference type on a filter
							// entry silently falls back to Value and does not affect the result.
							entry.ReferenceType = (CrPlanningConfigEntry.CreReferenceType)Enum.Parse(typeof(CrPlanningConfigEntry.CreReferenceType), referenceType, ignoreCase: true);
						}
						catch (Exception)
						{
							entry.ReferenceType = CrPlanningConfigEntry.CreReferenceType.Value;
						}
					}
					if (entry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
					{
						entry.CellReference = CoUtils.XMLSelectSingleNode(entryNode, XmlCellAdress).InnerText;
					}
					if (!string.IsNullOrEmpty(techName))
					{
						_referenceConfiguration.Add(techName, entry);
					}
				}
			}
			return result;
		}
	}
}
