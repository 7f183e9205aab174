/*
 * Keeps a registry of script classes keyed by class name, which put fills and exists queries. The
 * map is created in the constructor, and only put changes it.
 */
namespace dramevel.ip.bi.scriptengine.interpreter.impl {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsScriptClassFactory" })]
    public class ScriptClassFactory : java.lang.Object, IEcsScriptClassFactory {
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/scriptengine/interpreter/IEcsClass;>;")]
        private java.util.Map m_scriptClassMap;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)157, (byte)200, (byte)235, (byte)60 })]
        public ScriptClassFactory() {
            m_scriptClassMap = new java.util.HashMap();
        }
        public virtual IEcsObject createInstance(IEcsClass scriptClass, object[] parameterObjects) {
            return null;
        }
        public virtual IEcsClass getScriptClass(string name) {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)180, (byte)115 })]
        public virtual void put(IEcsClass scriptClass) {
            // A second class with the same name replaces the first, since the map keeps one value
            // per key.
            m_scriptClassMap.put((object)scriptClass.getName(), (object)scriptClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)49)]
        public virtual bool exists(string name) {
            // An exact, case-sensitive lookup by name; it is true for any name registered earlier,
            // including one whose class was later replaced.
            return m_scriptClassMap.containsKey((object)name);
        }
    }
}
