/*
 * A coding error that records an input length; getMessage reports it, for example
 * "MalformedInputException - Input length: 3".
 */
namespace java.nio.charset {
	public class MalformedInputException : CharacterCodingException {
		private int inputLength;
		public MalformedInputException(int inputLength) {
			this.inputLength = inputLength;
		}

		public virtual int getInputLength() {
			return inputLength;
		}

		public override string getMessage() {
			return "MalformedInputException - Input length: " + inputLength;
		}
	}
}
