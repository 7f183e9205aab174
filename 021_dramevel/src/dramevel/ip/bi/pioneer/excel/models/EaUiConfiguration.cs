/*
 * Holds three lists of UI element ids to hide: ribbon, context menu and task pane. Clone builds a
 * new instance with new lists holding the same ids, so adding or removing ids in one copy does not
 * affect the other. The setters replace a list outright instead of copying it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.pioneer.excel.models
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class EaUiConfiguration : ICloneable
    {
        private List<string> mRibbonHideList = new List<string>();
        public List<string> RibbonHideList { get { return mRibbonHideList; } set { mRibbonHideList = value; } }
        private List<string> mContextMenuHideList = new List<string>();
        public List<string> ContextMenuHideList { get { return mContextMenuHideList; } set { mContextMenuHideList = value; } }
        private List<string> mTaskPaneHideList = new List<string>();
        public List<string> TaskPaneHideList { get { return mTaskPaneHideList; } set { mTaskPaneHideList = value; } }


        public object Clone()
        {
            // Fills the new instance's own fresh lists rather than assigning the lists from this
            // instance.
            EaUiConfiguration clonue = new EaUiConfiguration();
            clonue.RibbonHideList.AddRange(this.mRibbonHideList);
            clonue.ContextMenuHideList.AddRange(this.mContextMenuHideList);
            clonue.TaskPaneHideList.AddRange(this.mTaskPaneHideList);


            return clonue;
        }
    }
}
