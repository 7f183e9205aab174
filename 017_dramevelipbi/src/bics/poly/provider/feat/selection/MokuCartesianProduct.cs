/*
 * A cartesian-product selection component whose components are a session-anchored list, holding
 * one selection component list per drillable. initializeComponents fills the list once; a
 * MokuSelection can register on the list to hear about state changes of its objects.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection {
    public class MokuCartesianProduct : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent {
        private readonly dramevel.ip.bi.@base.application.@base.IModifiableListBase componentList;
        /// <summary>
        /// Returns the field itself, so callers share and can change the same list.
        /// </summary>
        public virtual java.util.List getComponents() {
            return componentList;
        }
        /// <summary>
        /// Fails once the list holds anything, so a second real initialisation throws
        /// IllegalStateException. An empty drillables list leaves it empty and allows a later call.
        /// Elements that are not IMokuDrillable make the cast throw.
        /// </summary>
        public virtual void initializeComponents(java.util.List drillables) {
            java.util.List components = getComponents();
            if (!components.isEmpty()) {
                throw new java.lang.IllegalStateException("Components already initialized");
            }
            java.util.Iterator iterator = drillables.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable drillable = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable)iterator.next();
                components.add(drillable.createSelectionComponentList());
            }
        }
        public MokuCartesianProduct(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor) {
            // The list is tied to the given session anchor when it is created.
            componentList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(sessionAnchor);
        }
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType() {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT;
        }
        /// <summary>
        /// The modifiable list is cast to IUnmodifiableList to reach listener registration; the
        /// unregister method below must be given the same selection instance.
        /// </summary>
        public virtual void registerListObjectStateChangedListener(MokuSelection velSelection) {
            ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)componentList).registerListObjectStateChangedListener(velSelection);
        }
        /// <summary>
        /// Stops the selection hearing state changes of the component list.
        /// </summary>
        public virtual void unregisterListObjectStateChangedListener(MokuSelection velSelection) {
            ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)componentList).unregisterListObjectStateChangedListener(velSelection);
        }
    }
}
