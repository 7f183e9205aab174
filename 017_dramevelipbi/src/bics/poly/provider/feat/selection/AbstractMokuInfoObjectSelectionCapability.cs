using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{

	/// <summary>
	/// Class to provide selection capabilities on MOKU
	/// </summary>
	public abstract class AbstractMokuInfoObjectSelectionCapability : IProviderSelectionCapabilities
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public AbstractMokuInfoObjectSelectionCapability() {
			// Nothing to do in Constructor
		}

		/// <summary>
		/// Support is decided by list membership in getSupportedCapabilities, so that list is what
		/// must change to add or drop a capability.
		/// </summary>
		public virtual bool supports(CapabilityBase capability) {
			return getSupportedCapabilities().contains(capability);
		}

		/// <summary>
		/// Reports the presentations of the current info object on every call rather than a stored
		/// copy.
		/// </summary>
		public virtual List getSupportedLiteralPresentations() {
			return getInfoObject().getPresentations();
		}

		public virtual List getAttributesForSelection() {
			return Collections.emptyList();
		}

		public abstract List getSupportedCapabilities();

		public abstract IMokuDrillable getInfoObject();

		/// <summary>
		/// Attribute-level selection is not offered; callers get null rather than an empty
		/// capability object.
		/// </summary>
		public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute) {
			return null;
		}

		/// <summary>
		/// Subclasses with member-access drillables override this to narrow the presentations; the
		/// default returns the info object's own list.
		/// </summary>
		protected internal virtual List setupSupportedPresentations(IMokuDrillable infoObject) {
			// Override this method in case you have specific Member access Drillables
			return infoObject.getPresentations();
		}

	}
}
