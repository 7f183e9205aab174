/*
 * Mutable holder for the server, user and session details that IBpfConnectionBuilder produces and
 * IBpfActionHandler and IBpfMonitor consume. ServerRootUri is the only computed member, built from
 * Scheme, Host and Port.
 */
using System;

namespace DrameVel.Cof.Framework.BPF
{
	public enum BpfConnectionType
	{
		standard,
		embedded,
	}

	public class BpfConnectionInfo
	{
		public String Id { get; set; }
		public BpfConnectionType ConnectionType { get; set; }
		public String User { get; set; }
		public String ReentranceToken { get; set; }
		public String ReentranceHeader { get; set; }
		public String Scheme { get; set; }
		public String Host { get; set; }
		public String Port { get; set; }
		public String System { get; set; }
		public String SystemNo { get; set; }
		public String SNCName { get; set; } 
		public String SNCQuality { get; set; }
		public String SNCPartnerName { get; set; }
		public String Client { get; set; }
		public String Locale { get; set; }
		public String SapPassport { get; set; }
		public String Payload { get; set; }

		public String ServerRootUri
		{
#pragma warning disable CA1065
			get
			{
				if (String.IsNullOrEmpty(this.Scheme) || String.IsNullOrEmpty(this.Host))
				{
					return String.Empty;
				}

				String rootUri = this.Scheme.ToLower() + Uri.SchemeDelimiter + this.Host;
				if (!String.IsNullOrEmpty(this.Port))
				{
					rootUri += ":" + Port;
				}

				return rootUri;
			}
#pragma warning restore CA1065
		}
	}
}
