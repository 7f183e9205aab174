using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
	using IValidationDataWriter = dramevel.ip.bi.@base.application.service.IValidationDataWriter;
	using CustomObjectFactory = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory;

	/// <summary>
	/// IRsValidationDataGrid
	/// 
	/// Interface of a validation grid.
	/// </summary>
	public interface IRsValidationDataGrid : IRsValidationGrid
	{

		/// <summary>
		/// Factory through which implementations of this grid are created, so they can be
		/// substituted.
		/// </summary>
		static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "VALIDATION_DATA_GRID");

		/// <param name="ivdw"> Writer used for the validation data. </param>
		void fillGrid(IValidationDataWriter ivdw);
		void setup(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel model);
	}
}
