using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// Event arguments used to update the cursor shape. This event is used internally to update the cursor shape in a consistent manner.
    /// </summary>
    public class CoCursorChangedEventArgs : CoEventArgs
    {
        private Cursor mCursor;

        /// <summary>
        /// the cursor
        /// </summary>
        public Cursor Cursor
        {
            get { return this.mCursor; } set { this.mCursor = value; }
        }

        /// <summary>
        /// Private so that a cursor-less instance can only come from Empty.
        /// </summary>
        private CoCursorChangedEventArgs()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iCursor">The cursor to change.</param>
        public CoCursorChangedEventArgs(Cursor iCursor)
        {
            this.mCursor = iCursor;
        }

        /// <summary>
        /// Indicates an empty cursor.
        /// </summary>
        public static readonly CoCursorChangedEventArgs Empty = new CoCursorChangedEventArgs();
    }
}
