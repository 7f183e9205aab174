/*
 * Shows application-level information for a single CrModelApplication that the information pane
 * assigns through ModelApplication. The setter moves the ModelChangedEvent subscription from the
 * old application to the new one and sets the redisplay flag. The pane reads that flag after a
 * context change and calls Redisplay. Model change events call Redisplay directly.
 * CreateModelAdapter hands the same application to the base control.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    using dramevel.ip.bi.pioneer.common.utils.display;
    using dramevel.ip.bi.pioneer.core.logging;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.pioneer.core.utils;
    // =========================================================================
    /// <summary>
    /// The Application Information control holds the model adapter on the CrModelApplication.
    /// </summary>

    public partial class CnAppInformationControl : CnInformationControl
    {
        #region Private members stored in source

        /// <summary>The CrModelAdapter which adapts the model displayed in this component.</summary>
        protected CrModelApplication mModelApplication;

        #endregion

        /// <summary>Get the ModelAdapter</summary>
        public CrModelApplication ModelApplication
        {
            get { return mModelApplication; }

            set
            {
                // Assigning the application already held does nothing, so the subscription is not
                // removed and re-added and the control is not flagged again.
                if (mModelApplication != value)
                {
                    if (mModelApplication != null)
                    {
                        // Detach from the replaced application so its later changes no longer
                        // reach this control.
                        mModelApplication.ModelChangedEvent -= ModelApplication_ModelChangedEvent;
                    }

                    mModelApplication = value;

                    if (mModelApplication != null)
                    {
                        mModelApplication.ModelChangedEvent += ModelApplication_ModelChangedEvent;
                    }

                    // This only marks the control. CnInformationPane checks RedisplayNecessary
                    // after a context change and calls Redisplay at that point.
                    mRedisplayNecessary = true;
                }
            }
        }


        // ---------------------------------------------------------
        #region contructor and init methods
        // ---------------------------------------------------------

        /// <summary>Constructor</summary>
        public CnAppInformationControl()
        {
            InitializeComponent();
        }

        // ---------------------------------------------------------
        #endregion
        // ---------------------------------------------------------

        // ---------------------------------------------------------
        #region private methods
        // ---------------------------------------------------------

        /// <summary>
        /// Called when the data in the model has changed.
        /// The control will be redisplayed if it is visible.
        /// </summary>
        /// <param name="iEventArgs">The eventarguments which contain more information about the event.</param>
        protected virtual void ModelApplication_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            // Runs on every model change of the held application, whether or not the control is
            // currently in the pane's panel.
            Redisplay();
        }


        // ---------------------------------------------------------
        #endregion
        // ---------------------------------------------------------

        // ---------------------------------------------------------
        #region public methods
        // ---------------------------------------------------------

        /// <summary>
        ///Redisplays this control.
        /// </summary>
        public override void Redisplay()
        {
            
        }

        protected override dramevel.ip.bi.pioneer.common.models.ICoModel CreateModelAdapter()
        {
            // Null until the pane assigns an application, because it returns the field the setter
            // fills.
            return mModelApplication;
        }

        // ---------------------------------------------------------

        #endregion

    }
}
