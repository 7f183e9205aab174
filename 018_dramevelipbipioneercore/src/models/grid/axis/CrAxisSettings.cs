/*
 * Holds one mutable, serializable flag for an axis: whether its header is shown, false until set.
 */
#region

using System;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.axis
{
    [Serializable]
    public class CrAxisSettings
    {
        private bool mIsHeaderVisible;

        public CrAxisSettings()
        {
        }

        public bool IsHeaderVisible
        {
            get { return mIsHeaderVisible; }
            set { mIsHeaderVisible = value; }
        }
    }
}
