using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using System;

namespace dramevel.ip.bi.pioneer.controls.informationpane
{
    /// <summary>
    /// Instances are serialized with saved commands and contexts; the live model object is excluded
    /// and has to be re-attached from ModelObjectKey after loading.
    /// </summary>
    [Serializable()]
    public class CnInformationPaneView : ICoPasteable, ICoSelectable, ICoNameTextSupport
    {
        private string mKey = "";
        private string mText = "";
        private string mInformationControlName = "";
        /// <summary>
        /// This key is compared with a source model's Key.StringValue to restore the selected
        /// source.
        /// </summary>
        private string mModelObjectKey = "";
        /// <summary>
        /// After deserialization this is null until the pane assigns a model, so readers must allow
        /// for null.
        /// </summary>
        [NonSerialized()] private ICoModel mModelObject;
        private InformationPaneViewType mViewType;

        #region ICoSelectable Members

        /// <summary>
        /// Gets the Key identifying this ICoSelectable.
        /// </summary>
        public string Key
        {
            get
            {
                return mKey;
            }

            set
            {
                mKey = value;
            }
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }

        /// <summary>
        /// Gets the name of the information control.
        /// </summary>
        public string InformationControlName
        {
            get
            {
                return mInformationControlName;
            }
            set
            {
                mInformationControlName = value;
            }
        }


        /// <summary>
        /// Return the model object from which this data view was derived.
        /// </summary>
        /// <value>The model object.</value>
        public ICoModel ModelObject
        {
            get
            {
                return mModelObject;
            }
            set
            {
                mModelObject = value;
            }
        }

        /// <summary>
        /// Gets the key which identifies the model object.
        /// </summary>
        /// <value>The key.</value>
        public String ModelObjectKey
        {
            get
            {
                return mModelObjectKey;  
            }
            set
            {
                mModelObjectKey = value;
            }
        }
        /// <summary>
        /// Gets the type the InformationPaneViewObject.
        /// </summary>
        /// <value>Type of the View.</value>
        public InformationPaneViewType ViewType
        {
            get
            {
                return mViewType;
            }
            set
            {
                mViewType = value;
            }
        }    

        #endregion

        #region ICoPasteable Members

        /// <summary>Determines whether the provided command is allowed for this entry.</summary>
        /// <param name="iCommand">The command.</param>
        /// <param name="iCommandContext">The command context.</param>
        /// <returns>True if <paramref name="iCommand"/> is allowed for this entry, false otherwise.</returns>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Dragging is the only command this view allows.
            bool result = false;

            if (iCommand is CoCommandDrag)
            {
                result = true;
            }

            return result;
        }

        /// <summary>Checks if the provided item can be pasted with this command and in the provided location.</summary>
        /// <param name="iPasteInfo">Item being pasted and the paste location.</param>
        /// <returns>Positions that can be used to paste.</returns>
        public CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo)
        {
            // An empty set of locations means nothing can be pasted onto this view.
            CoPasteLocations locations = new CoPasteLocations();

            return locations;
        }

        #endregion

        public CnInformationPaneView()
        {

        }

        public ICoSelectable Clone()
        {
            // The clone shares the same model object rather than a copy, so a change to the model
            // shows in both views.
            return new CnInformationPaneView() { mKey = mKey, mText = mText, mModelObjectKey = mModelObjectKey, mInformationControlName = mInformationControlName, mModelObject = mModelObject, ViewType = mViewType };
        }

        /// <summary>
        /// Name and text both return Text, so an empty Text gives an empty name as well.
        /// </summary>
        public string GetName() // From ICoNameTextSupport
        {
            return Text;
        }

        public string GetText() // From ICoNameTextSupport
        {
            return Text;
        }

        public struct InformationPaneViewObject
        {
            public InformationPaneViewType Type;
            public string Key;
        }

        public enum InformationPaneViewType
        {
            InfoField,
            Variable,
            Filter,
            MeasureFilters
        }
    }
}
