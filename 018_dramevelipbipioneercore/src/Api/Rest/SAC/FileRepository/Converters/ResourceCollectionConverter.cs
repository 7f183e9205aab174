/*
 * Reads a JSON object into a ResourceTree by scanning its tokens for top-level arrays named
 * "subNodes" or "ancestorNodes". Each such array is deserialized as a list of Resource through the
 * supplied serializer. When no tree is passed in, the first matching array creates one, rooted at
 * the custom root's id if there is one. A later matching array is appended and ends the scan, and
 * so is the first one when a tree was passed in. Writing is not supported.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Converters
{
    class ResourceCollectionConverter : JsonConverter<ResourceTree>
    {
        /// <summary>
        /// Shared instance with no custom root, so the trees it creates get a null root id.
        /// </summary>
        public static ResourceCollectionConverter Instance { get; } = new ResourceCollectionConverter();

        private readonly Resource _customRoot;

        public override bool CanWrite => false;

        /// <summary>
        /// A custom root, when given, must be a folder. Null is accepted and means no custom root.
        /// </summary>
        internal ResourceCollectionConverter(Resource customRoot)
        {
            _customRoot = customRoot;

            if (customRoot != null && !customRoot.IsFolder)
            {
                throw new ArgumentException("Provided custom root resource is not a folder.", nameof(customRoot));
            }
        }

        private ResourceCollectionConverter()
        {
        }

        public override void WriteJson(JsonWriter writer, ResourceTree value, JsonSerializer serializer) => throw new NotSupportedException();

        public override ResourceTree ReadJson(
            JsonReader reader,
            Type objectType,
            ResourceTree existingValue,
            bool hasExistingValue,
            JsonSerializer serializer)
        {
            // The whole object is buffered into a JObject and re-read, so the scan sees every
            // token of this value and the outer reader ends up past it.
            using (var jObjReader = JObject.Load(reader).CreateReader())
            {
                while (jObjReader.Read())
                {
                    // Path matches only properties at the top level of this object, so an array at
                    // "a.subNodes" does not match.
                    if (jObjReader.TokenType == JsonToken.StartArray &&
                        (SubNodes.Equals(jObjReader.Path) ||
                            AncestorNodes.Equals(jObjReader.Path)))
                    {
                        var resources = new List<Resource>();
                        serializer.Populate(jObjReader, resources);

                        // Trace for {"subNodes":[...],"ancestorNodes":[...]} with no existing
                        // value: the first array builds a new tree and the scan goes on. The
                        // second array is added with AddRange and the loop breaks. With an
                        // existing value, only the first matching array is added.
                        if (existingValue == null)
                        {
                            existingValue = new ResourceTree(resources, _customRoot?.ResourceId);
                        }
                        else
                        {
                            existingValue.AddRange(resources);
                            break;
                        }
                    }
                }
            }

            // Returns null when no existing value was passed and no matching array was found.
            return existingValue;
        }

        private const string AncestorNodes = "ancestorNodes";
        private const string SubNodes = "subNodes";
    }
}
