/*
 * Declares the input for work status lookups: an include-children flag, plus a selection component
 * kept per ICharacteristic.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus {
    public interface IWorkStatusContext {
        bool isIncludeChildren();
        void setIncludeChildren(bool b);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent getSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);
        /// <summary>
        /// This setter returns bool rather than void, so callers can act on its result.
        /// </summary>
        bool setSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic2);
    }
}
