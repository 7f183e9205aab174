/*
 * Base model object for selections on a characteristic. It carries a key property and a
 * selection-type property, both created in the constructor with this instance as their owner.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models {
	public class CrSelection : ICoModel {
		private ICrCharacteristic mCharacteristic;
		private CrPropertySelectionType mSelectionType;

		protected CoPropertyString pKey;

		public CrSelection() {
			this.pKey = new CoPropertyString();
			pKey.Name = "Key";
			pKey.Owner = this;

			mSelectionType = new CrPropertySelectionType();
			mSelectionType.Name = "SelectionType";
			mSelectionType.Owner = this;
		}

		/// <summary>
		/// A plain field with no validation; CrStructureSelection reads it back through a cast.
		/// </summary>
		public ICrCharacteristic Characteristic { get { return mCharacteristic; } set { mCharacteristic = value; } }

		/// <summary>
		/// The setter replaces the property object created in the constructor and does not set its
		/// Name or Owner.
		/// </summary>
		public CrPropertySelectionType SelectionType { get { return mSelectionType; } set { mSelectionType = value; } }

		public CoPropertyString Key {
			get { return pKey; }
		}


		/// <param name="iCommand"></param>
		/// <param name="iCommandContext"></param>
		/// <param name="cResult"></param>
		public virtual void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult) {

		}

		public virtual void Delete() {

		}
	}

}
