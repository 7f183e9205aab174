/*
 * Defines twelve named text-style constants, each created once in the static constructor and read
 * through a matching static property. The constructor is private, so code outside the class cannot
 * add styles. Each constant's only state is the name string handed to the Constant base class.
 */
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    public class GenericSemanticTextStyle : Constant
    {
        /// <summary>
        /// Backing fields for the properties below. They are assigned only in the static
        /// constructor and stay null until it has run.
        /// </summary>
        internal static GenericSemanticTextStyle standard;
        internal static GenericSemanticTextStyle emphasized;
        internal static GenericSemanticTextStyle labelSmall;
        internal static GenericSemanticTextStyle label;
        internal static GenericSemanticTextStyle header1;
        internal static GenericSemanticTextStyle header2;
        internal static GenericSemanticTextStyle header3;
        internal static GenericSemanticTextStyle header4;
        internal static GenericSemanticTextStyle groupTitle;
        internal static GenericSemanticTextStyle legend;
        internal static GenericSemanticTextStyle reference;
        internal static GenericSemanticTextStyle monospace;

        /// <summary>
        /// Private, so the static constructor is the only caller. The name is passed straight to
        /// the Constant base.
        /// </summary>
        private GenericSemanticTextStyle(string name) : base(name)
        {
        }

        /// <summary>
        /// C# runs the static constructor before the first access to any static member. Because of
        /// that, these getters never see the backing fields still unset.
        /// </summary>
        public static GenericSemanticTextStyle STANDARD { get { return standard; } }
        public static GenericSemanticTextStyle EMPHASIZED { get { return emphasized; } }
        public static GenericSemanticTextStyle LABEL_SMALL { get { return labelSmall; } }
        public static GenericSemanticTextStyle LABEL { get { return label; } }
        public static GenericSemanticTextStyle HEADER1 { get { return header1; } }
        public static GenericSemanticTextStyle HEADER2 { get { return header2; } }
        public static GenericSemanticTextStyle HEADER3 { get { return header3; } }
        public static GenericSemanticTextStyle HEADER4 { get { return header4; } }
        public static GenericSemanticTextStyle GROUPTITLE { get { return groupTitle; } }
        public static GenericSemanticTextStyle LEGEND { get { return legend; } }
        public static GenericSemanticTextStyle REFERENCE { get { return reference; } }
        public static GenericSemanticTextStyle MONOSPACE { get { return monospace; } }

        /// <summary>
        /// Builds each style exactly once per type initialization. Each name string matches its
        /// property name, for example "LABEL_SMALL" for LABEL_SMALL.
        /// </summary>
        static GenericSemanticTextStyle()
        {
            standard = new GenericSemanticTextStyle("STANDARD");
            emphasized = new GenericSemanticTextStyle("EMPHASIZED");
            labelSmall = new GenericSemanticTextStyle("LABEL_SMALL");
            label = new GenericSemanticTextStyle("LABEL");
            header1 = new GenericSemanticTextStyle("HEADER1");
            header2 = new GenericSemanticTextStyle("HEADER2");
            header3 = new GenericSemanticTextStyle("HEADER3");
            header4 = new GenericSemanticTextStyle("HEADER4");
            groupTitle = new GenericSemanticTextStyle("GROUPTITLE");
            legend = new GenericSemanticTextStyle("LEGEND");
            reference = new GenericSemanticTextStyle("REFERENCE");
            monospace = new GenericSemanticTextStyle("MONOSPACE");
        }
    }
}
