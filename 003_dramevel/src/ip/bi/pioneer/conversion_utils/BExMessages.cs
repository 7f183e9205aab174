/*
 * Lazily created shared message sink; adding a render message writes one trace line and stores
 * nothing.
 */
namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExMessages.
	/// </summary>
	public class BExMessages
	{
	    private static BExMessages mInstance;

	    public BExMessages()
	    {
	    }

	    public static BExMessages Instance
	    {
	        get
	        {
	            if ( ReferenceEquals(mInstance, null))
	            {
	                mInstance = new BExMessages();
	            }

	            return mInstance;
	        }
	    }

	    #region BEx API Methods

	    public void AddRenderMessage(string iText, BExMessage.MessageType iMsgTy, string iLocation, 
	        string iMessageNr = "", string iMessageClass = "", bool iHasLongText = false, 
			string iMsgv1 = "", string iMsgv2 = "", string iMsgv3 = "", string iMsgv4 = "")
	    {
	        // Only the text, the type as its integer (Warning gives 3), the location, the class
	        // and the number are traced, for example "Render Message: T (3, L, C:N". The long-text
	        // flag and the four message variables are not written.
	        System.Diagnostics.Trace.WriteLine("Render Message: " + iText + " (" + ((int)iMsgTy) +  ", " + iLocation + 
	                ", " + iMessageClass + ":" + iMessageNr);
	    }

	    #endregion
	}
}
