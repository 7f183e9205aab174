/*
 * Tracks one mutable remaining-span count, which starts at zero and is returned to zero by reset.
 */
using System;
using java.lang;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{



    [System.Serializable]
    public class CrParallelSpan
    {
        private int mRemainingSpan;

        public CrParallelSpan()
        {
            this.reset();
        }

        public void reset()
        {
            mRemainingSpan = 0;

        }

        public int RemainingSpan
        {
            get { return mRemainingSpan; }
            set { mRemainingSpan = value; }
        }
    }
}
