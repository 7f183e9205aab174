using System.ComponentModel;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview {
	public class INAQvNullAttributeMember : INAQvAttributeMember {
		/// <summary>
		/// The key is fixed to "#", and the second value passed to the base is null for every null
		/// member.
		/// </summary>
		protected internal INAQvNullAttributeMember(INAQvCharacteristic infoObject) : base(infoObject, "#", null) {
		}

		public override MemberKeyType getKeyType() {
			return MemberKeyType.NULL_KEY;
		}

		/// @deprecated no functionality since we do not send the hierarchy information any more. All data of
		///             an attribute maybe used for the purposes. Even if there is a hierarchy relation, no
		///             consistency should be guaraneteed since we ignore the variable selection dialogs for
		///             hierarchy properties.
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override List getValues(Presentation p) {
			// Delegates unchanged, so this override adds no behaviour of its own.
			return base.getValues(p);
		}
	}
}
