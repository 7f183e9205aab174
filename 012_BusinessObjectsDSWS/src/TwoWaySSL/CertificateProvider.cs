using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;

/* This is a 2-way SSL certificate provider, that looks for client certificates in 
 * the windows certificate store of the current user. 
 * 
 * It has two modes of operation, depending on the setting of the 'any' property:
 * 
 * setting any = false (default) first connects to the server to read and validate
 * the server certificate, and fails if that does not succeed. It then returns only
 * the client certificates issued by the issuer (common name) of the server certificate.
 * 
 * setting 'any' = true skips the server check and returns all the client certificates 
 * in the certificate store. 
 */

namespace TwoWaySSL
{

	/// <summary>
	/// Supplies client certificates from the current user's store for two-way SSL. In the default
	/// mode, the only candidates are certificates whose issuer matches the common name of the
	/// server certificate's issuer.
	/// </summary>
	public class CertificateProvider
	{

		bool m_any = false;
		string m_url = "https://localhost:443/dswsbobje/";
		string m_server = "localhost";
		int m_port = 443;
		/// <summary>
		/// Set only by validateServerCertificate, after a server certificate passes with no policy
		/// errors. While it is null, readClientCertificates does no filtering.
		/// </summary>
		string m_issuer = null;
		/// <summary>
		/// Filled on the first read of the store and returned from then on, so certificates added
		/// to the store later are not seen by this instance.
		/// </summary>
		X509Certificate2Collection m_allClientCertificates = null;

		public bool any
		{
			get { return m_any; }
			set { m_any = value; }
		}

		public string url
		{
			get { return m_url; }
			set {
				m_url = value;
				Uri base_uri = new Uri(m_url);
				m_port = base_uri.Port;
				m_server = base_uri.Host;
			}
		}

		protected static System.Diagnostics.TraceSwitch s_traceSwitch =
			new System.Diagnostics.TraceSwitch("DSWS2WaySwitch", "DSWS2WaySwitch");

		private CookieCollection m_cookies;

		public CookieCollection cookies
		{
			set { m_cookies = value; }
			get { return m_cookies; }
		}

		public CertificateProvider(string url)
		{
			this.url = url;

		}	
		/// <summary>
		/// Gets the Client Certificates from the Store using the options
		/// as defined in the property settings. When in 'any' mode 
		/// returns all the Client Certificates in the Store.
		/// 
		/// If 'any' = false, the server certificate is checked and the
		/// method returns the Client Certificates that are issued
		/// by the server certificate issuer.
		/// </summary>
		/// <returns></returns>
		public X509Certificate2Collection getClientCertificates()
		{
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"+ Testing on Server " + m_server);

			bool server_ok = false;
			// The server handshake has to succeed first, because it is what records m_issuer for
			// filtering. A failed handshake throws VerificationException rather than falling back
			// to the whole store.
			if (m_any == false)
			{
				server_ok = readServerCertificate();
				if (server_ok == false)
				{
					System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Authentication fails");
					throw new VerificationException();
				}
			}
			// Throws VerificationException when no certificate remains.
			return readClientCertificates();
		}

		// The following method is invoked by the RemoteCertificateValidationDelegate.
		bool validateServerCertificate(object sender, X509Certificate serverCertificate,
			X509Chain chain, SslPolicyErrors policyErrors)
		{
			// Any policy error (name mismatch, untrusted chain, no certificate) rejects the
			// server. Only a clean result records the issuer.
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Server Certificate Validation" );
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"+ Server Certificate Subject: " + serverCertificate.Subject + " Issuer: " + serverCertificate.Issuer);
			
			if (serverCertificate.Issuer == null) 
			{
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Certificate error: NULL issuer");
				return false;
			}

			bool isErrorIgnored = false;
			if (policyErrors == SslPolicyErrors.None) 
				isErrorIgnored = true;
			else 
			{
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Certificate error: " + policyErrors );
				// Do not allow this client to communicate with unauthenticated servers.
				return false;
			}
			// The full issuer distinguished name is kept; getCN later takes only its CN part for
			// the store search.
			m_issuer = serverCertificate.Issuer;
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"+ Issuer: " + m_issuer );
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Server Certificate Validation" );
			return isErrorIgnored;

		}	

		HttpWebRequest createRequest(string url)
		{
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Creating Request");
			HttpWebRequest req = (HttpWebRequest) HttpWebRequest.Create(url);
			req.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
			req.Method = "POST";
			req.ContentType = "text/xml";
			// The connection is closed after each response, so the next request makes a fresh TLS
			// handshake.
			req.KeepAlive = false;
			req.ProtocolVersion = HttpVersion.Version10;
			req.PreAuthenticate = true;
			// Without a CookieContainer the response Cookies collection stays empty, and
			// authenticate relies on it.
			req.CookieContainer = new CookieContainer();
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Creating Request");
			return req;
		}

		void printCookies(CookieCollection cookies)
		{
			// Output appears only at Verbose level.
			if (s_traceSwitch.TraceVerbose) 
			{
				foreach (Cookie c in m_cookies) 
				{
					System.Diagnostics.Trace.WriteLine("Cookie:");
					System.Diagnostics.Trace.WriteLine(c.Name + "=" + c.Value);
					System.Diagnostics.Trace.WriteLine("Domain: " + c.Domain);
					System.Diagnostics.Trace.WriteLine("Path: " + c.Path);
					System.Diagnostics.Trace.WriteLine("Port: " + c.Port);
					System.Diagnostics.Trace.WriteLine("Secure: " + c.Secure);
					System.Diagnostics.Trace.WriteLine("When issued: " + c.TimeStamp);
					System.Diagnostics.Trace.WriteLine("Expires: " + c.Expires + "expired: " + c.Expired);
					System.Diagnostics.Trace.WriteLine("Discard: " + c.Discard);
					System.Diagnostics.Trace.WriteLine("Comment: " + c.Comment);
					System.Diagnostics.Trace.WriteLine("Uri for comments: " + c.CommentUri);
					System.Diagnostics.Trace.WriteLine("Version: RFC " + ( (c.Version==1)?  "2109" : "2965" ) );
					// Show the string representation of the cookie.
					System.Diagnostics.Trace.WriteLine("Cookie String: " + c.ToString());
				}
			}
		}

		/// <summary>
		/// Reads to the end of the stream and decodes each chunk as ASCII, so bytes above 0x7F come
		/// out as '?'.
		/// </summary>
		string printResponse(WebResponse response)
		{
			// A Stream object is used to read the response from the remote host.
			Stream ReceiveStream = response.GetResponseStream () ;
			StringBuilder sb = new StringBuilder();
			byte[] bb = new byte[8192];
			string s = null;
			// Loop to read the response from server.
			int count = 0 ;
			do 
			{
				count = ReceiveStream.Read(bb,0,bb.Length);
				if ( count != 0 )
				{
					s = Encoding.ASCII.GetString( bb, 0, count );
					sb.Append(s);
				}
			} while ( count > 0 );
			return sb.ToString();
		}
		/// <summary>
		/// Sends a POST using the given client certificate and keeps the response cookies in the
		/// cookies property. Request exceptions are logged and rethrown.
		/// </summary>
		public void authenticate(X509Certificate2 clientCertificate)
		{
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"+ Testing on URL " + url);

			// register callback so we can verify server certificate details further
			// cf http://msdn2.microsoft.com/en-us/library/5hbcac5e.aspx

			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Registering Callback");
			// These ServicePointManager settings are process-wide and apply to all later
			// HttpWebRequest connections. Each call appends the validation callback again.
			System.Net.ServicePointManager.Expect100Continue = true;
			// Allows TLS 1.0 through 1.2 and excludes SSL 3.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls ; // enforces TLS
			System.Net.ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback( validateServerCertificate );
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Registering Callback");

			HttpWebRequest myReq = createRequest(url);

			if (s_traceSwitch.TraceInfo) 
			{
				System.Security.Cryptography.X509Certificates.X500DistinguishedName cert_details = clientCertificate.SubjectName;
				System.Diagnostics.Trace.WriteLine("Using Client Certificate for DN=" + cert_details.Name);
			}
			myReq.ClientCertificates.Add( clientCertificate );
			WebResponse response = null;
			try 
			{
				// Send the request
				response = myReq.GetResponse();
				// Filled because createRequest attaches a CookieContainer.
				cookies = ((HttpWebResponse) response).Cookies;
				if (s_traceSwitch.TraceInfo) printCookies(cookies);
			}
			catch (Exception e) 
			{
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Caught error: " + e.Message);
				throw e;
			}

			if (s_traceSwitch.TraceInfo) 
			{
				System.Diagnostics.Trace.WriteLine("--------------------------------------------------------");
				// Writing the body to the trace consumes the response stream.
				System.Diagnostics.Trace.WriteLine(printResponse(response));
				System.Diagnostics.Trace.WriteLine("--------------------------------------------------------");
			}

		}

		// Get the server certificate, and with it the issuer of the server certificate
		bool readServerCertificate()
		{
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Get Server Certificate");
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Creating SSL Stream");

			// A direct TCP connection to the host and port from url, so the certificate check goes
			// through the callback given to this SslStream. A connection failure throws from here,
			// outside the try.
			TcpClient userTCP = new TcpClient(m_server, m_port);
			SslStream ssl_stream = new SslStream( userTCP.GetStream(),
				false,
				new RemoteCertificateValidationCallback( validateServerCertificate ) );
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Creating SSL Stream");

			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Creating SSL Stream");

			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"> Requesting Server Certificate");
			try 
			{
				// The whole store is offered, because the server issuer is not known until this
				// handshake completes.
				X509Certificate2Collection clientCertificateCollection = readAllClientCertificates();
				// The last argument turns off revocation checking.
				ssl_stream.AuthenticateAsClient(m_server, clientCertificateCollection, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);

			} 
			catch( AuthenticationException e ) 
			{
				// A rejected server certificate surfaces as AuthenticationException. It is logged,
				// and the failure is reported through IsAuthenticated; other exceptions propagate
				// after the socket closes.
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,e.Message);
				if (e.InnerException != null) System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Inner exception: " + e.InnerException.Message);
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"Authentication failed - closing the connection.");
			} 
			finally
			{
				userTCP.Close();
			}
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Requesting Server Certificate");
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Get Server Certificate");

			// Read after the socket is closed; it still reflects whether the handshake completed.
			return ssl_stream.IsAuthenticated;

		}

		X509Certificate2Collection readAllClientCertificates()
		{
			if (m_allClientCertificates != null) return m_allClientCertificates;
			// With no store name given, this is the current user's personal ("My") store, opened
			// read-only.
			X509Store store = new X509Store(StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			m_allClientCertificates = store.Certificates;
			return m_allClientCertificates;
		}

		// Get all the client certificates, and filter them if required
		X509Certificate2Collection readClientCertificates() 
		{

			X509Certificate2Collection cliCerts = readAllClientCertificates();

			// Filters only when an issuer was recorded and 'any' is off. Because validOnly is
			// false, expired or untrusted certificates are kept.
			if (m_issuer != null && m_any == false) cliCerts =  cliCerts.Find( X509FindType.FindByIssuerName, getCN(m_issuer), false );
					
			System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceInfo,"< Reading Certificate Store"); 
			if (s_traceSwitch.TraceInfo) 
			{
				foreach (X509Certificate2 cert in cliCerts) 
				{
					System.Diagnostics.Trace.WriteLine("+ Client Certificate: " + cert.Subject + " from issuer " + cert.Issuer);
				}
			}
			
			// An empty result, filtered or not, throws instead of returning an empty collection.
			if (cliCerts.Count < 1) 
			{
				System.Diagnostics.Trace.WriteLineIf(s_traceSwitch.TraceError,"No Client Certificates found.");
				throw new VerificationException();
			}

			return cliCerts;
		}

		// return the value of the common name portion of the issuer 
		string getCN(string issuer) 
		{
			// Returns the first CN value, matched case-insensitively, up to the next comma. For
			// example, "CN=Example CA, O=Org" gives "Example CA". Returns null when there is no
			// CN.
			Match m = Regex.Match(issuer, @"CN=([^,]+)", RegexOptions.IgnoreCase);
			if( m.Success )
			{
				return m.Groups[1].Value;
			}
			return null;
		}

	}
}
