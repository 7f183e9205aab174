/*
 * Lets the user choose the result set access mode, which decides which members a characteristic
 * returns, for the characteristics behind the selected views. Init builds two fixed value lists,
 * one for BW systems and one for other providers. UpdateVisibleState then puts the one matching
 * the first view's system into Values. It enables only the modes every selected characteristic
 * offers and checks the mode they all share. ExecuteCommand captures undo state from the first
 * view and sets the chosen mode by name on each characteristic. It also composes the undo text.
 * When the SetMemberAccessModeForDependents setting is MASTER_DIMENSION_ALWAYS, synchronised
 * dependents follow their master and the command stays visible.
 */
using System;
using System.Collections.Generic;

using java.util;

using dramevel.ip.bi.@base.application.@base;

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.views;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
	[Serializable()]
	public class CrCommandValueListReadModeResultSetAccess : CoCommandValueListBase, ICrUndoByQueryViewStateXML
	{
		/// <summary>
		/// Not serialized, so Undo and Redo return false on a deserialized command until
		/// ExecuteCommand runs again.
		/// </summary>
		[NonSerialized]
		private CrUndoQueryViewStateChange _undoQueryViewStateChange;

		[NonSerialized]
		private List<CoCommandValue> _bwValues;

		[NonSerialized]
		private List<CoCommandValue> _otherProvidersValues;

		/// <summary>
		/// Serialized, unlike the value lists, and read from configuration in Init.
		/// </summary>
		private bool _forwardAccessModeToDependents;

		protected override void Init()
		{
			string text = CoLanguageOptions.GetLocalizedText("cmd.ReadModeResultSetAcess", "Access Mode");
			Init("dramevel.ip.bi.pioneer.core.command.readModeResultSetAccess", -1, text);
		}

		protected override void Init(string name, int iconId, string text)
		{
			base.Init(name, iconId, text);
			Visible = true;
			// Starts disabled; only UpdateVisibleState enables it once it finds characteristics
			// and a non-empty value list.
			Enabled = false;
			IsUndoable = true;
			IsChanging = true;
			IsContextDependent = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
			ForceUpdateCommandState = true;

			string forwardAccessMode = new DataSourceConfiguration().SetMemberAccessModeForDependents.Value;
			// string.Equals is ordinal and case-sensitive, so only this exact value turns
			// forwarding on.
			_forwardAccessModeToDependents = string.Equals(forwardAccessMode, "MASTER_DIMENSION_ALWAYS");

			InitValueList();
		}

		public CrCommandValueListReadModeResultSetAccess(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

		public CrCommandValueListReadModeResultSetAccess(CoCommandBase command) : base(command) { }

		protected override bool ExecuteCommand()
		{
			string xAxisText = string.Empty;

			if (CommandContext?.Views == null)
			{
				return false;
			}
			if (CommandContext.Views.Count == 0)
			{
				return false;
			}

			// Captured from the first view before any mode changes, so Undo restores the state
			// from before the command; a null result simply makes the change non-undoable.
			_undoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(CommandContext.Views[0].ModelObject);
			_undoQueryViewStateChange?.CaptureState();

			// get the selected value (the device context is changed)
			// the value list only handles one change - the last selected one
			CoCommandValue currentValue = Values[Index];

			// Change everything to the new value
			List<IQvCharacteristic> characteristics = GetCharacteristics(CommandContext);
			if (characteristics != null)
			{
				foreach (IQvCharacteristic currentCharacteristic in characteristics)
				{
					IUnmodifiableList resultSetAccessModes = currentCharacteristic.getResultSetAccessModes();
					if (resultSetAccessModes != null)
					{
						Iterator it_rsam = resultSetAccessModes.iterator();
						while (it_rsam.hasNext())
						{
							IQvResultSetAccessMode rsam = it_rsam.next() as IQvResultSetAccessMode;
							// Modes are matched by name against the entry's Tag and the first
							// match wins. A characteristic that does not offer the chosen mode
							// keeps its current one.
							if (((rsam != null) && (currentValue.Tag.Equals(rsam.getName()))))
							{
								currentCharacteristic.setResultSetAccessMode(rsam);
								break;
							}
						}
						// The characteristic's text is appended whether or not a mode matched. For
						// example, "Region, Country, " becomes "Region, Country" after the trim
						// below.
						xAxisText = xAxisText + currentCharacteristic.getText() + ", ";
					}
				}
			}

			// TrimEnd strips any run of trailing commas and spaces, removing the separator left
			// after the last name.
			xAxisText = xAxisText.TrimEnd(new char[] { ',', ' ' });

			string key = "Access Mode " + currentValue.Text + " for " +  xAxisText;
			// The localization key carries the Tag as a suffix, e.g.
			// cmd.ReadModeResultSetAcessUndo_BOOKED_VALUES. The composed English sentence and its
			// two parts are passed along with it.
			TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.ReadModeResultSetAcessUndo_" + currentValue.Tag, key, currentValue.Text, xAxisText);

			return true;
		}

		public override bool Undo()
		{
			// ExecuteCommand sets the captured state; without it Undo and Redo return false.
			return _undoQueryViewStateChange?.Undo() ?? false;
		}

		public override bool Redo()
		{
			return _undoQueryViewStateChange?.Redo() ?? false;
		}

		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get { return _undoQueryViewStateChange; }
		}

		/// <summary>
		/// Every early return inside the try still reaches the finally block. That block assigns
		/// Visible and Enabled from the two locals, which default to false, and raises the change
		/// event.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext commandContext)
		{
			bool isVisible = false;
			bool isEnabled = false;

			try
			{
				if (!new DataSourceConfiguration().AllowChangingAccessMode.Value)
				{
					return;
				}

				if (commandContext?.FirstView == null)
				{
					return;
				}
				ICrDataProvider dataProvider = CrTypes.Instance.TryGetDataProvider(commandContext.FirstView.ModelObject);
				if (dataProvider?.DataSourceInfo == null)
				{
					return;
				}
				IDeprecatedHanaOdbcSystemInfo deprecatedHanaOdbcSystemInfo = dataProvider.DataSourceInfo.SystemInfo as IDeprecatedHanaOdbcSystemInfo;
				// Visibility depends only on the system info not being an
				// IDeprecatedHanaOdbcSystemInfo. The checks below still run, so such a source can
				// end up enabled but hidden unless forwarding forces it visible.
				if (deprecatedHanaOdbcSystemInfo == null)
				{
					isVisible = true;
				}
				List<IQvCharacteristic> characteristics = GetCharacteristics(commandContext);
				if (characteristics == null)
				{
					return;
				}
				if (characteristics.Count == 0)
				{
					return;
				}
				FillValueList(commandContext);
				UpdateValueList(commandContext);
				if (Values.Count > 0)
				{
					isEnabled = true;
				}
			}
			finally
			{
				Visible = isVisible;
				Enabled = isEnabled;
				// Forwarding forces the command visible even when an earlier check returned,
				// including when changing the access mode is disallowed by configuration.
				if (_forwardAccessModeToDependents)
				{
					Visible = true;
				}

				OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
			}
		}

		/// <summary>
		/// Picks the BW list or the other-providers list from the first view's system type.
		/// UpdateValueList then adjusts the entries of whichever list was picked.
		/// </summary>
		private void FillValueList(CoCommandContext commandContext)
		{
			if (commandContext?.FirstView == null)
			{
				return;
			}
			ICrDataProvider dataProvider = CrTypes.Instance.TryGetDataProvider(commandContext.FirstView.ModelObject);
			if (dataProvider?.DataSourceInfo == null)
			{
				return;
			}
			if (SystemInfoCreator.IsBwSystem(dataProvider.DataSourceInfo.SystemInfo.SystemType))
			{
				Values = _bwValues;
			}
			else
			{
				Values = _otherProvidersValues;
			}
		}

		/// <summary>
		/// Each entry's Tag is compared with IQvResultSetAccessMode.getName(), so the tags must
		/// match mode names: DEFAULT, BOOKED_VALUES and MASTER_DATA for BW, MODE_POSTED_VALUES and
		/// MODE_MASTER_DATA otherwise.
		/// </summary>
		protected virtual void InitValueList()
		{
			Values.Clear();
			_bwValues = new List<CoCommandValue>();
			_otherProvidersValues = new List<CoCommandValue>();

			// BW
			_bwValues.Add(new CoCommandValue("1", CoLanguageOptions.GetLocalizedText("lbl.ReadModeResultSetDefault", "Default"), "DEFAULT", true, -1));
			_bwValues.Add(new CoCommandValue("2", CoLanguageOptions.GetLocalizedText("lbl.ReadModeResultSetBookedVals", "Only Values with Booked Data"), "BOOKED_VALUES", true, -1));
			_bwValues.Add(new CoCommandValue("3", CoLanguageOptions.GetLocalizedText("lbl.ReadModeResultSetMasterData", "Values in Master Data"), "MASTER_DATA", true, -1));
			// Others
			_otherProvidersValues.Add(new CoCommandValue("Others_1", CoLanguageOptions.GetLocalizedText("lbl.ReadModeResultSetBookedVals", "Only Values with Booked Data"), "MODE_POSTED_VALUES", true, -1));
			_otherProvidersValues.Add(new CoCommandValue("Others_2", CoLanguageOptions.GetLocalizedText("lbl.ReadModeResultSetMasterData", "Values in Master Data"), "MODE_MASTER_DATA", true, -1));
		}

		/// <summary>
		/// Every entry is first disabled and unchecked. An entry is then enabled if its Tag names a
		/// mode all characteristics support, and checked (IconID 100) if it names the mode they
		/// currently share.
		/// </summary>
		protected virtual void UpdateValueList(CoCommandContext commandContext)
		{
			List<IQvCharacteristic> characteristics = GetCharacteristics(commandContext);
			List<IQvResultSetAccessMode> availResultSetAccessModes = GetResultSetAccessModes(characteristics);
			IQvResultSetAccessMode curResultSetAccessMode = GetResultSetAccessMode(characteristics);

			foreach (CoCommandValue value in Values)
			{
				value.Enabled = false;
				value.IconID = -1;

				// Enabled state
				foreach (IQvResultSetAccessMode item in availResultSetAccessModes)
				{
					if (value.Tag.Equals(item.getName()))
					{
						value.Enabled = true;
						break;
					}
				}
				// Checked state
				if (curResultSetAccessMode != null && value.Tag.Equals(curResultSetAccessMode.getName()))
				{
					value.IconID = 100;
				}
			}
		}

		/// <summary>
		/// Returns the characteristics of all selected views, which any supports result set access modes.
		/// </summary>
		/// <param name = "commandContext">Selected views.</param>
		/// <returns>Characteristic list.</returns>
		private List<IQvCharacteristic> GetCharacteristics(CoCommandContext commandContext)
		{
			List<IQvCharacteristic> characteristics = new List<IQvCharacteristic>();
			if (commandContext?.Views == null)
			{
				return characteristics;
			}
			for (int i = 0; i < commandContext.Views.Count; i++)
			{
				ICoSelectable currView = commandContext.Views[i];
				CrQvCharacteristic currCrCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(currView.ModelObject);

                if (currCrCharacteristic == null)
				{
					continue;
				}
				if (!currCrCharacteristic.Characteristic.supportsResultSetAccessModes())
				{
					continue;
				}
				if (characteristics.Contains(currCrCharacteristic.Characteristic))
				{
					continue;
				}
				if (_forwardAccessModeToDependents && currCrCharacteristic.IsDimensionSynchronizationDependent)
				{
					continue;
				}
				characteristics.Add(currCrCharacteristic.Characteristic);

				if (_forwardAccessModeToDependents && currCrCharacteristic.IsDimensionSynchronizationMaster)
				{
					foreach (var dependentMember in currCrCharacteristic.DimensionSynchronizationDependents)
					{
						characteristics.Add(dependentMember.Characteristic);
					}
				}
			}

			return characteristics;
		}

		/// <summary>
		/// Returns the currently selected result set access mode of the given characteristics.
		/// If one of the characteristics has a different result set access mode, no result set access mode is returned.
		/// </summary>
		/// <param name = "characteristics">The characteristics</param>
		/// <returns>Result set access mode.</returns>
		private IQvResultSetAccessMode GetResultSetAccessMode(IReadOnlyList<IQvCharacteristic> characteristics)
		{
			if (characteristics == null)
			{
				return null;
			}
			// Set the first result set access mode of the first characteristic
			IQvResultSetAccessMode resultSetAccessMode = null;
			if (characteristics.Count > 0)
			{
				resultSetAccessMode = characteristics[0].getResultSetAccessMode();
			}
			if (characteristics.Count > 1)
			{
				for (int i = 1; i < characteristics.Count; i++)
				{
					if (!characteristics[i].getResultSetAccessMode().getName().Equals(resultSetAccessMode.getName()))
					{
						resultSetAccessMode = null;
						break;
					}
				}
			}
			return resultSetAccessMode;
		}

		/// <summary>
		/// Returns the result set access modes, which are supported by all given characteristics.
		/// </summary>
		/// <param name = "characteristics">The characteristics.</param>
		/// <returns>Available result set access modes.</returns>
		private List<IQvResultSetAccessMode> GetResultSetAccessModes(IReadOnlyList<IQvCharacteristic> characteristics)
		{
			List<IQvResultSetAccessMode> resultSetAccessModes = new List<IQvResultSetAccessMode>();
			if (characteristics == null)
			{
				return resultSetAccessModes;
			}
			if (characteristics.Count <= 0)
			{
				return resultSetAccessModes;
			}
			IUnmodifiableList availableModes = characteristics[0].getResultSetAccessModes();
			if (availableModes == null)
			{
				return resultSetAccessModes;
			}
			Iterator it_mode = availableModes.iterator();
			while (it_mode.hasNext())
			{
				IQvResultSetAccessMode mode = it_mode.next() as IQvResultSetAccessMode;
				resultSetAccessModes.Add(mode);
			}

			if (characteristics.Count <= 1)
			{
				return resultSetAccessModes;
			}

			for (int j = 0; j < resultSetAccessModes.Count; j++)
			{
				IQvResultSetAccessMode availMode = resultSetAccessModes[j];
				for (int i = 1; i < characteristics.Count; i++)
				{
					IQvCharacteristic currComChar = characteristics[i];
					bool isCurrCharacteristicSupportAvailMode = false;
					IUnmodifiableList availableModes2 = currComChar.getResultSetAccessModes();
					if (availableModes2 != null)
					{
						it_mode = availableModes2.iterator();
						while (it_mode.hasNext())
						{
							IQvResultSetAccessMode mode = it_mode.next() as IQvResultSetAccessMode;
							if ((mode != null && mode.getName().Equals(availMode.getName())))
							{
								isCurrCharacteristicSupportAvailMode = true;
								break;
							}
						}
						if (!isCurrCharacteristicSupportAvailMode)
						{
							resultSetAccessModes.RemoveAt(j);
							j--;
							break;
						}
					}
				}
			}
			return resultSetAccessModes;
		}
	}
}
