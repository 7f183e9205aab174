/*
 * Holds six shared metadata command groups, each created once in the static constructor and
 * exposed through a read-only static property. Each group pairs its name with the Localization
 * type and a text key, and every group passes 0 as its last argument. Several groups share the
 * same text key.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.util;
using dramevel.ip.bi.web.metadata.impl;

namespace dramevel.ip.bi.web.metadata.v070 {
    public class SharedMetadataCommandGroup : java.lang.Object {
        public static IMetadataGroup CGR_ITEM => cgrItem;

        public static IMetadataGroup CGR_DP => cgrDp;

        public static IMetadataGroup CGR_EXPORT => cgrExport;

        public static IMetadataGroup CGR_HIDDEN => cgrHidden;

        public static IMetadataGroup CGR_DP_BASIC => cgrDpBasic;

        public static IMetadataGroup CGR_APPLICATION => cgrApplication;

        /// <summary>
        /// This runs before any static member is first used, so every property returns a built
        /// group. The fields are internal, so code in the same assembly can still replace them
        /// afterwards.
        /// </summary>
        static SharedMetadataCommandGroup() {
            cgrApplication = new MetadataGroup("CGR_APPLICATION", typeof (Localization), "cgr_export", 0);
            cgrDpBasic = new MetadataGroup("CGR_DP_BASIC", typeof (Localization), "0316_open_prop_dlg", 0);
            cgrItem = new MetadataGroup("CGR_ITEM", typeof (Localization), "0316_open_prop_dlg", 0);
            cgrDp = new MetadataGroup("CGR_DP", typeof (Localization), "0316_open_prop_dlg", 0);
            cgrExport = new MetadataGroup("CGR_EXPORT", typeof (Localization), "cgr_export", 0);
            cgrHidden = new MetadataGroup("CGR_HIDDEN", typeof (Localization), "cgr_export", 0);
        }

        public SharedMetadataCommandGroup() {
        }

        internal static IMetadataGroup cgrItem;
        internal static IMetadataGroup cgrDp;
        internal static IMetadataGroup cgrExport;
        internal static IMetadataGroup cgrHidden;
        internal static IMetadataGroup cgrDpBasic;
        internal static IMetadataGroup cgrApplication;
    }
}
