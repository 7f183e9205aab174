/*
 * Holds the settings needed to reach one web service endpoint: its URL, four timeouts, optional
 * credentials, a proxy, a client certificate, cookies and a Kerberos flag. Consumer keeps one of
 * these, reads its URL and timeouts to build a binding, and hands out copies made by Copy.
 * GetObjectData flattens the object into named values, turning credentials into user name,
 * password and domain strings and the proxy into a host and port. The SerializationInfo
 * constructor rebuilds the object from those same keys. The client certificate is not among the
 * stored values, so it is null after a round trip.
 */
using System;
using System.Net;
using System.Text;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace BusinessObjects.DSWS
{
	[Serializable]
	[CLSCompliant(true)]
	public class Connection
	{
		public Connection(String URL)
		{
			m_strURL = URL;
			// Consumer reads these timeouts as seconds, so 1200 gives 20 minutes for each.
			m_iTimeOut = 1200;
			m_iSendTimeOut = 1200;
			m_iReceiveTimeOut = 1200;
			m_iCloseTimeOut = 1200;
			m_objWebProxy = null;
			m_objCredentials = null;
			m_objX509Certificate = null;
			m_isKerberosEnabled = false;
		}

		/// <summary>
		/// Reads the keys GetObjectData writes; the two availability flags decide whether the
		/// credential keys and proxy keys are read at all.
		/// </summary>
		public Connection(SerializationInfo info, StreamingContext context)
		{
			m_strURL = info.GetString("m_strURL"); 
			m_iTimeOut = info.GetInt32("m_iTimeOut");
			m_iSendTimeOut = info.GetInt32("m_iSendTimeOut");
			m_iCloseTimeOut = info.GetInt32("m_iCloseTimeOut");
			m_iReceiveTimeOut = info.GetInt32("m_iReceiveTimeOut");
			m_isKerberosEnabled = info.GetBoolean("m_isKerberosEnabled");

			Boolean isCredentialsAvailable = info.GetBoolean("m_isCredentialsAvailable");
			Boolean isProxyCredentialsAvailable = info.GetBoolean("m_isProxyCredentialsAvailable");

			// GetObjectData only writes this key when a cookie collection was set, so it is looked
			// up among the stored entries.
			foreach (SerializationEntry entry in info)
				if (entry.Name == "m_cookieCollection")
					m_cookieCollection = (CookieCollection) entry.Value;

			String userName, password, domain;
			NetworkCredential credentials;

			if ( isCredentialsAvailable == true)
			{
				userName = info.GetString("m_strUserName");
				password = info.GetString("m_strPassword");
				domain = info.GetString("m_strDomain");
				// A single NetworkCredential replaces whatever credential set was serialized, so
				// only the user, password and domain resolved for the URL come back.
				credentials = new NetworkCredential(userName, password, domain);
				Credentials = credentials;
			}
		  
			// GetObjectData writes this flag as true whenever a proxy existed, even without proxy
			// credentials; in that case the stored user name is null and the check below leaves
			// the rebuilt proxy without credentials.
			if ( isProxyCredentialsAvailable == true)
			{
				String host = info.GetString("m_strProxyHost");
				int port = info.GetInt32("m_iProxyPort");
        
				// The proxy comes back as a plain WebProxy on the stored host and port, whatever
				// IWebProxy type was set before serialization.
				m_objWebProxy = new WebProxy(host, port);
        
				userName = info.GetString("m_strProxyUserName");
				password = info.GetString("m_strProxyPassword");
				domain = info.GetString("m_strProxyDomain");
				credentials = new NetworkCredential(userName, password, domain);
				if ( userName != null )
					m_objWebProxy.Credentials = credentials;
			}
		}
		
		public X509Certificate X509Certificate
		{
			get
			{
				return m_objX509Certificate;
			}
			set
			{
				m_objX509Certificate = value;
			}
		}

		public CookieCollection CookieCollection
		{
			get
			{
				return m_cookieCollection;
			}
			set
			{
				m_cookieCollection = value;
			}
		}
		
		public String URL
		{
			get
			{
				return m_strURL;
			}
			set
			{
				m_strURL = value;
			}
		}
		
		public ICredentials Credentials
		{
			get
			{
				return m_objCredentials;
			}
			set
			{
				m_objCredentials = value;
			}
		}
		
		public IWebProxy Proxy
		{
			get
			{
				return m_objWebProxy;
			}
			set
			{
				m_objWebProxy = value;
			}
		}
		
		public Int32 TimeOut
		{
			get
			{
				return m_iTimeOut;
			}
			set
			{
				m_iTimeOut = value;
			}
		}

		public Int32 SendTimeOut
		{
			get
			{
				return m_iSendTimeOut;
			}
			set
			{
				m_iSendTimeOut = value;
			}
		}
		
		public Int32 ReceiveTimeOut
		{
			get
			{
				return m_iReceiveTimeOut;
			}
			set
			{
				m_iReceiveTimeOut = value;
			}
		}

		public Int32 CloseTimeOut
		{
			get
			{
				return m_iCloseTimeOut;
			}
			set
			{
				m_iCloseTimeOut = value;
			}
		}

		public Boolean IsKerberosAuthenticationEnabled
		{
			get
			{
				return m_isKerberosEnabled;
			}
			set
			{
				m_isKerberosEnabled = value;
			}
		}

		public Connection Copy()
		{
			return Copy(URL);
		}
		
		/// <summary>
		/// Builds a new Connection for strUrl and shares, not clones, the credentials, proxy,
		/// certificate and cookie collection objects. Only TimeOut is carried over; the copy's
		/// send, receive and close timeouts start at the constructor's 1200.
		/// </summary>
		public Connection Copy(String strUrl)
		{
			Connection connection = new Connection(strUrl);
			connection.TimeOut = TimeOut;
			if ( Credentials != null )
				connection.Credentials = Credentials;
			if ( Proxy != null )
				connection.Proxy = Proxy;
			if ( X509Certificate != null )
				connection.X509Certificate = X509Certificate;
			if ( m_cookieCollection != null )
				connection.m_cookieCollection = m_cookieCollection;
			connection.IsKerberosAuthenticationEnabled = IsKerberosAuthenticationEnabled;
			return connection;
		}

		/// <summary>
		/// Writes each value under the key the serialization constructor reads. The cookie key is
		/// written only when a collection is set, which is why the constructor searches the entries
		/// for it.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("m_iTimeOut", m_iTimeOut);
			info.AddValue("m_iSendTimeOut", m_iSendTimeOut);
			info.AddValue("m_iCloseTimeOut", m_iCloseTimeOut);
			info.AddValue("m_iReceiveTimeOut", m_iReceiveTimeOut);
			info.AddValue("m_strURL", m_strURL);
			info.AddValue("m_isKerberosEnabled", m_isKerberosEnabled);

			if ( m_cookieCollection != null )
				info.AddValue("m_cookieCollection", m_cookieCollection);

			if ( m_objCredentials != null )
			{
				// Credentials are resolved for this URL using the current Windows identity's
				// authentication type. If GetCredential returns null, only a false availability
				// flag is stored.
				String authenticationType = System.Security.Principal.WindowsIdentity.GetCurrent().AuthenticationType;
				// new Uri throws for a relative or malformed URL, so when credentials are set such
				// a URL stops serialization here.
				Uri theUri = new Uri(m_strURL);
				NetworkCredential credentials = m_objCredentials.GetCredential(theUri, authenticationType);
				
				if ( credentials != null )
				{
					info.AddValue("m_strUserName", credentials.UserName);
					info.AddValue("m_strPassword", credentials.Password);
					info.AddValue("m_strDomain", credentials.Domain);
				}

				info.AddValue("m_isCredentialsAvailable", credentials != null);
			}
			else
			{
				info.AddValue("m_isCredentialsAvailable", false);
			}

			if ( m_objWebProxy != null )
			{
				String authenticationType = System.Security.Principal.WindowsIdentity.GetCurrent().AuthenticationType;
				// Host and port are taken from the proxy chosen for this URL.
				Uri proxyUri = m_objWebProxy.GetProxy(new Uri(m_strURL));

				//Store the host and port
				info.AddValue("m_strProxyHost", proxyUri.Host);
				info.AddValue("m_iProxyPort", proxyUri.Port);
				
				//Store the proxy user credentials
				ICredentials proxyCredentials = m_objWebProxy.Credentials;
				// With no proxy credentials the three proxy credential keys are still written as
				// null, so the reader always finds them.
				NetworkCredential credentials = proxyCredentials != null ? proxyCredentials.GetCredential(proxyUri, authenticationType) : null;
					
				info.AddValue("m_strProxyUserName", credentials != null ? credentials.UserName : null);
				info.AddValue("m_strProxyPassword", credentials != null ? credentials.Password : null);
				info.AddValue("m_strProxyDomain", credentials != null ? credentials.Domain : null);

				info.AddValue("m_isProxyCredentialsAvailable", true);
			}
			else
			{
				info.AddValue("m_isProxyCredentialsAvailable", false);
			}
		}
		
		private ICredentials m_objCredentials;
		private IWebProxy m_objWebProxy;
		private Int32 m_iTimeOut;
		private Int32 m_iCloseTimeOut;
		private Int32 m_iSendTimeOut;
		private Int32 m_iReceiveTimeOut;
		private String m_strURL;
		private X509Certificate m_objX509Certificate;
		private Boolean m_isKerberosEnabled;
		private CookieCollection m_cookieCollection = null;
	}
}
