namespace dramevel.ip.bi.@base.service.mail
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using HashMap = java.util.HashMap;

	using ICoreService = dramevel.ip.bi.@base.service.ICoreService;

	/// <summary>
	/// Provides functions to create and send emails, configuring required properties.
	/// </summary>
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.ICoreService" })]
	public interface IMailService : ICoreService
	{

		/// <summary>
		/// Creates a new empty IMailMessage instance ready to receive the message.
		/// </summary>
		/// <returns>A new IMailMessage instance.</returns>
		IMailMessage createMail();

		/// <summary>
		/// Sends the specified email IMailMessage instance.
		/// </summary>
		/// <param name="imm">The IMailMessage instance to send.</param>
		void sendMail(IMailMessage imm);

		/// <summary>
		/// Sets the protocol to use when sending mails using this instance.
		/// </summary>
		/// <param name="imsp">A constant member of IMailService.Protocol declared in this service.</param>
		void setTransportProtocol(IMailService.Protocol imsp);

		/// <summary>
		/// Returns the protocol set to use when sending mails using this instance.
		/// </summary>
		/// <returns>The IMailService.Protocol with which the mail service is configured.</returns>
		IMailService.Protocol getTransportProtocol();

		/// <summary>
		/// Sets the hostname of the (smtp) host to send emails to.
		/// </summary>
		/// <param name="s">The smtp host name.</param>
		void setHost(string s);

		/// <summary>
		/// Returns the hostname of the (smtp) host to send emails to.
		/// </summary>
		/// <returns>The host name.</returns>
		string getHost();

		/// <summary>
		/// Sets the user to use when authenticating against the mail server.
		/// </summary>
		/// <param name="s">The user, e.g. "foo".</param>
		void setUser(string s);

		/// <summary>
		/// Returns the current user to use when authenticating against the mail server.
		/// </summary>
		/// <returns>The user set, e.g.: "foo".</returns>
		string getUser();


		/// <summary>
		/// The transport protocols available to the mail service.
		/// Instances are immutable and thus allow multi thread access.
		/// </summary>
		[InnerClassAttribute((string)null, (IKVM.Attributes.Modifiers)25), SourceFileAttribute("IMailService.java")]
		public sealed class Protocol : dramevel.ip.bi.@base.constants.Constant
		{

			/// <summary>
			/// Maps each protocol name to its single instance, filled only by the private
			/// constructor.
			/// </summary>
			[SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/service/mail/IMailService$Protocol;>;")]
			private static java.util.Map s_lookup;

			/// <summary>
			/// Read through SMTP; set once by the static constructor and shared by all threads.
			/// </summary>
			internal static IMailService.Protocol s_smtp;


			/// <summary>
			/// Represents the Simple Mail Transport Protocol.
			/// </summary>
			public static IMailService.Protocol SMTP
			{
				[HideFromJava]
				get
				{
					return s_smtp;
				}
			}

			[LineNumberTable(new byte[] { 159, 162, 234, 69 })]
			static Protocol()
			{
				// The lookup map must be created before any instance, because the constructor
				// registers each new Protocol in it; swapping these two lines would fail on the
				// first put.
				s_lookup = new HashMap();
				s_smtp = new Protocol("smtp");
			}

			/// <summary>
			/// Constructor used for the datamember initialization.
			/// </summary>
			/// <param name="name">The protocol String identifier of this instance.</param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 159, 175, 105, 109 })]
			private Protocol(string name) : base(name)
			{
				// Each constructed Protocol registers itself under its name, so lookup("smtp")
				// returns the same instance as SMTP; a second instance with an equal name would
				// replace the first entry.
				s_lookup.put((object)name, (object)this);
			}

			/// <summary>
			/// Looks up the Protocol instance by its string representation.
			/// </summary>
			/// <param name="name">The Protocol to look up.</param>
			/// <returns>The corresponding Protocol.</returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable((ushort)44)]
			public static IMailService.Protocol lookup(string name)
			{
				// Returns null for a name that no instance was created with, including a different
				// case such as "SMTP"; the cast assumes the map holds only Protocol values.
				return (IMailService.Protocol) (object) s_lookup.@get((object) name);
			}
		}
	}
}
