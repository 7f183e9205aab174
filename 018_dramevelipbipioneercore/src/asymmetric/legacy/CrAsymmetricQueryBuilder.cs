/*
 * Static lookups on a query view. They find a member of a characteristic or structure by a name
 * that may be a display key, a text or a key. They also find the structure that holds key figures.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
	public abstract class CrAsymmetricQueryBuilder
	{
		/// <summary>
		/// Returns null for a null or empty name without querying. Otherwise it tries the
		/// presentations DISPLAY_KEY, TEXT and KEY in that order and returns the first match. So if
		/// a name is one member's display key and another member's text, the display-key member
		/// wins.
		/// </summary>
		public static IQvCharacteristicMember GetCharacteristicMember(IQvCharacteristic characteristic, string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			Presentation[] presentations = new Presentation[] { DISPLAY_KEY, TEXT, KEY };
			foreach (Presentation presentation in presentations)
			{
				IQvCharacteristicMember member = (IQvCharacteristicMember)characteristic.getMember(name, presentation);
				if (member != null)
				{
					return member;
				}
			}
			return null;
		}

        /// <summary>
        /// Same order of presentations as GetCharacteristicMember, applied to a structure.
        /// </summary>
        public static IQvCharacteristicMember GetStructureMember(IQvStructure characteristic, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Presentation[] presentations = new Presentation[] { DISPLAY_KEY, TEXT, KEY };
            foreach (Presentation presentation in presentations)
            {
                IQvCharacteristicMember member = (IQvCharacteristicMember)characteristic.getMember(name, presentation);
                if (member != null)
                {
                    return member;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first structure, in query view order, that contains key figures, or null
        /// when none does.
        /// </summary>
        public static IQvStructure GetKeyfigureStructure(IQueryView queryView)
        {
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList structures = queryView.getStructures();

            for (int i = 0; i < structures.size(); i++)
            {
                IQvStructure structure = (IQvStructure)structures.get(i);
                if (structure.containsKeyfigures())
                {
                    return structure;
                }
            }
            return null;
        }
    }
}
