/*
 * Selector service description created with the selector service type from ISelector, adding only
 * a due date that is stored by reference and is null until set.
 */
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    public class SelectorServiceDescription : SelectorServiceDescriptionGeneric, ISelectorServiceDescription
    {
        private Date dueDate;

        public SelectorServiceDescription() : base(ISelector.SERVICE_TYPE_SELECTOR2)
        {
        }

        public virtual Date getDueDate()
        {
            return this.dueDate;
        }

        public virtual void setDueDate(Date dueDate)
        {
            this.dueDate = dueDate;
        }

    }
}
