/*
 * Base for enumeration-like classes identified by an int id. Equality is by reference, hashCode
 * and toString use the id, and clone returns the same object. getDescription builds a localization
 * key from the simple class name and the id and asks an ILocalization for the text. The
 * parameterless form uses the English instance from LocalizationService.
 */
namespace dramevel.ip.bi.km.@base {
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.km.base.IWithId", "java.io.Serializable", "java.lang.Cloneable" })]
    public abstract class Enumeration : java.lang.Object, IWithId, java.io.Serializable, java.lang.Cloneable.__Interface {
        
        protected internal int id;
        
        // Strips the package by cutting after the last '.' (character 46). A name without '.'
        // gives -1 + 1 = 0 and stays whole. For a class a.b.Color with id 3 the key is "Color.3",
        // looked up against the Enumeration class. With null localization the simple class name
        // "Color" is returned instead.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                17, 108, 113, 102, 191, 30})]
        public virtual string getDescription(dramevel.ip.bi.@base.service.localization.ILocalization localization) {
            string className = base.getClass().getName();
            className = java.lang.String.instancehelper_substring(className, (java.lang.String.instancehelper_lastIndexOf(className, 46) + 1));
            if ((localization != null)) {
                return localization.getLocalizedString(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Enumeration).TypeHandle), new java.lang.StringBuilder(java.lang.String.valueOf(((object)(className)))).append(".").append(java.lang.String.valueOf(id)).ToString());
            }
            return className;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 166, 232, 59, 231, 70, 103})]
        protected internal Enumeration(int id) {
            this.id = 0;
            this.id = id;
        }
        
        public int getId() {
            return id;
        }
        
        // Reference equality only. Two instances with the same id are not equal, although hashCode
        // gives them the same value.
        public override bool equals(object other) {
            if ((this == other)) {
                return true;
            }
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(49)]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            // Prints the id alone, for example "3".
            return java.lang.Integer.ToString(id);
        }
        
        // Returns this rather than a copy, so a clone is equal to its source under equals.
        [IKVM.Attributes.Throws(new string[] { "java.lang.CloneNotSupportedException" })]
        public override object clone() {
            return this;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                31, 107})]
        public virtual string getDescription() {
            dramevel.ip.bi.@base.service.localization.ILocalization localization = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(java.util.Locale.ENGLISH);
            return getDescription(localization);
        }
        
        public override int hashCode() {
            return id;
        }
        
        public static implicit operator java.lang.Cloneable(Enumeration value) {
            java.lang.Cloneable cloneable;
            cloneable.__ref = value;
            return cloneable;
        }
    }
}
