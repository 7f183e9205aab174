/*
 * List of objects that can be searched by integer id. It is created through the object factory
 * service and then set up with a session anchor and an initial capacity.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
    using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
    using IObjectExt = dramevel.ip.bi.@base.application.@base.IObjectExt;
    using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;
    using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;

    public class ObjectList : ModifiableList, IObjectListBase
    {
        /// <summary>
        /// Instantiation and setup are separate steps, and setup must finish before the list is
        /// used. This method does both and returns the list ready to use.
        /// </summary>
        public static IObjectListBase createObjectList(ISessionAnchor sessionAnchor, int initialCapacity)
        {
            var list = (IObjectListBase) ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectList).TypeHandle));
            ((global::dramevel.ip.bi.@base.application.@base.IModifiableListBase) list).setup(sessionAnchor, initialCapacity);
            return list;
        }

        public ObjectList()
        {
        }

        /// <summary>
        /// Linear scan that returns the first element whose getId matches, or null when none does.
        /// Every element passed over must implement IObjectExt, or the cast throws.
        /// </summary>
        public virtual object getById(int id)
        {
            for (int index = 0, count = size(); index < count; index++)
            {
                object item = get(index);
                if (((IObjectExt) item).getId() == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
