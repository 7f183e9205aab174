/*
 * Provides a fixed set of eight view visibility constants, each keyed by a one-character code,
 * with a lookup from code to instance. The static constructor builds every instance, and each
 * constructor call registers itself in a shared map, so get and getAllConstants see only instances
 * built so far. The named properties return the stored instances.
 */
using System;

using java;

using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.persistence.views {
    public class ViewVisibility : Constant {
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 155, 239, 70, 175, 175, 175, 175, 175, 239, 69, 143})]
        static ViewVisibility() {
            // PUBLIC's code is a single space, which sorts before every letter code in the map.
            ViewVisibility.publicInstance = new ViewVisibility(" ");
            ViewVisibility.userInstance = new ViewVisibility("U");
            ViewVisibility.bookmarkInstance = new ViewVisibility("X");
            ViewVisibility.broadcasterTemporaryInstance = new ViewVisibility("T");
            ViewVisibility.broadcasterReferencedInstance = new ViewVisibility("R");
            ViewVisibility.broadcasterSentInstance = new ViewVisibility("S");
            ViewVisibility.broadcasterSentAndReferencedInstance = new ViewVisibility("P");
            ViewVisibility.customInstance = new ViewVisibility("C");
        }

        [IKVM.Attributes.LineNumberTable(new byte[] {159, 191, 105, 106, 159, 3, 109})]
        internal ViewVisibility(string name) 
            : base(name) {
            // The map field starts out null, so the first constructor call creates it and later
            // calls reuse it. A repeated name would replace the earlier entry.
            if (ViewVisibility.instances == null)
                ViewVisibility.instances = new java.util.TreeMap();
            ViewVisibility.instances.put(name, (object)this);
        }

        [IKVM.Attributes.LineNumberTable(63)]
        public static ViewVisibility @get(string name) {
            return (ViewVisibility) ViewVisibility.instances.@get(name);
        }

        [IKVM.Attributes.LineNumberTable(72)]
        public static ViewVisibility[] getAllConstants() {
            // Lists instances in the TreeMap's string key order, not declaration order: " ", C, P,
            // R, S, T, U, X. That is PUBLIC, CUSTOM, BROADCASTER_SENT_AND_REFERENCED,
            // BROADCASTER_REFERENCED, BROADCASTER_SENT, BROADCASTER_TEMPORARY, USER, BOOKMARK.
            // Each call returns a new array.
            return (ViewVisibility[]) ViewVisibility.instances.values().toArray((object[]) new ViewVisibility[0]);
        }

        public static ViewVisibility PUBLIC
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.publicInstance;
            }
        }

        public static ViewVisibility USER
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.userInstance;
            }
        }

        public static ViewVisibility BOOKMARK
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.bookmarkInstance;
            }
        }

        public static ViewVisibility BROADCASTER_TEMPORARY
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.broadcasterTemporaryInstance;
            }
        }

        public static ViewVisibility BROADCASTER_REFERENCED
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.broadcasterReferencedInstance;
            }
        }

        public static ViewVisibility BROADCASTER_SENT
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.broadcasterSentInstance;
            }
        }

        public static ViewVisibility BROADCASTER_SENT_AND_REFERENCED
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.broadcasterSentAndReferencedInstance;
            }
        }

        public static ViewVisibility CUSTOM
        {
            [IKVM.Attributes.HideFromJava] get {
                return ViewVisibility.customInstance;
            }
        }

        internal static ViewVisibility publicInstance;
        internal static ViewVisibility userInstance;
        internal static ViewVisibility bookmarkInstance;
        internal static ViewVisibility broadcasterTemporaryInstance;
        internal static ViewVisibility broadcasterReferencedInstance;
        internal static ViewVisibility broadcasterSentInstance;
        internal static ViewVisibility broadcasterSentAndReferencedInstance;
        internal static ViewVisibility customInstance;
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/persistence/views/ViewVisibility;>;")]
        private static java.util.Map instances;
    }
}
