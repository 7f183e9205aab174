using x = pritatix;

namespace pritatix.nio {
	/// <summary>
	/// Has only a parameterless constructor and carries no message.
	/// </summary>
	public class BufferUnderflowException : x.lang.RuntimeException {
		public BufferUnderflowException() {
		}
	}
}
