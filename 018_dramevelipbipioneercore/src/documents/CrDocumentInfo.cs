using System;
using System.Collections.Concurrent;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Configuration;
using Resource = dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Resource;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers;


namespace dramevel.ip.bi.pioneer.core.documents
{
    /// <summary>
    /// Object containing all the required information for a CrOfficeDocument interaction.
    /// </summary>
    [Serializable]
    public class CrDocumentInfo : CoDocumentInfo
    {
        //Used as a cache for document info objects we get from SAC REST API.
        //Since some of the services create two document info objects for the same doc (one will contain name and the other will not),
        //we need to create only one instance per document so caching is needed.
        private static readonly ConcurrentDictionary<string, CrDocumentInfo> DocInfoLookup =
            new ConcurrentDictionary<string, CrDocumentInfo>();
        
        /// <summary>
        /// Marks documents from the BI platform, which changes how the display name is built.
        /// </summary>
        private bool _isDocFromBip;
        
        [NonSerialized]
        private Resource _source;

        public string Guid
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Holds the SAC/BOE resource information (if relevant)
        /// </summary>
        public Resource Source
        {
            get { return _source; }
            private set { _source = value; }
        }
        
        /// <summary>
        /// Looks up a cached CrDocumentInfo object for the given id
        /// </summary>
        /// <param name="id">The id to be searched for</param>
        /// <param name="docInfo">The result</param>
        /// <returns>true if a document info exists in the lookup for the given id</returns>
        public static bool TryGet(string id, out CrDocumentInfo docInfo)
        {
            // A null id makes TryGetValue throw ArgumentNullException.
            return DocInfoLookup.TryGetValue(id, out docInfo) && docInfo != null;
        }

        /// <summary>
        /// Updates an internal lookup and returns a CrDocumentInfo object with the info fields defined by the parameter Resource 
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="systemInfo"></param>
        /// <param name="createUniqueFileName"></param>
        /// <returns></returns>
        public static CrDocumentInfo FromResource(Resource resource, ISystemInfo systemInfo, string currentUserId, bool createUniqueFileName = true)
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            // Reusing a cached instance keeps a single object per resource, as the cache comment
            // requires.
            if (!createUniqueFileName && TryGet(resource.ResourceId, out var docInfo))
            {
                return docInfo;
            }

            var name = resource.Name;
            // Precedence here is (not workbook and not Excel) or blank name, so a blank name is
            // rejected even for valid files.
            if (!resource.IsAnalysisWorkbook && !resource.IsValidExcelFile() || String.IsNullOrWhiteSpace(name))
            {
                throw new InvalidOperationException($"Invalid resource: {resource}");
            }

            var createdBy = !String.IsNullOrWhiteSpace(resource.CreatedByDisplayName)
                ? resource.CreatedByDisplayName
                : resource.CreatedBy;
            var lastModifiedBy = !String.IsNullOrWhiteSpace(resource.ModifiedByDisplayName)
                ? resource.ModifiedByDisplayName
                : resource.ModifiedBy;

            var documentInfo = new CrDocumentInfo(resource.ResourceId, name, resource.Description, string.Empty,
                                                          resource.ModifiedTime, lastModifiedBy, resource.CreatedTime,
                                                          createdBy, false, createUniqueFileName)
                                       {
                                           Owner = resource.OwnerId,
                                           IsCachingAllowedByServer = true,
                                           IsChangingAllowedOnServer = !resource.IsAnalysisWorkbook && resource.CanUpdate(currentUserId),
                                           Source = resource,
                                           SystemInfo = systemInfo,
                                       };

            // The latest instance overwrites any earlier entry for the same resource id.
            DocInfoLookup[resource.ResourceId] = documentInfo;
            
            return documentInfo;
        }

        public CrDocumentInfo(string guid, string name, string description, string extension,
                              DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy,
                              bool isDocFromBip, bool createUniqueFilename = true)
            : base(guid, createUniqueFilename)
        {
            // All file extensions have to start with '.'
            var ext = extension ?? "";
            // Both "xlsx" and ".xlsx" become ".xlsx", while whitespace-only input is kept
            // unchanged.
            if (!ext.StartsWith(".") && ext.Trim() != string.Empty) 
                ext = "." + ext;

            _name = name;
            _description = description;
            _extension = ext;
            _lastChangedAt = lastModifiedAt;
            _lastChangedBy = lastModifiedBy;
            _createdAt = createdAt;
            _createdBy = createdBy;
            _isDocFromBip = isDocFromBip;
            // Runs after the fields are set, since the file name derives from them.
            _localFileName = CreateValidFileName();
        }

        public CrDocumentInfo()
        {
        }
        
        public CrDocumentInfo(string guid, bool isDocFromBip, bool createUniqueFilename, string browsingType = null)
            : base(guid, createUniqueFilename, browsingType)
        {
            _isDocFromBip = isDocFromBip;
        }

        protected override string GetDisplayName()
        {
            // The id is the fallback whenever name and description are empty.
            var name = _id; 

            if (_isDocFromBip)
            {
                // This setting decides whether description or name is tried first for platform
                // documents.
                if (DocumentConfiguration.Instance.UseDocumentDescriptionToConstructBIPDocumentFileName.Value)
                {
                    if(!String.IsNullOrEmpty(Description))
                        name = Description;
                    else if (!String.IsNullOrEmpty(Name))
                        name = Name;
                }
                else
                {
                    if (!String.IsNullOrEmpty(Name))
                        name = Name;
                    else if (!String.IsNullOrEmpty(Description))
                        name = Description;
                }
				return name;
            }

            // For other documents the name is used only when this description setting is on;
            // otherwise the id is kept.
            if (DocumentConfiguration.Instance.UseDocumentDescriptionToConstructBWDocumentFileName.Value && !String.IsNullOrEmpty(Name))
            {
                name = Name;
            }

            return name;
        }
    }
}
