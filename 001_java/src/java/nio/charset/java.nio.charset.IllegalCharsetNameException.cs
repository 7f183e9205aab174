/*
 * Reports a bad charset name, passing it as the base message and keeping it for getCharsetName.
 */
using x = java;

namespace java.nio.charset {
	public class IllegalCharsetNameException : x.lang.IllegalArgumentException {
		private string charsetName;
		public IllegalCharsetNameException(string charsetName) : base(charsetName) {
			this.charsetName = charsetName;
		}

		public virtual string getCharsetName() {
			return charsetName;
		}
	}
}
