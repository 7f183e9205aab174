/*
 * Holds a named administration setting with an optional note number and description. Identity
 * rests on the name alone: equals compares names, hashCode hashes the name, and ToString returns
 * it. So two parameters with different descriptions or note numbers still count as equal. equals
 * also accepts a plain string and matches it against the name.
 */
namespace dramevel.ip.bi.@base.rsadmin
{
    
    public class RSAdminParameter : java.lang.Object {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string name;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string description;
        /// <summary>
        /// Only the three-argument constructor sets this, so every other constructor leaves it at
        /// 0.
        /// </summary>
        private int noteNumber;
        
        /// <summary>
        /// Full constructor, and the only one that sets all three fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 178, 104, 103, 103, 103})]
        public RSAdminParameter(string name, int noteNumber, string description) {
            this.name = name;
            this.noteNumber = noteNumber;
            this.description = description;
        }
        
        public virtual string getName() {
            return name;
        }

        /// <summary>
        /// A setting known by its name alone, with no description and note number 0.
        /// </summary>
        public RSAdminParameter(string name) {
            this.name = name;
        }

        /// <summary>
        /// The flag is accepted for the settings declared with it; the parameter keeps only its name.
        /// </summary>
        public RSAdminParameter(string name, bool flag) : this(name) {
        }
        
        /// <summary>
        /// Sets the name and description but leaves the note number at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 166, 104, 103, 103})]
        public RSAdminParameter(string name, string description) {
            this.name = name;
            this.description = description;
        }
        
        public virtual int getNoteNumber() {
            return noteNumber;
        }
        
        public virtual string getDescription() {
            return description;
        }
        
        [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            return name;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                26, 107, 111, 107, 153})]
        public override bool equals(object obj) {
            // A string argument is compared with the name directly. For example, a parameter named
            // "A" equals the string "A".
            if (obj is string) {
                return ((string)obj).Equals(getName());
            }
            else {
                // Any other argument must be an RSAdminParameter with an equal name. ("A", 1, "x")
                // equals ("A", 2, "y") because description and note number are ignored.
                return ((obj is RSAdminParameter) && java.lang.String.instancehelper_equals(((dramevel.ip.bi.@base.rsadmin.RSAdminParameter)(obj)).getName(), getName()));
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(86)]
        public override int hashCode() {
            // Hashes only the name, matching the name-only comparison that equals uses for two
            // parameters.
            return getName().GetHashCode();
        }
    }
}
