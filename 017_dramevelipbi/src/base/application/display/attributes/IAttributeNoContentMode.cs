/*
 * Defines an attribute contract for what to show when there is no content: a mode that can be read
 * and set, plus replacement text that can be read and set. The nested NoContentMode has exactly
 * three instances, created once by the static constructor and exposed through read-only
 * properties. Its private constructor stops other code from making more, and ToString returns the
 * label each instance was created with.
 */
using java.lang;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    public interface IAttributeNoContentMode
    {
        IAttributeNoContentMode.NoContentMode getNoContentMode();

        void setNoContentMode(IAttributeNoContentMode.NoContentMode mode);

        string getReplacementText();

        void setReplacementText(string text);

        public sealed class NoContentMode : Object
        {
            /// <summary>
            /// These static fields are internal and not readonly. The STANDARD, HIDE and TEXT
            /// properties return whatever they hold at the time of the call.
            /// </summary>
            internal static IAttributeNoContentMode.NoContentMode standardMode;

            internal static IAttributeNoContentMode.NoContentMode hideMode;

            internal static IAttributeNoContentMode.NoContentMode textMode;

            private string m_constant;

            private NoContentMode(string constant)
            {
                m_constant = constant;
            }

            /// <summary>
            /// Runs once, before first use of the type, so the three properties never return null.
            /// </summary>
            static NoContentMode()
            {
                standardMode = new IAttributeNoContentMode.NoContentMode("Standard");
                hideMode = new IAttributeNoContentMode.NoContentMode("Hide");
                textMode = new IAttributeNoContentMode.NoContentMode("Text");
            }

            public static IAttributeNoContentMode.NoContentMode STANDARD => standardMode;

            public static IAttributeNoContentMode.NoContentMode HIDE => hideMode;

            public static IAttributeNoContentMode.NoContentMode TEXT => textMode;

            public override string ToString()
            {
                return m_constant;
            }
        }
    }
}
