using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;
using System.Drawing;
using System.Linq;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// This Class represents the DataProvider-Parameter
	/// If a DataProvider is processed by an UDF, then this Class carries the Information
	/// This Class can HARD require that an Parameter is Indexed
	/// If a Parameter is not indexed (Index==-1) then the corresponding DataProvider is processed Unindexed
	/// </summary>
	[Serializable]
	public class EaDataProviderParameter : EaUdfParameter
	{
		/// <summary>
		/// The data provider whose ModelChangedEvent this parameter is subscribed to; cleared when
		/// the key no longer resolves.
		/// </summary>
		private ICrDataProvider _dataProvider;
		private EaModelWbApplication _modelWbApplication;
		/// <summary>
		/// Set once the manager-level subscription is made, so the manager event is never
		/// subscribed twice by this instance.
		/// </summary>
		private bool _eventRegistered;

		/// <summary>Gets or sets the ignore as y rdata provider changed events.</summary>
		/// <value>The ignore as y rdata provider changed events.</value>
		/// <remarks>
		/// Added with 1.17/19
		/// <para>This is a workaround for the case, where ASO stuff happens with the planned data of a DP</para>
		/// <para>If two DPs are changed and then a new Version is published, we call multiple times FireResultSetChangedEvent</para>
		/// <para>Since the second Published invalidates the first, the first lst result sets are counted, dropped and the whole stuff is refreshed</para>
		/// <para>Sadly this works too fast for C# changed events to be effective</para>
		/// <para>So we use an manual flag to lock out all changed events while we do our update</para>
		/// </remarks>
		public bool IgnoreAsyRDataProviderChangedEvents { get; set; } = true;
		/// <summary />
		public EaDataProviderParameter() 
			: base(EaUdfParameterType.String)
		{	
			
		}
		/// <summary />
		public EaDataProviderParameter(string value) 
			: base(EaUdfParameterType.String)
		{
			_value = value;
		}
		/// <summary>
		/// Returns the Key of the DataProvider this parameter represents
		/// </summary>
		public string DpKey
		{
			get { return (string)_value; }
			set
			{
				// A null current value with a null new value leaves _value untouched, so the
				// second branch is only reached when _value is not null.
				if (_value == null && value != null)
				{
					_value = value;
				}
				else if (_value != null && !_value.Equals(value))
				{
					_value = value;
				}
			}
		}
		
		/// <summary />
		public override bool Equals(object obj)
		{
			var equals = true;
			var parameter = obj as EaDataProviderParameter ;
			if (parameter != null)
			{
				if (_value == null && parameter._value != null)
				{
					equals = false;
				}
				else if (_value != null && !_value.Equals(parameter._value))
				{
					equals = false;
				}
			}
			else
			{
				equals = false;
			}

			return equals;
		}
		/// <summary>
		/// This Method find the DataProvider of this Parameter and returns the result
		/// </summary>
		public object VerifyDp(out ICrDataProvider dataProvider)
		{
            EaExcelErrValue retVal = null;
            dataProvider = null;
			// An empty or missing key yields #VALUE! before any lookup or event registration
			// happens.
			if (string.IsNullOrEmpty(DpKey))
            {
                retVal = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return retVal;
            }

			if (_modelWbApplication == null)
			{
				// Resolved once and cached: the caller's workbook application is preferred, the
				// session's active one is the fallback.
				_modelWbApplication = _function?.GetLatestCaller()?.GetModelWbApplication() ?? EaSession.Instance.ActiveWbApplication;
			}

			dataProvider = _modelWbApplication?.DataProviderManager?.GetDataProvider(DpKey);
            // Data providers of type "Filter" cannot be used as a data-source parameter and give
            // #VALUE!.
            if (dataProvider?.DataSourceInfo != null && dataProvider.DataSourceInfo.Type == "Filter")
			{
				dataProvider = null;
			    retVal = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
				return retVal;
			}

			// Registration runs even when dataProvider is null, so the manager-level event is
			// still hooked and a later DataProviderAdded for this key can trigger a refresh.
			if (_function?.GetLatestCaller() != null)
			{
				//This IS NOT REDUNDANT because we collect change events only for caller
				RegisterEvents(dataProvider);
			}

			if (dataProvider == null)
			{
				// The key no longer resolves, so the old provider's event is released to stop
				// stale change notifications.
				if (_dataProvider != null)
				{
					_dataProvider.ModelChangedEvent -= ModelChangedEvent;
					_dataProvider = null;
				}
			    retVal = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return retVal;
			}

			// Returns null rather than an error so the cell keeps waiting for the next result set
			// event.
			if (dataProvider.SyncRequested && dataProvider.IsQueryViewReady())
			{
				//This means a Original Case C was issued (direct switch from filled values to filled values)
				//The Model Application has not yet consumed the change, thus we ignore this change and
				//let the next FireResultSet Handle it
				return retVal;
			}

			var udfKey = _function?.GetLatestCaller()?.GetUDFKey();
			if (udfKey != null)
			{
				object result = _modelWbApplication.FormulaManager.GetValueForCell(udfKey);
				if (result != null)
				{
					// Arrays are cloned so the caller cannot alter the cached cell value;
					// ResultSize takes rows from dimension 0 and columns from dimension 1, e.g. a
					// 3x2 array gives Size(3, 2).
					if (result is Array array)
					{
						_function.ResultSize = new Size(array.GetLength(0), array.GetLength(1));
						return array.Clone();
					}
					else
					{
					    return result;
					}
				}
			}

		    // The provider exists but no value is cached for this cell yet, which yields #N/A.
		    retVal = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
            return retVal;
		}
		/// <summary>
		/// We listen just to do version change events!
		/// </summary>
		private void RegisterEvents(ICrDataProvider dp)
		{
			if (!_eventRegistered)
			{
				if (_modelWbApplication?.DataProviderManager != null)
				{
					_modelWbApplication.DataProviderManager.ModelChangedEvent += ModelChangedEvent;
				}

				if (dp != null)
				{
					dp.ModelChangedEvent += ModelChangedEvent;
					_dataProvider = dp;
				}
				_eventRegistered = true;
			}
			else
			{
				// Moves the per-provider subscription when the key now resolves to a different
				// provider; a null dp keeps the old reference in _dataProvider.
				if (_dataProvider != dp)
				{
					if (_dataProvider != null)
					{
						_dataProvider.ModelChangedEvent -= ModelChangedEvent;
					}

					if (dp != null)
					{
						dp.ModelChangedEvent += ModelChangedEvent;
						_dataProvider = dp;
					}
				}
			}
		}
		/// <summary />
		private void ModelChangedEvent(CoEventArgs eventArgs)
		{
		    // While formulas are being refreshed, change events are dropped so repeated publishes
		    // do not trigger overlapping result set refreshes.
		    if (IgnoreAsyRDataProviderChangedEvents && 
					_modelWbApplication?.FormulaManager?.RetrieveDataManager?.IsCurrentlyRefreshingFormulas == true)
			{
				//Ignore if we are within a publish
				return;
			}

			var cd = eventArgs as CrDataProviderManager.EventArgs;
            if (cd != null)
			{
			    var ead = cd;
			    if (ead.Type == CrDataProviderManager.EventType.DataProviderAdded)
			    {
			        // An add event is only relevant while no provider is bound; once bound, the
			        // provider's own events drive refreshes.
			        if (_dataProvider != null)
				    {
						return;
					}
			        if (ead.DataProvider.Key.StringValue == DpKey)
			        {
			            FireResultsetChangedEvent();
			        }
				}
			    else if (ead.Type == CrDataProviderManager.EventType.BeforeDataProviderRemove &&
			             ead.DataProvider.Equals(_dataProvider))
			    {
			        FireResultsetChangedEvent();
			        // Unsubscribes after firing so the deleted provider raises no further events
			        // into this parameter.
			        _dataProvider.ModelChangedEvent -= ModelChangedEvent;
				}
			}
			else if (eventArgs is CrDataProviderEventArgs dpea)
			{
			    if (dpea.DataProvider.Equals(_dataProvider))
				{
					FireResultsetChangedEvent();
				}
			}
			else if (eventArgs is CrQueryView.EventArgs qview)
			{
			    if (qview.CrQueryView.DataProvider.Equals(_dataProvider))
			    {
			        FireResultsetChangedEvent();
				}
			}
			else if (eventArgs is CoPropertyBase.EventArgs bea)
			{
			    switch (bea.Property.Name)
			    {
			        case "Key":
			            // A rename touching this key in either direction changes which provider
			            // the formula refers to.
			            if (bea.OldValue.Equals(DpKey) || bea.Property.Value.Equals(DpKey))
			            {
			                FireResultsetChangedEvent();
			            }
			            break;

			        case "Cleaned":
			            FireResultsetChangedEvent();
			            break;

			        case "IsFormulaDriven":
			            var dp = bea.Property.Owner as ICrDataProvider;
			            if (dp != null && dp.Equals(_dataProvider))
			            {
			                FireResultsetChangedEvent();
			            }
			            break;
			    }
			}
		}
		/// <summary />
		private void FireResultsetChangedEvent()
		{
			_function?.FireResultSetChangedEvent();
		}
		/// <summary />
		public override int GetHashCode()
		{
			// Equal instances can hash differently because Equals compares _value while the base
			// hash is used; see the base class for the hashing rules.
			return base.GetHashCode();
		}
	}
}
