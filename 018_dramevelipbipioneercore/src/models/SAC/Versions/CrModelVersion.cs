/*
 * Models one version of a SAC model as read from JSON, plus a wrapper holding a list of versions.
 * Operations maps operation names to support flags and feeds the Can* properties. StatusImage
 * picks an icon name from the public-edit, shared and grantee state, and PropertyChanged tells
 * bindings to re-read it when IsInPublicEditMode or SharingGrantees changes. Copy and Delete hand
 * the version to the active application's versions manager, and the undo-state methods move
 * through UndoStates relative to the entry marked current.
 */
using dramevel.ip.bi.pioneer.core.Annotations;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Json;
using dramevel.ip.bi.pioneer.core.main;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using JetBrains.Annotations;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions
{
    [DebuggerDisplay("Id: {Id}, Description: {Description}, Category: {Category}, IsPublic: {IsPublic}, SourceVersionId: {SourceVersionId}")]
    public class CrModelVersion : INotifyPropertyChanged
    {
        private List<SharingGrantee> _sharingGrantees;
        private bool _isInPublicEditMode;

        /// <summary>
        /// These are the keys the Can* properties look up in Operations; a key with no entry counts
        /// as unsupported.
        /// </summary>
        private const string COPYING = "copying";
        private const string PLANNING = "planning";
        private const string UNDO_REDO = "undoingRedoing";
        private const string PUBLISH_FROM = "publishingFrom";
        private const string PUBLISH_TO = "publishingTo";
        private const string SHARING = "sharing";
        private const string DELETING = "deleting";
        private const string START_PUBLIC_EDIT = "startingPublicEdit";
        private const string SAVE_PUBLIC_EDIT = "savingPublicEdit";

        public CrModelVersion(string id, bool isPublic, bool isInPublicEditMode, CrModelCategories category, string description, string sourceVersionId, string owner)
            :this()
        {            
            Id = id;
            IsPublic = isPublic;
            IsInPublicEditMode = isInPublicEditMode;
            Category = category;
            Description = description;
            SourceVersionId = sourceVersionId;
            Owner = owner;

        }

        private CrModelVersion()
        {
            // Keys are compared ignoring case, so the lowercase constants also match keys in any
            // other casing, as long as this dictionary is not replaced through the setter.
            Operations = new SortedDictionary<string, CrModelOperation>(StringComparer.OrdinalIgnoreCase);
        }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("isPublic")]
        public bool IsPublic { get; set; }

        [JsonProperty("isInPublicEditMode")]
        public bool IsInPublicEditMode
        {
            get => _isInPublicEditMode;
            set
            {
                // Setting the same value raises nothing; a real change raises the notice for
                // StatusImage, not for IsInPublicEditMode itself.
                if (_isInPublicEditMode == value)
                {
                    return;
                }

                _isInPublicEditMode = value;
                OnPropertyChanged(nameof(StatusImage));
            }
        }

        [JsonProperty("isShared")]
        public bool IsShared { get; set; }

        [JsonProperty("owner")]
        public string Owner { get; set; }

        [JsonProperty("category")]
        public CrModelCategories Category { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("sourceVersionId")]
        public string SourceVersionId { get; set; }

        [JsonProperty("creationTime")]
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// Checks in priority order: a public version in edit mode, then IsShared, then a non-empty
        /// SharingGrantees list, else null. Example: IsPublic, IsInPublicEditMode and IsShared all
        /// true give General_Edit_PNG. Setting IsPublic or IsShared raises no notice of its own.
        /// </summary>
        public string StatusImage
        {
            get
            {
                if (IsPublic && IsInPublicEditMode)
                {
                    return "General_Edit_PNG";
                }

                if (IsShared)
                {
                    return "VERSIONSPANE_Shared_With_Me";
                }

                if (SharingGrantees != null && SharingGrantees.Count > 0)
                {
                    return "VERSIONSPANE_Shared_By_Me";
                }

                return null;
            }
        }

        [JsonConverter(typeof(CrModelOperationConverter))]
        [JsonProperty("operations")]
        public IDictionary<string, CrModelOperation> Operations { get; set; }

        [JsonProperty("undoStates")]
        public List<VersionUndoState> UndoStates { get; set; }

        [JsonProperty("sharingGrantees")]
        public List<SharingGrantee> SharingGrantees
        {
            get => _sharingGrantees;
            set
            {
                // The comparison is by reference, so assigning a different list with the same
                // grantees still raises the notice; a null list counts as no grantees in
                // StatusImage.
                if (_sharingGrantees == value)
                {
                    return;
                }

                _sharingGrantees = value;
                OnPropertyChanged(nameof(StatusImage));
            }
        }

        /// <summary>
        /// True once LastFullUpdateTime has been set to any value.
        /// </summary>
        public bool FullUpdateReceived
        {
            get
            {
                return LastFullUpdateTime.HasValue ? true : false ;
            }
        } 

        public DateTime? LastFullUpdateTime { get; set; }        

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Delegates to the versions manager of the current session's active application;
        /// targetCategory may be null.
        /// </summary>
        public void Copy(string targetName, CrModelCategories? targetCategory)
        {
            CrSession.Instance.ActiveApplication.SacVersionsManager.CopyVersion(this, targetName, targetCategory);
        }

        public void Delete()
        {
            CrSession.Instance.ActiveApplication.SacVersionsManager.DeleteVersion(this);
        }
       
        /// <summary>
        /// Each Can* flag is false when Operations has no entry for that operation, and otherwise
        /// takes the entry's IsSupported value.
        /// </summary>
        public bool CanGetCopied => Operations.ContainsKey(COPYING) && Operations[COPYING].IsSupported;

        public bool CanPlanning => Operations.ContainsKey(PLANNING) && Operations[PLANNING].IsSupported;

        public bool CanUndoRedo => Operations.ContainsKey(UNDO_REDO) && Operations[UNDO_REDO].IsSupported;

        public bool CanPublishFrom => Operations.ContainsKey(PUBLISH_FROM) && Operations[PUBLISH_FROM].IsSupported;

        public bool CanPublishTo => Operations.ContainsKey(PUBLISH_TO) && Operations[PUBLISH_TO].IsSupported;

        public bool CanGetShared => Operations.ContainsKey(SHARING) && Operations[SHARING].IsSupported;

        public bool CanGetDeleted => Operations.ContainsKey(DELETING) && Operations[DELETING].IsSupported;

        public bool CanStartPublicEdit => Operations.ContainsKey(START_PUBLIC_EDIT) && Operations[START_PUBLIC_EDIT].IsSupported;

        /// <summary>
        /// Follows the same rule as the other Can* flags, written out with a local variable.
        /// </summary>
        public bool CanSavePublicEdit
        {
            get
            {
                var canSave = false;
                if (Operations.ContainsKey(SAVE_PUBLIC_EDIT))
                {
                    canSave = Operations[SAVE_PUBLIC_EDIT].IsSupported;
                }

                return canSave;
            }           
        }

        public VersionUndoState GetCurrentVersionUndoState()
        {
            if ((UndoStates == null) || (UndoStates.Count == 0))
            {
                return null;
            }

            // First throws InvalidOperationException when the list is non-empty but no entry is
            // marked current.
            return UndoStates.First(undoState => undoState.IsCurrent);
        }

        /// <summary>
        /// Example: with three states and the current one at index 1, the previous state is at
        /// index 0 and the next at index 2. With the current state at index 0 there is no previous
        /// state, and at the last index there is no next one.
        /// </summary>
        public VersionUndoState GetPreviousUndoState()
        {
            if ((UndoStates == null)|| (UndoStates.Count==0))
            {
                return null;
            }

            var currentIndex = UndoStates.IndexOf(UndoStates.First(undoState => undoState.IsCurrent));
            if (currentIndex == 0)
            {
                return null;
            }

            return UndoStates[currentIndex-1];
        }

        public VersionUndoState GetNextUndoState()
        {
            if ((UndoStates == null) || (UndoStates.Count == 0))
            {
                return null;
            }

            var currentIndex = UndoStates.IndexOf(UndoStates.First(undoState => undoState.IsCurrent));
            if (currentIndex == UndoStates.Count-1)
            {
                return null;
            }

            return UndoStates[currentIndex+1];
        }
    }

    public class CrModelVersions
    {
        public CrModelVersions()
        {
            // Starts with an empty list so a newly created instance has a usable Versions list.
            Versions = new List<CrModelVersion>();
        }

        [JsonProperty("versions")]
        public List<CrModelVersion> Versions { get; private set; }
    }
}
