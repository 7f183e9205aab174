/*
 * Exception whose optional message goes to the base exception constructor.
 */
using System;

namespace java.util {
	public class TooManyListenersException : java.lang.Exception {
		public TooManyListenersException() {
		}

		public TooManyListenersException(string s) : base(s) {
		}
	}
}
