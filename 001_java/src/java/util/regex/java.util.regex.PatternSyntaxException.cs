/*
 * Carries a regex error's description, pattern and index. When the index is 0 or more, getMessage
 * puts a caret under that position: "Unclosed group", "(ab" and 3 give three lines, the last being
 * three spaces and "^". Index -1, which Pattern uses, gives only the description and the pattern.
 */
using x = java;

namespace java.util.regex {
	public class PatternSyntaxException : x.lang.IllegalArgumentException {
		private readonly string desc;
		private readonly int    index;
		private readonly string regex;

		public PatternSyntaxException(string desc, string regex, int index) : base(desc) {
			this.desc = desc;
			this.index = index;
			this.regex = regex;
		}

		public virtual string getDescription() {
			return this.desc;
		}

		public virtual int getIndex() {
			return this.index;
		}

		public override string getMessage() {
			if (this.index > -1) {
				string answer = this.desc + " at index " + this.index + "\n" + this.regex + "\n";

				for (int i = 0; i < index; i++) {
					answer += " ";
				}

				answer += "^";

				return answer;
			}
			else {
				return this.desc + "\n" + this.regex;
			}
		}

		public virtual string getPattern() {
			return this.regex;
		}
	}
}
