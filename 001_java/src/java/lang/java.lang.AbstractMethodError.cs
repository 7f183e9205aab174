/*
 * Java's AbstractMethodError as an IncompatibleClassChangeError subtype, built with or without a
 * message.
 */
namespace java.lang {
	public class AbstractMethodError : IncompatibleClassChangeError{
		public AbstractMethodError() : base() {
		}

		public AbstractMethodError(string s) : base(s) {
		}
	}
}
