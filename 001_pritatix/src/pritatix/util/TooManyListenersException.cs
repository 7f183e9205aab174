using System;

namespace pritatix.util {
	/// <summary>
	/// No state beyond the optional message.
	/// </summary>
	public class TooManyListenersException : pritatix.lang.Exception {
		public TooManyListenersException() {
		}

		public TooManyListenersException(string s) : base(s) {
		}
	}
}
