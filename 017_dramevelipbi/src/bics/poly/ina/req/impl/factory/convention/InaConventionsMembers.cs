/*
 * Provides a single shared convention named "Members", created in the static initializer and
 * returned by getInstance. The same initializer stores the selection convention's instance, which
 * the SELECTION property exposes. The constructor is private, so no other instances can be made.
 */
using java;
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
    public class InaConventionsMembers: AbstractInaConventions
    {
        internal static InaConventionsSelection selection;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static InaConventionsMembers INSTANCE;
        public const string NUMERIC_SCALE = "NumericScale";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hl() {}
        public static InaConventionsSelection SELECTION
        {
            [HideFromJava]
            get
            {
                return selection;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 152, 103})]
        private InaConventionsMembers(string name) : base(name)
        {
        }
        [LineNumberTable(new byte[]{159, 147, 234, 72})]
        static InaConventionsMembers()
        {
			{
            // Both fields are set in the static initializer, which finishes before any static
            // member here returns. As a result, getInstance and SELECTION always see the fields
            // already assigned.
            selection = InaConventionsSelection.getInstance();
            INSTANCE = new InaConventionsMembers("Members");
			}
        }
        public static InaConventionsMembers getInstance()
        {
            return INSTANCE;
        }
    }
}
