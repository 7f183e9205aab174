/*
 * Base UserControl for information-pane controls that turns mouse actions on its items into
 * selection context and drag-and-drop. A press on a CnInformationControlItem builds a one-element
 * context from a CnInformationPaneView describing that item and passes it to the command
 * processor. A left-button move beyond half the system drag size then runs a cloned drag command
 * and a Move drag-and-drop carrying the sender's text. The press location recorded on mouse down
 * is the reference point for that distance. Subclasses supply the model through CreateModelAdapter
 * and the name through InfoControlName, and may override Init and Redisplay.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.DragDropPane;
using dramevel.ip.bi.pioneer.controls.main;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    /// <summary>
    /// base class for information pane controls
    /// </summary>
    public partial class CnInformationControl: UserControl
    {
        #region type definitions

        public delegate void DragStartedDelegate();

        public delegate void DragStoppedDelegate();

        /// <summary>
        /// Raised only through OnTabPressed, which passes along the flag given by the subclass.
        /// </summary>
        public delegate void TabPressedDelegate(bool iShift);

        #endregion

        #region member variables

        public const string INFO_CONTROL_DATA_PROVIDER = "DataProvider";

        public const string INFO_CONTROL_WORKBOOK = "Workbook";

        private CoCommandProcessor pCommandProcessor;

        protected CoeKeyTextDisplay mKeyTextDisplay;

        protected Font mItemFont;

        protected bool mRedisplayNecessary = false;

        /// <summary>
        /// Location of the last left-button press, in the sender's coordinates; it starts at (0,0),
        /// so a move before any press is measured from the origin.
        /// </summary>
        private Point m_ClickLocation = new Point();

        #endregion

        #region events

        public event DragStartedDelegate DragStarted;

        public event DragStoppedDelegate DragStopped;

        public event TabPressedDelegate TabPressed;

        #endregion

        #region constructor/destructor

        public CnInformationControl()
        {
            InitializeComponent();
        }

        #endregion

        #region initialization

        /// <summary>
        /// initializes the control
        /// </summary>
        public virtual void Init()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Property access for CommandProcessor
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoCommandProcessor CommandProcessor
        {
            get
            {
                return this.pCommandProcessor;
            }
            set
            {
                pCommandProcessor = value;
            }
        }

        public virtual String InfoControlName
        {
            get
            {
                return "";
            }
        }

        public CoeKeyTextDisplay KeyTextDisplay
        {
            get
            {
                return this.mKeyTextDisplay;
            }
            set
            {
                // Only stores the new reference; no redisplay or other side effect follows.
                if (value != this.mKeyTextDisplay)
                {
                    this.mKeyTextDisplay = value;
                }
            }
        }

        /// <summary>
        /// Only stored here; this class never reads the flag itself.
        /// </summary>
        public bool RedisplayNecessary
        {
            get
            {
                return this.mRedisplayNecessary;
            }
            set
            {
                this.mRedisplayNecessary = value;
            }
        }


        #endregion

        #region eventing

        /// <summary>
        /// Context is calculated for every mouse button, but only a left press resets the drag
        /// reference point.
        /// </summary>
        protected virtual void InfoField_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is CnInformationControlItem)
            {
                CnInformationControlItem tItem = (CnInformationControlItem)sender;
                // The item's Tag becomes the view key and its Header the view text.
                CalculateContext(tItem.Tag, tItem.Header);
                if (e.Button == MouseButtons.Left)
                {
                    m_ClickLocation = e.Location;
                }
            }
        }

        protected virtual void InfoField_MouseMove(object sender, MouseEventArgs e)
        {
            CoCommandDrag tCommand = null;
            DataObject tDataObject = null;
            Control tControl = null;

            if (sender is Control && e.Button == MouseButtons.Left)
            {
                Size tSize = SystemInformation.DragSize;
                // Each axis is compared against half the drag size using integer division, e.g.
                // DragSize 4x4 gives 2, so moving from (10,10) to (13,10) differs by 3 and starts
                // a drag.
                if (Math.Abs(e.X - m_ClickLocation.X) > tSize.Width / 2 || Math.Abs(e.Y - m_ClickLocation.Y) > tSize.Height / 2)
                {
                    tControl = (Control)sender;

                    if (DragStarted != null)
                    {
                        DragStarted();
                    }

                    try
                    {
                        // Paired with CallbackEnd in the finally block, so the session callback is
                        // closed on both success and failure.
                        CnSession.Instance.CallbackStart();

                        // Assumes CommandProcessor is set and the clone is a CoCommandDrag;
                        // otherwise the resulting exception is handled by the catch below.
                        tCommand = (CoCommandDrag)CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Drag");

                        //execute drag command to initialize drag
                        CommandProcessor.DoExecuteCommand(tCommand);

                        tDataObject = new DataObject();
                        tDataObject.SetData(DataFormats.Text, tControl.Text);

                        // The handler is attached only around DoDragDrop, which returns when the
                        // drag ends, so feedback routing lasts for exactly this drag.
                        tControl.GiveFeedback += new GiveFeedbackEventHandler(lControl_GiveFeedback);

                        //execute drag&drop. OnGiveFeedback is called here
                        tControl.DoDragDrop(tDataObject, DragDropEffects.Move);

                        // Removing with a new delegate instance works because delegate equality
                        // compares target and method.
                        tControl.GiveFeedback -= new GiveFeedbackEventHandler(lControl_GiveFeedback);

                        //check whether an asynchronous exception was caught
                        CnSession.Instance.CheckThrowStoredException();
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the command or the drag ends up here, and DragStopped
                        // is still raised afterwards.
                        CnSession.Instance.ProcessUnhandledException(ex);
                    }
                    finally
                    {
                        // Runs once DragStarted has returned, giving subscribers a matching stop
                        // notification even when the drag fails.
                        if (DragStopped != null)
                        {
                            DragStopped();
                        }

                        ((CrSession)CnSession.Instance).CallbackEnd("InfoField_MouseMove");
                    }
                }
            }
        }

        private void lControl_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Forwards feedback together with this control's command processor so the drag handler
            // can use it.
            CnDragDropFeedbackHandler.OnGiveFeedback(sender, e, this.CommandProcessor);
        }

        protected virtual void OnTabPressed(bool iShift)
        {
            if (TabPressed != null)
            {
                TabPressed(iShift);
            }
        }

        #endregion

        #region public methods

        public virtual void Redisplay()
        {
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Builds a single CnInformationPaneView combining InfoControlName, the item key, its text
        /// and the subclass model, then asks the command processor to calculate context from that
        /// list.
        /// </summary>
        protected virtual void CalculateContext(Object iKey, string iText)
        {
            ICoModel tModel = null;

            CnInformationPaneView tInformationView = null;

            List<ICoSelectable> tContext = new List<ICoSelectable>();

            //create model
            tModel = CreateModelAdapter();

            //create view
            tInformationView = new CnInformationPaneView();
            tInformationView.InformationControlName = InfoControlName;
            // A string key is used directly; an InformationPaneViewObject also supplies the view
            // type; any other key type leaves both unset.
            if (iKey is string)
            {
                tInformationView.Key = (string)iKey;
            }
            else if (iKey is CnInformationPaneView.InformationPaneViewObject)
            {
                var tObject = (CnInformationPaneView.InformationPaneViewObject)iKey;
                tInformationView.Key = tObject.Key;
                tInformationView.ViewType = tObject.Type;
            }
            tInformationView.Text = iText;
            tInformationView.ModelObject = tModel;

            if (tModel != null)
            {
                // Skipped in the base class, where CreateModelAdapter returns null.
                tInformationView.ModelObjectKey = tModel.Key.StringValue;
            }

            //create list
            tContext.Add(tInformationView);

            //calculate context
            if (CommandProcessor != null)
            {
                // Without a processor the view is built and then discarded.
                CommandProcessor.CalculateContext(tContext);
            }
        }

        protected virtual ICoModel CreateModelAdapter()
        {
            return null;
        }

        /// <summary>
        /// Replaces only the platform newline sequence, e.g. "a\r\nb" becomes "a b" on Windows,
        /// while a lone "\n" stays; a null iText throws.
        /// </summary>
        protected String ProcessText(String iText)
        {
            return iText.Replace(Environment.NewLine, " ");
        }

        #endregion

        #region overridden methods

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip, so disposing it releases mToolTip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
