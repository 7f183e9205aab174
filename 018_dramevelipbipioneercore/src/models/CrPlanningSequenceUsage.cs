/*
 * Models a planning sequence used in a model. It creates the backend planning sequence service
 * from object info and a data area, wraps it in a CrPlanningSequence, pushes variable values to
 * it, and writes its variable state to XML and back. Assign builds the service description,
 * applies delta parameters, creates the service and attaches it through PlanningObject, whose
 * setter moves the SequenceChangedEvent subscription so sequence events reach OnModelChangedEvent.
 * PlanVariablesRestartNavState carries the variable processor's state: PrepareForRestart and
 * Deserialize fill it, Serialize writes it, and Assign replays it into the new processor.
 * _referenceConfiguration and _valueConfiguration, keyed by technical variable name, decide in
 * SetVariables where each input variable's value comes from.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrPlanningSequenceUsage : CrPlanningObjectUsage
    {
        public const string XmlPlanningSequenceUsage = "PlanningSequenceUsage";
        private const string XmlPlanSequenceVariables = "PlanSequenceVariables";
        private IPlanningSequenceServiceDescription _planningSequenceServiceDescription;
        private CrPlanningSequence _crPlanningSequence;
        /// <summary>
        /// Setting a different sequence moves the handler from the old sequence to the new one.
        /// Assigning the same instance again neither removes nor adds it, so the handler is never
        /// attached twice.
        /// </summary>
        public override CrPlanningObject PlanningObject
        {
            get { return _crPlanningSequence; }
            set
            {
                if (_crPlanningSequence != null && _crPlanningSequence != value)
                {
                    _crPlanningSequence.SequenceChangedEvent -= this.EhSequenceChanged;
                }
                var oldSeq = _crPlanningSequence;
                // Any non-null value that is not a CrPlanningSequence makes this cast throw
                // InvalidCastException.
                _crPlanningSequence = (CrPlanningSequence)value;
                if (_crPlanningSequence != null && _crPlanningSequence != oldSeq)
                {
                    _crPlanningSequence.SequenceChangedEvent += this.EhSequenceChanged;
                }
            }
        }

        public CrPlanningSequenceUsage(ICrModel iParent, string iKey) : base(iParent, iKey)
        {
            Key.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");
        }

        public override void Assign()
        {
            // InstantiationFailed is set before the throw, so the failure stays visible even when
            // the caller catches the exception.
            if (ObjectInfo == null)
            {
                InstantiationFailed = true;
                throw new CoArgumentNullException(103036);
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                var text = string.Format("PLAN: Assign Planning Sequence {0} \n" +
                                         " System: {1}\n Id: {2}\n Name: {3}\n",
                    Key.Value, ObjectInfo.SystemInfo.SystemId, ObjectInfo.Id, ObjectInfo.Name);
                CoLogger.Write(text, CoLogger.Severity.Verbose);
            }

            // UnAssign clears PlanVariablesRestartNavState. The value is saved here and put back
            // afterwards so the new sequence can be restored to the earlier variable state.
            var oldState = PlanVariablesRestartNavState;
            UnAssign();
            PlanVariablesRestartNavState = oldState;

            ModelApplication.EnsureFirstRefreshCall();

            var crDataArea = ModelApplication.GetCreateDataArea(this.ObjectInfo.SystemInfo);

            _planningSequenceServiceDescription =
                (IPlanningSequenceServiceDescription)IPlanningSequence.__Fields.SERVICE_TYPE.createServiceDescription(
                    ModelApplication.BicsApplication);
            _planningSequenceServiceDescription.setName(GetName());
            _planningSequenceServiceDescription.setSystemAlias(ObjectInfo.SystemInfo.Alias);
            _planningSequenceServiceDescription.setReusable(true);
            var dataAreaName = crDataArea.BicsDataArea.getName();
            _planningSequenceServiceDescription.setDataArea(dataAreaName);

            // Delta properties must be put on the description before createService below, because
            // the service is created from this description.
            this.SetDeltaParameters();

            var bicsPlanningUsage =
                (IPlanningSequence)_planningSequenceServiceDescription.createService(
                    ModelApplication.BicsApplication, ModelApplication.BicsApplication);

            // The creation result is recorded whether or not creation succeeded, so a caller can
            // inspect why a null service came back.
            LastCreationResult =
                CrServiceCreationResult.Translate(_planningSequenceServiceDescription.getLastCreationAttemptResult());
            if (bicsPlanningUsage != null)
            {
                // Remembers the delta setting that was in effect when this service was created.
                _initialDeltaMode = ChangedData.BoolValue;
                // Assigning through the PlanningObject setter wires the new sequence's change
                // event to this usage.
                PlanningObject = new CrPlanningSequence(this, bicsPlanningUsage);

                var variableProcessor = bicsPlanningUsage.getVariableProcessor();
                // Merging is switched on only when the processor also implements
                // IExternalVariableContainer; other processors are left as they are.
                if (variableProcessor is IExternalVariableContainer eVarProvider)
                {
                    eVarProvider.setMergeVariables(true);
                }

                if (variableProcessor != null)
                {
                    // A saved state is replayed only when it is non-empty, and the formula
                    // variables are first set to null values before the saved XML state is
                    // applied.
                    if (!string.IsNullOrEmpty(PlanVariablesRestartNavState))
                    {
                        _crPlanningSequence.InitializeFormulaVariablesWithNullValue();
                        variableProcessor.setStateByXml(PlanVariablesRestartNavState);
                    }
                }
                else
                {
                    CoLogger.Write(
                        "PLAN: Variable Processor of Planning Sequence " + bicsPlanningUsage.getName() + " is null",
                        CoLogger.Severity.Warning);
                }

                // RefreshReferences and the PlanningObjectAssigned event run only when creation
                // succeeded. On failure, InstantiationFailed is set and an error is logged instead
                // of an exception being thrown.
                RefreshReferences();
                OnModelChangedEvent(new EventArgs(EventType.PlanningObjectAssigned, this));
            }
            else
            {
                InstantiationFailed = true;
                CoLogger.Write(
                    string.Format("PLAN: Planning sequence {0} couldn't be created",
                        Key.Value),
                    CoLogger.Severity.Error);
            }
        }

        private void SetDeltaParameters()
        {
            // With ChangedData off, no extended properties are set. With it on,
            // PROCESS_CHANGED_DATA is set to "X", and if a delta aggregation level exists, its Id
            // goes into AGGREGATION_LEVEL.
            if (ChangedData.BoolValue)
            {
                _planningSequenceServiceDescription.getPropertiesExt().put("PROCESS_CHANGED_DATA", "X");

                if (DeltaALVL != null)
                {
                    _planningSequenceServiceDescription.getPropertiesExt().put("AGGREGATION_LEVEL", DeltaALVL.Id);
                }
            }
        }

        public override void PrepareForRestart()
        {
            // State is captured only when a sequence exists and has a variable processor;
            // otherwise PlanVariablesRestartNavState keeps its previous value.
            if ((IsPlanningSequenceReady()) &&
                _crPlanningSequence.BicsPlanningSequence.getVariableProcessor() != null)
            {
                PlanVariablesRestartNavState = GetStateXml();
            }
        }

        public bool IsPlanningSequenceReady()
        {
            return PlanningObject != null;
        }

        public override bool IsPlanningObjectReady()
        {
            return IsPlanningSequenceReady();
        }

        /// <summary>
        /// Precondition: a sequence must be assigned, because _crPlanningSequence and
        /// PlanningObject are used without null checks.
        /// </summary>
        public void SetVariables()
        {
            var inputFields = new Dictionary<string, string>();

            // After an execution, the current input strings are saved for variables that have
            // neither a reference nor a value configuration. The processor state is then
            // synchronized and references are updated, and the loop below writes the saved values
            // back. For example, a variable V showing "X1" with no configuration is saved as V →
            // "X1" and later set again as a Value entry.
            if (_crPlanningSequence.WasExecuted)
            {
                foreach (IVariable inputField in PlanningObject.InputVariables)
                {
                    var techName = inputField.getTechnicalName();
                    // Dictionary.Add would throw if two input variables shared a technical name.
                    if (!_referenceConfiguration.ContainsKey(techName) &&
                        !_valueConfiguration.ContainsKey(techName))
                    {
                        var value = inputField.getInputString();
                        inputFields.Add(techName, value);
                        CoLogger.Write("Save value '" + value + "' of variable " + techName + ".",
                            CoLogger.Severity.Information);
                    }
                }

                CoLogger.Write("synchronizeStateVariables", CoLogger.Severity.Information);
                _crPlanningSequence.VariableProcessor.synchronizeStateVariables();
                UpdatePlanObjectReferences();
            }

            //set used variable values on backend sequence
            foreach (IVariable var in PlanningObject.InputVariables)
            {
                var techName = var.getTechnicalName();
                string varValue = null;
                CrPlanningConfigEntry config = null;

                // Sources are tried in order: a value saved above, then a reference configuration,
                // then a value configuration. A reference entry whose type is not Cell leaves
                // varValue null, so it is skipped below, and the value configuration is not
                // consulted for that name.
                if (inputFields.TryGetValue(techName, out varValue))
                {
                    config = new CrPlanningConfigEntry(this, CrPlanningConfigEntry.CreReferenceType.Value);
                    config.IsVariableEntry = true;
                    config.Variable = var;
                }
                else if (_referenceConfiguration.TryGetValue(techName, out config))
                {
                    if (config?.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                    {
                        varValue = ModelApplication.ResolveAddress(config.CellReference);
                        CoLogger.Write("Variable " + techName + " uses cell reference " +
                                       config.CellReference + " with value '" + varValue + "'.",
                            CoLogger.Severity.Information);
                    }
                }
                else if (_valueConfiguration.TryGetValue(techName, out config) && config != null &&
                         config.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
                {
                    // A component list input string takes precedence over the plain input value.
                    varValue = config.ComponentListInputString ?? config.InputValue;
                }

                // Nothing is set unless one of the sources produced both a config entry and a
                // non-null value.
                if (config != null && varValue != null)
                {
                    SetPlanVariableValue(config, varValue);
                }
            }
        }

        public override void Release()
        {
            if (IsReleased)
            {
                return;
            }
            // base.Release runs in the finally block, so the base is released even on the early
            // return when no sequence is assigned.
            try
            {
                CrPlanningSequence seq = _crPlanningSequence;
                if (seq == null)
                {
                    return;
                }

                ModelApplicationHelper.TryRelease(seq, "Release");
                _crPlanningSequence = null;
            }
            finally
            {
                base.Release();
            }
        }

        public override void UnAssign()
        {
            if (_crPlanningSequence != null)
            {
                // Listeners are notified before the sequence is detached and released, so they can
                // still reach it.
                OnModelChangedEvent(new EventArgs(EventType.BeforePlanningObjectRemove, this));
                _crPlanningSequence.SequenceChangedEvent -= this.EhSequenceChanged;
                ModelApplicationHelper.TryRelease(_crPlanningSequence, "UnAssign");
                _crPlanningSequence = null;
            }

            // This is cleared even when no sequence was assigned; Assign saves and restores it
            // around its call to this method.
            PlanVariablesRestartNavState = null;
        }

        public override void Delete()
        {
            if (Deleted)
            {
                return;
            }

            // The sequence is released first, then removed from the planning object manager, and
            // base.Delete runs last.
            Release();
            ModelApplication.PlanningObjectManager.RemovePlanObject(this);
            base.Delete();
        }

        public void RaiseValueOfCellReferenceChanged(string iDimName)
        {
            OnModelChangedEvent(new EventArgsSequenceUsage(EventTypeSequenceUsage.ValueOfReferencedCellChanged, this,
                iDimName));
        }

        public override string GetObjectType()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.planningsequence", "Planning Sequence");
        }

        public class EventArgsSequenceUsage : CoEventArgs
        {
            public EventTypeSequenceUsage Type { get; set; }
            public CrPlanningSequenceUsage PlanningSequenceUsage { get; set; }

            public string DimensionName { get; set; }

            /// <summary>
            /// This two-argument form sets an empty dimension name.
            /// </summary>
            public EventArgsSequenceUsage(
                EventTypeSequenceUsage type, CrPlanningSequenceUsage planningSequenceUsage)
                : this(type, planningSequenceUsage, string.Empty)
            {
            }

            public EventArgsSequenceUsage(
                EventTypeSequenceUsage type, CrPlanningSequenceUsage planningSequenceUsage, string dimName)
            {
                this.Type = type;
                this.PlanningSequenceUsage = planningSequenceUsage;
                this.DimensionName = dimName;
            }
        }

        public enum EventTypeSequenceUsage { ValueOfReferencedCellChanged }

        private void AddFilterEntry(CrPropertyPlanConfigEntry iPropPlanConfEntry)
        {
            // An entry is added only when it is flagged as a variable entry and the planning
            // object exists and is valid.
            if (this.PlanningObject != null && this.PlanningObject.CheckValid())
            {
                //retrieve planning config entry
                var planConfEntry = iPropPlanConfEntry.PlanConfigEntry;

                if (planConfEntry.IsVariableEntry)
                {
                    this.AddVariableEntry(planConfEntry);
                }
            }
        }

        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            // While _preventModelChangedEvent is set, events are dropped completely, including the
            // base handling.
            if (_preventModelChangedEvent)
            {
                return;
            }

            if (eventArgs is CoPropertyBase.EventArgs ev)
            {
                var prop = ev.Property;
                // A changed plan-config-entry property becomes a variable entry only when a
                // sequence is assigned. The event still goes to the base handler afterwards.
                if (prop.Name == CrPropertyPlanConfigEntry.PROPERTY_PLAN_CONFIG_ENTRY &&
                    _crPlanningSequence != null)
                {
                    AddFilterEntry((CrPropertyPlanConfigEntry)prop);
                }
            }

            base.OnModelChangedEvent(eventArgs);
        }

        public void EhSequenceChanged(CoEventArgs iEventArgs)
        {
            OnModelChangedEvent(iEventArgs);
        }

        public override void Serialize(XmlWriter xmlWriter, bool forceCompressBicsStateXml)
        {
            xmlWriter.WriteStartElement(XmlPlanningSequenceUsage);

            base.Serialize(xmlWriter, forceCompressBicsStateXml);

            // PrepareForRestart refreshes the variable state immediately before it is written.
            this.PrepareForRestart();

            xmlWriter.WriteStartElement(XmlPlanSequenceVariables);
            if (!string.IsNullOrEmpty(this.PlanVariablesRestartNavState))
            {
                // In compressed form, the header carries compressed="true" and the compressed
                // state is written as raw text inside it.
                if (forceCompressBicsStateXml || ModelApplication.CompressBicsStateXml)
                {
                    xmlWriter.WriteStartElement(XmlVariablesHeader);
                    xmlWriter.WriteAttributeString("compressed", "true");
                    var zippedString = CoCompressorUtil.Compress(this.PlanVariablesRestartNavState);
                    xmlWriter.WriteRaw(zippedString);
                }
                else
                {
                    // In uncompressed form, the XML declaration at the start of the state is split
                    // on spaces. Each key=value token becomes a header attribute with its quotes
                    // removed, and the text after "?>" is written raw inside the header. For
                    // example, <?xml version="1.0" encoding="utf-8"?><V/> gives attributes version
                    // and encoding with <V/> as content; the "<?xml" token has no "=" and is
                    // skipped.
                    var idx = this.PlanVariablesRestartNavState.IndexOf("?>", StringComparison.Ordinal);
                    var sb = this.PlanVariablesRestartNavState.Substring(0, idx).Split(' ');
                    xmlWriter.WriteStartElement(XmlVariablesHeader);
                    foreach (var s in sb)
                    {
                        var keyValuePair = s.Split('=');
                        if (keyValuePair.Length == 2)
                        {
                            xmlWriter.WriteAttributeString(keyValuePair[0], keyValuePair[1].Replace("\"", String.Empty));
                        }
                    }
                    xmlWriter.WriteRaw(this.PlanVariablesRestartNavState.Substring(idx + 2));
                }
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(XmlReferenceConfiguration);
            CrPlanningConfigEntry refVar = null;
            // Only variable entries from the reference configuration are written, and a cell
            // address is written only for Cell references. _valueConfiguration is not written
            // here.
            foreach (var configEntry in _referenceConfiguration)
            {
                refVar = configEntry.Value;
                if (refVar.IsVariableEntry)
                {
                    xmlWriter.WriteStartElement(XmlVariableRefConfig);
                    xmlWriter.WriteElementString(XmlTechName, configEntry.Key);
                    xmlWriter.WriteElementString(XmlReferenceType, refVar.ReferenceType.ToString());
                    if (refVar.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                    {
                        xmlWriter.WriteElementString(XmlCellAdress, refVar.CellReference);
                    }

                    xmlWriter.WriteEndElement();
                }
            }

            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        public override bool Deserialize(XmlNode xmlNode)
        {
            // The base result is the starting success value; a reference type that fails to parse
            // turns it false.
            var success = base.Deserialize(xmlNode);
            StringBuilder sb = null;

            ////Variables
            var planConfigVariables = CoUtils.XMLSelectSingleNode(xmlNode, XmlPlanSequenceVariables);

            if (planConfigVariables != null && planConfigVariables.HasChildNodes)
            {
                XmlNode variables = null;
                XmlNode variablesContent = null;
                variables = CoUtils.XMLSelectSingleNode(planConfigVariables, XmlVariablesHeader);
                if (variables != null)
                {
                    // The "compressed" attribute is compared in lower case, so "True" also counts
                    // as compressed.
                    if (variables.Attributes["compressed"] != null && variables.Attributes["compressed"].Value.ToLower().Equals("true"))
                    {
                        var compressedString = variables.InnerText;
                        this.PlanVariablesRestartNavState = CoCompressorUtil.Decompress(compressedString);
                    }
                    else
                    {
                        variablesContent = CoUtils.XMLSelectSingleNode(variables, XmlVariables);
                        if (variablesContent != null)
                        {
                            // This reverses the uncompressed form of Serialize. The content's
                            // namespace declaration is removed, and an XML declaration is rebuilt
                            // from the header's attributes. For example, header attributes
                            // version="1.0" and encoding="utf-8" give <?xml version="1.0"
                            // encoding="utf-8"?> followed by the content.
                            string sVariables = variablesContent.OuterXml;
                            string xmlnsAttr = " xmlns=\"" + variablesContent.NamespaceURI + "\"";
                            sVariables = sVariables.Replace(xmlnsAttr, String.Empty);
                            sb = new StringBuilder(sVariables.Length + 100);

                            sb.Append("<?xml");
                            foreach (XmlAttribute attr in variables.Attributes)
                            {
                                sb.Append(" " + attr.OuterXml);
                            }
                            sb.Append("?>");
                            sb.Append(sVariables);

                            this.PlanVariablesRestartNavState = sb.ToString();
                        }
                    }
                }
            }

            var refConfig = CoUtils.XMLSelectSingleNode(xmlNode, XmlReferenceConfiguration);
            if (refConfig != null && refConfig.HasChildNodes)
            {
                // The existing reference configuration is replaced only when the XML holds a
                // non-empty ReferenceConfiguration element; otherwise it is kept.
                _referenceConfiguration = new Dictionary<string, CrPlanningConfigEntry>();
                var varXmlNodes = CoUtils.XMLSelectNodes(refConfig, XmlVariableRefConfig);
                foreach (XmlNode varRef in varXmlNodes)
                {
                    var config = new CrPlanningConfigEntry(this);
                    var techName = CoUtils.XMLSelectSingleNode(varRef, XmlTechName).InnerText;
                    var refType = CoUtils.XMLSelectSingleNode(varRef, XmlReferenceType).InnerText;
                    config.IsVariableEntry = true;
                    // With an empty reference type, the entry keeps whatever type its constructor
                    // gave it.
                    if (!String.IsNullOrEmpty(refType))
                    {
                        bool res;
                        config.ReferenceType = DeserializeReferenceType(refType, out res);
                        success = success && res;
                    }

                    if (config.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                    {
                        config.CellReference = CoUtils.XMLSelectSingleNode(varRef, XmlCellAdress).InnerText;
                    }

                    // Entries with an empty technical name are dropped, and a repeated name makes
                    // Add throw.
                    if (!String.IsNullOrEmpty(techName))
                    {
                        _referenceConfiguration.Add(techName, config);
                    }
                }
            }

            return success;
        }
    }
}
