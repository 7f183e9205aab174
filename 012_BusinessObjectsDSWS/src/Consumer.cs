/*
 * Base class for the service client types: it turns a Connection into a WCF BasicHttpBinding and
 * EndpointAddress, then calls the subclass's CreateWCFStub to build the actual stub. It keeps the
 * Connection and ConnectionState private and hands out copies, so callers cannot replace them,
 * while the cookie container stays shared. GetConsumer loads another service's client type by name
 * and passes it copies of both, so the new consumer reuses the session identifier and cookies.
 * Failures are turned into DSWSException values through PropagateAsDSWSException, which also fills
 * in locale, method name and session before they are thrown.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace BusinessObjects.DSWS
{
	[Serializable]
	public abstract class Consumer : ISerializable
	{
		// Public area
		public Connection Connection
		{
			get
			{
				// Returns a copy, so callers may change the URL or settings without touching this
				// consumer's own connection.
				return m_objConnection.Copy();
			}
		}

		protected void SetConnection(Connection objConnection)
		{
			m_objConnection = objConnection;
		}

		public ConnectionState ConnectionState
		{
			get
			{
				return m_objConnectionState.Copy();
			}
		}

		protected void SetConnectionState(ConnectionState objConnectionState)
		{
			m_objConnectionState = objConnectionState;
		}

		/// <summary>
		/// Rejects a missing state or a null or empty session identifier with error id 90001.
		/// </summary>
		protected void CheckConnectionState()
		{
			if ( (m_objConnectionState == null) || (m_objConnectionState.SessionID == null) || (m_objConnectionState.SessionID.Length == 0) )
				throw CreateDSWSException("90001", "", "");
		}

		protected void CheckNonNullValue(Object value)
		{
			if ( value == null )
				throw new System.ArgumentNullException();
		}

		/// <summary>
		/// An empty string is reported as ArgumentNullException, the same as null.
		/// </summary>
		protected void CheckNonEmptyStringValue(String value)
		{
			if ( (value == null) || (value.Length == 0) )
				throw new System.ArgumentNullException();
		}

		// Local codes
		protected String SessionID
		{
			get
			{
				if ( m_objConnectionState != null )
					return m_objConnectionState.SessionID;
				else
					return null;
			}
			// Without a connection state the new value is dropped without any error.
			set
			{
				if ( m_objConnectionState != null )
					m_objConnectionState.SessionID = value;
			}
		}

		[Obsolete("Use EndpointAddress object instead")]
		protected String URLString
		{
			get
			{
				if ( m_objConnection != null )
				{
					if ( m_objConnection.URL != null )
						return m_objConnection.URL;
				}
				return "";
			}
		}

		protected Boolean IsKerberosAuthenticationEnabled
		{
			get
			{
				if ( m_objConnection != null )
					return m_objConnection.IsKerberosAuthenticationEnabled;
				else
					return false;
			}
		}

		/// <summary>
		/// Fixed culture name passed when exceptions are completed, for example in GetConsumer and
		/// the constructor.
		/// </summary>
		protected String Locale
		{
			get
			{
				return "en-US";
			}
		}
		// end local codes

		public Consumer GetConsumer(String strWSType, String strWSUrl)
		{
			return GetConsumer("consumer.dsws.businessobjects.com/GetConsumer", strWSType, strWSUrl);
		}

		/// <summary>
		/// Returns null, rather than throwing, when the type name, URL or this consumer's session
		/// identifier is empty. For strWSType "Session" it loads assembly
		/// BusinessObjects.DSWS.Session at this assembly's version and creates type
		/// BusinessObjects.DSWS.Session.Session, which needs a public constructor taking a
		/// Connection and a ConnectionState.
		/// </summary>
		public Consumer GetConsumer(String strWebServiceMethod, String strWSType, String strWSUrl)
		{
			Consumer objConsumer = null;

			try
			{
				if ( (strWSType == null) || (strWSType.Length == 0) )
					return null;
				if ( (strWSUrl == null) || (strWSUrl.Length == 0) )
					return null;
				if ( (SessionID == null) || (SessionID.Length == 0) )
					return null;
			
				Object[] anArgs = new Object[2];

				// this.Connection is already a copy, so changing its URL leaves this consumer's
				// connection unchanged; the state copy still shares the cookie container.
				Connection newConnection = this.Connection;
				newConnection.URL = strWSUrl;
				anArgs[0] = newConnection;
				anArgs[1] = this.ConnectionState;

				// The target assembly must carry the same version as the executing one, or
				// Assembly.Load fails and the error is rethrown below as a DSWSException.
				String strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

				Assembly objAssembly = Assembly.Load("BusinessObjects.DSWS." + strWSType + ", Culture=\"neutral\", " + 
					"PublicKeyToken=692fbea5521e1304, " +
					"Version=" + strVersion);
				Type objType = objAssembly.GetType("BusinessObjects.DSWS." + strWSType + "." + strWSType);
				objConsumer = (Consumer) Activator.CreateInstance(objType, anArgs);
			}
			catch(System.Exception oException)
			{
				throw Consumer.PropagateAsDSWSException(oException, Locale, strWebServiceMethod, SessionID);
			}

			return objConsumer;
		}

		/// <summary>
		/// Both objects write into one SerializationInfo. Their key names do not overlap, which
		/// lets the deserialization constructor read each back from the same info. The binding and
		/// endpoint are not stored.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			m_objConnection.GetObjectData(info, context);
			m_objConnectionState.GetObjectData(info, context);
		}

		/// <summary>
		/// Turns a one-element array whose only item is null into null. For example, {null} gives
		/// null, while an empty array or {null, null} is returned unchanged.
		/// </summary>
		protected static Object[] FixAxisNullTableBug(Object[] aobj)
		{
			if ( aobj != null )
			{
				if ( aobj.Length == 1 )
				{
					if ( aobj[0] == null )
						return null;
				}
			}
			return aobj;
		}

		protected Consumer(Connection objConnection, ConnectionState objConnectionState, String strWebServiceMethod)
		{
			try
			{
				// SessionID is still null here because the state field has not been assigned yet.
				if ( objConnection == null )
					throw CreateDSWSException("", "Connection parameter is null", SessionID);
				if ( objConnection.URL == null )
					throw CreateDSWSException("", "Connection URL is null", SessionID);

				m_objConnection = objConnection;
				m_objConnectionState = objConnectionState;

				Trace.WriteLineIf(s_objTraceSwitch.TraceVerbose, m_objConnectionState.SessionID, strWebServiceMethod + " URL " + m_objConnection.URL);

				m_endpointAddress = new EndpointAddress(m_objConnection.URL);
				// Only an https scheme, compared without case, gets transport security; any other
				// scheme gets an unsecured binding.
				if (m_endpointAddress.Uri.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase))
				{
					// HTTPS
					m_httpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
					if (objConnection.X509Certificate!=null)
					{
						// This sets only the credential type; the certificate itself is not
						// attached anywhere in this class.
						m_httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
					}
				}
				else
				{
					// HTTP
					m_httpBinding = new BasicHttpBinding();
				}

				// Raising every reader quota to Int32.MaxValue keeps large or deeply nested
				// responses from being rejected by the default limits.
				m_httpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
				m_httpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
				m_httpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
				m_httpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
				m_httpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

				// Connection timeouts are seconds: 1200 becomes a TimeSpan of 00:20:00.
				m_httpBinding.OpenTimeout = new System.TimeSpan(0, 0, m_objConnection.TimeOut);
				m_httpBinding.SendTimeout = new System.TimeSpan(0, 0, m_objConnection.SendTimeOut);
				m_httpBinding.CloseTimeout = new System.TimeSpan(0, 0, m_objConnection.CloseTimeOut);
				m_httpBinding.ReceiveTimeout = new System.TimeSpan(0, 0, m_objConnection.ReceiveTimeOut);

				Trace.WriteLineIf(s_objTraceSwitch.TraceVerbose, m_objConnectionState.SessionID, strWebServiceMethod + " TimeOut: " + m_httpBinding.OpenTimeout.ToString());
				Trace.WriteLineIf(s_objTraceSwitch.TraceVerbose, m_objConnectionState.SessionID, strWebServiceMethod + " SendTimeOut: " + m_httpBinding.SendTimeout.ToString());
				Trace.WriteLineIf(s_objTraceSwitch.TraceVerbose, m_objConnectionState.SessionID, strWebServiceMethod + " CloseTimeOut: " + m_httpBinding.CloseTimeout.ToString());
				Trace.WriteLineIf(s_objTraceSwitch.TraceVerbose, m_objConnectionState.SessionID, strWebServiceMethod + " ReceiveTimeOut: " + m_httpBinding.ReceiveTimeout.ToString());

				// Runs inside the base constructor, so the subclass's constructor body has not run
				// yet. The stub can rely on m_httpBinding and m_endpointAddress, which are set
				// above.
				CreateWCFStub();

				// WebRequest.DefaultWebProxy is process-wide, so this proxy then applies to other
				// requests in the process too, and the last consumer built with a proxy sets it.
				if (objConnection.Proxy != null)
					WebRequest.DefaultWebProxy = objConnection.Proxy;
			}
			catch (System.Exception oException)
			{
				throw Consumer.PropagateAsDSWSException(oException, Locale, strWebServiceMethod, SessionID);
			}
		}

		// Deserialization constructor
		protected Consumer(SerializationInfo info, StreamingContext context)
		{
			// Only the connection and state are restored here; the binding, endpoint and stub are
			// not rebuilt.
			m_objConnection = new Connection(info, context);
			m_objConnectionState = new ConnectionState(info, context);
		}

		internal static DSWSException CreateDSWSException(String strId, String strMessage, String strSessionId)
		{
			return new DSWSException(strId, strMessage, null, strSessionId, s_objTraceSwitch);
		}

		/// <summary>
		/// An exception that is already a DSWSException is reused as is, so propagating it through
		/// nested calls completes the same object again rather than wrapping it.
		/// </summary>
		protected static DSWSException PropagateAsDSWSException(System.Exception objException, String strLocale, String strWebServiceMethod, String strSessionID)
		{
			DSWSException propagateException = null;
			
			if (objException is DSWSException)
				propagateException = (DSWSException) objException;
			else
				propagateException = new DSWSException( (String) null, (String) null, objException, strSessionID, s_objTraceSwitch);

			propagateException.CompleteException(strLocale, strWebServiceMethod, strSessionID, s_objTraceSwitch);
			return propagateException; 
		}
			    
		/// <summary>
		/// Child nodes are matched by exact, case-sensitive name. Unknown names are skipped, and a
		/// field whose node is absent is not set here.
		/// </summary>
		protected static DSWSException PropagateAsDSWSException(XmlNode[] exceptionNodes, String strLocale, String strWebServiceMethod, String strSessionID)
		{
			// Build the remote exception
			DSWSSerialized remoteException = new DSWSSerialized();
			foreach ( XmlNode  node in exceptionNodes )
			{
				if ("ID".Equals(node.Name))
					remoteException.ID = node.InnerText;
				else if ("Message".Equals(node.Name))
					remoteException.Message = node.InnerText;
				else if ("Operation".Equals(node.Name))
					remoteException.Operation = node.InnerText;
				else if ("CallStackTrace".Equals(node.Name))
					remoteException.CallStackTrace = node.InnerText;
				else if ("CauseException".Equals(node.Name))
					remoteException.CauseException = node.InnerText;
				else if ("CauseID".Equals(node.Name))
					remoteException.CauseID = node.InnerText;
				else if ("CauseMessage".Equals(node.Name))
					remoteException.CauseMessage = node.InnerText;
				else if ("CauseDetail".Equals(node.Name))
					remoteException.CauseDetail = node.InnerText;
			}

			DSWSException dsException = new DSWSException(remoteException);
			dsException.CompleteException(strLocale, strWebServiceMethod, strSessionID, s_objTraceSwitch);
			return dsException;
		}
		
		private static ResourceManager s_objResourceManager = new ResourceManager("localizedDsws", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// The CultureInfo constructor throws for an unrecognised locale name, and that happens
		/// before the try in the overload below.
		/// </summary>
		public static String GetLocalizedMessage(String strLocale, String strMessageId)
		{
			CultureInfo objCultureInfo = new CultureInfo(strLocale);
			return GetLocalizedMessage(objCultureInfo, strMessageId);
		}

		/// <summary>
		/// The culture is not consulted: known ids map to fixed English texts, and any other id is
		/// returned unchanged as its own message.
		/// </summary>
		public static String GetLocalizedMessage(CultureInfo objCultureInfo, String strMessageId)
		{
			try
			{
				switch(strMessageId)
				{
					case "90000":
						return "Cannot initialize the consumer logger.";
					case "90001":
						return "Invalid connection state.";
					case "90999":
						return "Internal error";
					case "KnownOrigin":
						return "exception";
					case "UnknownOrigin":
						return "Unknown origin of the exception";
					default:
						return (String) strMessageId;
				}
			}
			catch (System.Exception)
			{
				return (String) strMessageId;
			}
		}

		public static String GetLocalizedMessage(String strLocale, String strMessageId, String strExtraMessage)
		{
			return Strings.Complete((String) GetLocalizedMessage(strLocale, strMessageId), strExtraMessage);
		}

		/// <summary>
		/// Passes each label, value and Environment.NewLine to Strings.addToBuffer in this fixed
		/// order and returns the accumulated text.
		/// </summary>
		public static String DisplayException(DSWSException objDSWSException)
		{
			String strEndl = Environment.NewLine;
			StringBuilder newBuffer = new StringBuilder();
			
			Strings.addToBuffer(newBuffer, "operation = ", objDSWSException.Operation,				strEndl);
			Strings.addToBuffer(newBuffer, "ID = ",        objDSWSException.ID,						strEndl);
			Strings.addToBuffer(newBuffer, "message = ",   objDSWSException.Message,				strEndl);
			Strings.addToBuffer(newBuffer, "cause exception = ", objDSWSException.CauseException,	strEndl);
			Strings.addToBuffer(newBuffer, "cause ID = ",objDSWSException.CauseID,					strEndl);
			Strings.addToBuffer(newBuffer, "cause message = ",objDSWSException.CauseMessage,		strEndl);
			Strings.addToBuffer(newBuffer, "cause detail = ",objDSWSException.CauseDetail,			strEndl);
			Strings.addToBuffer(newBuffer, "call stack trace = ",objDSWSException.CallStackTrace,	strEndl);
			return newBuffer.ToString();
		}

		protected static TraceSwitch s_objTraceSwitch = new TraceSwitch("DSWSSwitch", "DSWSSwitch");
		private const String c_strResourceBundlePrefix = "localizedDsws";
		private Connection m_objConnection;
		private ConnectionState m_objConnectionState;

		protected BasicHttpBinding m_httpBinding;
		protected EndpointAddress m_endpointAddress;

		/// <summary>
		/// Reads the cookies the shared container holds for the URL's parent path and adds them to
		/// the endpoint through an HttpHeaderBehaviour. A session's cookies therefore reach every
		/// consumer built from the same state.
		/// </summary>
		protected void addCookieBehaviour(ServiceEndpoint endpoint)
		{
			Uri baseUri = getBaseUri();
			System.Net.CookieCollection cookieCollection = m_objConnectionState.CookieContainer.GetCookies(baseUri);
			if ( cookieCollection != null )
				endpoint.Behaviors.Add(new HttpHeaderBehaviour(null, cookieCollection));

		}
			    
		protected Uri getBaseUri()
		{
			int lastSlashIndex = m_objConnection.URL.LastIndexOf(@"/");
			String baseUri = m_objConnection.URL.Substring(0,lastSlashIndex);

			return new Uri(baseUri);
		}

		protected void addTraceBehaviour(ServiceEndpoint endpoint)
		{
			endpoint.Behaviors.Add(new TraceServiceBehaviour());
		}

		protected void addWebISoapEnvelopeBehaviour(ServiceEndpoint endpoint)
		{
			endpoint.Behaviors.Add(new WebISoapEnvelopeBehaviour());
		}
	
		/// <summary>
		/// Called once from the constructor after the binding and endpoint are ready; subclasses
		/// build their service client here.
		/// </summary>
		protected abstract void CreateWCFStub();
	}
}
