/*
 * Supplies default property names and texts by passing each given value back unchanged, and names
 * no version characteristic axis. Every method is virtual, so a subclass can replace single
 * answers and keep the rest.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.conn {
    [global::IKVM.Attributes.ImplementsAttribute(new String[] { "dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile" })]
    public class MokuDefaultProperty : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(6)]
        public MokuDefaultProperty() {
        }
        
        // Identity mapping: the current value, null included, comes back as it was passed.
        public virtual string getMeasureStructureName(string current) {
            return current;
        }
        
        public virtual string getMeasureStructureText(string current) {
            return current;
        }
        
        public virtual string getQueryName(string current) {
            return current;
        }
        
        public virtual string getQueryText(string current) {
            return current;
        }
        
        public virtual string getMeasureName(string current) {
            return current;
        }
        
        public virtual string getDimensionName(string current) {
            return current;
        }
        
        // Returns null for both values of supportsDataEntry, so these defaults provide no axis.
        public virtual global::dramevel.ip.bi.bics.poly.api.util.PolyAxis getVersionCharacteristicAxis(bool supportsDataEntry) {
            return null;
        }
    }
}
