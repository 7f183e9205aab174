/*
 * Computes the value and value type of one information field for a data provider, reading most
 * facts from the provider's query view. The constructor caches the query view and calls InitValue.
 * InitValue resets the inherited value to null with type Unknown and fills it from the case for
 * the field key; calling it again refreshes the value. The variables and effective-filters cases
 * build multi-line text through two helpers that walk the query view's variable processor and
 * effective selection. Each helper writes one tab-separated name and value pair per line.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.models
{

	/// <summary>
	/// Represents an information field of a CrComponent and provides logic to fill in the value of the field.
	/// </summary>
	public class CrDpInfoField : CrInfoField
	{
		private ICrDataProvider mCrDataProvider;			//BACK REFERENCE to the Parent
        /// <summary>
        /// Read once from the provider in the constructor; InitValue uses this cached reference,
        /// not whatever the provider returns later.
        /// </summary>
        private CrQueryView mQueryView;						//Many informations are stored in the QueryView and not in the DP itself
        

        public CrDpInfoField(CreInfoFieldType key, ICrDataProvider iCrDataProvider) : base(key)
        {
            mCrDataProvider = iCrDataProvider;
			// A null provider leaves mQueryView null, so InitValue returns right after the reset.
			if (mCrDataProvider != null) {
				mQueryView = mCrDataProvider.CrQueryView;
			}
            InitValue();
        }

        /// <summary>
        /// Returns the type set by the last InitValue run, including types set by the helpers
        /// during it.
        /// </summary>
        public CreValueType GetValueType()
        {
            return _valueType;   
        }
        

        /// <summary>
        /// Init the value of this field with the current value in the Application.
        /// It can also be used to change the value of this field.
        /// </summary>
        public void InitValue()
        {
            _value = null; 
            _valueType = CreValueType.Unknown;
            
			// The early return keeps the value null and the type Unknown; a non-null query view
			// implies a non-null provider, which the cases below use.
			if (mQueryView == null)
			{
				return;
			}
			
			// Keys without a case keep null and Unknown.
			switch (mInfoKey)
			{							
				case CreInfoFieldType.CreatedBy:			
					_valueType = CreValueType.String;
					_value = mQueryView.GetCreatedBy();
                    break;

				case CreInfoFieldType.DataSourceName:	
					_valueType = CreValueType.String;
					_value = mCrDataProvider.GetText();
                    break;

				case CreInfoFieldType.LastDataUpdate:
					_value = mQueryView.GetLastDataUpdate();
					_valueType = CreValueType.TimeStamp;
                    break;

				case CreInfoFieldType.QueryLastRefreshedAt:			
					_value = mQueryView.GetLastRefreshAt();
					_valueType = CreValueType.TimeStamp;
                    break;
				
				case CreInfoFieldType.LastDataUpdateMaximum:
					_value = mQueryView.GetLastDataUpdateMP();
					_valueType = CreValueType.TimeStamp;
                    break;
					
				case CreInfoFieldType.KeyDate:							
					_value = mQueryView.GetKeyDate();
					_valueType = CreValueType.Date;					
                    break;
				
				case CreInfoFieldType.QueryTechName:
					_value = mQueryView.GetTechnicalName();
					_valueType = CreValueType.String;					
					break;
				
				case CreInfoFieldType.InfoProviderName:						
					_value = mQueryView.GetInfoProviderName();
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.InfoProviderTechName:
					// A non-empty alternative name from the query view takes precedence over the
					// info provider technical name.
					String tsName = mQueryView.QueryView.getAlternativeName();
					if (!string.IsNullOrEmpty(tsName)) {
						_value = tsName;
					} else {
						_value = mQueryView.GetInfoProviderTechName();
					}
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.QueryCreatedAt:
					_value = mQueryView.GetCreatedAt();
					_valueType = CreValueType.TimeStamp;		
                    break;
				
				case CreInfoFieldType.QueryCreatedBy:	
					_value = mQueryView.GetCreatedBy();
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.QueryLastChangedBy:							
					_value = mQueryView.GetLastChangedBy();
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.QueryLastChangedAt:
					_value = mQueryView.GetLastChangedAt();
					_valueType = CreValueType.TimeStamp;		
                    break;
				
				case CreInfoFieldType.QueryName:
					_value = mQueryView.GetDataSourceName();
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.System:
					_value = mQueryView.GetSystem();
					_valueType = CreValueType.String;					
                    break;
					
				case CreInfoFieldType.Variables:									
					_value = GetVariables();
					_valueType = CreValueType.String;					
                    break;
					
				case CreInfoFieldType.EffectiveFilters:
					_value = GetEffectiveFilters();
					_valueType = CreValueType.String;					
                    break;
				
				case CreInfoFieldType.LogonUser:
					// The connection is looked up by the data source's system alias; when the
					// alias, the connection manager or the connection is missing, the value and
					// type stay null and Unknown.
					string alias = mCrDataProvider.DataSourceInfo.SystemInfo.Alias;
					Connections.Interfaces.IConnectionManager connector = CrSession.Instance.ConnectionManager;
					
					if (alias != null && connector != null) {
						CrConnection connection = connector.GetConnection(alias);
						if (connection != null) {
							// Single sign-on or secure connections show a localized sign-on
							// message when the current user is empty; other connections are looked
							// up again and their current user is used as is.
							if (connection.SystemInfo.SsoEnabled || (connection.SystemInfo as IBwSystemInfo)?.IsSecure == true) {
								_value = !string.IsNullOrEmpty(connection.CurrentUser) ? connection.CurrentUser : CoLanguageOptions.GetLocalizedText("msg.SSOLogon", "Logged on via Single Sign-On");
							}
							else {
								_value = connector.GetConnection(alias)?.CurrentUser;
							}
							_valueType = CreValueType.String;
						}
					}
					break;

				case CreInfoFieldType.LogonLanguage:
					// The variable named sysLang holds the system alias used to find the
					// connection. An empty alias leaves both value and type untouched. A missing
					// manager or a connection that does not implement ILanguageDependent leaves
					// the value null while the type becomes String.
					string sysLang = mCrDataProvider.DataSourceInfo.SystemInfo.Alias;
					Connections.Interfaces.IConnectionManager conManager = CrSession.Instance.ConnectionManager;
					if (!string.IsNullOrEmpty(sysLang))
					{
						common.Connectivity.Interfaces.ILanguageDependent loginInfo = conManager?.GetConnection(sysLang) as common.Connectivity.Interfaces.ILanguageDependent;
						if (loginInfo != null)
						{
							_value = loginInfo.GetConnectionLanguage();
						}
						_valueType = CreValueType.String;
					}
					break;
			}
        }

        #region extracting of infos
		
		/// <summary>
		/// Lists the query's variables that have a non-empty input string, one per line, as
		/// variable text, tab, display string and CRLF. For example, filled variables A with
		/// display 1 and B with display 2 yield A, tab, 1, CRLF, then B, tab, 2, CRLF. The result
		/// is an empty string when there are no variables, the list is null or none is filled.
		/// </summary>
		private String GetVariables() {
			String rtn = "";
			_valueType = CreValueType.String;
			
			if (mQueryView.QueryView.hasVariables() == true) {
				java.util.List vars = mQueryView.QueryView.getVariableProcessor().getVariables();
				if (vars != null) {
					List<String> names = new List<String>();
					List<String> values = new List<String>();
					
					for (int i=0, n=vars.size() ; i<n ; i++) {
						dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable var = (dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)vars.get(i);
						// Unfilled variables are skipped; names and values grow together, so the
						// same index pairs them in the output loop.
						if (var.getInputString() != null && !var.getInputString().Equals("")) {
							//add to array to display in info field
							names.Add(var.getText());
							values.Add(var.getDisplayString());
						}
					}
					
					if (names.Count > 0) {
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						for (int i=0, n=names.Count ; i<n ; i++) {
							sb.Append(names[i] + "\t" + values[i] + "\r\n");
						}
						rtn = sb.ToString();
					}
				}
			}
		
			return rtn;
		}
		
		
		/// <summary>
		/// Flattens the effective selection into a component list and turns it into tab-separated
		/// lines in the same format as GetVariables. A component with a non-empty input string adds
		/// one line, and a characteristic with condition rules adds a further line, so one
		/// characteristic can appear twice.
		/// </summary>
		private String GetEffectiveFilters() {
			String rtn = "";
			_valueType = CreValueType.String;
		
			dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selFilters = mQueryView.QueryView.getEffectiveSelection();
			java.util.List selComponents = null;
			if (selFilters != null) {
				// Three selection shapes are handled: a cartesian product yields its components, a
				// component-list root yields its list, and a single component root is wrapped in a
				// one-element list. Any other root, or a null selection, leaves selComponents null
				// and the result empty.
				if (selFilters.isCartesianProduct()) {
					selComponents = selFilters.getCartesianProduct().getComponents();
				}
				else if (selFilters.getRootComponent() is IComponentList) {
					selComponents = ((IComponentList)selFilters.getRootComponent()).getComponents();
				}
				else if (selFilters.getRootComponent() is dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent) {
					selComponents = new java.util.ArrayList();
					selComponents.add(selFilters.getRootComponent());
				}
			}
			
			// fill info field with filter data 
			if (selComponents != null) {
				List<String> names = new List<String>();
				List<String> values = new List<String>();
				
				for (int i=0, n=selComponents.size() ; i<n ; i++) {
					dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent selComponentBICS = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)(selComponents.get(i));
					
					if (selComponentBICS.getInputString() != null && !selComponentBICS.getInputString().Equals("")) {
						// Structures that contain key figures are labelled with the localized
						// Measures text instead of their own text.
						if (selComponentBICS.getInfoObject() is dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure && 
							((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure)selComponentBICS.getInfoObject()).containsKeyfigures()) {
							names.Add(CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures"));
						}
						else {
							//add to array to display in info field
							names.Add(selComponentBICS.getInfoObject().getText());
						}
						
						values.Add(selComponentBICS.getDisplayString());
					}
					
					// Runs for every characteristic component, whether or not it had an input
					// string.
					if (selComponentBICS.getInfoObject() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic) {
						// BoA of measures is here treated as characteristic
						CrMemberBasedCondition condition = CrMemberBasedCondition.TransferFromBICS(mCrDataProvider.CrQueryView, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)selComponentBICS.getInfoObject());
						String condString = null;
						if (condition != null && condition.Rules.Count > 0) {
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							for (int j=0 ; j<condition.Rules.Count ; j++) {
								sb.Append(condition.Rules[j].GetDisplayString());
								sb.Append("; ");
							}
							
							condString = sb.ToString();
							// Strips the separator after the last rule; for example, rules A and B
							// build "A; B; " and end as "A; B".
							if (condString.EndsWith("; ")) {
								condString = condString.Substring(0, condString.Length - 2);
							}
							
							//add to array to display in info field
							names.Add(selComponentBICS.getInfoObject().getText());
							values.Add(condString);
						}
                    }
                }
								
				if (names.Count > 0) {
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					
					for (int i=0, n=names.Count ; i<n ; i++) {
						builder.Append(names[i] + "\t" + values[i] + "\r\n");
					}
					
					rtn = builder.ToString();
				}				
			}
			
			return rtn;
        }

        #endregion extracting of infos
    }
}
