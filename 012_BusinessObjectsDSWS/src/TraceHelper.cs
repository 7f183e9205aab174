using System;
using System.Collections;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;


namespace BusinessObjects.DSWS
{
	/// <summary>
	/// This class helps the plugin with http tracing functionality.
	/// The tracing option has to be injected in every request.
	/// </summary>
	public class TraceHelper
	{		
		/// <summary>
		/// Set the passport required values to the request
		/// </summary>
		/// <returns>request with passport set</returns>
		public static WebRequest PrepareWebRequest(WebRequest req)
		{
			// Obtaining passport information from previous plugins, if there are any
			String sapPassport = null;
			String correlationId = null;

			// Retrieving the values previously set from other plugins
			// Sap passport
			LocalDataStoreSlot slot1 = Thread.GetNamedDataSlot(pluginwrapper.RequestHeaders.SAP_PASSPORT);
			// Named thread data slots carry values set earlier on this same thread; a request
			// prepared on another thread sees none of them.
			object tmpObj1 = Thread.GetData(slot1);
			if(tmpObj1 != null) sapPassport = tmpObj1.ToString();
			
			// Correlation ID
			LocalDataStoreSlot slot2 = Thread.GetNamedDataSlot(pluginwrapper.RequestHeaders.CORRELATION_ID);
			object tmpObj2 = Thread.GetData(slot2);
			if(tmpObj2 != null) correlationId = tmpObj2.ToString();
			
			// If there is no request breakdown and instrumentation, there is no need to add trace
			if(pluginwrapper.PluginWrapper.getSessionTrace() && pluginwrapper.PluginWrapper.getInstrumented() && req is HttpWebRequest)
			{				
				// The agent is asked only when session trace and instrumentation are both on and
				// the request is HTTP; otherwise the values read from the thread are sent as they
				// are.
				HttpWebRequest httpRequest = (HttpWebRequest) req;
				String strHeaders = headersToString(httpRequest.Headers);
				String strData = pluginwrapper.PluginWrapper.startRequest(httpRequest.RequestUri.AbsoluteUri, strHeaders, "");
				
				// Removing leading and trailing separators from the returned data
				if(strData.Length > 0 && strData[0] == '|') strData = strData.Substring(1);
				// One leading and one trailing '|' are stripped before splitting on "||":
				// "|abc||xyz|" becomes "abc||xyz", giving correlation id "abc" and passport "xyz".
				// Any other number of parts leaves the thread values in place.
				if(strData.Length > 0 && strData[strData.Length-1] == '|') strData = strData.Substring(0,strData.Length-1);
				
				String[] headerLines;
				if(strData.Length > 0) {
					headerLines = strData.Split(new string[] { "||" }, StringSplitOptions.None);
				    if (headerLines.Length == 2)
				    {
					    correlationId = headerLines[0];
					    sapPassport = headerLines[1];	
				    }
				}
			}
			
			// Adding the passport values to the request
			if (correlationId == null) req.Headers.Remove(pluginwrapper.RequestHeaders.CORRELATION_ID);
			else req.Headers.Set(pluginwrapper.RequestHeaders.CORRELATION_ID, correlationId);
			
			// A null value removes any header already present, and Set replaces rather than
			// appends, so each header carries exactly the value found above.
			if (sapPassport == null) req.Headers.Remove(pluginwrapper.RequestHeaders.SAP_PASSPORT);
			else req.Headers.Set(pluginwrapper.RequestHeaders.SAP_PASSPORT, sapPassport);
			
			return req;
		}
		
		/// <summary>
		/// Sends the response to the reporting
		/// </summary>
		/// <returns>response</returns>
		public static WebResponse PrepareWebResponse(WebRequest req, WebResponse response)
		{
			// A response is reported only when instrumented and the request carries a passport
			// header; that passport is passed on to updateRequest.
			if(pluginwrapper.PluginWrapper.getInstrumented())
			{
				String sapPassport = req.Headers.Get(pluginwrapper.RequestHeaders.SAP_PASSPORT);
				
				if(sapPassport != null && response is HttpWebResponse)
				{
					HttpWebResponse rsp = (HttpWebResponse) response;
					String rspStatus = getStatusLine(rsp);
					String rspHeaders = headersToString(rsp.Headers);
					String reqStatus = "";
					if(req is HttpWebRequest) {
						reqStatus = getRequestLine((HttpWebRequest) req);
					}
					String reqHeaders = headersToString(req.Headers);
					
					// The wrapper is returned in place of the original response, so callers must
					// use the returned object.
					WebResponseWrapper newResponse = new WebResponseWrapper(rsp);
					response = newResponse;
					int responseBytes = newResponse.GetResponseLength();
					
					// A negative ContentLength, meaning unknown, is reported as 0 bytes sent, and
					// a negative response length as 0 received. Header text is the request or
					// status line followed by the header block.
					pluginwrapper.PluginWrapper.updateRequest(pluginwrapper.UpdateFlags.REQ_REQHEADERS | pluginwrapper.UpdateFlags.REQ_RETURNCODE | 
					                                          pluginwrapper.UpdateFlags.REQ_BYTESSENT | pluginwrapper.UpdateFlags.REQ_BYTESRECV | 
					                                          pluginwrapper.UpdateFlags.REQ_RSPHEADERS, 
					                                          sapPassport,
					                                          (uint)0,
					                                          (uint) rsp.StatusCode,
					                                          (req.ContentLength < 0) ? (uint)0 : (uint) req.ContentLength,
					                                          (uint)((responseBytes < 0) ? 0 : responseBytes),
					                                          reqStatus + reqHeaders,
					                                          rspStatus + rspHeaders);
				}
			}
			
			return response;
		}
		
		private static String headersToString(WebHeaderCollection headers)
		{       
			// Each header becomes "Name: value\r\n" and a blank line ends the block: one header
			// Host: h gives "Host: h\r\n\r\n". No headers gives "".
			IEnumerator keys = headers.Keys.GetEnumerator();
			StringBuilder strbHeaders = new StringBuilder(64);
			string strHeaders = "";
		
			// Printing the headers
			while(keys.MoveNext())
			{
				strbHeaders.Append(keys.Current);
				strbHeaders.Append(": ");
				strbHeaders.Append(headers.Get((string)keys.Current));
				strbHeaders.Append("\r\n");
			}
			
			// Terminating the header block when there is any header
			if(strbHeaders.Length > 1)
			{		
				strbHeaders.Append("\r\n");
				strHeaders = strbHeaders.ToString();
			}
			
			return strHeaders;
		}
		
		private static String getRequestLine(HttpWebRequest req)
		{
			StringBuilder sb = new StringBuilder(64);
			sb.Append(req.Method);
			sb.Append(" ");
			sb.Append(req.RequestUri.AbsoluteUri);
			sb.Append(" HTTP/");
			sb.Append(req.ProtocolVersion);
			sb.Append("\r\n");	
			
			return sb.ToString();
		}
		
		private static String getStatusLine(HttpWebResponse rsp)
		{
		    StringBuilder sb = new StringBuilder(64);
            sb.Append("HTTP/");
            sb.Append(rsp.ProtocolVersion);
            sb.Append(" ");
            sb.Append((int) rsp.StatusCode);
            sb.Append(" ");
            sb.Append(rsp.StatusDescription);
            sb.Append("\r\n");
            
            return sb.ToString();
		}
	}
}
