/*
 * Defines a constant type with one shared instance, built once in the static constructor from the
 * string "OFFICE_WEB" and returned by the OFFICE_WEB_2010 property.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application
{
    public class ApplicationContext : dramevel.ip.bi.@base.constants.Constant
    {
        internal static ApplicationContext officeWeb2010;

        [IKVM.Attributes.LineNumberTable(10)]
        static ApplicationContext()
        {
            officeWeb2010 = new ApplicationContext("OFFICE_WEB");
        }

        /// <summary>
        /// Protected internal, so derived types and this assembly can create further contexts; the
        /// string goes unchanged to the base Constant.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ApplicationContext(string constant)
            : base(constant)
        {
        }

        public static ApplicationContext OFFICE_WEB_2010
        {
            [IKVM.Attributes.HideFromJava]
            get
            {
                return officeWeb2010;
            }
        }
    }
}
