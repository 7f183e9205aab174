/*
 * Declares a mail as four string properties, each with a getter and a setter; all recipients are
 * held in one string.
 */
namespace dramevel.ip.bi.@base.service.mail
{
	/// <summary>
	/// A plain text mail.
	/// </summary>
	public interface IMailMessage
	{
		string getFrom();

		void setFrom(string mailAddress);

		string getPlainContent();

		void setPlainContent(string content);

		string getSubject();

		void setSubject(string subject);

		string getToRecipients();

		void setToRecipients(string recipients);
	}
}
