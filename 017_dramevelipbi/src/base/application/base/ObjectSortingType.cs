/*
 * Defines a fixed set of named sorting-type constants that can be looked up by name. Each
 * constructed instance registers itself under its name in a shared TreeMap, which the first
 * construction creates. The static initializer's three instances therefore fill the map, get
 * resolves a name back to its instance, and getAllConstants returns the instances in name order.
 * The DEFAULT, OBJECT_LIST and OBJECT_TEXT properties expose the same three objects held in the
 * static fields.
 */
namespace dramevel.ip.bi.@base.application.@base {
	public class ObjectSortingType : dramevel.ip.bi.@base.constants.Constant {

        internal static ObjectSortingType defaultInstance;

        internal static ObjectSortingType objectListInstance;

        internal static ObjectSortingType objectTextInstance;

        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/ObjectSortingType;>;")]
        private static java.util.Map instances;

        public static ObjectSortingType DEFAULT {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return ObjectSortingType.defaultInstance;
            }
        }

        public static ObjectSortingType OBJECT_LIST {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return ObjectSortingType.objectListInstance;
            }
        }

        public static ObjectSortingType OBJECT_TEXT {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return ObjectSortingType.objectTextInstance;
            }
        }

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)173, (byte)105, (byte)106, (byte)159, (byte)3, (byte)109 })]
        internal ObjectSortingType(string name)
            : base(name) {
			// instances has no initializer, so the first constructor call creates the map; without
			// this, the first put would run against a null map.
			if (instances == null) {
				object o = (new java.util.TreeMap());
				instances = o as java.util.Map;
				if (!(o is java.util.Map) && o != null) {
					throw new java.lang.IncompatibleClassChangeError("java.util.Map");
				}
			}
			// An instance whose name is already registered replaces the earlier entry, so get then
			// returns the newer one.
			instances.put(name, this);
		}

		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)157, (byte)175, (byte)175, (byte)143 })]
		static ObjectSortingType() {
			// Creation order does not affect getAllConstants, because the TreeMap orders by name:
			// DEFAULT, OBJECT_LIST, OBJECT_TEXT.
			ObjectSortingType.defaultInstance = new ObjectSortingType("DEFAULT");
			ObjectSortingType.objectTextInstance = new ObjectSortingType("OBJECT_TEXT");
			ObjectSortingType.objectListInstance = new ObjectSortingType("OBJECT_LIST");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(45)]
		public static ObjectSortingType @get(string name) {
			return (ObjectSortingType)instances.get(name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(54)]
		public static ObjectSortingType[] getAllConstants() {
			return (ObjectSortingType[])instances.values().toArray((object[])(new ObjectSortingType[0]));
		}
	}
}
