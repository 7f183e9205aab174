/*
 * Wraps either a string or an object implementing the nested __Interface in one value type,
 * keeping it in __ref. A string converts implicitly. Cast accepts a string, null or an __Interface
 * implementer, and throws InvalidCastException for anything else. charAt, length and ToString work
 * on the text from __ref's ToString; a null __ref reads as "null" for length and ToString.
 * subSequence throws MethodNotImplementedException.
 */
using Java.runtime;
using IKVM.Attributes;

namespace java.lang {
    [IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Interface | Modifiers.Abstract)]
    [IKVM.Attributes.GhostInterface]
    public struct CharSequence {

        public interface __Interface {

            char charAt(int index);

            int length();

            CharSequence subSequence(int start, int end);

            [IKVM.Attributes.Signature("()Ljava.lang.String;")]
            string ToString();
        }

        public object __ref;

        public CharSequence(string s) => __ref = s;

        public static implicit operator CharSequence(string s) => new CharSequence(s);


        [HideFromJava]
        public char charAt(int index) => java.lang.String.instancehelper_charAt(__ref.ToString(), index);

        [HideFromJava]
        public int length() => __ref == null ? "null".Length : __ref.ToString().Length;

        [HideFromJava]
        public CharSequence subSequence(int start, int end) => throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Charsequence", "subSequence(int,int)");

        [HideFromJava]
        public override string ToString() => __ref == null ? "null" : __ref.ToString();

        [HideFromJava]
        public static CharSequence Cast(object obj) {
            if(!(obj is string))
                _ = (__Interface)obj;

            CharSequence sequence = default(CharSequence);
            sequence.__ref = obj;
            return sequence;
        }
    }
}
