/*
 * Presents a query view characteristic's values as a flat presentation. Its Key property mirrors
 * the linked characteristic's name, and its Text is a localized label. Visibility and reference
 * key are read through the linked characteristic.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.properties;
namespace dramevel.ip.bi.pioneer.core.models
{
	public class CrQvCharacteristicValues : ICoModel
	{
		private CrQvCharacteristic mCharacteristic;

		private CoPropertyString mKey;

		public CoPropertyString Key
		{
			get
			{
				return mKey;
			}
		}

		public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{
		}

		public virtual void Delete()
		{
		}

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// The key starts empty and owned by this node until a characteristic is linked.
		/// </summary>
		public CrQvCharacteristicValues()
		{
			mKey = new CoPropertyString();
			mKey.Name = "Key";
			mKey.StringValue = "";
			mKey.Owner = this;
		}

		public string Text
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("tnt.Values", "Flat Presentation");
			}
		}

		public CrQvCharacteristic Characteristic
		{
			get
			{
				return mCharacteristic;
			}
			set
			{
				mCharacteristic = value;
				// The key updates only when both the characteristic and its inner characteristic
				// exist, so assigning null keeps the previous key.
				if (mCharacteristic != null && mCharacteristic.Characteristic != null)
				{
					mKey.StringValue = mCharacteristic.Characteristic.getName();
				}
			}
		}

		public CrPropertyVisibility ResultVisibility
		{
			get
			{
				// Null when no characteristic is linked.
				return mCharacteristic?.ResultVisibility;
			}
		}

		public string RefKey
		{
			get
			{
				return mCharacteristic?.RefKey;
			}
		}
	}
}
