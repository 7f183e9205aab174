/*
 * Declares a planning function as a service that combines three things: variable handling,
 * data-area operations and planning file upload. It exposes a selector, a name and a text, and
 * provides executable and execute, which both return a bool. SERVICE_TYPE registers it under
 * BICS_PLANNING_FUNCTION with its description interface and the PlanningFunctionServiceDescription
 * class. VARIABLE_VARIANT_CONTEXT_TYPE fixes its variant context to PLANNING_FUNCTION. The two
 * string constants name keys for an uploaded file's content and its name.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    /// <summary>
    /// The Implements attribute lists the Java names of the three parent interfaces, so Java code
    /// sees them as implemented interfaces.
    /// </summary>
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.service.ISystemServiceWithVariables",
            "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaOperation",
            "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFileUpload"})]
    public interface IPlanningFunction : dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables, dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaOperation, dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFileUpload {
        // The generic signature pairs the description interface with this service interface. The
        // third argument to create is the concrete description class.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataacce" +
            "ss/consumer/dataarea/IPlanningFunctionServiceDescription;Lcom/sap/ip/bi/bics/da" +
            "taaccess/consumer/dataarea/IPlanningFunction;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PLANNING_FUNCTION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPlanningFunction).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IPlanningFunctionServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(PlanningFunctionServiceDescription).TypeHandle));
        
        public static readonly VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE = VariantContextType.PLANNING_FUNCTION;
        
        // PLANNING_FILE_CONTENT and PLANNING_FILE_NAME are const strings, copied into callers when
        // those callers are built. Changing a value means rebuilding every caller.
        public const string PLANNING_FILE_CONTENT = "planningFileContent";
        
        public const string PLANNING_FILE_NAME = "planningFileName";
        
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector();
        
        bool supportsDeltaProcessing();
        
        string getName();
        
        string getText();
        
        bool executable();
        
        bool execute();
        
        bool isReusable();
        
        [HideFromJava()]
        public sealed class __Fields {
            public static readonly ServiceType SERVICE_TYPE;
            
            public static readonly VariantContextType VARIABLE_VARIANT_CONTEXT_TYPE;
            
            public const string PLANNING_FILE_CONTENT = "planningFileContent";
            
            public const string PLANNING_FILE_NAME = "planningFileName";
            
            private __Fields() {
            }
            
            /// <summary>
            /// SERVICE_TYPE and VARIABLE_VARIANT_CONTEXT_TYPE are static readonly objects, so they
            /// are copied here by reference. The const strings above need no copy.
            /// </summary>
            static __Fields() {
                SERVICE_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunction.SERVICE_TYPE;
                VARIABLE_VARIANT_CONTEXT_TYPE = dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunction.VARIABLE_VARIANT_CONTEXT_TYPE;
            }
        }
    }
}
