/*
 * Adds a fixed name to the id-based Enumeration, shows the id and name together in toString, and
 * offers a description lookup with a caller-chosen class and locale.
 */
namespace dramevel.ip.bi.km.@base {
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.km.base.IWithIdAndName" })]
    public abstract class EnumerationWithName : Enumeration, IWithIdAndName, IWithId {
        
        // Set once in the constructor. If it is null, toString prints it as "null".
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string name;
        
        public virtual string getName() {
            return name;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 170, 105, 103})]
        protected internal EnumerationWithName(int id, string name) : 
                base(id) {
            this.name = name;
        }
        
        // Formats as id, colon, name: id 3 with name "Red" gives "3:Red".
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTable(45)]
        public override string ToString() {
            return new java.lang.StringBuilder(java.lang.String.valueOf(((object)(java.lang.Integer.ToString(getId()))))).append(':').append(getName()).ToString();
        }
        
        // Builds the same "SimpleClassName.id" key as Enumeration.getDescription. It resolves the
        // key through LocalizationService for the given locale and against classForLocalization
        // instead of Enumeration. Unlike the base method, it has no fallback to the class name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                4, 108, 113})]
        protected internal virtual string getDescription(java.lang.Class classForLocalization, java.util.Locale locale) {
            string className = base.getClass().getName();
            className = java.lang.String.instancehelper_substring(className, (java.lang.String.instancehelper_lastIndexOf(className, 46) + 1));
            return dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(locale).getLocalizedString(classForLocalization, new java.lang.StringBuilder(java.lang.String.valueOf(((object)(className)))).append(".").append(java.lang.String.valueOf(id)).ToString());
        }
    }
}
