/*
 * Error whose Message always returns null.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric.impl
{
	internal class Error : IError
	{
		public string Message
		{
			get
			{
				return null;
			}
		}
	}
}
