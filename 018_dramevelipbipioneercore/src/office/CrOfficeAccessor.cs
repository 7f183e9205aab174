using System.Globalization;

namespace dramevel.ip.bi.pioneer.core.office
{
	/// <summary>
	///	Simple helper class which runs the given callback object.
	///	
	///	The API method is always called synchronously.
	/// </summary>
	public class CrOfficeAccessor
	{
		/// <summary>
		///	determines if errors are logged
		/// </summary>
		/// <value>
		///	default value is true
		/// </value>
		public bool LogError
		{
			get
			{
				return mLogError;
			}
			set
			{
				mLogError = value;
			}
		}
		/// <summary>
		///	Access to the XL API without return value
		/// </summary>
		public virtual void AccessXlVoid(CrOfficeAccessorDelegate opCallback)
		{
			// The callback runs on the calling thread and any exception it throws reaches the
			// caller.
			opCallback.Invoke();
		}
		/// <summary>
		///	Access to the XL API with return value.
		/// </summary>
		public virtual TResult AccessXlReturn<TResult>(CrOfficeAccessorDelegate<TResult> opCallback)
		{
			// The callback's result is passed back unchanged.
			return opCallback.Invoke();
		}
		/// <summary>
		/// A fixed culture so that numbers and dates passed to the spreadsheet do not depend on the
		/// user's regional settings.
		/// </summary>
		public static readonly CultureInfo CULTURE_INFO_EN_US = CultureInfo.GetCultureInfo("en-US");

		private bool mLogError = true;

	}
}
