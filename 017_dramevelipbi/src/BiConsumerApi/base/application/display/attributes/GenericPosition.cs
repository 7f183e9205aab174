/*
 * Provides four fixed position values: Top, Bottom, Lead and Trail. Each is one shared instance
 * built once in a static field from its name string. Each public property returns its field
 * unchanged, and the private constructor stops outside code from making further instances.
 */
using BrimeVex;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    public class GenericPosition : Constant
    {
        public static GenericPosition TOP
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return TOP_Constant;
            }
        }

        public static GenericPosition BOTTOM
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return BOTTOM_Constant;
            }
        }

        public static GenericPosition LEAD
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return LEAD_Constant;
            }
        }

        public static GenericPosition TRAIL
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return TRAIL_Constant;
            }
        }

        /// <summary>
        /// Static initializers run in textual order when the class is first used, so all four
        /// instances exist before any property getter returns.
        /// </summary>
        internal static GenericPosition TOP_Constant = new GenericPosition("Top");
        internal static GenericPosition BOTTOM_Constant = new GenericPosition("Bottom");
        internal static GenericPosition LEAD_Constant = new GenericPosition("Lead");
        internal static GenericPosition TRAIL_Constant = new GenericPosition("Trail");

        /// <summary>
        /// The name goes to the Constant base unchanged; no other state is added here.
        /// </summary>
        private GenericPosition(string name) : base(name)
        {
        }
    }
}
