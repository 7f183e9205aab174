/*
 * Represents the attributes group under a query-view characteristic as a model node, displayed
 * with the localized text "Attributes". Its Key property follows the characteristic's name
 * whenever a characteristic with an underlying characteristic is assigned. RemoveAttributes clears
 * that characteristic's whole result-set attribute list.
 */
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.models
{
	public class CrQvCharacteristicAttributes : ICoModel
	{
		public CrQvCharacteristicAttributes()
		{
			// The key starts empty and is owned by this node until a characteristic supplies a
			// name.
			mKey = new CoPropertyString();
			mKey.Name = "Key";
			mKey.StringValue = "";
			mKey.Owner = this;
		}

		public string Text
		{
			get	{return CoLanguageOptions.GetLocalizedText("tnt.Attributes", "Attributes");}
		}

		public CrQvCharacteristic Characteristic
		{
			get	{ return mCharacteristic;}
			// The key changes only when both the wrapper and its underlying characteristic are
			// non-null, so assigning null leaves the previous name in place.
			set
			{
				mCharacteristic = value;
				if (mCharacteristic != null)
				{
                    if (mCharacteristic.Characteristic != null)
                    {
                        mKey.StringValue = mCharacteristic.Characteristic.getName();
                    }
				}
			}
		}
		

		public CoPropertyString Key
		{
			get	{return mKey;}
		}
		

		/// <summary>
		/// Empty, so cResult keeps the value the caller passed in for every command.
		/// </summary>
		public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{
		}

		public virtual void Delete()
		{
		}


        /// <summary>
        /// Clears every result-set attribute at once; it returns false only when no characteristic
        /// is reachable.
        /// </summary>
        public bool RemoveAttributes()
        {
            if (Characteristic == null) return false;
            IQvCharacteristic lCharacteristic = Characteristic.Characteristic;
            if (lCharacteristic == null) return false;
            lCharacteristic.getResultSetAttributes().clear();

            return true;
        }

		public override string ToString()
		{
			return Text;
		}

		private CoPropertyString mKey;
		private CrQvCharacteristic mCharacteristic;
	}
}
