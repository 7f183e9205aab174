namespace dramevel.ip.bi.bics.poly.boc.sac.impl.version {
    using IVersion = dramevel.ip.bi.bics.poly.boc.sac.api.IVersion;
    using SacCategory = dramevel.ip.bi.bics.poly.boc.sac.api.SacCategory;
    using VersionCapabilities = dramevel.ip.bi.bics.poly.boc.sac.api.VersionCapabilities;
    using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
    using ModelCategory = dramevel.ip.bi.bics.poly.boc.sac.impl.types.ModelCategory;
    using Set = java.util.Set;
    using HashSet = java.util.HashSet;
    using System;

    /// <summary>
    /// An implementation of an SAC version.
    /// </summary>
    public class Version : java.lang.Object, IVersion {
        /// <summary>
        /// Builds a version from its service JSON. Only owner and sourceVersionId are checked for
        /// null and become null when absent; every other field is read directly.
        /// </summary>
        public static IVersion newInstance(IJsonObject versionJson) {
            string id = versionJson.getString("id");
            bool isPublic = versionJson.getBoolean("isPublic");
            bool isInPublicEditMode = versionJson.getBoolean("isInPublicEditMode");
            bool isShared = versionJson.getBoolean("isShared");
            string owner = !versionJson.isNull("owner") ? versionJson.getString("owner") : null;
            // The category string is turned into a SacCategory through ModelCategory.from.
            SacCategory category = ModelCategory.from(versionJson.getString("category"));
            string description = versionJson.getString("description");
            string sourceVersionId = !versionJson.isNull("sourceVersionId") ? versionJson.getString("sourceVersionId") : null;
            // Permitted operations come from the nested "operations" object and are turned into a
            // set of capability flags.
            Set capabilities = newCapabilites(versionJson.getJSONObject("operations"));

            return new Version(id, isPublic, isInPublicEditMode, isShared, owner, category, description, sourceVersionId, capabilities);
        }

        /// <summary>
        /// Adds a capability only when its operation entry reports isSupported as true; entries
        /// under other keys are ignored.
        /// </summary>
        private static Set newCapabilites(IJsonObject capabilities) {
            // The operation count is only a sizing hint; the set can end up smaller, for example 9
            // entries with 3 supported give 3 capabilities.
            var result = new HashSet(capabilities.length());

            if (isSupported(capabilities, "copying")) {
                result.add(VersionCapabilities.COPYING);
            }
            if (isSupported(capabilities, "planning")) {
                result.add(VersionCapabilities.PLANNING);
            }
            if (isSupported(capabilities, "undoingRedoing")) {
                result.add(VersionCapabilities.UNDO_REDO);
            }
            if (isSupported(capabilities, "publishingFrom")) {
                result.add(VersionCapabilities.PUBLISH_FROM);
            }
            if (isSupported(capabilities, "publishingTo")) {
                result.add(VersionCapabilities.PUBLISH_TO);
            }
            if (isSupported(capabilities, "sharing")) {
                result.add(VersionCapabilities.SHARING);
            }
            if (isSupported(capabilities, "deleting")) {
                result.add(VersionCapabilities.DELETING);
            }
            if (isSupported(capabilities, "startingPublicEdit")) {
                result.add(VersionCapabilities.STARTING_PUBLIC_EDIT);
            }
            if (isSupported(capabilities, "savingPublicEdit")) {
                result.add(VersionCapabilities.SAVING_PUBLIC_EDIT);
            }
            return result;
        }

        /// <summary>
        /// Reads the isSupported flag of the named operation; each of the nine keys checked above
        /// is looked up with no null check.
        /// </summary>
        private static bool isSupported(IJsonObject capabilities, string key) {
            return capabilities.getJSONObject(key).getBoolean("isSupported");
        }

        private string id;
        private bool isPublic_Field, isInPublicEditMode_Field, isShared_Field;
        private string owner;
        private SacCategory category;
        private string description;
        private string sourceVersionId;
        private Set capabilities;

        /// <summary>
        /// Stores the values as given, so the capabilities set is held by reference rather than
        /// copied.
        /// </summary>
        public Version(string id, bool isPublic, bool isInPublicEditMode, bool isShared, string owner, SacCategory category, string description, string sourceVersionId, Set capabilities) {
            this.id = id;
            this.isPublic_Field = isPublic;
            this.isInPublicEditMode_Field = isInPublicEditMode;
            this.isShared_Field = isShared;
            this.owner = owner;
            this.category = category;
            this.description = description;
            this.sourceVersionId = sourceVersionId;
            this.capabilities = capabilities;
        }

        /// <summary>
        /// Returns the id of this version.
        /// </summary>
        public virtual string getId() {
            return id;
        }

        /// <summary>
        /// Returns <c>true</c> if this version is public, else <c>false</c>.
        /// </summary>
        /// <returns> <c>true</c> when public, <c>false</c> when private </returns>
        public virtual bool isPublic() {
            return isPublic_Field;
        }

        /// <summary>
        /// Returns <c>true</c> if this version is currently used in public edit mode.
        /// </summary>
        public virtual bool isInPublicEditMode() {
            return isInPublicEditMode_Field;
        }

        /// <summary>
        /// Returns <c>true</c> if this version is currently used in shared mode.
        /// </summary>
        public virtual bool isShared() {
            return isShared_Field;
        }

        /// <summary>
        /// Returns the user id of the owner of the version.
        /// </summary>
        public virtual string getOwner() {
            return owner;
        }

        /// <summary>
        /// If a planning model is defined - this method will return a valid category
        /// and <c>null</c> otherwise.
        /// </summary>
        public virtual SacCategory getCategory() {
            return category;
        }

        /// <summary>
        /// Returns the description read from the "description" field.
        /// </summary>
        public virtual string getDescription() {
            return description;
        }

        /// <summary>
        /// In case of PrA the version might be created from another, this one will be
        /// returned by this method.
        /// </summary>
        public virtual string getSourceVersionId() {
            return sourceVersionId;
        }

        /// <summary>
        /// Returns the capabilities of the version as determined by capabilities of its
        /// underlying model and its current state.
        /// </summary>
        public virtual Set getCapabilities() {
            // Returns the stored set itself, so changes made by a caller show in this version.
            return capabilities;
        }
    }
}
