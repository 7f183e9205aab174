/*
 * Holds a mail message's sender, subject, plain-text body and recipients as strings behind the
 * IMailMessage getters and setters. It does no validation or formatting.
 */
using dramevel.ip.bi.@base.service.mail;

namespace dramevel.ip.bi.@base.service.mail.impl {

	public class MailMessageDefault : java.lang.Object, IMailMessage {

		private string from;
		private string plainContent;
		private string subject;
		/// <summary>
		/// All recipients are kept in one string, and this class never splits or parses it.
		/// </summary>
		private string toRecipients;

		/// <summary>
		/// Every field starts as null until its setter is called. Setters store whatever value they
		/// get, null included.
		/// </summary>
		public MailMessageDefault() {
			// intentionally left blank
		}

		public virtual string getFrom() {
			return from;
		}

		public virtual void setFrom(string mailAddress) {
			from = mailAddress;
		}

		public virtual string getPlainContent() {
			return plainContent;
		}

		public virtual void setPlainContent(string content) {
			plainContent = content;
		}

		public virtual string getSubject() {
			return subject;
		}

		public virtual void setSubject(string subject) {
			this.subject = subject;
		}

		public virtual string getToRecipients() {
			return toRecipients;
		}

		public virtual void setToRecipients(string recipients) {
			toRecipients = recipients;
		}
	}
}
