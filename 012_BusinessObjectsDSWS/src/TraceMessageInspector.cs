/*
 * Client inspector that passes tracing data to an instrumenting agent through pluginwrapper.
 * Before each send it takes passport and correlation values from thread data slots. When session
 * trace and instrumentation are both on, it takes them instead from the agent's startRequest. It
 * writes them as request headers and returns a buffered copy of the request as correlation state.
 * After the reply, if instrumentation is on and that copy carries a passport header, it reports
 * request and response lines, headers, sizes and status code through updateRequest.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.ServiceModel;
using System.Net;
using System.Threading;
using System.IO;

namespace BusinessObjects.DSWS
{
    internal class TraceMessageInspector : IClientMessageInspector
    {
   
        public TraceMessageInspector() { }

        /// <summary>
        /// Set by every BeforeSendRequest and read by AfterReceiveReply to build the request line,
        /// so it holds the URI of the most recent send through this instance.
        /// </summary>
        private Uri m_uri;

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            m_uri = channel.Via;
            
            // Obtaining passport information from previous plugins, if there are any
            String sapPassport = getPassportData(pluginwrapper.RequestHeaders.SAP_PASSPORT);
    		// A thread slot with no data leaves the value null, which later removes that header
    		// from the request.
    		String correlationId = getPassportData(pluginwrapper.RequestHeaders.CORRELATION_ID);
            
            // HTTP request property of the message
            HttpRequestMessageProperty httpRequestProperty = MessageUtil.getHttpRequestMessageProperty(ref request);
            
            // If there is no request breakdown and instrumentation, there is no need to add trace
			if(pluginwrapper.PluginWrapper.getSessionTrace() && pluginwrapper.PluginWrapper.getInstrumented())
			{				
                // Request Headers
                String strHeaders = headersToString(httpRequestProperty.Headers);
                // The agent receives the target URI and the current request headers as text; the
                // third argument is an empty string.
                String strData = pluginwrapper.PluginWrapper.startRequest(m_uri.AbsoluteUri, strHeaders, "");
			
                // Removing leading and trailing separators from the returned data
				if(strData.Length > 0 && strData[0] == '|') strData = strData.Substring(1);
				// One leading and one trailing '|' are stripped before splitting. Example:
				// "|abc||xyz|" becomes "abc||xyz", which splits into correlation id "abc" and
				// passport "xyz".
				if(strData.Length > 0 && strData[strData.Length-1] == '|') strData = strData.Substring(0,strData.Length-1);
                
                String[] headerLines;
				if(strData.Length > 0) {
					headerLines = strData.Split(new string[] { "||" }, StringSplitOptions.None);
				    // Any other number of parts keeps the values read from the thread slots.
				    if (headerLines.Length == 2)
				    {
					    correlationId = headerLines[0];
					    sapPassport = headerLines[1];	
				    }
				}
			}
			
			// addHttpRequestHeader does not overwrite a non-empty header already on the message,
			// so such a value stays in place.
			if (correlationId == null) httpRequestProperty.Headers.Remove(pluginwrapper.RequestHeaders.CORRELATION_ID);
			else MessageUtil.addHttpRequestHeader(ref request, pluginwrapper.RequestHeaders.CORRELATION_ID, correlationId);
			
			if (sapPassport == null) httpRequestProperty.Headers.Remove(pluginwrapper.RequestHeaders.SAP_PASSPORT);
			else MessageUtil.addHttpRequestHeader(ref request, pluginwrapper.RequestHeaders.SAP_PASSPORT, sapPassport);

            // A message can be read only once, so it is buffered: one copy becomes the correlation
            // state and a fresh one replaces the request to be sent. The buffer size is not
            // limited, so requests of any size can be copied.
            MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
            Message reqCopy1 = buffer.CreateMessage();
            request = buffer.CreateMessage();
            buffer.Close();

            // AfterReceiveReply reads headers and size from this copy, because the message that is
            // sent can no longer be read.
            return reqCopy1;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            Message reqCopy = correlationState as Message;
			
			if(pluginwrapper.PluginWrapper.getInstrumented())
			{
                HttpRequestMessageProperty reqHttpMsg = MessageUtil.getHttpRequestMessageProperty(ref reqCopy);
                HttpResponseMessageProperty rspHttpMsg = MessageUtil.getHttpResponseMessageProperty(ref reply);

			    String sapPassport;
				// Nothing is reported unless the request carried a non-empty passport header,
				// which updateRequest receives to identify the request.
				if (!string.IsNullOrEmpty(reqHttpMsg.Headers[pluginwrapper.RequestHeaders.SAP_PASSPORT])) {
					sapPassport = reqHttpMsg.Headers[pluginwrapper.RequestHeaders.SAP_PASSPORT];
				    
				    if (sapPassport != null) {
					    String rspStatus = getStatusLine(rspHttpMsg);
                        String rspHeaders = headersToString(rspHttpMsg.Headers);
                
                        String reqstatus = getRequestLine(reqHttpMsg, m_uri);
                        String reqHeaders = headersToString(reqHttpMsg.Headers);
                        
                        // Request Size
                        int reqBytesSent = getMessageStreamBytes(ref reqCopy);
                        // Response Size
                        int reqBytesRecv = getMessageStreamBytes(ref reply);
                        				    
					    // Sending request to the instrumenting agent
					    pluginwrapper.PluginWrapper.updateRequest(pluginwrapper.UpdateFlags.REQ_REQHEADERS | pluginwrapper.UpdateFlags.REQ_RETURNCODE | 
					                                          pluginwrapper.UpdateFlags.REQ_BYTESSENT | pluginwrapper.UpdateFlags.REQ_BYTESRECV | 
					                                          pluginwrapper.UpdateFlags.REQ_RSPHEADERS, 
					                                          sapPassport,
					                                          (uint)0,
					                                          (uint) rspHttpMsg.StatusCode,
					                                          reqCopy.IsEmpty ? (uint)0 : (uint)reqBytesSent,
					                                          (uint)((reqBytesRecv < 0) ? 0 : reqBytesRecv),
					                                          reqstatus + reqHeaders,
					                                          rspStatus + rspHeaders);
				    }
			    }
            }
        }
        
        /// <summary>
        /// Retrieves the global passport information from the current thread, if there is any
        /// </summary>
        private static String getPassportData(String name) {
		    String value = null;
            LocalDataStoreSlot slot = Thread.GetNamedDataSlot(name);
			object tmpObj = Thread.GetData(slot);
			if(tmpObj != null) value = tmpObj.ToString();
            return value;
        }
        
        /// <summary>
        /// Obtains the entire message size from the stream. Alters the original message
        /// </summary>
        private static int getMessageStreamBytes(ref Message msg) {
            // Buffering consumes the message, so msg is rebuilt from the buffer before returning.
            // The count is the length of XmlWriter's output with default settings and may differ
            // from the bytes the binding put on the wire.
            MessageBuffer buffer = msg.CreateBufferedCopy(int.MaxValue); // copy
            MemoryStream ms = new MemoryStream();
            XmlWriter xw = XmlWriter.Create(ms);
            Message copy = buffer.CreateMessage();
            copy.WriteMessage(xw);
            xw.Flush();
            ms.Position = 0;
            byte[] data = ms.ToArray();
            msg = buffer.CreateMessage(); // recreate the message;
            buffer.Close();
            return data.Length;
        }
		
		private static String headersToString(WebHeaderCollection headers)
		{       
			StringBuilder strbHeaders = new StringBuilder(64);
			string strHeaders = "";
		
			// Printing the headers
			foreach (String s in headers.Keys) {
			    // Headers whose value is null are skipped. Once any header is written, the block
			    // gets a closing blank line: Host h gives "Host: h\r\n\r\n", and no headers gives
			    // an empty string.
			    if (headers[s] != null) {
				    strbHeaders.Append(s);
				    strbHeaders.Append(": ");
				    strbHeaders.Append(headers[s]);
				    strbHeaders.Append("\r\n");
			    }
			}
			
			// Terminating the header block when there is any header
			if(strbHeaders.Length > 1)
			{		
				strbHeaders.Append("\r\n");
				strHeaders = strbHeaders.ToString();
			}
			
			return strHeaders;
		}
        
        private static String getRequestLine(HttpRequestMessageProperty req, Uri uri)
		{

				StringBuilder sb = new StringBuilder(64);
				sb.Append(req.Method);
				sb.Append(" ");
				sb.Append(uri.AbsoluteUri);
				// The version is always written as 1.1, whatever the transport used; getStatusLine
				// does the same.
				sb.Append(" HTTP/1.1");
				sb.Append("\r\n");
			    return sb.ToString();
		}

        private static String getStatusLine(HttpResponseMessageProperty rsp)
		{

				StringBuilder sb = new StringBuilder(64);
				sb.Append("HTTP/1.1");
				sb.Append(" ");
				sb.Append((int) rsp.StatusCode);
				sb.Append(" ");
				sb.Append(rsp.StatusDescription);
				sb.Append("\r\n");
			    return sb.ToString();
		}
    }
}
