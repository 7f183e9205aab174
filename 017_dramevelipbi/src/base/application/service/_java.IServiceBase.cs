/*
 * Extends IService with lifecycle calls (isApplicable, initialization, postInitialization and
 * destroy), access to the IMessageManagerBase, and owner bookkeeping. Owners are plain objects
 * that can be registered, unregistered, tested, counted and read by int index.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IService" })]
    public interface IServiceBase : IService
    {
        bool isApplicable();

        void initialization();

        void postInitialization();

        dramevel.ip.bi.@base.application.message.IMessageManagerBase getMessageManagerBase();

        void destroy();

        void releaseService(object o);

        bool isShareable();

        void registerOwner(object o);

        void unregisterOwner(object o);

        bool isOwner(object o);

        int countRegisteredOwners();

        object getOwner(int i);
    }
}
