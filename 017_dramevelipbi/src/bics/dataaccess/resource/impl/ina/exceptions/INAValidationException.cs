using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions
{
	/// <summary>
	/// Thrown when a selection or member fails validation; the message key names the failed
	/// check, and the keys are read against this class.
	/// </summary>
	public class INAValidationException : INARuntimeException
	{
		public INAValidationException(string key, object[] arguments)
			: base(Util.getClassFromTypeHandle(typeof(INAValidationException).TypeHandle), key, arguments)
		{
		}
	}
}
