using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// Combo box. Only the optional settings that are initialized (and non-empty for strings) are
    /// emitted.
    /// </summary>
    public class RibbonComboBoxControl : RibbonItemContainerControl
    {
        ///////////////////////////////////////////////////////////////////////
        public RibbonComboBoxControl(string id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonComboBoxControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonComboBoxControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        public FixedStringProperty InitialText
        {
            get
            {
                return mInitialText;
            }
        }

        public FixedIntProperty MaxLength
        { 
            get
            {
                return mMaxLength;
            }
        }

        public FixedStringProperty SizeString
        { 
            get
            {
                return mSizeString;
            } 
        }

        /// <summary>
        /// onChange is always emitted with this name, but this method ignores the text it receives.
        /// </summary>
        public void OnChange(string iText)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> properties = base.GetProperties();

            if (MaxLength.Initialized)
            {
                properties.Add("maxLength", MaxLength.Value.ToString());
            }

            // A set but empty or null string is treated as unset, so no empty attribute is
            // written.
            if (SizeString.Initialized && !String.IsNullOrEmpty(SizeString.Value))
            {
                properties.Add("sizeString", SizeString.Value);
            }

            // Here the initial text is not written inline; only the getText callback name is
            // emitted.
            if (InitialText.Initialized && !String.IsNullOrEmpty(InitialText.Value))
            {
                properties.Add("getText", "GetText");
            }

            properties.Add("onChange", "OnChange");


            return properties;
        }

        ///////////////////////////////////////////////////////////////////////
        public override string GetXML()
        {
            #region SubXML
            ///////////////////////////////////////////////////////////////////////
            // initialize a string builder with an initial capacity
            StringBuilder dropdownBegin = new StringBuilder(256);
            dropdownBegin.Append("<comboBox");
            ConcatenateProperties(dropdownBegin, GetProperties());
            dropdownBegin.Append(">");

            // initialize a string builder with an initial capacity
            StringBuilder dropdownEnd = new StringBuilder(256);
            dropdownEnd.Append("</comboBox>");


            // Only the start and end tags are emitted; the contents of mItems are never written
            // into the XML.
            return dropdownBegin.ToString() + dropdownEnd.ToString();
            #endregion SubXML
        }

        //----------------------------------------
        // General
        //----------------------------------------
        #region
        /// <summary>
        /// A collection of RibbonItem objects that make up the control's drop-down items.
        /// </summary>
        protected OrderedDictionary mItems = new OrderedDictionary();

        /// <summary>
        /// An arbitrary string which will initially appear in the text box of the combo box control.
        /// If undefined, then text box will be blank.
        /// </summary>
        FixedStringProperty mInitialText = new FixedStringProperty();

        /// <summary>
        /// Sets the maximum number of characters that can be typed into the combo box control.
        /// If undefined, default value is 32767.
        /// A value of 0 means unlimited number of characters.
        /// </summary>
        FixedIntProperty mMaxLength = new FixedIntProperty();

        FixedStringProperty mSizeString = new FixedStringProperty();
        #endregion
    }
}
