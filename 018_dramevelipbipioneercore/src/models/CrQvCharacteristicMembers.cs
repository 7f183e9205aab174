/*
 * Represents the members node of a characteristic as a model object. Its display text is the
 * localized word for members, and its key follows the characteristic's name.
 */
using System;

using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;

namespace dramevel.ip.bi.pioneer.core.models {
	public class CrQvCharacteristicMembers : ICoModel {
		private CoPropertyString mKey;
		private CrQvCharacteristic mCharacteristic;


		/// <summary>
		/// The key starts empty and stays empty until a characteristic that has a backing object is
		/// set.
		/// </summary>
		public CrQvCharacteristicMembers() {
			mKey = new CoPropertyString();
			mKey.Name = "Key";
			mKey.StringValue = "";
			mKey.Owner = this;
		}


		public string Text {
			get {
				return CoLanguageOptions.GetLocalizedText("tnt.Members", "Members", Array.Empty<object>());
			}
		}

		public CrQvCharacteristic Characteristic {
			get {
				return mCharacteristic;
			}
			set {

				mCharacteristic = value;

				// Setting null, or a characteristic without a backing object, keeps the previous
				// key.
				if( value != null && value.Characteristic != null) {
					this.mKey.StringValue = this.mCharacteristic.Characteristic.getName();
			    }

			}
		}

		public CoPropertyString Key {
			get { return mKey; }
		}


		public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult) {

		}

		public virtual void Delete() {

		}

		public override string ToString() {
			return Text;
		}
	}

}
