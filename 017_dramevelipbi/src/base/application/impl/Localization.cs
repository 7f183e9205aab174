/*
 * Declares eight public string constants, each a text key spelled like the constant's own name
 * without the leading underscore, plus an empty public constructor; the class holds no state.
 */
using System;
using java;
namespace dramevel.ip.bi.@base.application.impl
{
    public class Localization : java.lang.Object
    {
        /// <summary>
        /// These are const, so their values are copied into any code that reads them when that code
        /// is built; changing a value means rebuilding every user.
        /// </summary>
        public const string _APPLICATION_0001 = "Application_0001";

        public const string _CHECKANDCREATESERVICE = "CheckAndCreateService";

        public const string _FINDSERVICEIMPL = "FindServiceImpl";

        public const string _FOUNDSERVICE = "FoundService";

        public const string _NOSERVICE = "NoService";

        public const string _NOSERVICE_DESC = "NoServiceDesc";

        public const string _SKIPPINGSERVICE = "SkippingService";

        public const string _TRACEACTIVE = "TraceActive";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(7)]
        public Localization()
        {
        }
    }
}
