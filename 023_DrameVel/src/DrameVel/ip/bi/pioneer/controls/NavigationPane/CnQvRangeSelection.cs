/*
 * Holds a navigation-pane entry for one characteristic that shows a localized range-selection
 * text. Assigning Characteristic sets Key to the characteristic's name, and Key is an empty string
 * before that. Commands and deletion are no-ops.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    public class CnQvRangeSelection : ICoModel
    {
        #region properties

        IQvCharacteristic mCharacteristic;
        CoPropertyString mKey;

        public CoPropertyString Key { get { return mKey; } }

        #endregion

        #region constructors

        public CnQvRangeSelection()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.StringValue = "";
            // Ties the property to this model as its owner.
            mKey.Owner = this;
        }

        #endregion

        #region methods

        /// <summary>
        /// Does not touch cResult, so whatever value the caller set beforehand stays in effect.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public virtual void Delete()
        {
        }

        #endregion

        public string Text
        {
            // The lookup uses the key "tnt.RangeSelection" and also passes the English phrase.
            get { return CoLanguageOptions.GetLocalizedText("tnt.RangeSelection", "Range Selection"); }
        }

        public IQvCharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                mCharacteristic = value;
                // Each assignment overwrites Key; null throws when getName is called.
                mKey.StringValue = mCharacteristic.getName();
            }
        }
    }
}
