/*
 * A coding error recording an input length; getMessage yields "UnmappableCharacterException -
 * Input length: " followed by that number.
 */
namespace java.nio.charset {
	public class UnmappableCharacterException : CharacterCodingException {
		private int inputLength;

		public UnmappableCharacterException(int inputLength) {
			this.inputLength = inputLength;
		}

		public virtual int getInputLength() {
			return inputLength;
		}

		public override string getMessage() {
			return "UnmappableCharacterException - Input length: " + inputLength;
		}
	}
}
