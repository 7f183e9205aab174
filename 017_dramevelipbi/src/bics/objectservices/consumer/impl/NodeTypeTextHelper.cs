/*
 * Builds a fixed table from object-service node types to a text key and an optional MIME
 * reference, then answers lookups against it. The static constructor fills the map once through
 * the two putType overloads, and the two-argument form stores a null MIME. getText resolves the
 * stored key through the supplied localizer against the SharedText class, and getMime returns the
 * stored MIME reference. Entries are keyed by the node type's name, so any OsNodeType whose
 * getName matches an entry finds it.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.objectservices.consumer.impl;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.shared;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
    public class NodeTypeTextHelper : java.lang.Object
    {
        static NodeTypeTextHelper()
        {
            // The map must exist before the first putType call, since putType writes into it; in
            // this class entries are added only inside this static constructor.
            NodeTypeTextHelper.s_typeLocalizationMapper = new HashMap();
            // UNKNOWN is registered with a text key and FOLDER_CLOSE, so getMime returns
            // FOLDER_CLOSE for it rather than null.
            NodeTypeTextHelper.putType(OsNodeType.UNKNOWN, "DUMM", SharedMimes.FOLDER_CLOSE);
            // The top-level entries that follow use the two-argument overload, so getMime returns
            // null for them; SYS_FAVORITES_TOPLEVEL and KM_FAVORITES_TOPLEVEL share the same text
            // key.
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.ROOT, "root");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL, "systems");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYSTEM, "system");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL, "infoarea");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYS_ROLES_TOPLEVEL, "0112_roles");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYS_HISTORY_TOPLEVEL, "0111_history");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYS_FAVORITES_TOPLEVEL, "favorites");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.SYS_VIRTUAL_AREA_TOPLEVEL, "virtual_area");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.PORTAL_ROLES_TOPLEVEL, "portal_roles");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.PORTAL_PCD_TOPLEVEL, "portal_folders");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.PORTAL_CONTENT_TOPLEVEL, "content");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.KM_FAVORITES_TOPLEVEL, "favorites");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.KM_BEX_PORTFOLIO, "bex_portfolio");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.KM_MY_BEX_PORTFOLIO, "my_bex_portfolio");
            NodeTypeTextHelper.putType(OsNodeTypeTopLevel.KM_ALL, "km_root");
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PORTAL_PCD_FOLDER, "portal_folder", SharedMimes.FOLDER_CLOSE);
            // PORTAL_PCD_LEAF, PORTAL_IVIEW, PORTAL_ROLES_NODE and KM_NODE share one text key and
            // FOLDER_CLOSE, so getText and getMime give the same result for all four.
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PORTAL_PCD_LEAF, "dummy", SharedMimes.FOLDER_CLOSE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PORTAL_IVIEW, "dummy", SharedMimes.FOLDER_CLOSE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PORTAL_ROLES_NODE, "dummy", SharedMimes.FOLDER_CLOSE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PORTAL_LINK_BOOKMARK, "bi_iview_pcd", SharedMimes.DOCUMENT_HTML);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.QUERY, "0045_query", SharedMimes.QUERY);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.VIEW, "0044_view", SharedMimes.QUERY_VIEW);
            // VIEW, QUERY_VIEW and QUERY_VIEW_3X all resolve to the same text key and the
            // QUERY_VIEW MIME.
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.QUERY_VIEW, "0044_view", SharedMimes.QUERY_VIEW);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.QUERY_VIEW_3X, "0044_view", SharedMimes.QUERY_VIEW);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.AREA, "infoarea", SharedMimes.INFOAREA);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.INFOPROVIDER, "0049_infoprovider", SharedMimes.EXTERNAL_CUBE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.EXTERNAL_CUBE, "external_cube", SharedMimes.EXTERNAL_CUBE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.SCHEMA, "schema", SharedMimes.FOLDER_CLOSE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.RELATIONAL_CATALOG, "catalog", SharedMimes.REL_CATALOG);
            // RELATIONAL_SCHEMA shares its text key with SCHEMA but gets REL_SCHEMA instead of
            // FOLDER_CLOSE, so only the MIME tells the two apart.
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.RELATIONAL_SCHEMA, "schema", SharedMimes.REL_SCHEMA);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.RELATIONAL_TABLE, "table", SharedMimes.REL_TABLE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.REPORT, "0071_report", SharedMimes.REPORT);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.WORKBOOK, "workbook", SharedMimes.WORKBOOK);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.TEMPLATE, "template", SharedMimes.DOCUMENT_HTML);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.KM_NODE, "dummy", SharedMimes.FOLDER_CLOSE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.KM_BOOKMARK, "bi_iview_km", SharedMimes.DOCUMENT_HTML);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PLANNING_FUNCTION, "plse", SharedMimes.PLANNING_FUNCTION);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.PLANNING_SEQUENCE, "plsq", SharedMimes.PLANNING_SEQUENCE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.AGGR, "alvl", SharedMimes.AGGR);
            // SELECTION_OBJECT, ENVIRONMENT and MODEL get a text key but no MIME reference.
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.SELECTION_OBJECT, "0276_selection_object");
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.INFOCUBE, "infocube", SharedMimes.INFOCUBE);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.INFOOBJECT, "infoobject_sapterm", SharedMimes.INFOOBJECT);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.INFOSET, "infoset", SharedMimes.INFOSET);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.MULTIPROVIDER, "multiprovider", SharedMimes.MULTIPROVIDER);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.ODSO, "odso", SharedMimes.ODSO);
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.ENVIRONMENT, "environment");
            NodeTypeTextHelper.putType(OsNodeTypeLeaf.MODEL, "model");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(18)]
        public NodeTypeTextHelper()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 183, 150, 102, 130 })]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getText(OsNodeType type, ILocalization localizer)
        {
            // type must be non-null here, because its name is read before any check.
            NodeTypeInfo nodeTypeInfo = (NodeTypeInfo)NodeTypeTextHelper.s_typeLocalizationMapper.@get(type.getName());
            if (nodeTypeInfo == null)
            {
                // An unmapped type yields null and the localizer is never called.
                return null;
            }
            // The key is resolved against SharedText's Java class object; for example, QUERY
            // passes the key "0045_query" together with that class.
            return localizer.getLocalizedString(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), nodeTypeInfo.localizationRef);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 198, 102, 162, 150, 102, 130 })]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string getMime(OsNodeType type)
        {
            // A null type returns null before its name is read, unlike getText.
            if (type == null)
            {
                return null;
            }
            NodeTypeInfo nodeTypeInfo = (NodeTypeInfo)NodeTypeTextHelper.s_typeLocalizationMapper.@get(type.getName());
            if (nodeTypeInfo == null)
            {
                return null;
            }
            // Types registered through the two-argument putType, such as ROOT, return null here,
            // so a null result can mean either that no entry exists or that the entry has no MIME.
            return nodeTypeInfo.mimeRef;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 164, 102, 103, 135, 114
        })]
        private static void putType(OsNodeType nodeType, string textKey, string mimeRef)
        {
            // Each call creates a new NodeTypeInfo, so entries stay separate even where their text
            // keys and MIME values repeat.
            NodeTypeInfo nodeTypeInfo = new NodeTypeInfo();
            nodeTypeInfo.localizationRef = textKey;
            nodeTypeInfo.mimeRef = mimeRef;
            // Entries are keyed by name, so a later putType for a type with the same name replaces
            // the earlier entry.
            NodeTypeTextHelper.s_typeLocalizationMapper.put(nodeType.getName(), nodeTypeInfo);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 172, 104 })]
        private static void putType(OsNodeType nodeType, string textKey)
        {
            // Delegates with a null MIME reference, which getMime later returns unchanged.
            NodeTypeTextHelper.putType(nodeType, textKey, null);
        }

        [SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void fsk()
        {
        }

        /// <summary>
        /// Maps each node type name to its NodeTypeInfo and is shared by all static members;
        /// getText and getMime only read it.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/consumer/impl/NodeTypeInfo;>;")]
        private static Map s_typeLocalizationMapper;
    }
}
