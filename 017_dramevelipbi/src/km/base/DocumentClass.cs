/*
 * Defines a fixed set of three document classes, each with an id, a name and a backend class code.
 * The static constructor creates them and registers each one by name in a shared sorted map.
 * Callers reach them through the META, MASTER and MULTI properties, by name through getByName, or
 * by logical backend code through getByLogicalBackendClass, which falls back to META.
 */
namespace dramevel.ip.bi.km.@base {
    using System;
    using java;
    using java.util;
    using IKVM.Attributes;
    
    [Implements(new string[] {
            "dramevel.ip.bi.km.base.IEnumerationWithDescription"})]
    public class DocumentClass : dramevel.ip.bi.km.@base.EnumerationWithName, dramevel.ip.bi.km.@base.IEnumerationWithDescription {
        
        // These static slots hold the three instances that the static constructor creates and the
        // properties return.
        internal static dramevel.ip.bi.km.@base.DocumentClass metaInstance;
        
        internal static dramevel.ip.bi.km.@base.DocumentClass masterInstance;
        
        internal static dramevel.ip.bi.km.@base.DocumentClass multiInstance;
        
        [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
        private string backendDocumentClass;
        
        // Maps each instance name to its instance. The field has no initializer, so the first
        // constructor call creates the map.
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/km/base/DocumentClass;>;")]
        private static java.util.Map instances;
        
        private const long serialVersionUID = 8950231370613640367L;
        
        public const int META_ID = 0;
        
        public const int MASTER_ID = 1;
        
        public const int MULTI_ID = 2;
        
        private const string BACKEND_LOGICAL_CLASS_META = "BW_LO_META";
        
        private const string BACKEND_LOGICAL_CLASS_MASTER = "BW_LO_MAST";
        
        private const string BACKEND_LOGICAL_CLASS_MULTI = "BW_LO_TRAN";
        
        public const string NAMESPACE = "http://sap.com/ip/bi";
        
        [LineNumberTable(new byte[] {
                159, 188, 106, 103, 106, 159, 3, 109})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DocumentClass(int id, string name, string backendClass) : 
                base(id, name) {
            // Registration happens inside the constructor, so every instance is reachable through
            // getByName as soon as it is built. A second instance with the same name would replace
            // the first in the map.
            this.backendDocumentClass = backendClass;
            if ((dramevel.ip.bi.km.@base.DocumentClass.instances == null)) {
                dramevel.ip.bi.km.@base.DocumentClass.instances = new java.util.TreeMap();
            }
            dramevel.ip.bi.km.@base.DocumentClass.instances.put(name, this);
        }
        
        public static dramevel.ip.bi.km.@base.DocumentClass META {
            [HideFromJava()]
            get {
                return dramevel.ip.bi.km.@base.DocumentClass.metaInstance;
            }
        }
        
        public static dramevel.ip.bi.km.@base.DocumentClass MASTER {
            [HideFromJava()]
            get {
                return dramevel.ip.bi.km.@base.DocumentClass.masterInstance;
            }
        }
        
        public static dramevel.ip.bi.km.@base.DocumentClass MULTI {
            [HideFromJava()]
            get {
                return dramevel.ip.bi.km.@base.DocumentClass.multiInstance;
            }
        }
        
        [LineNumberTable(new byte[] {
                159, 166, 149, 149, 245, 74})]
        static DocumentClass() {
            // The ids 0, 1 and 2 match META_ID, MASTER_ID and MULTI_ID. The names "MetaData",
            // "MasterData" and "InfoProviderData" become the map keys, and "META", "MAST" and
            // "TRAN" become the backend class codes.
            dramevel.ip.bi.km.@base.DocumentClass.metaInstance = new dramevel.ip.bi.km.@base.DocumentClass(0, "MetaData", "META");
            dramevel.ip.bi.km.@base.DocumentClass.masterInstance = new dramevel.ip.bi.km.@base.DocumentClass(1, "MasterData", "MAST");
            dramevel.ip.bi.km.@base.DocumentClass.multiInstance = new dramevel.ip.bi.km.@base.DocumentClass(2, "InfoProviderData", "TRAN");
        }
        
        public virtual string getBackendDocumentClass() {
            return this.backendDocumentClass;
        }
        
        [LineNumberTable(75)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static dramevel.ip.bi.km.@base.DocumentClass getByName(string name) {
            // Matches the name exactly. An unknown name returns null, because Map.get returns null
            // for a missing key.
            return ((dramevel.ip.bi.km.@base.DocumentClass)(dramevel.ip.bi.km.@base.DocumentClass.instances.get(name)));
        }
        
        [LineNumberTable(new byte[] {
                32, 112, 102, 112, 134})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static dramevel.ip.bi.km.@base.DocumentClass getByLogicalBackendClass(string logicalBackendClass) {
            // "BW_LO_TRAN" returns MULTI and "BW_LO_MAST" returns MASTER. Every other string,
            // including "BW_LO_META" and unknown text, falls through to META, so this method never
            // reports a failed match.
            if (java.lang.String.instancehelper_equals(logicalBackendClass, dramevel.ip.bi.km.@base.DocumentClass.BACKEND_LOGICAL_CLASS_MULTI)) {
                return dramevel.ip.bi.km.@base.DocumentClass.MULTI;
            }
            if (java.lang.String.instancehelper_equals(logicalBackendClass, dramevel.ip.bi.km.@base.DocumentClass.BACKEND_LOGICAL_CLASS_MASTER)) {
                return dramevel.ip.bi.km.@base.DocumentClass.MASTER;
            }
            return dramevel.ip.bi.km.@base.DocumentClass.META;
        }
    }
}
