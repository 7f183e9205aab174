using System;

using java;
using java.lang;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus
{
    /// <summary>
    /// Represents a possible value for the work status. The consumer uses this
    /// object in order to create meaning table cells within the cell context.
    /// A work status object also has the capability to be displayed.
    /// </summary>
    /// <seealso cref= dramevel.ip.bi.dataaccess.consumer.dataarea.workstatus.IWorkStatus </seealso>
    /// <seealso cref= dramevel.ip.bi.dataaccess.consumer.dataarea.workstatus.IWorkStatusMember </seealso>
    public sealed class WorkStatus : java.lang.Object, IWorkStatus, Comparable, IComparable
    {

        /// <summary>
        /// Values are read from the metadata structure on every call and are not cached.
        /// </summary>
        private IRfcStructure metaData = null;

        /// <summary>
        /// Creates a work status from its meta data.
        /// </summary>
        /// <param name="metaData"> </param>
        public WorkStatus(IRfcStructure metaData)
        {
            this.metaData = metaData;
        }

        internal int getDisplayOrder()
        {
            // DISPLAY_ORDER is the only key used for sorting, so two statuses with equal order
            // compare as 0 even when their IDs differ.
            return metaData.getInt("DISPLAY_ORDER");
        }

        /// <summary>
        /// Returns the identifier of the Meaning as string
        /// </summary>
        /// <returns> string the identifier of the meaning </returns>
        public string getName()
        {
            return metaData.getString("ID");
        }

        /// <summary>
        /// Returns the text of the Meaning as string
        /// </summary>
        /// <returns> string the text of the meaning </returns>
        public string getText()
        {
            return metaData.getString("TXTLG");
        }

        public int compareTo(WorkStatus o)
        {
            // Sorts in ascending display order: a status with a smaller DISPLAY_ORDER comes first.
            if (o.getDisplayOrder() < getDisplayOrder())
            {
                return 1;
            }
            else if (o.getDisplayOrder() > getDisplayOrder())
            {
                return -1;
            }

            return 0;
        }

        public int compareTo(object o)
        {
            // An argument that is not a WorkStatus makes the cast throw.
            return compareTo((WorkStatus)o);
        }

        int IComparable.CompareTo(object o)
        {
            return compareTo(o);
        }

        public bool hasAlternativeName()
        {
            return false;
        }

        public string getAlternativeName()
        {
            return null;
        }

        public override string ToString()
        {
            string retVal = getName();
            // The text is appended only when it is present and not empty. For example, an ID of A
            // with text Open gives "A (Open)", and with empty text gives "A".
            if ((getText() != null) && (getText().Length != 0))
                retVal += " (" + getText() + ")";
            return retVal;
        }
    }
}
