using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents an access mode for the result set of the query view.
	/// </summary>
	public interface IQvResultSetAccessMode : IObject
	{
		/// <summary>
		/// Gets the name of the access mode. This name is constant and free of errors.
		/// 
		/// </summary>
		/// <returns> the name </returns>
		string getName();
		/// <summary>
		/// Gets the descriptive text of the access mode. This text is not constant across logon languages.
		/// 
		/// </summary>
		/// <returns> the description </returns>
		string getText();
	}
}
