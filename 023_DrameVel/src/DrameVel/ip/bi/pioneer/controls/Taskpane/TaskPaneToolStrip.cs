/*
 * Tool strip that hands its mouse events to three grip events instead of the normal tool strip
 * handling. A down, move or up event is redirected when the pointer is inside GripRectangle or
 * while IsGripMoving is true. A drag that leaves the grip therefore keeps reaching the grip
 * handlers; otherwise base processing runs as usual.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.Taskpane
{
    public class TaskPaneToolStrip : CnToolStrip
    {
        #region Events

        public event MouseEventHandler GripMouseDown;
        public event MouseEventHandler GripMouseMove;
        public event MouseEventHandler GripMouseUp;  

        #endregion

        /// <summary>
        /// While true, every mouse event goes to the grip events wherever the pointer is; nothing
        /// in this class assigns it.
        /// </summary>
        public bool IsGripMoving = false;

        #region MouseEventHandler

        protected override void OnMouseDown(MouseEventArgs mea)
        {
            if (GripRectangle.Contains(mea.Location))
            {
                // With no subscriber the event is dropped and base handling is skipped as well.
                GripMouseDown?.Invoke(this, mea);
            }
            else if (IsGripMoving)
            {
                GripMouseDown?.Invoke(this, mea);
            }
            else
            {
                base.OnMouseDown(mea);
            }
        }
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            // If the mouse hovers over the grip, fire the integrated
            // event; else, allow base processing
            if (GripRectangle.Contains(mea.Location))
            {
                GripMouseMove?.Invoke(this, mea);
            }
            else if (IsGripMoving)
            {
                GripMouseMove?.Invoke(this, mea);
            }
            else
            {
                base.OnMouseMove(mea);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mea)
        {
            // If the gripRectangle is pressed, fire the integrated
            // event; else, allow base processing
            if (GripRectangle.Contains(mea.Location))
            {
                GripMouseUp?.Invoke(this, mea);
            }
            else if (IsGripMoving)
            {
                GripMouseUp?.Invoke(this, mea);
            }
            else
            {
                base.OnMouseUp(mea);
            }
        }

        #endregion
    }
}
