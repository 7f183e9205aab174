/*
 * Computes the value and value type of one application-level information field from its parent
 * application model, choosing the source by the field key. The constructor stores the back
 * reference and immediately calls InitValue. InitValue resets the inherited value to null with
 * type Unknown and then fills it from the matching case; calling it again re-reads the current
 * application state. Date fields fall back to an empty string typed String when no date is set, so
 * readers must check the value type before casting. Keys without a case keep null and Unknown.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
	public class CrApplInfoField : CrInfoField
    {
        /// <summary>
        /// Set once in the constructor; when it is null, InitValue returns right after the reset.
        /// </summary>
        private readonly CrModelApplication _appl;    //BACK REFERENCE to the Parent
        

        public CrApplInfoField(CreInfoFieldType key, CrModelApplication modelApplication) : base(key)
        {
            _appl = modelApplication;
            // Must follow the assignment above because InitValue reads _appl.
            InitValue();
        }


        public void InitValue()
		{            
            _value = null;
            _valueType = CreValueType.Unknown;

			if (_appl == null)
			{
				return;
			}

            // mInfoKey is the inherited key given to the base constructor, so each instance always
            // takes the same case.
            switch (mInfoKey)
            {
                case CreInfoFieldType.CreatedAt:
                    // When no creation date is stored, the field becomes an empty string typed
                    // String instead of a TimeStamp; LastRefreshedAt and LastChangedAt below
                    // follow the same rule.
                    if (_appl.CreatedAt.DateTimeValue != null)
                    {
                        _value = (System.DateTime)_appl.CreatedAt.DateTimeValue;
                        _valueType = CreValueType.TimeStamp;
                    }
                    else
                    {
                        _value = "";
                        _valueType = CreValueType.String;
                    }
                    break;

                case CreInfoFieldType.CreatedBy:
                    _value = _appl.CreatedBy.Value;
                    _valueType = CreValueType.String;
                    break;

                case CreInfoFieldType.Name:
                case CreInfoFieldType.WorkbookName:
                    _valueType = CreValueType.String;
                    // Server mode takes the document name and Tlogo mode takes the technical name;
                    // any other mode leaves _value null so the fallback chain below runs.
                    if (_appl.WorkingMode == WorkingModes.Server)
                    {
                        _value = _appl.Document.Name;
                    }
                    else if (_appl.WorkingMode == WorkingModes.Tlogo)
                    {
                        _value = _appl.DocumentTechNameBw;
                    }

                    // Also reached when the mode-specific source itself returned null. Fallback
                    // order: the DocumentName property value, then a non-empty DocumentHeader,
                    // then the document name.
                    if (_value == null)
                    {
                        if ((_appl.DocumentName as CoPropertyBase)?.Value != null)
                        {
                            _value = _appl.DocumentName.Value;
                        }
                        else if (!string.IsNullOrEmpty(_appl.DocumentHeader))
                        {
                            _value = _appl.DocumentHeader;
                        }
                        else
                        {
                            _value = _appl.Document.Name;
                        }
                    }
                    break;

                case CreInfoFieldType.WorkbookDescription:
                    _valueType = CreValueType.String;
                    // An empty or null description falls back to the name property value, which
                    // may itself be null.
                    if (!string.IsNullOrEmpty(_appl.DocumentDescription.StringValue))
                    {
                        _value = _appl.DocumentDescription.StringValue;
                    }
                    else
                    {
                        // The value of the name property is stored here.
                        _value = _appl.DocumentName?.Value;
                    }
                    break;

                case CreInfoFieldType.LastRefreshedAt:

                    if (_appl.LastRefreshed.DateTimeValue != null)
                    {
                        _value = (System.DateTime)_appl.LastRefreshed.DateTimeValue;
                        _valueType = CreValueType.TimeStamp;
                    }
                    else
                    {
                        _value = "";
                        _valueType = CreValueType.String;
                    }
                    break;

                case CreInfoFieldType.LastChangedBy:
                    // Always an empty string; no source is read for this key.
                    _value = "";
                    _valueType = CreValueType.String;
                    break;

                case CreInfoFieldType.LastChangedAt:

                    if (_appl.LastModifiedAt.DateTimeValue != null)
                    {
                        _value = (System.DateTime)_appl.LastModifiedAt.DateTimeValue;
                        _valueType = CreValueType.TimeStamp;
                    }
                    else
                    {
                        _value = "";
                        _valueType = CreValueType.String;
                    }
                    break;

                case CreInfoFieldType.PlanningModel:
                    // Both planning cases read the session's active application rather than _appl.
                    // The model name is split at character 20: the model is everything after the
                    // first 20 characters, trimmed; for example, a 30-character name gives a
                    // 10-character part before trimming.
                    if (CrSession.Instance.ActiveApplication.PlanningModel != null)
                    {
                        _value = CrSession.Instance.ActiveApplication.PlanningModel.GetName().Substring(20).Trim();
                    }
                    else
                    {
                        _value = "";
                    }
                    _valueType = CreValueType.String;
                    break;

                case CreInfoFieldType.PlanningEnvironment:
                    if (CrSession.Instance.ActiveApplication.PlanningModel != null)
                    {
                        // The environment is the first 20 characters, trimmed; Substring requires
                        // the name to hold at least 20 characters and throws otherwise.
                        _value = CrSession.Instance.ActiveApplication.PlanningModel.GetName().Substring(0, 20).Trim();
                    }
                    else
                    {
                        _value = "";
                    }
                    _valueType = CreValueType.String;
                    break;

                case CreInfoFieldType.LogonUser:
                    WorkingModes wm = _appl.WorkingMode;
                    // The working mode of a document currently being opened takes precedence over
                    // the application's own mode whenever it is not Unknown.
                    if (CrSession.Instance.WorkingModeOfCurrentlyOpeningDocument != WorkingModes.Unknown)
                    {
                        wm = CrSession.Instance.WorkingModeOfCurrentlyOpeningDocument;
                    }
                    if (wm == WorkingModes.Tlogo)
                    {
                        // With no alias, no connection manager or no matching connection, the
                        // value stays null, though the type is still set to String below.
                        if (_appl.DocumentSystemAliasBw != null &&
                            CrSession.Instance.ConnectionManager != null)
                        {
                            Connections.CrConnection conn = CrSession.Instance.ConnectionManager.GetConnection(_appl.DocumentSystemAliasBw);
                            if (conn != null)
                            {
                                // For single sign-on or secure connections, an empty current user
                                // is replaced by a localized sign-on message; otherwise the
                                // current user is used as is, even if empty.
                                if (conn.SystemInfo.SsoEnabled || (conn.SystemInfo as common.connectivity.interfaces.IBwSystemInfo)?.IsSecure == true)
                                {
                                    _value = !string.IsNullOrEmpty(conn.CurrentUser) ? conn.CurrentUser : CoLanguageOptions.GetLocalizedText("msg.SSOLogon", "Logged on via Single Sign-On");
                                }
                                else
                                {
                                    _value = conn.CurrentUser;
                                }
                            }
                        }
                    }
                    else if (wm == WorkingModes.Boe)
                    {
                        _value = CrSession.Instance.BoeHandler.BoeUser.StringValue;
                    }
                    // Set for every working mode, including modes other than Tlogo and Boe, where
                    // _value stays null.
                    _valueType = CreValueType.String;
                    break;

                // These keys are left at null with type Unknown at application level.
                case CreInfoFieldType.LastDataUpdate:
                case CreInfoFieldType.LastDataUpdateMaximum:
                case CreInfoFieldType.Variables:
                case CreInfoFieldType.CustomAppContext:
                    break;
            }
        }
    }
}
