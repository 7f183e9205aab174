/*
 * Translates in both directions between object-services leaf node types and search object types.
 * It uses one table and an inverse of it, both built once when the type is initialized.
 * MapOsNodeType gives SearchObjectType.None for null or unlisted node types. MapSearchObjectType
 * gives null when no node type matches, so its callers must check the result.
 */
namespace BiControls.OpenDialogs.Helpers {
    using System.Collections.Generic;
    using System.Linq;

    using BiControls.Configuration;

    using dramevel.ip.bi.bics.objectservices.generic;

    using OsNodeTypeLeaf = dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf;

    internal class LeafTypeMapper {
        /// <summary>
        /// Seven pairs. Lookups use the key type's default equality comparer, so a node type
        /// matches only if it compares equal to one of the stored members.
        /// </summary>
        private static readonly IDictionary<OsNodeTypeLeaf, SearchObjectType>
            NodeTypeToSearchObjMap;

        /// <summary>
        /// Inverse of the table above, with the search object type as key.
        /// </summary>
        private static readonly IDictionary<SearchObjectType, OsNodeTypeLeaf>
            SearchObjToNodeTypeMap;

        static LeafTypeMapper() {
            NodeTypeToSearchObjMap = new Dictionary<OsNodeTypeLeaf, SearchObjectType> {
                                                                                          {
                                                                                              OsNodeTypeLeaf
                                                                                                  .QUERY,
                                                                                              SearchObjectType
                                                                                                  .Query
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .QUERY_VIEW_3X,
                                                                                              SearchObjectType
                                                                                                  .QueryView
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .INFOPROVIDER,
                                                                                              SearchObjectType
                                                                                                  .Infoprovider
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .HANA_CUBE,
                                                                                              SearchObjectType
                                                                                                  .Cube
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .HANA_DIMENSION_VIEW,
                                                                                              SearchObjectType
                                                                                                  .DimensionView
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .HANA_ATTRIBUTE_VIEW,
                                                                                              SearchObjectType
                                                                                                  .AttributeView
                                                                                          }, {
                                                                                              OsNodeTypeLeaf
                                                                                                  .BOC_MODEL,
                                                                                              SearchObjectType
                                                                                                  .Model
                                                                                          }
                                                                                      };

            // ToDictionary throws on a duplicate key, so the inversion works only while each
            // search object type appears once in the forward table. If a second node type mapped
            // to the same value, the type initializer would fail and every call on this class
            // would throw.
            SearchObjToNodeTypeMap = NodeTypeToSearchObjMap
                .ToDictionary(kvp => kvp.Value, kvp => kvp.Key);
        }

        public static SearchObjectType MapOsNodeType(OsNodeTypeLeaf nodeType) {
            // The null test must come before TryGetValue, because Dictionary throws
            // ArgumentNullException on a null key. For example, HANA_CUBE gives Cube, while null
            // or any node type outside the seven listed gives None.
            if (nodeType == null
                || !NodeTypeToSearchObjMap.TryGetValue(nodeType, out var searchObjectType)) {
                return SearchObjectType.None;
            }

            return searchObjectType;
        }

        internal static OsNodeTypeLeaf MapSearchObjectType(SearchObjectType searchObjectType) {
            // For example, Model gives BOC_MODEL. None has no entry, so None, or any search object
            // type not in the table, gives null rather than throwing.
            if (!SearchObjToNodeTypeMap.TryGetValue(searchObjectType, out var nodeType)) {
                return null;
            }

            return nodeType;
        }
    }
}
