using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.Configuration;
using GalaSoft.MvvmLight.Messaging;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
	/// <summary>
	/// Profile is serialized as its runtime type, so StandardProfile must be declared here for
	/// XmlSerializer to accept it.
	/// </summary>
	[XmlInclude(typeof(StandardProfile))]
	public class Profile
	{
		#region Fields
		protected string _name;
		private string _path;
		private string _version;
		public bool NeedLabelUpdate;

		private bool _isEditableProfile;

		private CofCustomUi _cofCustomUi;
		private Dictionary<CofArtefact, OrderedDictionary<string, UpgradedContol>> _profileControls;
		#endregion Fields

		#region Properties
		[XmlIgnore]
		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[XmlIgnore]
		public virtual string Path
		{
			get { return _path; }

			set
			{
				_path = value;
				// Editability is recomputed on every assignment: a path outside the user profile
				// directory, or an empty one, leaves the profile read-only.
				_isEditableProfile = false;
				if (!string.IsNullOrWhiteSpace(_path))
				{
					try
					{
						if (ProfileManager.IsUserProfile(System.IO.Path.GetDirectoryName(_path)))
						{
							_isEditableProfile = true;
						}
					}
					catch (Exception ex)
					{
						TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
					}
				}
			}
		}

		public string Version
		{
			// A profile read from XML without a Version element reports the current version, so it
			// is treated as up to date.
			get { return _version ?? (_version = "2.8.1800.0560"); }
			set { _version = value; }
		}

		public string CreatedOnVersion { get; set; }

		[XmlIgnore]
		public virtual bool IsEditableProfile
		{
			get { return _isEditableProfile; }
		}

		public virtual bool CanModifyProfileDefinition
		{
			get { return IsEditableProfile; }
		}

		public virtual bool IsDefaultProfile
		{
			get { return ProfileManager.IsDefaultProfile(this); }
		}

		public CofCustomUi CofCustomUi
		{
			get
			{
				// The lazy load reads from Path, which must already be set; a read failure
				// surfaces here as an exception from the getter.
				if (_cofCustomUi == null)
				{
					// Perform a deserialization anytime the CofCustomUi object is null.
					// That's to avoid deserialization at startup and thus:
					// - improving startup performance
					// - preventing unnecessary creation of this object
					DeserializeAndUpdate();
				}
				return _cofCustomUi;
			}
			set { _cofCustomUi = value; }
		}
		#endregion Properties

		#region Methods

		public void Unload()
		{
			// Clearing both caches makes the next CofCustomUi access read the file again and
			// rebuild the control map.
			_cofCustomUi = null;
			_profileControls = null;
		}

		public virtual void Save()
		{
			CreatedOnVersion = "2.8.1800.0560";
			InternalSave();
		}

		public void SaveAs()
		{
			CreatedOnVersion = "2.8.1800.0560";
			InternalSave(true);
		}

		private void InternalSave(bool saveAs = false)
		{
			if (CreatedOnVersion == null)
			{
				CreatedOnVersion = "2.8.1800.0560";
			}
			_version = "2.8.1800.0560";
			string newProfilePath = GenerateUserPathFromProfileName();
			string oldProfileName = System.IO.Path.GetFileNameWithoutExtension(Path);
			// A name that no longer matches the file name means a rename; the old file is deleted
			// before writing the new one, so two files never share one profile.
			if (!saveAs && string.Compare(oldProfileName, _name, StringComparison.CurrentCulture) != 0)
			{
				// The name of the profile has been renamed, therefore the old file should be removed

				bool isDefaultProfile = IsDefaultProfile;

				try
				{
					if (File.Exists(Path))
					{
						File.Delete(Path);
						// The path is only moved when the old file existed; otherwise the write
						// below reuses the old path.
						Path = newProfilePath;

						if (isDefaultProfile)
						{
							ProfileManager.SetDefaultUserProfile(this);
						}
					}
				}
				catch (Exception ex)
				{
					TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "An error occurred while trying to remove the Profile '{0}'", Path);
					throw new Exception(string.Format("An error occurred while trying to remove the file '{0}'", Path));
				}
			}
			else if (saveAs)
			{
				Path = newProfilePath;
			}

			try
			{
				// GetType() is used so a derived profile is written with its own element and
				// members.
				var serializer = new XmlSerializer(GetType(), new[] { typeof(List<string>) });
				using (StreamWriter stream = new StreamWriter(Path))
				{
					serializer.Serialize(stream, this);
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "An error occurred while trying to save the Profile '{0}'", Path);
				throw new Exception(string.Format("An error occurred while trying to remove the file '{0}'", Path));
			}
		}

		private string GenerateUserPathFromProfileName()
		{
			return System.IO.Path.Combine(AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value, _name + ProfileManager.ProfileFileExtension);
		}

		public string SerializeAsString()
		{
			// Only the custom UI is copied, so the name, path and version of this instance are not
			// written out.
			Profile tempProfile = new Profile();
			tempProfile.CofCustomUi = CofCustomUi;
			string profileString;
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Profile), new[] { typeof(List<string>) });
				using (StringWriter stringWriter = new StringWriter())
				{
					serializer.Serialize(stringWriter, tempProfile);
					profileString = stringWriter.ToString();
				}
				// Cutting at "<Profile " drops the XML declaration; this assumes the serializer
				// writes that start tag.
				profileString = profileString.Substring(profileString.IndexOf("<Profile "));
				if (!profileString.Contains(@"http://www.sap.com/cof/customui/profile"))
				{
					// add the profile namespace if the profile element is missing it
					profileString = profileString.Replace("<Profile ", "<Profile xmlns=\"http://www.sap.com/cof/customui/profile\" " );
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
				return null;
			}

			return profileString;
		}

		protected virtual void DeserializeAndUpdate()
		{
			Profile deserializedProfile;
			try
			{
				// Every file is read as a base Profile; only the UI tree and the label flag are
				// copied onto this instance.
				var deserializer = new XmlSerializer(typeof(Profile), new[] { typeof(List<string>) });
				using (StreamReader reader = new StreamReader(Path))
				{
					deserializedProfile = (Profile)deserializer.Deserialize(reader);
					CofCustomUi = deserializedProfile.CofCustomUi;
					NeedLabelUpdate = deserializedProfile.NeedLabelUpdate;
				}
			}
			catch (Exception ex)
			{
				TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, LocalisationGlobals.CofTexts.GetLogText("lbl.ProfileDeserializeError", "An error has occurred while trying to read the profile '{0}'.", Path));
				throw new Exception(
					LocalisationGlobals.CofTexts.GetLocalizedText(
						"lbl.ProfileDeserializeError", "An error has occurred while trying to read the profile '{0}'.", Path)
					+ Environment.NewLine
					+ Environment.NewLine
					+ ex.Message, ex);
			}

			// Control properties are refreshed before any upgrade, so the upgrade works on current
			// values.
			UpdateControlProperties(this);

			System.Version currentAssemblyVersion;
			// Parsing a constant version string; the null check below only guards a failed parse.
			System.Version.TryParse("2.8.1800.0560", out currentAssemblyVersion);

			if (currentAssemblyVersion != null)
			{
				System.Version profileAssemblyVersion;
				// Only the text before the first space is parsed, so "2.8.1800.0560 beta" compares
				// as 2.8.1800.0560.
				System.Version.TryParse(deserializedProfile.Version.Split(' ')[0], out profileAssemblyVersion);

				System.Version createdOnVersion;
				System.Version.TryParse(deserializedProfile.CreatedOnVersion?.Split(' ')[0], out createdOnVersion);

				// Any difference, older or newer, triggers the upgrade; an unparseable version
				// skips it.
				if (profileAssemblyVersion != null && profileAssemblyVersion.CompareTo(currentAssemblyVersion) != 0)
				{
					// The profile was written by another version:
					//	- The structure is aligned with the standard profile.
					//	- The labels may need to be updated.
					//  - Migrate from 2.[0..6] to 2.[7..9] :
					//    In 2.[0..6] the design tab was visible by default. It has been removed in 2.7.

					UpgradeProfile();
					
					if (ProfileManager.AppliedProfile == null)
					{
						// The Appbuilder does not use profiles,
						// so we consider that the Profile for COF has just been installed, from standard.
						UpdateControlInfos(false);
						NeedLabelUpdate = true;
					}
					else
					{
						UpdateControlInfos(true);
						NeedLabelUpdate = false;
					}

					// A missing creation version is treated as 2.0 to 2.6, so old profiles get the
					// design tab hidden.
					if (createdOnVersion == null || (createdOnVersion.Major.Equals(2) && createdOnVersion.Minor <= 6))
					{
						DeactivateDesignTab();
						// Recording the version stops the design tab being hidden again on later
						// loads.
						CreatedOnVersion = profileAssemblyVersion.ToString();
					}

					if (_isEditableProfile)
					{
						//for instance after an upgrade : save the profile to avoid to reperform the same changes again
						InternalSave();
					}
					// The label handling below is skipped because the branch above has already set
					// the labels.
					return;
				}

				if (createdOnVersion == null || (createdOnVersion.Major.Equals(2) && createdOnVersion.Minor <= 6))
				{
					DeactivateDesignTab();
				}
			}

			if (NeedLabelUpdate)
			{
				UpdateControlInfos(true);
				NeedLabelUpdate = false;
				if (_isEditableProfile)
				{
					InternalSave();
				}
			}
		}

		private void DeactivateDesignTab()
		{
			// If CofTabs holds a tab with a null Id, this lookup throws.
			Tab designTab = CofCustomUi.CofTabs.Find(x => x.Id.Equals("dramevel.ip.bi.analysis.design.menu"));
			if (designTab != null)
			{
				designTab.IsVisible = false;
			}
		}

		protected static void UpdateControlProperties(Profile profile)
		{
			CofArtefactManager.ForEachArtefact(artefact =>
			{
				foreach (var controls in
					profile.CofCustomUi.GetArtefactControls(artefact)
					)
				{
					controls.UpdateProperties();
				}
			});
		}

		/// <summary>
		/// Updates the control infos inside "_cofCustomUi" with the information from the standard profile.
		/// </summary>
		/// <param name="updateLabels"> only update the labels if true.</param>
		private void UpdateControlInfos(bool updateLabels)
		{
			FillProfileControls();

			// The indexer expects every artefact to be in _profileControls, which
			// FillProfileControls ensures when it builds the map.
			CofArtefactManager.ForEachArtefact(artefact => UpdateControlInfosForArtefact(updateLabels, _profileControls[artefact], ProfileManager.GetStandardProfileControls(artefact)));
		}

		private void UpdateControlInfosForArtefact(bool updateLabels, OrderedDictionary<string, UpgradedContol> controlsFromProfile,
			OrderedDictionary<string, UpgradedContol> controlsFromStandardProfile)
		{
			foreach (var profileControl in controlsFromProfile)
			{
				UpgradedContol standardControl;
				// Only controls that also exist in the standard profile are touched; custom and
				// removed controls keep their values.
				if (controlsFromStandardProfile.TryGetValue(profileControl.Key, out standardControl) && standardControl != null)
				{
					if (profileControl.Value?.Element != null)
					{
						if (updateLabels)
						{
							profileControl.Value.Element.Label = standardControl.Element.Label;
						}

						profileControl.Value.Element.IsConfigurableControl = standardControl.Element.IsConfigurableControl;
						profileControl.Value.Element.GroupedControlInfo = standardControl.Element.GroupedControlInfo;
					}
				}
			}
		}

		private void UpgradeProfile()
		{
			FillProfileControls();
			CofArtefactManager.ForEachArtefact(
				artefact =>
				{
					OrderedDictionary<string, UpgradedContol> standardControls = ProfileManager.GetStandardProfileControls(artefact);
					OrderedDictionary<string, UpgradedContol> profileControls = _profileControls[artefact];

					// Removal runs before adding, so a control whose id has left the standard set
					// is never used as an anchor for an insert.
					RemoveOldControls(profileControls, standardControls);
					AddNewControls(profileControls, standardControls);
					// This runs after the add step so that controls added from the standard
					// profile are available as move targets.
					FixMigrationResult(artefact, profileControls, standardControls);
				});

			// The version is set here so a later save writes the upgraded version.
			_version = "2.8.1800.0560";
		}

		private void FixMigrationResult(CofArtefact artefact, OrderedDictionary<string, UpgradedContol> profileControls, OrderedDictionary<string, UpgradedContol> standardControls)
		{
			Dictionary<string, List<string>> allChildrenToMove = new Dictionary<string, List<string>>();
			foreach (var element in _cofCustomUi.GetArtefactControls(artefact))
			{
				CheckCofElementChildren(element, standardControls, allChildrenToMove);
			}

			// Moves are gathered first and applied afterwards, so no child collection is changed
			// while the tree is walked.
			if (allChildrenToMove.Count > 0)
			{
				foreach (var kvpChildrenToMove in allChildrenToMove)
				{
					if (profileControls.TryGetValue(kvpChildrenToMove.Key, out var elementToModify))
					{
						foreach (string childToMove in kvpChildrenToMove.Value)
						{
							if (profileControls.TryGetValue(childToMove, out var controlToMove))
							{
								var parent = controlToMove.ParentElement;
								// A child is only re-added when its removal succeeded, so it is
								// never linked under two parents.
								if (parent != null && parent.RemoveChild(controlToMove.Element))
								{
									elementToModify.Element.AddChild(controlToMove.Element);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Iterates over all descendants of a profile element and determines whether a descendant has to be relocated to another element.
		/// <para>This method is typically used in migration scenarios to <i>fix</i> the structure of controls.</para>
		/// </summary>
		private void CheckCofElementChildren(ICofElement cofElement, OrderedDictionary<string, UpgradedContol> standardControls, Dictionary<string, List<string>> allChildrenToMove)
		{
			if (!cofElement.HasChildren)
			{
				return;
			}

			foreach (ICofElement child in cofElement.Controls)
			{
				// Children are checked depth first, so grandchildren are registered before their
				// parent is judged.
				CheckCofElementChildren(child, standardControls, allChildrenToMove);
				// Custom controls are never relocated, even when their parent's type cannot hold
				// them.
				if (!cofElement.CanContain(child.Type) && !child.IsCustomControl)
				{
					// we have found an element that does not fit to its parent element
					if (standardControls.TryGetValue(child.Id, out var sameChildFromStandardProfile))
					{
						var sameParentInStandard = sameChildFromStandardProfile.ParentElement;
						// check whether this element still exists in the standard structure:
						var alreadyExists = sameParentInStandard.Controls.ToList().FindIndex(c => c.Id == sameChildFromStandardProfile.Element.Id);
						if (alreadyExists >= 0)
						{
							if (!allChildrenToMove.TryGetValue(sameParentInStandard.Id, out var idsOfChild))
							{
								idsOfChild = new List<string>();
								allChildrenToMove[sameParentInStandard.Id] = idsOfChild;
							}
							idsOfChild.Add(child.Id);
						}
					}
				}
			}
		}

		/// <summary>
		/// Helper function to fill the profileControls dictionary.
		/// Should only be used when upgrading a profile.
		/// </summary>
		private void FillProfileControls()
		{
			// The map is built once per load; Unload resets it, and a stale map would point to
			// detached elements.
			if (_profileControls != null)
			{
				return;
			}

			_profileControls = new Dictionary<CofArtefact, OrderedDictionary<string, UpgradedContol>>();
			CofArtefactManager.ForEachArtefact(artefact =>
			{
				OrderedDictionary<string, UpgradedContol> dict = new OrderedDictionary<string, UpgradedContol>();
				FillProfileDictionaryForUpgrade(dict, _cofCustomUi.GetArtefactControls(artefact), null);
				_profileControls[artefact] = dict;
			});
		}

		/// <summary>
		/// Adds all new controls to the loaded profile.
		///
		/// Explanation:
		/// It compares the loaded profile structure with the standard profile structure.
		/// Each control, which was not found in the loaded profile, is cloned and inserted into the loaded profile.
		/// </summary>
		private void AddNewControls(OrderedDictionary<string, UpgradedContol> controlsFromProfile, OrderedDictionary<string, UpgradedContol> controlsFromStandardProfile)
		{
			foreach (KeyValuePair<string, UpgradedContol> controlFromStandardProfile in controlsFromStandardProfile)
			{
				UpgradedContol controlFromProfile;
				if (!controlsFromProfile.TryGetValue(controlFromStandardProfile.Key, out controlFromProfile))
				{
					// The current standard profile item is not available in the loaded profile.
					// That's a new control, we have to add it to the profile structure.

					// Clone the current item, so that we do not modify the standard profile.
					ICofElement newControlToInsert = controlFromStandardProfile.Value.Element.CloneWithoutChildren();
					UpgradedContol newControlUpgrade = null;

					// Add the new control under its parent.
					if (controlFromStandardProfile.Value.ParentElement != null)
					{
						UpgradedContol parentFromProfile;
						// Add the new item to its parent.
						if (controlsFromProfile.TryGetValue(controlFromStandardProfile.Value.ParentElement.Id, out parentFromProfile))
						{
							// A null entry means an earlier insert found no parent, so this child
							// is skipped as well.
							if (parentFromProfile == null)
							{
								continue;
							}

							ICofElement parent = parentFromProfile.Element;

							parent.AddChild(newControlToInsert, controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId);
							newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, parent);
						}
					}
					else if (controlFromStandardProfile.Value.Element is CofBackstageTab)
					{
						newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, null);
						CofCustomUi.CofBackstageTabs.Add(newControlToInsert as CofBackstageTab);
					}
					else if (controlFromStandardProfile.Value.Element is CofTab)
					{
						newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, null);
						CofCustomUi.CofTabs.Add(newControlToInsert as Tab);
					}
					else if (controlFromStandardProfile.Value.Element is CustomTab)
					{
						newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, null);
						CofCustomUi.CofTabs.Add(newControlToInsert as Tab);
					}
					else if (controlFromStandardProfile.Value.Element is CofPluginContextMenu)
					{
						newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, null);
						CofCustomUi.CofContextMenus.Add(newControlToInsert as CofPluginContextMenu);
					}
					else if (controlFromStandardProfile.Value.Element is CofSidePanel)
					{
						newControlUpgrade = new UpgradedContol(controlFromStandardProfile.Value.InsertControlAfterControlId, controlFromStandardProfile.Value.InsertControlBeforeControlId, newControlToInsert, null);
						CofCustomUi.CofSidePanels.Add(newControlToInsert as CofSidePanel);
					}

					// A control with no profile parent and no top-level type is still recorded
					// with a null value, so later children skip it.
					controlsFromProfile[controlFromStandardProfile.Key] = newControlUpgrade;
				}
				else if (controlFromProfile.Element.Type != controlFromStandardProfile.Value.Element.Type)
				{
					CofElementBase standardElement = controlFromStandardProfile.Value.Element as CofElementBase;
					if (standardElement != null)
					{
						CofElementBase profileElement = controlFromProfile.Element as CofElementBase;
						if (profileElement != null)
						{
							// This is true for container types, which then receive properties only
							// and not the standard children.
							bool canJustHaveProperties = profileElement.Type.CanHaveChildren();

							standardElement.CloneProperties(profileElement);
							if (standardElement.Controls != null && !canJustHaveProperties)
							{
								foreach (ICofElement plugin in standardElement.Controls)
								{
									if(profileElement.Controls == null || profileElement.Controls.All(c => c.Id != plugin.Id))
										profileElement.AddChild(plugin);
								}
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// Removes all 'old' controls from the structure.
		/// </summary>
		/// <param name="controlsFromProfile">The structure from the loaded profile.</param>
		/// <param name="controlsFromStandardProfile">The standard profile structure.</param>
		private void RemoveOldControls(OrderedDictionary<string, UpgradedContol> controlsFromProfile, OrderedDictionary<string, UpgradedContol> controlsFromStandardProfile)
		{
			// The loop runs backwards because entries are removed during iteration.
			for (int i = controlsFromProfile.Count - 1; i >= 0; i--)
			{
				KeyValuePair<string, UpgradedContol> id = controlsFromProfile.ElementAt(i);
				if (!id.Value.Element.IsCustomControl && !controlsFromStandardProfile.ContainsKey(id.Key))
				{
					// Remove the element from its parent.
					ICofElement parent = id.Value.ParentElement;
					// Top-level controls have no parent and are never removed here.
					if (parent != null)
					{
						parent.RemoveChild(id.Value.Element);
						controlsFromProfile.Remove(id.Key);
					}
				}
			}
		}

		/// <summary>
		/// This method fills the dictionary needed for getting a list of new controls.
		/// </summary>
		public static void FillProfileDictionaryForUpgrade(OrderedDictionary<string, UpgradedContol> profileControls,
			ReadOnlyCollection<ICofElement> controls, ICofElement parentElement)
		{
			if (controls == null)
			{
				return;
			}

			for (int i = 0; i < controls.Count; i++)
			{
				ICofElement control = controls[i];
				// Get next / previous elements. We need theese, so that new controls can be inserted on the right position.
				// We need to insert a new control at the correct position because the order of the controls can be important to show the COF UI correctly.
				string afterId = string.Empty;
				// The first child has an empty afterId and the last an empty beforeId; for
				// children [A, B, C], B gets after A and before C.
				if (i - 1 >= 0)
				{
					afterId = controls[i - 1].Id;
				}

				string beforeId = string.Empty;
				if (i + 1 < controls.Count)
				{
					beforeId = controls[i + 1].Id;
				}

				UpgradedContol upgradedControl = new UpgradedContol(afterId, beforeId, control, parentElement);
				// A duplicate id overwrites the earlier entry, so the last occurrence in tree
				// order wins.
				profileControls[control.Id] = upgradedControl;

				if (control.HasChildren)
				{
					FillProfileDictionaryForUpgrade(profileControls, control.Controls, control);
				}
			}
		}

		public static Profile GetInitialProfile(Profile profile)
		{
			profile.CofCustomUi = new CofCustomUi();
			profile.CofCustomUi.InitializeArtefacts();

			return profile;
		}

		/// <summary>
		/// This method check the profile name.
		/// </summary>
		/// <param name="newName">Name aimed.</param>
		/// <param name="throwException">true if an exception needs to be thrown when name is not valid.</param>
		public bool CheckProfileNameBeforeSave(string newName, bool throwException, IEnumerable<Profile> profiles)
		{
			var otherProfiles = profiles.Where(p => !(p is EmbeddedProfile));
			string errorTextTmp;
			if (!IsValidName(newName, otherProfiles, out errorTextTmp))
			{
				if (throwException)
				{
					throw new ArgumentException(errorTextTmp);
				}

				MessageBox.Show(errorTextTmp, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SaveProfile", "Save profile"),
					 MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
			return true;
		}

		internal bool IsValidName(string newName, IEnumerable<Profile> otherProfiles, out string errorText)
		{
			if (string.IsNullOrWhiteSpace(newName))
			{
				// profile name is not valid.
				errorText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProfileNameNotValid", "The profile name is not valid.");
				return false;
			}

			// check for possible invalid file name characters
			char[] invalidCharsTmp = System.IO.Path.GetInvalidFileNameChars();
			foreach (char invalidChar in invalidCharsTmp)
				if (newName.ToLower().Contains(invalidChar.ToString()))
				{
					// profile contains invalid file name characters
					errorText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProfileInvalidCharacter",
						"The profile name is not valid.{0}A profile name can't contain any of the following characters:{0}\\ / : * ? \" < > |",
						Environment.NewLine);
					return false;
				}

			// check for too much characters
			if (AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value.Length +
				 @"\".Length +
				 newName.Length +
				 ProfileManager.ProfileFileExtension.Length >= 260)
			{
				// profile name with complete path is too long
				errorText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProfileTooMuchCharacters", "The specified profile name is too long.{0}" +
					"The fully qualified profile name must be less than {1} characters.", Environment.NewLine,
					260 - (AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value.Length +
								  @"\".Length +
								  ProfileManager.ProfileFileExtension.Length));
				return false;
			}

			// Names are compared case-insensitively because file names on Windows are
			// case-insensitive.
			if (otherProfiles.Any(p => (p != this && string.Compare(p._name, newName, StringComparison.InvariantCultureIgnoreCase) == 0)))
			{
				// profile name is already in use
				errorText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProfileNameAlreadyExist", "A profile with this name already exists.");
				return false;
			}
			errorText = string.Empty;
			return true;
		}

		#endregion Methods
	}

	public class StandardProfile : Profile
	{
		/// <summary>
		/// The name is localised once per process; changing the language afterwards does not change
		/// it.
		/// </summary>
		private static readonly string StandardProfileName =
			LocalisationGlobals.CofTexts.GetLocalizedText("lbl.StandardProfile", "Standard Profile (read-only)");

		public StandardProfile()
		{
			_name = StandardProfileName;
		}

		/// <summary>
		/// This returns the stored name, which may differ from Name, because the setter writes the
		/// field while Name stays fixed.
		/// </summary>
		public string NewNameForSaveAs
		{
			get { return _name; }
		}

		public override string Name
		{
			get { return StandardProfileName; }
			set { _name = value; }
		}

		public override bool IsEditableProfile
		{
			get { return false; }
		}

		public override bool CanModifyProfileDefinition
		{
			get { return false; }
		}

		public override bool IsDefaultProfile
		{
			get { return false; }
		}

		public override string Path
		{
			// The fixed path has no directory in the user profile folder, so the standard profile
			// is never treated as a user file.
			get { return "Standard"; }
		}
	}
}
