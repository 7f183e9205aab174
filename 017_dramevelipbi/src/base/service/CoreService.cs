using dramevel.ip.bi.@base.service;
using IKVM.Attributes;
using Boolean = System.Boolean;
using Object = java.lang.Object;
using String = System.String;
namespace dramevel.ip.bi.@base.service
{

///<summary>* A singleton service that provides a generic singleton mechanism.
/// * All singletons derived from this class have to be created over the {@link ICoreService}
/// * return by CoreServices.getInstance().
/// *
/// * Use this class only if there is no special service implementation for a 
/// * service.
////// </summary>
    [Implements(new String[] { "dramevel.ip.bi.base.service.ICoreService" })]
    public class CoreService : Object, ICoreService
    {
        // Public no-argument constructor, so derived singletons and the shared singleton mechanism
        // can create the service without arguments.
        [IKVM.Attributes.LineNumberTable(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CoreService()
            : base()
        {
        }

        // Shutdown hook with an empty body: override it in a derived service to free resources
        // when the service is shut down.
        public virtual void serviceShutdown()
        {
        }
    }
}
