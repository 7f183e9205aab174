using x = pritatix;

namespace pritatix.nio {
	/// <summary>
	/// Has only a parameterless constructor and carries no message.
	/// </summary>
	public class InvalidMarkException : x.lang.IllegalStateException {
		public InvalidMarkException() {
		}
	}
}
