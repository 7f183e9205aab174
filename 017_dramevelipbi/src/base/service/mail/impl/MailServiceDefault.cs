/*
 * Supplies mail messages as MailMessageDefault objects and "sends" them by printing the
 * recipients, subject and plain-text body to BiConsole output. The host, user and transport
 * protocol are only stored and returned by their accessors; sendMail does not read them.
 */
namespace dramevel.ip.bi.@base.service.mail.impl
{
    using IKVM.Attributes;
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.util;

    public class MailServiceDefault : MailService
    {
        /// <summary>
        /// Starts as SMTP and changes only through setTransportProtocol.
        /// </summary>
        private IMailService.Protocol transportProtocol = IMailService.Protocol.SMTP;

        /// <summary>
        /// Host and user stay null until their setters are called.
        /// </summary>
        private string host;
        private string user;

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 152, 200, 235, 60})]
        public MailServiceDefault()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(28)]
        public override IMailMessage createMail()
        {
            // Each call yields a new message, and the service keeps no reference to it.
            return new MailMessageDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 175, 106, 107, 107, 107})]
        public override void sendMail(IMailMessage mail)
        {
            // Using print and then println puts "To: " and the recipient list on one line; the
            // subject and the body then get a line each.
            BiConsole.@out.print("To: ");
            BiConsole.@out.println(mail.getToRecipients());
            BiConsole.@out.println(mail.getSubject());
            BiConsole.@out.println(mail.getPlainContent());
        }

        public override void setTransportProtocol(IMailService.Protocol protocol)
        {
            transportProtocol = protocol;
        }

        public override IMailService.Protocol getTransportProtocol()
        {
            return transportProtocol;
        }

        public override string getHost()
        {
            return host;
        }

        public override void setHost(string hostname)
        {
            host = hostname;
        }

        public override string getUser()
        {
            return user;
        }

        public override void setUser(string user)
        {
            this.user = user;
        }
    }
}
