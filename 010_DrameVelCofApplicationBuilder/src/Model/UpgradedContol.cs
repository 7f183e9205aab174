/*
 * Immutable record of one control, its parent, and the ids of its previous and next siblings.
 * Profile's upgrade keys these by control id so that a missing control can be inserted at the same
 * position. Empty strings mark the ends of a sibling list.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
	public class UpgradedContol
	{
		#region c'tor
		public UpgradedContol(string insertControlAfterControlId, string insertControlBeforeControlId, ICofElement element, ICofElement parentElement)
		{
			Element = element;
			ParentElement = parentElement;
			InsertControlBeforeControlId = insertControlBeforeControlId;
			InsertControlAfterControlId = insertControlAfterControlId;
		}
		#endregion

		public string InsertControlAfterControlId { get; private set; }
		public string InsertControlBeforeControlId { get; private set; }
		public ICofElement ParentElement { get; private set; }
		public ICofElement Element { get; private set; }
	}
}
