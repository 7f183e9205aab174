/*
 * Describes one document on a backend system: its id, name, owner, change data, server
 * permissions, the ISystemInfo it belongs to and, optionally, its raw bytes. Equality rests on the
 * runtime type, id, browsing type and system info, while the hash uses the id alone. A local file
 * name is derived from the display name, which is the id unless a subclass overrides
 * GetDisplayName. Invalid characters and square brackets are stripped from it and, by default, a
 * time suffix is added; the result is computed once and cached. CacheId gives a different
 * file-safe form in which invalid characters become underscores.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// This class contains all the information of a document.
    /// </summary>
    [Serializable()]
    public class CoDocumentInfo : ICoObjectServiceInfo, ISystemInfoHolder
    {
        #region Members
        protected string _id;
        protected string _name = string.Empty;
        protected string _description;
        protected ISystemInfo _systemInfo;
        /// <summary>
        /// Not kept by binary serialization, so a deserialized copy has a null browsing type and
        /// then compares unequal to an original that had one.
        /// </summary>
        [NonSerialized]
        protected string _browsingType;

        /// <summary>
        /// Excluded from both binary and XML serialization, so the raw bytes never travel with a
        /// serialized copy.
        /// </summary>
        [NonSerialized]
        protected byte[] _document;
        protected string _extension = string.Empty;
        string _owner;

        protected string _lastChangedBy;
        protected Nullable<DateTime> _lastChangedAt;

        protected string _localFileName;
        protected DateTime _createdAt;
        protected string _createdBy;

        /// <summary>
        /// Defaults to true, so unless a caller passes false, the local file name gets a time
        /// suffix.
        /// </summary>
        bool _createUniqueFilename = true;

        private String _docVersion;

        private bool _isCachingAllowedByServer;
        private bool _isChangingAllowedOnServer;

        #endregion

        #region Constructor

        /// <summary>
        /// Only id, the unique-filename choice and browsing type are set here; every other field
        /// keeps its default until assigned through a property.
        /// </summary>
        public CoDocumentInfo(string id, bool createUniqueFilename = true, string browsingType = null)
        {
            this._id = id;
            _createUniqueFilename = createUniqueFilename;
            _browsingType = browsingType;
        }

        public CoDocumentInfo()
        { }
        #endregion

        #region Properties
        public string Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Computed on each read from the current Id. A null Id makes the helper throw, since it
        /// calls Replace on the string.
        /// </summary>
        public string CacheId
        {
            get
            {
                return GetCacheIdForDocumentId(this._id);
            }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        [XmlIgnore]
        public ISystemInfo SystemInfo
        {
            get { return this._systemInfo; }
            set { this._systemInfo = value; }
        }

        /// <summary>
        /// Always false, and the setter ignores its value, so a document is a leaf for any caller
        /// of this interface.
        /// </summary>
        public bool HasChildren
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Can be passed-through from the backend system and is the flag which 
        /// indicates how the information was crawled from the system.  Is required 
        /// for the 'delete' capability of BW reports. 
        /// Note: This will be persisted in terms of the OutputParams on ObjectBrowserResults
        /// during back and forth (Tab History). Please refer the comments in CoBwObjectService
        /// class also.
        /// </summary>
        public string BrowsingType
        {
            get { return _browsingType; }
            set { _browsingType = value; }
        }

        public String DocVersion
        {
            get { return _docVersion; }
            set { _docVersion = value; }
        }

        [XmlIgnore]
        public byte[] Document
        {
            get { return this._document; }
            set { this._document = value; }
        }

        public string Extension
        {
            get { return this._extension; }
            set { this._extension = value; }
        }

        public String Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public string LastChangedBy
        {
            get { return this._lastChangedBy; }
            set { this._lastChangedBy = value; }
        }

        public Nullable<DateTime> LastChangedAt
        {
            get { return this._lastChangedAt; }
            set { this._lastChangedAt = value; }
        }

        /// <summary>
        /// No setter; the backing fields are protected, so only derived types can assign them.
        /// </summary>
        public DateTime CreatedAt
        {
            get { return this._createdAt; }
        }

        public string CreatedBy
        {
            get { return this._createdBy; }
        }

        /// <summary>
        /// Built on first read and then cached, so the time suffix from that first read stays
        /// fixed. An empty result is not cached and is rebuilt on the next read.
        /// </summary>
        public string LocalFileName
        {
            get
            {
                if (string.IsNullOrEmpty(this._localFileName))
                {
                    this._localFileName = CreateValidFileName();
                }
                return this._localFileName;
            }
        }

        public string LocalFileNameWithExtension
        {
            get
            {
                string localFileNameWithExtension = this.LocalFileName;
                if (!string.IsNullOrEmpty(this._extension))
                {
                    // Adds a dot only when one is missing. Extension "xlsx" or ".xlsx" with local
                    // name "Report (14-05-09)" both give "Report (14-05-09).xlsx".
                    string extensionString = (this._extension.StartsWith(".")) ? this._extension : "." + this._extension;
                    localFileNameWithExtension = this.LocalFileName + extensionString;
                }
                return localFileNameWithExtension;
            }
        }

        public bool IsCachingAllowedByServer
        {
            get { return _isCachingAllowedByServer; }
            set { _isCachingAllowedByServer = value; }
        }

        public bool IsChangingAllowedOnServer
        {
            get { return _isChangingAllowedOnServer; }
            set { _isChangingAllowedOnServer = value; }
        }

        #endregion

        #region Methods

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Requires the exact same runtime type, so a base instance never equals a subclass
            // instance with the same data.
            if (this.GetType() != obj.GetType())
                return false;

            CoDocumentInfo tmp = (CoDocumentInfo)obj;

            // Null ids match only each other; non-null ids are compared with ordinal,
            // case-sensitive string equality.
            if (this._id == null)
            {
                if (tmp._id != null)
                    return false;
            }
            else if (!this.Id.Equals(tmp.Id))
            {
                return false;
            }

            if (this._browsingType == null)
            {
                if (tmp._browsingType != null)
                    return false;
            }
            else if (!this._browsingType.Equals(tmp._browsingType))
            {
                return false;
            }

            // Delegates to the system info's own Equals, so what counts as the same system is
            // decided by the ISystemInfo implementation.
            if (this._systemInfo == null)
            {
                if (tmp._systemInfo != null)
                    return false;
            }
            else if (!this._systemInfo.Equals(tmp._systemInfo))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// a hash code for this instance that is suitable 
        /// </summary>
        /// <returns>	
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses only the id, which Equals also requires to match, so equal instances always
            // share a hash; a null id hashes to 0.
            if (this._id != null)
            {
                return this._id.GetHashCode();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces each invalid file-name character with '_' instead of removing it, so "a/b"
        /// becomes "a_b" and the length is kept.
        /// </summary>
        public static string GetCacheIdForDocumentId(string docId)
        {
            string tmpId = docId;
            char[] invalidChars = Path.GetInvalidFileNameChars();

            foreach (char c in invalidChars)
            {
                tmpId = tmpId.Replace(c, '_');
            }

            return tmpId;
        }

        /// <summary>
        /// Creates a valid filename from the DisplayName to be used for the local temporary directory.
        /// </summary>
        /// <returns>The name of the file.</returns>
        protected virtual string CreateValidFileName()
        {
            // Order: take the display name, strip invalid characters and brackets, then add the
            // time suffix if enabled. Stripping first keeps the suffix's parentheses and dashes
            // intact.
            string newNameForLocalDir = GetDisplayName();

            // Clean name.
            newNameForLocalDir = this.RemoveInvalidCharacters(newNameForLocalDir);

            if (_createUniqueFilename)
            {
                newNameForLocalDir = AppendTime(newNameForLocalDir);
            }

            return newNameForLocalDir;
        }

        private string RemoveInvalidCharacters(string name)
        {
            StringBuilder sb = new StringBuilder(name);
            Char[] invalidFileCharacters = Path.GetInvalidFileNameChars();

            foreach (Char c in invalidFileCharacters)
            {
                sb.Replace(c.ToString(), "");
            }

            // Square brackets are removed as well, even though they are not in the platform's
            // invalid set.
            Char[] fileNameOnlyInvalidChars = new[] { '[', ']' };

            foreach (Char c in fileNameOnlyInvalidChars)
            {
                sb.Replace(c.ToString(), "");
            }

            return sb.ToString();
        }

        private string AppendTime(string name)
        {
            // Uses the local time with dashes rather than colons, so a name "Report" created at
            // 14:05:09 becomes "Report (14-05-09)".
            return string.Format("{0} ({1:HH-mm-ss})", name, DateTime.Now);
        }

        /// <summary>
        /// Unlike LocalFileNameWithExtension, this uses the display name without stripping
        /// characters or adding a time suffix.
        /// </summary>
        public string Header
        {
            get
            {
                string dot = ".";
                if (this.Extension.StartsWith(dot))
                {
                    dot = "";
                }
                return GetDisplayName() + dot + Extension;
            }
        }

        /// <summary>
        /// Supplies the text for both CreateValidFileName and Header; overriding it changes the
        /// cached local file name and the header together.
        /// </summary>
        protected virtual string GetDisplayName()
        {
            return this._id;
        }

        #endregion
    }
}
