/*
 * Holds a lazily created shared application object whose Messages property returns the shared
 * message singleton. It reports a fixed version of 11, and ScreenUpdating ignores writes.
 */
namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExExcelApplication.
	/// </summary>
	public class BExExcelApplication
	{
	    private static BExExcelApplication mInstance;

	    public BExExcelApplication()
	    {
	    }

	    public static BExExcelApplication Instance
	    {
	        get
	        {
	            // The instance is built on the first read, and later reads return that same
	            // object.
	            if (ReferenceEquals(mInstance, null))
	            {
	                mInstance = new BExExcelApplication();
	            }

	            return mInstance;
	        }
	    }

	    #region BEx API Props

	    /// <summary>
	    /// The name argument is ignored, so every call returns the same shared instance.
	    /// </summary>
	    public static BExExcelApplication BExApplication(string iName)
	    {
	        return Instance;
	    }

	    public BExMessages Messages
	    {
	        get
	        {
	            return BExMessages.Instance;
	        }
	    }

	    public int version
	    {
	        get
	        {
	            return 11;
	        }
	    }

	    public bool ScreenUpdating
	    {
	        get
	        {
	            // This is the default for bool, so the getter always returns false.
	            return default;
	        }
	        set
	        {
	        }

	    }

	    #endregion
	}
}
