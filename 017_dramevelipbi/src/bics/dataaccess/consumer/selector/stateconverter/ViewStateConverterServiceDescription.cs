using dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter;
using dramevel.ip.bi.@base.application.service.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter {
	/// <summary>
	/// A view state converter service description.
	/// </summary>
	public class ViewStateConverterServiceDescription : BaseServiceDescription, IViewStateConverterServiceDescription {
		/// <summary>
		/// Create a new view state converter service description. </summary>
		public ViewStateConverterServiceDescription() : base(IViewStateConverterService.SERVICE_TYPE_VIEW_STATE_CONVERTER) {
		}

		/// <summary>
		/// Returns the view state converter service type passed to the base constructor.
		/// </summary>
		public override dramevel.ip.bi.@base.application.service.ServiceType getServiceType() {
			return base.getServiceType();
		}
	}
}
