/*
 * Wraps System.Text.RegularExpressions.Regex behind Java's Pattern API. compile checks the Java
 * flag bits, turns the supported ones into RegexOptions, and keeps the pattern text for ToString
 * and the raw flags for flags(). The static matches builds its own anchored expression without
 * compile, so no flags apply there. Failures while building or running a Regex become
 * PatternSyntaxException with index -1.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using IKVM.Attributes;
using x = java;

namespace java.util.regex {
	public class Pattern : x.lang.Object, x.io.Serializable {
		public static int CANON_EQ = 128;
		public static int CASE_INSENSITIVE = 2;
		public static int COMMENTS = 4;
		public static int DOTALL = 32;
		public static int LITERAL = 16;
		public static int MULTILINE = 8;
		public static int UNICODE_CASE = 64;
		public static int UNIX_LINES = 1;
		private string mPattern = null;
		private Regex mRegex = null;
		private int mFlags = 0;
		private RegexOptions mOptions = RegexOptions.None;

		private Pattern(Regex iRegex, string iPattern, RegexOptions iOptions, int iFlags) {
			this.mRegex = iRegex;
			this.mPattern = iPattern;
			this.mFlags = iFlags;
			this.mOptions = iOptions;
		}

		public static Pattern compile(string regex) {
			return Pattern.compile(regex, 0);
		}

		public static Pattern compile(string regex, int flags) {
			Regex rRegExpression = null;

			// validFlags is 255, the eight bits above, so flags of 256 or any negative value throw
			// IllegalArgumentException.
			int validFlags = Pattern.CANON_EQ | Pattern.CASE_INSENSITIVE | Pattern.COMMENTS | Pattern.DOTALL | Pattern.LITERAL | Pattern.MULTILINE | Pattern.UNICODE_CASE | Pattern.UNIX_LINES;

			if (flags < 0 || ((flags & validFlags) != flags)) {
				throw new x.lang.IllegalArgumentException("Bit values other than those corresponding to the defined match flags are set in flags!");
			}

			// Only CASE_INSENSITIVE, MULTILINE and COMMENTS change RegexOptions; the other
			// accepted bits are kept for flags() but do not change matching.
			RegexOptions regexOptions = RegexOptions.None;

			if ((flags & Pattern.CASE_INSENSITIVE) == Pattern.CASE_INSENSITIVE) {
				regexOptions |= RegexOptions.IgnoreCase;
			}

			if ((flags & Pattern.MULTILINE) == Pattern.MULTILINE) {
				regexOptions |= RegexOptions.Multiline;
			}

			if ((flags & Pattern.COMMENTS) == Pattern.COMMENTS) {
				regexOptions |= RegexOptions.IgnorePatternWhitespace;
			}

			try {
				rRegExpression = new Regex(regex, regexOptions);
			}
			catch {
				throw new PatternSyntaxException("The expression's syntax is invalid!", regex, -1);
			}

			return new Pattern(rRegExpression, regex, regexOptions, flags);
		}

		public virtual int flags() {
			return mFlags;
		}

		public virtual Matcher matcher(x.lang.CharSequence input) {
			return this.matcher(input.ToString());
		}

		public virtual Matcher matcher(string input) {
			return new Matcher(this.mRegex, input);
		}

		public static bool matches(string regex, x.lang.CharSequence input) {
			return Pattern.matches(regex, input.ToString());
		}

		public static bool matches(string regex, x.lang.StringBuffer input) {
			return Pattern.matches(regex, input.ToString());
		}

		/// <summary>
		/// Succeeds only when a match covers the whole input; for example "a+" against
		/// "aaab" cannot cover the trailing "b", so the result is false.
		/// </summary>
		public static bool matches(string regex, string input) {
			if (regex == null) {
				throw new x.lang.NullPointerException();
			}
			bool answer = false;
			try {
				// \A(?:...)\z forces the match to span the whole input while keeping alternations
				// inside the group, and Singleline lets '.' match newlines.
				System.Text.RegularExpressions.Match match = Regex.Match(input.ToString(), @"\A(?:" + regex + @")\z", RegexOptions.Singleline);

				// A failed match is retried with every doubled backslash removed: \\d first needs
				// a literal backslash then 'd', and on retry plain d matches the input "d".
				if (!match.Success && regex.Contains(@"\\")) {
					match = Regex.Match(input.ToString(), @"\A(?:" + regex.Replace(@"\\", "") + @")\z", RegexOptions.Singleline);
				}

				if (match.Success) {
					answer = match.Value.Equals(input);
				}
			}
			catch {
				// Any exception in the block, including one from a null input, is rethrown as
				// PatternSyntaxException with no index.
				throw new PatternSyntaxException("The expression's syntax is invalid!", regex, -1);
			}

			return answer;
		}

		public static string quote(string s) {
			// Null or empty text is returned as is; otherwise Regex.Escape escapes metacharacters
			// so the result matches the text literally.
			if (!string.IsNullOrEmpty(s)) {
				return Regex.Escape(s);
			}

			return s;
		}

		public virtual string[] split(x.lang.CharSequence input) {
			return this.split(input, 0);
		}

		public virtual string[] split(x.lang.StringBuffer input) {
			return this.split(input, 0);
		}

		public virtual string[] split(x.lang.CharSequence input, int limit) {
			return this.split(input.ToString(), limit);
		}

		public virtual string[] split(x.lang.StringBuffer input, int limit) {
			return this.split(input.ToString(), limit);
		}

		public virtual string[] split(string input, int limit) {
			// Null or empty input gives one empty string, whatever the limit.
			if (string.IsNullOrEmpty(input)) {
				return new string[] { string.Empty };
			}

			// A negative limit becomes the input length, which caps the piece count but keeps
			// trailing empty strings.
			if (limit < 0) {
				limit = input.Length;
			}

			// Limit 0 splits fully, then drops trailing empty strings: "a,b,," on "," gives a, b,
			// "", "" and returns a and b.
			if (limit == 0) {
				string[] parts = this.mRegex.Split(input);
				int count = parts.Length;
				while (count > 0 && parts[count - 1].Length == 0) {
					count--;
				}
				return parts.Take(count).ToArray();
			}

			// A positive limit caps the piece count, and the last piece holds the rest: "a,b,c"
			// with 2 gives a and "b,c".
			return this.mRegex.Split(input, limit);
		}

		/// <summary>
		/// The IKVM attributes publish this override as Java's public toString, which returns the
		/// pattern text given to compile.
		/// </summary>
		[NameSig("toString", "()Ljava.lang.String;")]
		[Modifiers(Modifiers.Public)]
		public override string ToString() {
			return this.mPattern;
		}
	}
}
