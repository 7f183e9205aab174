namespace dramevel.ip.bi.@base.application.customerexits
{
    using System;
    using System.Runtime.CompilerServices;
    using global::dramevel.ip.bi.@base.application.service;
    using IKVM.Attributes;
    
    
    /// <summary>
    /// Description of an exit service, generic over the exit service type S. The type string set
    /// through setType selects how the exit is resolved, and should be one of the EXIT_TYPE
    /// constants below.
    /// </summary>
    [Signature("<S::Lcom/sap/ip/bi/base/application/customerexits/IExitService;>Ljava/lang/Object;L" +
        "com/sap/ip/bi/base/application/service/IServiceDescription<TS;>;")]
    [Implements(new string[] {
                "dramevel.ip.bi.base.application.service.IServiceDescription"})]
    public interface IExitServiceDescriptionGeneric : IServiceDescription
    {
        
        /**
         * Use ALIAS as exit type for exit services as the exit is not instantiated.
         * Instead the exit will be resolved dynamically by means of the generic exit service factory.
         */
        const string EXIT_TYPE_ALIAS = "ALIAS";
        
        // Exit type for an exit given by a Java class name, which getName then holds.
        const string EXIT_TYPE_JAVA_CLASS = "JAVA_CLASS_NAME";
        
        // Exit type for an exit given by an ABAP class name, which getName then holds.
        const string EXIT_TYPE_ABAP_CLASS = "ABAP_CLASS_NAME";

        void setType(string s);

        string getName();

        void setName(string s);

        string getType();
        
        // Copies of the constants for callers that cannot read interface constants; keep these
        // values equal to the ones declared above.
        [HideFromJava]
        public sealed class __Fields
        {
            public const string EXIT_TYPE_ALIAS = "ALIAS";
            public const string EXIT_TYPE_JAVA_CLASS = "JAVA_CLASS_NAME";
            public const string EXIT_TYPE_ABAP_CLASS = "ABAP_CLASS_NAME";
            private __Fields()
            {
            }
        }
    }
}
