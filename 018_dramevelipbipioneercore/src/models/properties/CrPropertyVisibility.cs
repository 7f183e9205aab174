/*
 * Models a serializable visibility property that holds one of three enum values in mValue and
 * copies each assignment into the base property's Value. Constants builds one shared instance per
 * value on first access, and every one is named ResultVisibility. ToString compares the current
 * object with those shared instances to choose a localized label, and the labels are loaded once
 * when the type is initialized. Clone and ResetConcreteValue hook into the base class's copy and
 * reset flow, and a reset falls back to Visible.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using CoLanuageOptions = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions;
using System;

namespace dramevel.ip.bi.pioneer.core.models.properties
{
    /// <summary>
    /// This property defines the visiblity setting of a result. In the current version there are three options: visible, hidden, and
    /// conditionally visible depending on a condition. 
    /// </summary>
    [Serializable]
    public class CrPropertyVisibility : CoPropertyBase
    {
        #region ClassConstants

        /// <summary>
        /// These statics are initialized once, when the type is first used, so later language
        /// changes do not reach the labels.
        /// </summary>
        [NonSerialized] private static string sTextVisible = CoLanuageOptions.GetLocalizedText("enm.Visibility.Visible", "Visible");
        [NonSerialized] private static string sTextHidden = CoLanuageOptions.GetLocalizedText("enm.Visibility.Hidden", "Hidden");
        [NonSerialized] private static string sTextConditional = CoLanuageOptions.GetLocalizedText("enm.Visibility.Conditional", "Conditional");
        #endregion
        #region ClassMembers
        /// <summary>
        /// Declaration order fixes the numbers: Visible 0, Hidden 1, Conditional 2. Because Visible
        /// is 0, an mValue that was never assigned also reads Visible.
        /// </summary>
        public enum Visibility { Visible, Hidden, Conditional };
        private Visibility mValue;
        /// <summary>
        /// Visibility value of an CrResult.
        /// </summary>
        public virtual Visibility VisibilityValue
        {
            get { return mValue; }
            set
            {
                // Both stores are written so that VisibilityValue and Value read the same state
                // and the base class receives the value too.
                mValue = value;
                base.Value = value;
            }
        }
        #endregion

        #region BaseOverride
        /// <summary>
        /// See CoProperty.Value
        /// </summary>
        public override object Value 
        { 
            // Returns the boxed enum from mValue, not whatever the base class last stored.
            get { return mValue; }
            set
            {
                // A non-enum value leaves mValue unchanged but is still passed to the base class,
                // so after such an assignment the getter keeps returning the old visibility.
                if (value is Visibility)
                {
                    mValue = (Visibility)value;
                }
                base.Value = value;
            }
        }
        /// <summary>
        /// See CoProperty.Clone()
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance is built and the base class's CreateFrom fills it from this one, so
            // the clone is a separate object from the original.
            CrPropertyVisibility lClone = new CrPropertyVisibility();
            lClone.CreateFrom(this);
            return lClone;
        }
        /// <summary>
        /// See CoProperty.ToString()
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Starts from the base text. Each check below compares this object with one shared
            // constant instance using ==, and a match replaces the text with that constant's
            // label; an object matching none keeps the base text.
            string lRes = base.ToString();
            if (this == Constants.Visible)
            {
                lRes = sTextVisible;
            }
            if (this == Constants.Hidden)
            {
                lRes = sTextHidden;
            }
            if (this == Constants.Conditional)
            {
                lRes = sTextConditional;
            }
            return lRes;
        }

        /// <summary>
        /// See CoPropertyBase.ResetConcreteValue()
        /// </summary>
        protected override void ResetConcreteValue()
        {
            // After a reset the property reads Visible; base.Value is not touched here.
            mValue = Visibility.Visible;
        }
        #endregion

        #region Constants
        /// <summary>
        /// Constants to be used for a Cr visibility property,
        /// </summary> 
        public class Constants
        {
            /// <summary>
            /// Every shared instance below carries this name.
            /// </summary>
            public const string NAME = "ResultVisibility";

            private static CrPropertyVisibility mVisible;
            public static CrPropertyVisibility Visible
            {
                get 
                {
                    // Built on first access and cached in the static field, so later reads return
                    // the same object that ToString compares against.
                    if (mVisible == null)
                    {
                        mVisible = new CrPropertyVisibility();
                        mVisible.Name = NAME;
                        mVisible.VisibilityValue = Visibility.Visible;
                    }
                    return mVisible;
                }
            }

            private static CrPropertyVisibility mHidden;
            public static CrPropertyVisibility Hidden
            {
                get
                {
                    // Same lazy pattern as Visible, set to Hidden.
                    if (mHidden == null)
                    {
                        mHidden = new CrPropertyVisibility();
                        mHidden.Name = NAME;
                        mHidden.VisibilityValue = Visibility.Hidden;
                    }
                    return mHidden;
                }
            }

            private static CrPropertyVisibility mConditional;
            public static CrPropertyVisibility Conditional
            {
                get
                {
                    // Same lazy pattern as Visible, set to Conditional.
                    if (mConditional == null)
                    {
                        mConditional = new CrPropertyVisibility();
                        mConditional.Name = NAME;
                        mConditional.VisibilityValue = Visibility.Conditional;
                    }
                    return mConditional;
                }
            }
        }
        #endregion
    }
}
