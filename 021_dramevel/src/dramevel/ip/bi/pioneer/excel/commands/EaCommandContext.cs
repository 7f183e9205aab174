/*
 * Carries what a command gets besides its views: the base context's list of selectable views, plus
 * an optional multi-range and a flag. The class is serializable, and both extra values are plain
 * stored fields that other code sets and reads. Nothing in this class acts on either value.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandContext : CrCommandContext
    {
        private EaMultiRange mMultiRange = null;
        private bool mSkipRecreateContext = false;

        public EaCommandContext()
            : base()
        {
        }

        public EaCommandContext(List<ICoSelectable> iViews)
            : base(iViews)
        {
        }

        /// <summary>
        /// Same as the views-only constructor, but it also records the multi-range. The other two
        /// constructors leave it null.
        /// </summary>
        public EaCommandContext(List<ICoSelectable> iViews, EaMultiRange iMultiRange):base(iViews)
        {
            mMultiRange = iMultiRange;
        }

        /// <summary>
        ///  EaMultiRange selected at the time when Selection Dialog is opened
        /// </summary>
        public EaMultiRange MultiRange
        {
            get
            {
                return mMultiRange;
            }
            set
            {
                mMultiRange = value;
            }
        }

        public bool SkipRecreateContext
        {
            get
            {
                return mSkipRecreateContext;
            }
            set
            {
                mSkipRecreateContext = value;
            }
        }
    }
}
