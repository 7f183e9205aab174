using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.powerpoint.contextExtries
{
    /// <summary>
    /// Defines the selectables
    /// </summary>
    [Serializable]
    public class PaSlideContextEntry : ICoSelectable
    {
        #region *** Variables ***

        /// <summary>
        /// the slide
        /// </summary>
        [NonSerialized]
        private IPaPptSlide mSlide = null;

        #endregion ************ Variables ************

        #region *** Attributes ***
        /// <summary>
        /// the slide
        /// </summary>
        public IPaPptSlide Slide
        {
            // This is null after deserialization, because the field is not serialized.
            get
            {
                return mSlide;
            }
        }
        #endregion ************ Attributes ************

        #region *** Constructor ***
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iSlide">the slide reference</param>
        public PaSlideContextEntry(IPaPptSlide iSlide)
        {
            this.mSlide = iSlide;
        }
        #endregion ************ Constructor ************

        #region *** Access functions ***

        /// <summary>
        ///  the key of the entry
        /// </summary>
        public string Key
        {
            get
            {
                // This dereferences the slide, so it throws if the entry was deserialized and has
                // no slide.
                return mSlide.SlideID.ToString();
            }
            // The key is always taken from the slide, and anything assigned here is ignored.
            set
            {
            }
        }

        /// <summary>
        /// Returns the model object that was responsible for the selectable item.
        /// </summary>
        public ICoModel ModelObject
        {
            get
            {
                // The value does not come from the slide: every slide entry reports the session's
                // active model application, and assignments are ignored.
                return PaSession.Instance.ActiveModelApplication;
            }
            set
            {
            }
        }

        /// <summary>
        /// Checks if a command is available for this selectable
        /// </summary>
        /// <param name="iCommand">the command</param>
        /// <param name="iCommandContext">the command context</param>
        /// <returns>true if available</returns>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            //for the time being we support everything.
            //if commands need to be filtered, one could do this here.
            return true;
        }

        /// <summary>
        /// Clone the specific selectable.
        /// </summary>
        /// <returns></returns>
        public ICoSelectable Clone()
        {
            // This is a shallow copy, so the clone refers to the same slide object.
            return (ICoSelectable)this.MemberwiseClone();
        }

        #endregion ************ Access functions ************
    }
}
