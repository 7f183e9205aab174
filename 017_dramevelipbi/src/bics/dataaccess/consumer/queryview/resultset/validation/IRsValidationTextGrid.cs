/*
 * Declares a validation text grid that extends IRsValidationGrid and takes its grid model through
 * setup.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
	using CustomObjectFactory = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory;

	/// <summary>
	/// IRsValidationTextGrid
	/// </summary>
	public interface IRsValidationTextGrid : IRsValidationGrid
	{
		/// <summary>
		/// Custom factory created under the component BICS with the key VALIDATION_TEXT_GRID.
		/// </summary>
		static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "VALIDATION_TEXT_GRID");

		void setup(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel model);
	}
}
