/*
 * Shows nine exception-level tiles in one row and lets the user pick one with the mouse or
 * keyboard, reporting the pick through the Closed and SelectedItemChanged events. Init reads the
 * rules-based exception's format type and fills each tile with either a style colour from the
 * active application or a symbol image ID, then selects and outlines the first tile. Up and Down
 * move the outline one tile through SetSelectedLevel while the change event is held back. Return,
 * a tile selection or a double click commits the choice by raising Closed and then
 * SelectedItemChanged. Init must run first, because navigation and highlighting read each tile's
 * ExceptionLevel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.cursor;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    /// <summary>
    /// A control for selecting an exception level
    /// </summary>
    public class CnExceptionLevelsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer container. Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tiles 1 to 9 are declared out of order, but the designer lays them out left to right by
        /// number: 18x37 each, starting at x=6 with a 26-pixel step, so tile 9 sits at x=214.
        /// </summary>
        private CnExceptionLevelControl mLevelControl2;
        private CnExceptionLevelControl mLevelControl3;
        private CnExceptionLevelControl mLevelControl4;
        private CnExceptionLevelControl mLevelControl5;
        private CnExceptionLevelControl mLevelControl6;
        private CnExceptionLevelControl mLevelControl7;
        private CnExceptionLevelControl mLevelControl8;
        private CnExceptionLevelControl mLevelControl9;
        private CnExceptionLevelControl mLevelControl1;

        /// <summary>
        /// Current choice, written by Init, SetSelectedLevel and the tile handlers. It stays null
        /// until Init receives a non-null exception.
        /// </summary>
        private CrExceptionLevel mSelectedExceptionLevel = null;

        /// <summary>
        /// Exception whose format type decides whether tiles show colours or symbols. While it is
        /// null, Init leaves the tiles untouched.
        /// </summary>
        private CrRulesBasedException mException = null;

        /// <summary>
        /// Set only by OnKeyDown around arrow-key navigation, so that moving the outline does not
        /// raise SelectedItemChanged.
        /// </summary>
        private bool mPreventSelectedItemChangedEvent = false;

        /// <summary>
        /// Represents the method that handles the Closed event of a <see cref="CnExceptionLevelsControl"/>.
        /// </summary>
        /// <param name="iSender">The <see cref="CnExceptionLevelsControl"/> that gets closed.</param>
        public delegate void ClosedEventHandler(object iSender);

        /// <summary>
        /// Raised by Return, by a tile selection or double click, and by the delete handler. It
        /// always fires before SelectedItemChanged in those paths.
        /// </summary>
        public event ClosedEventHandler Closed;

        /// <summary>
        /// Subscribers receive this control as the sender.
        /// </summary>
        protected virtual void OnClosed()
        {
            if (Closed != null)
                Closed(this);
        }

        /// <summary>
        /// Represents the method that handles the SelectedItemChanged event of a <see cref="CnExceptionLevelsControl"/>.
        /// </summary>
        /// <param name="iSender">The <see cref="CnExceptionLevelsControl"/> whos SelectedItem gets changed.</param>
        public delegate void SelectedItemChangedEventHandler(object iSender);

        /// <summary>
        /// Raised after each commit and after SetSelectedLevel succeeds, unless
        /// mPreventSelectedItemChangedEvent is set.
        /// </summary>
        public event SelectedItemChangedEventHandler SelectedItemChanged;

        /// <summary>
        /// Both conditions must hold: someone is subscribed and the suppression flag is off.
        /// Otherwise nothing is raised.
        /// </summary>
        protected virtual void OnSelectedItemChanged()
        {
            if (SelectedItemChanged != null && mPreventSelectedItemChangedEvent == false)
                SelectedItemChanged(this);
        }

        /// <summary>
        /// Creates and wires the nine tiles. They hold no level until Init is called.
        /// </summary>
        public CnExceptionLevelsControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the user can interact. A null exception only stores null and leaves the
        /// selection and highlight as they were.
        /// </summary>
        public void Init(CrRulesBasedException iException)
        {
            mException = iException;
            if (mException != null)
            {
                // Value and Background formats get colour tiles, while the four icon and symbol
                // formats get symbol tiles. Any other format type skips both branches, leaving the
                // tiles as they are.
                if (mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.Value ||
                   mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.Background)
                {
                    // The order is fixed: tiles 1 to 3 take the GOOD levels, 4 to 6 the CRITICAL
                    // levels and 7 to 9 the BAD levels. SetSelectedLevel relies on this order for
                    // its neighbour moves.
                    mLevelControl1.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.GOOD_1));
                    mLevelControl2.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.GOOD_2));
                    mLevelControl3.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.GOOD_3));
 
                    mLevelControl4.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.CRITICAL_1));
                    mLevelControl5.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.CRITICAL_2));
                    mLevelControl6.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.CRITICAL_3));

                    mLevelControl7.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.BAD_1));
                    mLevelControl8.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.BAD_2));
                    mLevelControl9.Init(GetExceptionLevelColor(CrExceptionLevel.Constants.BAD_3));
                }
                else if (mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.ExceptionIcon ||
                        mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.StatusSymbol ||
                        mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.ExceptionColorIconLeft ||
                        mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.ExceptionColorIconRight)
                {

                    // Same tile-to-level order as the colour branch, so navigation behaves the
                    // same in both modes.
                    mLevelControl1.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.GOOD_1));
                    mLevelControl2.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.GOOD_2));
                    mLevelControl3.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.GOOD_3));

                    mLevelControl4.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.CRITICAL_1));
                    mLevelControl5.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.CRITICAL_2));
                    mLevelControl6.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.CRITICAL_3));

                    mLevelControl7.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.BAD_1));
                    mLevelControl8.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.BAD_2));
                    mLevelControl9.Init(GetExceptionLevelSymbol(CrExceptionLevel.Constants.BAD_3));

                }

                // Whatever the format, the first tile becomes the selection and is outlined. No
                // event is raised here.
                mSelectedExceptionLevel = mLevelControl1.ExceptionLevel;
                HighlightSelectedControl(mSelectedExceptionLevel.Level.getName());
            }

        }

        /// <summary>
        /// The setter only stores the value. It neither moves the outline nor raises
        /// SelectedItemChanged.
        /// </summary>
        public CrExceptionLevel SelectedExceptionLevel
        {
            get { return mSelectedExceptionLevel; }
            set { mSelectedExceptionLevel = value; }
        }

        /// <summary>
        /// Finds the tile whose level name equals iLevel, then picks its neighbour: Down takes the
        /// next tile, Up takes the previous one, and any other key keeps the same tile. For
        /// example, the name of tile 3 with Keys.Down selects tile 4. Tile 1 with Up and tile 9
        /// with Down stay put. A name that matches no tile returns false and changes nothing.
        /// </summary>
        public bool SetSelectedLevel(string iLevel, Keys iKey)
        {
            bool lResult = false;

            if (iLevel.Equals(mLevelControl1.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl2.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl1.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl2.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl3.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl1.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl2.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl3.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl4.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl2.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl3.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl4.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl5.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl3.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl4.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl5.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl6.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl4.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl5.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl6.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl7.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl5.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl6.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl7.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl8.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl6.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl7.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl8.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Down)
                {
                    mSelectedExceptionLevel = mLevelControl9.ExceptionLevel;
                }
                else if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl7.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl8.ExceptionLevel;
                }
                lResult = true;
            }
            else if (iLevel.Equals(mLevelControl9.ExceptionLevel.Level.getName()))
            {
                if (iKey == Keys.Up)
                {
                    mSelectedExceptionLevel = mLevelControl8.ExceptionLevel;
                }
                else
                {
                    mSelectedExceptionLevel = mLevelControl9.ExceptionLevel;
                }
                lResult = true;
            }
            // On success the outline moves and SelectedItemChanged is raised. During arrow keys,
            // OnKeyDown's flag suppresses that event.
            if (lResult)
            {
                HighlightSelectedControl(mSelectedExceptionLevel.Level.getName());
                OnSelectedItemChanged();
            }

            return lResult;
        }

        #region Events Delete and Select Level

        #region Event "Del"

        /// <summary>
        /// Raises Closed and SelectedItemChanged without touching mSelectedExceptionLevel, so
        /// listeners see the selection that was current.
        /// </summary>
        private void mDelButton_Click(object sender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                OnClosed();
                OnSelectedItemChanged();
            }, CoUseWaitCursorEnum.No);
        }

        #endregion

        #region Event "Selected"

        /// <summary>
        /// Runs through CnSession.Instance.DoControlUserAction. Senders that are not
        /// CnExceptionLevelControl are ignored.
        /// </summary>
        private void LevelControl_Selected(object iSender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                if(iSender is CnExceptionLevelControl)
                {
                    // Clears every outline before outlining the sender, so exactly one tile is
                    // outlined afterwards.
                    mLevelControl1.BorderStyle = BorderStyle.None;
                    mLevelControl2.BorderStyle = BorderStyle.None;
                    mLevelControl3.BorderStyle = BorderStyle.None;
                    mLevelControl4.BorderStyle = BorderStyle.None;
                    mLevelControl5.BorderStyle = BorderStyle.None;
                    mLevelControl6.BorderStyle = BorderStyle.None;
                    mLevelControl7.BorderStyle = BorderStyle.None;
                    mLevelControl8.BorderStyle = BorderStyle.None;
                    mLevelControl9.BorderStyle = BorderStyle.None;
                    // The cast is safe because of the type check above.
                    CnExceptionLevelControl levelControl = (CnExceptionLevelControl)iSender;
                    levelControl.BorderStyle = BorderStyle.FixedSingle;
                    mSelectedExceptionLevel=levelControl.ExceptionLevel;
                    // Chaining into the double-click handler means a single selection also
                    // commits: it raises Closed and SelectedItemChanged right away.
                    LevelControl_DoubleClick(iSender, e);
                }
            }, CoUseWaitCursorEnum.No);
        }

        #endregion

        #region Event "DoubleClick"

        /// <summary>
        /// Stores the clicked tile's level, then raises Closed before SelectedItemChanged. Handlers
        /// for Closed therefore run before the change is announced.
        /// </summary>
        private void LevelControl_DoubleClick(object sender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                if (sender is CnExceptionLevelControl)
                {
                    CnExceptionLevelControl levelControl = (CnExceptionLevelControl)sender;
                    mSelectedExceptionLevel = levelControl.ExceptionLevel;
                    OnClosed();
                    OnSelectedItemChanged();
                }
            }, CoUseWaitCursorEnum.No);
        }

        #endregion

        #endregion

        #region Keyboard Events

        /// <summary>
        /// base.OnKeyDown runs first, so KeyDown subscribers see the key before navigation. KeyData
        /// includes modifiers, so Shift+Up matches neither branch.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Arrow navigation needs a current selection to start from. Before Init has set one,
            // the keys do nothing.
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                if (mSelectedExceptionLevel != null)
                {
                    // Nevertheless this control`s event is prevented the base.Down and base.Up events nonevertheless fire and hence
                    // provoke a deselection. Therefore we prevent Down and Up base events for navigation keys (go to life's scroll tricks :( )
                    mPreventSelectedItemChangedEvent = true;
                    // The return value is ignored. An unknown level name simply leaves the
                    // selection unchanged.
                    SetSelectedLevel(mSelectedExceptionLevel.Level.getName(), e.KeyData);
                    // Cleared right after the call, so later commits raise SelectedItemChanged
                    // normally.
                    mPreventSelectedItemChangedEvent = false;
                }
            }
            else if (e.KeyData == Keys.Return)
            {
                // Return commits the current selection as it stands, in the same
                // Closed-then-change order as the mouse paths.
                OnClosed();
                OnSelectedItemChanged();
            }
        }

        /// <summary>
        /// Focus is taken on load so key presses reach OnKeyDown without the user clicking first.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Focus();
        }

        /// <summary>
        /// Only Return is added to what the base class treats as an input key. This keeps Return
        /// going to OnKeyDown instead of dialog key processing, while all other keys keep the base
        /// behaviour.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            bool lHandled = base.IsInputKey(keyData);

            if (keyData == Keys.Return)
                lHandled = true;

            return lHandled;
        }

        #endregion

        #region Get Exception-Levels

        /// <summary>
        /// Wraps the level in a CrExceptionLevelColor and fills in its colour. From Init this is
        /// only called after mException was checked for null.
        /// </summary>
        private CrExceptionLevelColor GetExceptionLevelColor(CrExceptionLevel iExceptionLevel)
        {
            CrExceptionLevelColor lResult = null;
            lResult = new CrExceptionLevelColor(iExceptionLevel);
            // An Unspecified format uses this control's own BackColor, so the tile blends into the
            // background.
            if (this.mException.FormatType.ExceptionFormatTypeValue == CreExceptionFormatType.Unspecified)
            {
                lResult.Color = this.BackColor;
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.GOOD_1))
            {
                // Each of the nine level constants maps to the QvException.AlertLevel of the same
                // name. The colour comes from the active application's style for that level and
                // the exception's format type.
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.GOOD_1, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.GOOD_2))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.GOOD_2, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.GOOD_3))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.GOOD_3, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.CRITICAL_1))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.CRITICAL_1, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.CRITICAL_2))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.CRITICAL_2, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.CRITICAL_3))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.CRITICAL_3, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.BAD_1))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.BAD_1, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.BAD_2))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.BAD_2, mException.FormatType.ExceptionFormatTypeValue).Value;
                }
            }
            else if (iExceptionLevel.Equals(CrExceptionLevel.Constants.BAD_3))
            {
                if (mException != null)
                {
                    lResult.Color = CrSession.Instance.ActiveApplication.GetStyleColor(QvException.AlertLevel.BAD_3, mException.FormatType.ExceptionFormatTypeValue).Value;
                }

            }
            // A level matching none of the nine constants returns the wrapper with whatever colour
            // its constructor set.
            return lResult;
        }

        /// <summary>
        /// Wraps the level in a CrExceptionLevelSymbol. The symbol ID is set only when an exception
        /// and its format type are present.
        /// </summary>
        private CrExceptionLevelSymbol GetExceptionLevelSymbol(CrExceptionLevel iExceptionLevel)
        {
            CrExceptionLevelSymbol lResult = null;
            lResult = new CrExceptionLevelSymbol(iExceptionLevel);
            if (mException != null && mException.FormatType != null)
            {
                // The image ID depends on both the level and the format type, so the same level
                // can show a different image per format.
                lResult.SymbolID = CrExceptionLevelSymbol.GetImageID(iExceptionLevel.Level,mException.FormatType.ExceptionFormatTypeValue);
            }
            return lResult;
        }

        #endregion

        #region Highlight Control

        /// <summary>
        /// Highlights the selected control by its level
        /// </summary>
        /// <param name="iLevel"></param>
        private void HighlightSelectedControl(string iLevel)
        {
            // All outlines are cleared first. If iLevel matches no tile, none stays outlined.
            mLevelControl1.BorderStyle = BorderStyle.None;
            mLevelControl2.BorderStyle = BorderStyle.None;
            mLevelControl3.BorderStyle = BorderStyle.None;
            mLevelControl4.BorderStyle = BorderStyle.None;
            mLevelControl5.BorderStyle = BorderStyle.None;
            mLevelControl6.BorderStyle = BorderStyle.None;
            mLevelControl7.BorderStyle = BorderStyle.None;
            mLevelControl8.BorderStyle = BorderStyle.None;
            mLevelControl9.BorderStyle = BorderStyle.None;
            // The first tile whose level name equals iLevel gets the single border. For example,
            // the name of tile 5 outlines only mLevelControl5.
            if (iLevel.Equals(mLevelControl1.ExceptionLevel.Level.getName()))
            {
                mLevelControl1.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl2.ExceptionLevel.Level.getName()))
            {
                mLevelControl2.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl3.ExceptionLevel.Level.getName()))
            {
                mLevelControl3.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl4.ExceptionLevel.Level.getName()))
            {
                mLevelControl4.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl5.ExceptionLevel.Level.getName()))
            {
                mLevelControl5.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl6.ExceptionLevel.Level.getName()))
            {
                mLevelControl6.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl7.ExceptionLevel.Level.getName()))
            {
                mLevelControl7.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl8.ExceptionLevel.Level.getName()))
            {
                mLevelControl8.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (iLevel.Equals(mLevelControl9.ExceptionLevel.Level.getName()))
            {
                mLevelControl9.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the base control releases its handle and child controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLevelControl9 = new CnExceptionLevelControl();
            this.mLevelControl8 = new CnExceptionLevelControl();
            this.mLevelControl7 = new CnExceptionLevelControl();
            this.mLevelControl6 = new CnExceptionLevelControl();
            this.mLevelControl5 = new CnExceptionLevelControl();
            this.mLevelControl4 = new CnExceptionLevelControl();
            this.mLevelControl3 = new CnExceptionLevelControl();
            this.mLevelControl2 = new CnExceptionLevelControl();
            this.mLevelControl1 = new CnExceptionLevelControl();
            this.SuspendLayout();
            // 
            // mLevelControl9
            // 
            this.mLevelControl9.Location = new System.Drawing.Point(214, 7);
            this.mLevelControl9.Name = "mLevelControl9";
            this.mLevelControl9.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl9.TabIndex = 10;
            this.mLevelControl9.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl9.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl8
            // 
            this.mLevelControl8.Location = new System.Drawing.Point(188, 7);
            this.mLevelControl8.Name = "mLevelControl8";
            this.mLevelControl8.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl8.TabIndex = 9;
            this.mLevelControl8.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl8.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl7
            // 
            this.mLevelControl7.Location = new System.Drawing.Point(162, 7);
            this.mLevelControl7.Name = "mLevelControl7";
            this.mLevelControl7.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl7.TabIndex = 8;
            this.mLevelControl7.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl7.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl6
            // 
            this.mLevelControl6.Location = new System.Drawing.Point(136, 7);
            this.mLevelControl6.Name = "mLevelControl6";
            this.mLevelControl6.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl6.TabIndex = 7;
            this.mLevelControl6.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl6.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl5
            // 
            this.mLevelControl5.Location = new System.Drawing.Point(110, 7);
            this.mLevelControl5.Name = "mLevelControl5";
            this.mLevelControl5.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl5.TabIndex = 6;
            this.mLevelControl5.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl5.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl4
            // 
            this.mLevelControl4.Location = new System.Drawing.Point(84, 7);
            this.mLevelControl4.Name = "mLevelControl4";
            this.mLevelControl4.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl4.TabIndex = 5;
            this.mLevelControl4.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl4.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl3
            // 
            this.mLevelControl3.Location = new System.Drawing.Point(58, 7);
            this.mLevelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.mLevelControl3.Name = "mLevelControl3";
            this.mLevelControl3.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl3.TabIndex = 4;
            this.mLevelControl3.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl3.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl2
            // 
            this.mLevelControl2.Location = new System.Drawing.Point(32, 7);
            this.mLevelControl2.Name = "mLevelControl2";
            this.mLevelControl2.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl2.TabIndex = 3;
            this.mLevelControl2.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl2.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // mLevelControl1
            // 
            this.mLevelControl1.Location = new System.Drawing.Point(6, 7);
            this.mLevelControl1.Name = "mLevelControl1";
            this.mLevelControl1.Size = new System.Drawing.Size(18, 37);
            this.mLevelControl1.TabIndex = 0;
            this.mLevelControl1.DoubleClick += new System.EventHandler(this.LevelControl_DoubleClick);
            this.mLevelControl1.Selected += new dramevel.ip.bi.pioneer.controls.exceptions.CnExceptionLevelControl.SelectedEventHandler(this.LevelControl_Selected);
            // 
            // CnExceptionLevelsControl
            // 
            this.Controls.Add(this.mLevelControl9);
            this.Controls.Add(this.mLevelControl8);
            this.Controls.Add(this.mLevelControl7);
            this.Controls.Add(this.mLevelControl6);
            this.Controls.Add(this.mLevelControl5);
            this.Controls.Add(this.mLevelControl4);
            this.Controls.Add(this.mLevelControl3);
            this.Controls.Add(this.mLevelControl2);
            this.Controls.Add(this.mLevelControl1);
            this.Name = "CnExceptionLevelsControl";
            this.Size = new System.Drawing.Size(237, 51);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
