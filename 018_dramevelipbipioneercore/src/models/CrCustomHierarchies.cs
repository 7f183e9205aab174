/*
 * Represents a custom hierarchy entry whose Key property, named "Key" and owned by this object, is
 * derived from the attached characteristic. Assigning a characteristic whose inner characteristic
 * is named A sets the key to A_CustHier. Until a characteristic is assigned the key stays empty.
 * Text and ToString both return the localized label, and the command and delete hooks have empty
 * bodies.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrCustomHierarchies : ICoModel
    {
        private CoPropertyString mKey;
        private CrQvCharacteristic mCharacteristic;

        /// <summary>
        /// The key property is created once here and only its StringValue changes later, so holders
        /// of the Key reference see every update.
        /// </summary>
        public CrCustomHierarchies()
        {
            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.StringValue = "";
            mKey.Owner = this;
        }

        public string Text
        {
            get { return CoLanguageOptions.GetLocalizedText("tnt.CustomHierarchy", "Custom Hierarchy"); }
        }

        public CrQvCharacteristic Characteristic
        {
            get { return mCharacteristic; }
            // A null characteristic, or one without an inner characteristic, is stored but leaves
            // the previous key value unchanged.
            set
            {
                mCharacteristic = value;
                if (mCharacteristic !=null && mCharacteristic.Characteristic !=null)
                {
                    mKey.StringValue = mCharacteristic.Characteristic.getName()+"_CustHier"; 
                }
            }
        }

        public CoPropertyString Key
        {
            get { return mKey; }
        }

        /// <summary>
        /// The body is empty, so cResult keeps whatever value the caller passed in.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public virtual void Delete()
        {
        }

        public override string ToString()
        {
            // Returns localized version of: "Custom Hierarchy"
            return Text;
        }

    }
}
