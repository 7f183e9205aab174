/*
 * An exception whose localized message can be set on its own; getLocalizedMessage falls back to
 * getMessage when that text is null or empty.
 */
using System;

namespace java.lang {
	public class LocalizedMessageException : Exception{
		public string LocalizedMessage { get; set; }

		public LocalizedMessageException(string iLocalizedMessage, string iMessage) : base(iMessage) {
			this.LocalizedMessage = iLocalizedMessage;
		}

		public override string getLocalizedMessage() {
			if(!string.IsNullOrEmpty(this.LocalizedMessage))
				return this.LocalizedMessage;

			return this.getMessage();
		}
	}
}
