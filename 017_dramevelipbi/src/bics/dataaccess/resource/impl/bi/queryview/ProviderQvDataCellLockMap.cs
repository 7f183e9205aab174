/*
 * Keeps one lock object per data cell in a HashMap that maps each lock to itself. The data cell
 * attached to a reusable probe lock is what the map looks up.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview {
    public class ProviderQvDataCellLockMap : HashMap {
        
        private const long serialVersionUID = 4818051111782829151L;
        /// <summary>
        /// Probe reused across lookups so that a lock is only created when a new entry is needed.
        /// It is set to null when it is stored in the map.
        /// </summary>
        private ProviderQvDataCellLock lookup;
        
        public ProviderQvDataCellLockMap() {
        }
        
        /// <summary>
        /// Returns the stored lock for the cell and attaches the given cell to it. On a miss, the
        /// probe itself becomes the stored lock.
        /// </summary>
        public virtual ProviderQvDataCellLock getByDataCell(ProviderRsDataCellBase dataCell) {
            if (this.lookup == null) {
                this.lookup = new ProviderQvDataCellLock();
            }
            this.lookup.attachDataCell(dataCell);
            ProviderQvDataCellLock lockInfo = (ProviderQvDataCellLock)this.get(this.lookup);
            if (lockInfo == null) {
                lockInfo = this.lookup;
                this.put(lockInfo, lockInfo);
                this.lookup = null;
            }
            else {
                // The probe is detached so that it does not keep a reference to the cell between
                // calls.
                lockInfo.attachDataCell(dataCell);
                this.lookup.attachDataCell(null);
            }
            return lockInfo;
        }
        
        /// <summary>
        /// Only queries the map and never adds an entry.
        /// </summary>
        public virtual bool containsDataCellLock(ProviderRsDataCellBase dataCell) {
            if (this.lookup == null) {
                this.lookup = new ProviderQvDataCellLock();
            }
            this.lookup.attachDataCell(dataCell);
            ProviderQvDataCellLock cellLock = (ProviderQvDataCellLock)this.get(this.lookup);
            this.lookup.attachDataCell(null);
            if (cellLock != null) {
                return true;
            }
            return false;
        }
    }
}
