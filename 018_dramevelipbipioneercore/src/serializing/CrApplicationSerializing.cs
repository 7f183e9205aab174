/*
 * Reads and writes an application model's document-level settings as XML, covering last-refresh
 * time, server and system IDs, refresh and prompt flags, prompt-visibility states and a version
 * node. It hands the data-provider and planning-object sections to their managers. Writers emit
 * elements through the caller's XmlWriter. Readers pull each property from an application node and
 * overwrite a model value only when the stored text is present and parses, and some properties
 * fall back to defaults. Serialize, Deserialize, ReadItem and WriteItem are virtual and do nothing
 * here, and Serialize returns null.
 */
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using DrameVel.Cof.Interfaces.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.openxml;

namespace dramevel.ip.bi.pioneer.core.serializing
{
	public class CrApplicationSerializing
	{
		private readonly CrModelApplication _application; 
		/// <summary>
		/// Passed unchanged to the data-provider and planning-object managers' Serialize calls.
		/// </summary>
		private readonly bool _forceCompressBicsStateXml;

		/// <summary>
		/// Element and attribute names shared by WritePromptsVisibility and ReadPromptsVisibility,
		/// so writer and reader stay in step.
		/// </summary>
		private const string XmlPromptsVisibility = "PromptsVisibility";
		private const string XmlVariable = "Variable";
		private const string XmlDataProvider = "dataprovider";
		private const string XmlName = "name";
		private const string XmlVisible = "visible";

		public CrApplicationSerializing(CrModelApplication iApplication, bool iForceCompressBicsStateXml)
		{
			// A null application fails at construction with a plain Exception, so later methods
			// can dereference _application without checks.
			_application =  iApplication ?? throw new System.Exception(@"iApplication is null");
			_forceCompressBicsStateXml = iForceCompressBicsStateXml;
		}

		/// <summary>
		/// Returns null here; CrApplicationSerializingService writes to storage whenever the
		/// serialized string is null, so null reaches storage in that case.
		/// </summary>
		public virtual string Serialize()
		{
			return null;
		}

		public virtual void Deserialize(string serializedData)
		{
		}

		public virtual void ReadItem(XmlNode node)
		{
		}


		public virtual void WriteItem(XmlWriter writer, ICrModelItem modelItem )
		{
		}

		private void WritePromptsVisibility(XmlWriter writer)
		{
			// A null or empty list writes nothing, not even an empty PromptsVisibility element;
			// for a null list the ?. gives null, and null > 0 is false.
			if (!(_application.PromptsDialogState?.Count > 0))
				return;

			writer.WriteStartElement(XmlPromptsVisibility);
			foreach (var state in _application.PromptsDialogState)
			{
				writer.WriteStartElement(XmlVariable);
				// The dataprovider attribute is left out when null, and the reader then gets null
				// back for it.
				if (state.DataProvider != null)
					writer.WriteAttributeString(XmlDataProvider, state.DataProvider);
				writer.WriteAttributeString(XmlName, state.Variable);
				// Writes "True" or "False"; ReadPromptsVisibility compares with true.ToString()
				// using an exact, case-sensitive match, so only "True" reads back as visible.
				writer.WriteAttributeString(XmlVisible, state.Visibility ? true.ToString() : false.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		public virtual void WritePluginRoot(XmlWriter iWriter, string iXmlNameSpace)
		{
			// Only opens the element; the caller must write the matching end element.
			iWriter.WriteStartElement(@"dramevel.ip.bi.pioneer");
		}

		public virtual void WriteApplicationRoot(XmlWriter iWriter, string iXmlNameSpace)
		{
			iWriter.WriteStartElement(@"Application", iXmlNameSpace);
		}

		public virtual void WriteApplicationProperties(XmlWriter writer)
		{
			// Written in UTC with invariant formatting. The reader parses it back with
			// DateTimeStyles.None, which gives an unspecified kind, and ToLocalTime treats that as
			// UTC. For example, 14:00 local at UTC+1 is stored as 13:00 and read back as 14:00.
			if (this._application.LastRefreshed.DateTimeValue != null)
			{
				writer.WriteElementString("LastRefreshed",
					this._application.LastRefreshed.DateTimeValue.Value.ToUniversalTime()
						.ToString(CultureInfo.InvariantCulture));
			}

			// Empty server location or system ID is not written, and the reader ignores empty
			// values too.
			if (!string.IsNullOrEmpty(this._application.ServerLocation))
			{
				writer.WriteElementString("ServerLocation", this._application.ServerLocation);
			}

			if (!string.IsNullOrEmpty(this._application.SystemId))
			{
				writer.WriteElementString("SystemId", this._application.SystemId);
			}

			// These six flags are always written as "True" or "False". Cleaned is read back only
			// under a configuration condition checked in ReadApplicationProperties.
			writer.WriteElementString("RefreshOnOpen", this._application.RefreshOnOpen.BoolValue.ToString());
			writer.WriteElementString("PlanningModeSetToChangeMode",this._application.PlanningModeSetToChangeMode.BoolValue.ToString());
			writer.WriteElementString("Cleaned", this._application.Cleaned.BoolValue.ToString());
			writer.WriteElementString("ForcePromptOnInitialRefresh",this._application.VariableContainer.ForcePromptOnInitialRefresh.BoolValue.ToString());
			writer.WriteElementString("StorePromptsInDocument",this._application.VariableContainer.StorePromptsInDocument.BoolValue.ToString());
			writer.WriteElementString("MergeVariables",this._application.VariableContainer.MergeVariables.BoolValue.ToString());


			// Written only when it differs from SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY. The
			// reader restores that constant when the element is missing, so the default
			// round-trips without being stored.
			if (this._application.SubsequentRefreshDefault!=null && !String.IsNullOrEmpty(this._application.SubsequentRefreshDefault.StringValue) && this._application.SubsequentRefreshDefault.StringValue != CoConstants.SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY)
			{
				writer.WriteElementString("SubsequentRefreshDefault", this._application.SubsequentRefreshDefault.StringValue);
			}

			// Written only when the setting object exists; the reader sets true when the element
			// is absent.
			if (this._application.RefreshPlanningObjectsOnRefreshAll != null)
			{
				writer.WriteElementString("RefreshPlanningObjectsOnRefreshAll", this._application.RefreshPlanningObjectsOnRefreshAll.BoolValue.ToString());
			}

			WritePromptsVisibility(writer);
		}


		/// <summary>
		/// Inserts Version, taken from SaveDocumentVersion, as the first child of iXmlNode, and
		/// AAO_Revision directly after it, both in the document element's namespace. InsertBefore
		/// with a null FirstChild appends, so an empty node also ends up holding both.
		/// </summary>
		public void AppendPluginVersion(XmlNode iXmlNode)
		{
			var tmpDoc = iXmlNode.OwnerDocument;
			XmlElement versionNode = tmpDoc.CreateElement("Version", tmpDoc.DocumentElement.NamespaceURI);
			versionNode.AppendChild(tmpDoc.CreateTextNode(_application.SaveDocumentVersion.ToString()));
			XmlElement aaoRevisionString = tmpDoc.CreateElement("AAO_Revision", tmpDoc.DocumentElement.NamespaceURI);
			// The revision text is a fixed literal, not taken from the model.
			var version = "2.8.2301.1605";
			aaoRevisionString.AppendChild(tmpDoc.CreateTextNode(version));
			iXmlNode.InsertBefore(versionNode, iXmlNode.FirstChild);
			iXmlNode.InsertAfter(aaoRevisionString, versionNode);
		}

		public virtual void ReadVersionNumber(XmlNode iApplicationNode, int iMinDocumentVersion)
		{
			// Starts from iMinDocumentVersion, so a missing, empty or non-integer Version falls
			// back to it. For example, "7" gives 7 and "abc" gives iMinDocumentVersion. A parsed
			// value is used as is, even if it is lower than the minimum.
			int readDocVersion = iMinDocumentVersion;
			string strReadDocVersion = CoUtils.GetNodeValueAsString(iApplicationNode, "Version");
			if (!string.IsNullOrEmpty(strReadDocVersion) && int.TryParse(strReadDocVersion, out var docVersion))
			{
				readDocVersion = docVersion;
			}
			this._application.LoadDocumentVersion = readDocVersion;
		}

		private void ReadPromptsVisibility(XmlElement iPromptsVisibilityNode)
		{
			// Replaces the whole PromptsDialogState list, even with an empty list when there are
			// no Variable elements. GetElementsByTagName searches all descendants, not only direct
			// children.
			var visibilityStates = new List<PromptVisibilityState>();
			foreach (XmlNode node in iPromptsVisibilityNode.GetElementsByTagName(XmlVariable))
			{
				PromptVisibilityState state;
				// A missing name or dataprovider attribute leaves that field null.
				state.Variable = node.Attributes?[XmlName]?.Value;
				state.DataProvider = node.Attributes?[XmlDataProvider]?.Value;
				// A missing visible attribute, or any text other than "True", reads as not
				// visible.
				state.Visibility = node.Attributes?[XmlVisible]?.Value == true.ToString();
				visibilityStates.Add(state);
			}
			_application.PromptsDialogState = visibilityStates;
		}

		public virtual void ReadApplicationProperties(XmlNode iApplicationNode)
		{
			string val;

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "LastRefreshed");
			if (!string.IsNullOrEmpty(val) && DateTime.TryParse(val, CultureInfo.InvariantCulture, DateTimeStyles.None, out var lastRefreshed))
			{
				this._application.LastRefreshed.DateTimeValue = lastRefreshed.ToLocalTime();
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "ServerLocation");
			if (!String.IsNullOrEmpty(val))
			{
				this._application.ServerLocation = val;
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "SystemId");
			if (!String.IsNullOrEmpty(val))
			{
				this._application.SystemId = val;
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "RefreshOnOpen");
			// Each of these flags is overwritten only when present and parsable by bool.TryParse,
			// which ignores case. Otherwise the model keeps its current value.
			if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out bool refreshOnOpen))
			{
				this._application.RefreshOnOpen.BoolValue = refreshOnOpen;
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "PlanningModeSetToChangeMode");
			if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out bool planningModeSetToChangeMode))
			{
				this._application.PlanningModeSetToChangeMode.BoolValue = planningModeSetToChangeMode;
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "ForcePromptOnInitialRefresh");
			if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out bool forcePromptOnInitialRefresh))
			{
				this._application.VariableContainer.ForcePromptOnInitialRefresh.BoolValue = forcePromptOnInitialRefresh;
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "StorePromptsInDocument");
			if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out bool storePromptsInDocument))
			{
				this._application.VariableContainer.StorePromptsInDocument.BoolValue = storePromptsInDocument;
			}

			// Cleaned is read only when the RemoveDataBeforeSaving setting is not configured at
			// database level; otherwise the model's Cleaned value is left as it is.
			var removeDataBeforeSaving = (ISettingGenericValueIndependentData)new DataSourceConfiguration().RemoveDataBeforeSaving;
			if (!removeDataBeforeSaving.ConfigurationLevel.Equals(ConfigurationLevel.Database))
			{
				val = CoUtils.GetNodeValueAsString(iApplicationNode, "Cleaned");
				if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out bool cleaned))
				{
					this._application.Cleaned.BoolValue = cleaned;
				}
			}

			val = CoUtils.GetNodeValueAsString(iApplicationNode, "MergeVariables");
			if (!String.IsNullOrEmpty(val))
			{
				// MergeVariables is assigned while PreventRestart is true, and the flag is set
				// back to false afterwards. An unparsable value changes neither.
				if (bool.TryParse(val, out bool mergeVariables))
				{
					this._application.VariableContainer.PreventRestart = true;
					this._application.VariableContainer.MergeVariables.BoolValue = mergeVariables;
					this._application.VariableContainer.PreventRestart = false;
				}
			}
			else
			{
				// A missing MergeVariables element means true, assigned under the same
				// PreventRestart bracket.
				this._application.VariableContainer.PreventRestart = true;
				this._application.VariableContainer.MergeVariables.BoolValue = true;
				this._application.VariableContainer.PreventRestart = false;
			}


			val = CoUtils.GetNodeValueAsString(iApplicationNode, "SubsequentRefreshDefault");
			if (!String.IsNullOrEmpty(val))
			{
				this._application.SubsequentRefreshDefault.StringValue = val;
			}
			else
			{
				this._application.SubsequentRefreshDefault.StringValue = CoConstants.SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY;
			}

			// Set to true before reading, so a missing or unparsable element yields true.
			this._application.RefreshPlanningObjectsOnRefreshAll.BoolValue = true;
			val = CoUtils.GetNodeValueAsString(iApplicationNode, "RefreshPlanningObjectsOnRefreshAll");
			if (!String.IsNullOrEmpty(val) && bool.TryParse(val, out var refreshPOsOnRefreshAll))
			{
				this._application.RefreshPlanningObjectsOnRefreshAll.BoolValue = refreshPOsOnRefreshAll;
			}

			// When there is no PromptsVisibility node, PromptsDialogState keeps its current value
			// instead of being cleared.
			var promptsVisibilityNode = CoUtils.GetNode(XmlPromptsVisibility, iApplicationNode);
			if(promptsVisibilityNode != null)
				ReadPromptsVisibility((XmlElement) promptsVisibilityNode);
		}

		public void WriteDataProviders(XmlWriter cWriter)
		{
			// The DataProviders section is written only when the manager exists and holds entries.
			if (_application.DataProviderManager != null && _application.DataProviderManager.Count > 0)
			{
				_application.DataProviderManager.Serialize(cWriter, _forceCompressBicsStateXml);
			}
		}

		public void WritePlanObjects(XmlWriter cWriter)
		{
			// A missing planning-object manager throws, while an empty one writes nothing.
			CrPlanningObjectManager iPlanningObjectManager = _application.PlanningObjectManager;

			if (iPlanningObjectManager == null)
				throw new Exception("PlanObjectManager is null");

			if (iPlanningObjectManager.Count > 0)
			{
				iPlanningObjectManager.Serialize(cWriter, _forceCompressBicsStateXml);
			}
		}

		public bool ReadPlanningObjects(XmlNode iXmlNode)
		{
			// Returns true for a null node or one whose local name is not PlanningObjects;
			// otherwise it returns the manager's result. LocalName ignores any namespace prefix.
			if (iXmlNode == null || !iXmlNode.LocalName.Equals("PlanningObjects"))
			{
				return true;
			}

			return _application.PlanningObjectManager.Deserialize(iXmlNode);

		}

		public void ReadSystemInfoProviders(XmlElement xmlNode)
		{
			// Wrong or missing nodes are ignored, and a failed deserialize is only logged as a
			// warning, never thrown.
			if (xmlNode == null || !xmlNode.LocalName.Equals("SystemInfoProviders"))
			{
				return;
			}
			if (!_application.DataProviderManager.DeserializeSystemInfoProvidersNode(xmlNode))
			{
				CoLogger.Write("Error when reading SystemInfoProviders (deserialize)", CoLogger.Severity.Warning);
			}
		}

		public void ReadDataProviders(XmlElement xmlNode)
		{
			if (xmlNode == null || !xmlNode.LocalName.Equals("DataProviders"))
			{
				return;
			}
			if (!_application.DataProviderManager.DeserializeDataProvidersNode(xmlNode))
			{
				CoLogger.Write("Error when reading DataProviders (deserialize)", CoLogger.Severity.Warning);
			}
		}
	}
}
