/*
 * An IOException subtype, with only a parameterless constructor, that the malformed and unmappable
 * input exceptions extend.
 */
using x = java;

namespace java.nio.charset {
	public class CharacterCodingException : x.io.IOException {
		public CharacterCodingException() {
		}
	}
}
