/*
 * Records the rejected charset name for getCharsetName; the base exception receives no message.
 */
using x = java;

namespace java.nio.charset {
	public class UnsupportedCharsetException : x.lang.IllegalArgumentException {
		private string charsetName;
		public UnsupportedCharsetException(string charsetName) {
			this.charsetName = charsetName;
		}

		public string getCharsetName() {
			return charsetName;
		}
	}
}
