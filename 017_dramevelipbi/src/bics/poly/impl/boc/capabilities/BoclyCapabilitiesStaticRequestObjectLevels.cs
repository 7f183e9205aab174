/*
 * Single-constant Java-style enum that supplies the fixed hierarchy-level request objects under
 * IPolyCapabilitiesStaticRequestObjectLevels. The static constructor creates INSTANCE with ordinal
 * 0 and the one-element _VALUES array, which values and valueOf then read. Each capability getter
 * hands back the shared INSTANCE of its own request-object type, so every caller receives the same
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.capabilities.connectionType;
using dramevel.ip.bi.bics.poly.api.request.@base;
using System2 = java.lang.System2;
using Enum = java.lang.Enum;
using JavaType = ikvm.runtime.Util;

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities {
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    [Implements(new string[] {
            "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRe" +
                "questObjectLevels"})]
    [SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/boc/capabilities/BoclyCapabili" +
        "tiesStaticRequestObjectLevels;>;Lcom/sap/ip/bi/bics/poly/api/capabilities/connec" +
        "tionType/IPolyCapabilitiesStaticRequestObjectLevels;")]
    public sealed class BoclyCapabilitiesStaticRequestObjectLevels : Enum, IPolyCapabilitiesStaticRequestObjectLevels {
        
        // Private, so the INSTANCE built in the static constructor is the only value; name and
        // ordinal go to java.lang.Enum.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)6)]
        private BoclyCapabilitiesStaticRequestObjectLevels(string name, int ordinal) : 
                base(name, ordinal) {
            System.GC.KeepAlive(this);
        }
        
        public static BoclyCapabilitiesStaticRequestObjectLevels INSTANCE {
            [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
            [HideFromJava]
            get {
                return _INSTANCE;
            }
        }
        
        // Returns the same shared object on every call, and the name and caption getters below
        // follow this pattern with their own types.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)12)]
        public IPolyRequestObject getHierLevelRequestObject() {
            return BoclyRequestObjectLevelsHierLevel.INSTANCE;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)17)]
        public IPolyRequestObject getHierLevelNameRequestObject() {
            return BoclyRequestObjectLevelsHierLevelName.INSTANCE;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)22)]
        public IPolyRequestObject getHierLevelCaptionRequestObject() {
            return BoclyRequestObjectLevelsHierLevelCaption.INSTANCE;
        }
        
        [LineNumberTable(new byte[] {
                    159, 150, 16})]
        static BoclyCapabilitiesStaticRequestObjectLevels() {
            // Ordinal 0 here agrees with INSTANCE = 0 in __Enum.
            _INSTANCE = new BoclyCapabilitiesStaticRequestObjectLevels("INSTANCE", 0);
            // Holds the constants in declaration order for values, here just INSTANCE.
            _VALUES = new BoclyCapabilitiesStaticRequestObjectLevels[] {
                    _INSTANCE};
        }
        
        // Returns a fresh one-element copy of _VALUES on each call, so a caller changing the array
        // leaves the enum's own list intact.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        public static BoclyCapabilitiesStaticRequestObjectLevels[] values() {
            BoclyCapabilitiesStaticRequestObjectLevels[] values = _VALUES;
            BoclyCapabilitiesStaticRequestObjectLevels[] array = ((BoclyCapabilitiesStaticRequestObjectLevels[])(values));
            int srcpos = 0;
            int length;
            BoclyCapabilitiesStaticRequestObjectLevels[] newArray = new BoclyCapabilitiesStaticRequestObjectLevels[length = array.Length];
            BoclyCapabilitiesStaticRequestObjectLevels[] result = ((BoclyCapabilitiesStaticRequestObjectLevels[])(newArray));
            System2.arraycopy(((object)(values)), srcpos, ((object)(newArray)), 0, length);
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)1)]
        public static BoclyCapabilitiesStaticRequestObjectLevels valueOf(string s) {
            // Resolves by constant name through java.lang.Enum.valueOf; only "INSTANCE" matches,
            // and any other name makes that method throw IllegalArgumentException.
            return ((BoclyCapabilitiesStaticRequestObjectLevels)(Enum.valueOf(JavaType.getClassFromTypeHandle(typeof(BoclyCapabilitiesStaticRequestObjectLevels).TypeHandle), s)));
        }
        
        // Plain .NET enum that mirrors the Java constants by ordinal.
        [Serializable]
        [HideFromJava]
        public enum __Enum : int {
            
            INSTANCE = 0,
        }
        
        // Set once by the static constructor and exposed through the INSTANCE property.
        internal static BoclyCapabilitiesStaticRequestObjectLevels _INSTANCE;
        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static BoclyCapabilitiesStaticRequestObjectLevels[] _VALUES;
    }
}
