/*
 * Holds a name, a modification type and a path-value flag, which the constructor sets once and the
 * getters return unchanged.
 */
namespace dramevel.ip.bi.@base.parameter.impl {

    using System.Runtime.CompilerServices;
    using java;
    using java.lang;
    using java.util;

    using IKVM.Attributes;


    public class ExtractionContainer : Object {

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ModificationType modificationType;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool pathValue;

        [LineNumberTable(new byte[] { 159, 134, 131, 104, 103, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtractionContainer(string name, ModificationType modificationType, bool isPathValue) {
            this.name = name;
            this.modificationType = modificationType;
            pathValue = isPathValue;
        }

        public virtual string getName() {
            return name;
        }

        public virtual ModificationType getModificationType() {
            return modificationType;
        }

        public virtual bool isPathValue() {
            return pathValue;
        }
    }
}
