using System;
using System.Text.RegularExpressions;

using java.lang;

using IKVM.Attributes;
using IKVM.Internal;
using Java.runtime;

namespace java.util.regex
{
	/// <summary>     
	/// Performs match operations on an input sequence using a .NET regular expression.
	/// </summary>	
	public class Matcher : java.lang.Object, MatchResult
	{
        // The .NET Regex instance to use.
        private readonly System.Text.RegularExpressions.Regex _regex;
        // The input sequence to search.
        private readonly System.String _input;
        // The result of the search made at construction.
        private readonly Match _firstMatch;
        // The value of the previous match operation.
        private Match _currentMatch;

	    /// <summary>
		/// Internal constructor.
		/// </summary>
        /// <param name="iRegex">
		/// a .NET Regex instance.
		/// </param>
        /// <param name="iInput">
		/// Input sequence.
		/// </param>
        internal Matcher(Regex iRegex, System.String iInput)
        {
            _regex = iRegex;
            _input = iInput;
            // The search from the start of the input runs once, here. start() and end() use it
            // until find() sets _currentMatch.
            _firstMatch = _regex.Match(_input);
        }

        /// <summary>         
		/// Attempts to match the entire input sequence against the pattern. If the match succeeds then more information can be obtained via the start, end, and group methods.
		/// </summary>
        /// <returns>
		/// True if, and only if, the entire input sequence matches this matcher's pattern.
		/// </returns>
        public virtual bool matches()
        {
            // This searches the whole input with the pattern anchored at both ends. It does not
            // change _currentMatch.
            return new Regex("\\A(?:" + _regex.ToString() + ")\\z", _regex.Options).IsMatch(_input);
        }

        /// <summary>         
		/// Replaces each substring of the input sequence that matches the pattern with the replacement string.
		/// This is a convenience method.
		/// </summary>
		public virtual System.String replaceAll(System.String replacement)
        {
            // This works on the whole stored input and ignores any find() state. The replacement
            // uses .NET substitution syntax.
            return _regex.Replace(_input, replacement);
        }

        /// <summary>         
		/// Replaces the first substring of the input sequence that matches the pattern with the replacement string.
		/// This is a convenience method.
		/// </summary>
		public virtual System.String replaceFirst(System.String replacement)
        {
		    // A count of 1 replaces only the first match, scanning from the start of the input.
		    return _regex.Replace(_input, replacement, 1);
        }

        /// <summary>     
		/// Attempts to find the next subsequence of the input sequence that matches the pattern. More details are described in .NET documentation, see Regex.Match 
		/// </summary>
        /// <returns>
		/// True if, and only if, a subsequence of the input sequence matches this matcher's pattern.
		/// </returns>
        public bool find()
        {
            // The first call reuses the match computed at construction instead of searching again.
            if (_currentMatch == null)
            {
                _currentMatch = _firstMatch;
                return _currentMatch.Success;
            }
            
            // Each later call continues after the previous match. A failed match is kept in
            // _currentMatch, so start() and end() then throw IllegalStateException.
            _currentMatch = _currentMatch.NextMatch();
            if (!_currentMatch.Success)
            {
                return false;    
            }
            else
            {
                return true;
            }
        }

        /// <summary>         
		/// Resets this matcher and then attempts to find the next subsequence of the input sequence, starting at the specified index, that matches the pattern. 
		/// </summary>
        /// <param name="start">
		/// The index to start searching.
		/// </param>
        /// <returns>
		/// True if, and only if, a subsequence of the input sequence matches this matcher's pattern.
		/// </returns>
        public bool find(int start)
        {
            if (start < 0)
            {
                throw new java.lang.IndexOutOfBoundsException("Start is less than zero.");
            }

            // start equal to the input length is allowed and searches an empty remainder.
            if (start > _input.Length)
            {
                throw new java.lang.IndexOutOfBoundsException("start is greater than the length of the input sequence.");
            }

            // When the search at construction failed, this returns false without searching from
            // start and leaves _currentMatch unchanged.
            if (!_firstMatch.Success)
            {
                return false;
            }

            // The full input stays visible to Regex.Match, so lookbehinds can still see text
            // before start.
            _currentMatch = _regex.Match(_input, start);
            if (!_currentMatch.Success)
            {
                return false;
            }
                
            return true;
        }

        /// <summary>         
		/// Returns a literal replacement String for the specified String. This method produces a String that will work as a literal replacement 
		/// s in the appendReplacement method of the {@link Matcher} class. The String produced will mat
		/// ch the sequence of characters in s treated as a literal sequence. Slashes (<tt>\</tt>) and
		/// dollar signs (<tt>$</tt>) will be given no special meaning.
		/// </summary>
        /// <param name="text">
		/// The String to be literalized
		/// </param>
        /// <returns>
		/// A literal String replacement
		/// </returns>
        public static System.String quoteReplacement(System.String text)
        {
            // When there is nothing to escape, the same string is returned. A null text throws
            // NullReferenceException here.
            if (!text.Contains("\\") && !text.Contains("$"))
            {
                return text;
            }

		    StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '$')
                {
                    // Each dollar sign is doubled, as .NET substitution expects; backslashes stay
                    // as they are. For example, a$b\c becomes a$$b\c.
                    result.append('$');                    
                }
                result.append(c);
            }            

            return result.ToString();
        }

        /// <summary>         
		/// Returns the offset after the last character matched.
		/// </summary>
        /// <returns>
		/// The offset after the last character matched.
		/// </returns>
        /// <throws>  IllegalStateException</throws>
        public int end()
        {
            // After find() has run, _currentMatch takes precedence over the construction match.
            // start() keeps the same order so both report the same match.
            if (_currentMatch != null)
            {
                if (!_currentMatch.Success)
                {
                    throw new IllegalStateException("Previous match operation failed.");
                }

                // The end is exclusive. For pattern "ab" on input "xaby", start() gives 1 and
                // end() gives 3.
                return _currentMatch.Index + _currentMatch.Length;               
            }
            else if (_firstMatch != null && _firstMatch.Success)
            {
                return _firstMatch.Index + _firstMatch.Length;
            }
            else
            {
                throw new IllegalStateException("No match found.");
            }

        }

        /// <summary>         
		/// Returns the offset after the last character of the subsequence captured by the given group during the previous match operation.
		/// Capturing groups are indexed from left to right, starting at one. Group zero denotes the entire pattern, so the expression 
		/// m.end(0) is equivalent to m.end().
		/// </summary>
        /// <param name="i">
		/// The index of a capturing group in this matcher's pattern.
		/// </param>
        /// <returns>
		/// The offset after the last character captured by the group, or -1 if the match was successful but the group itself did not match anything.
		/// </returns>
        /// <throws>  IllegalStateException</throws>      
		/// <throws>  IndexOutOfBoundsException</throws>
        public int end(int i)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.regex.Matcher", "end(i)");
        }

        /// <summary>         
		/// Returns the input subsequence matched by the previous match.
		/// </summary>
        /// <returns>
		/// The (possibly empty) subsequence matched by the previous match, in string form.
		/// <throws>  IllegalStateException</throws>
		/// </returns>
        public System.String group()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.regex.Matcher", "group");
        }

        /// <summary>         
		/// Returns the input subsequence captured by the given group during the previous match operation.
		/// Capturing groups are indexed from left to right, starting at one. Group zero denotes the entire pattern, so the expression m
		///     .group(0) is equivalent to m.group().
		/// </summary>
        /// <param name="i">
		/// The index of a capturing group in this matcher's pattern
		/// </param>
        /// <returns>
		/// The (possibly empty) subsequence captured by the group, or null if the match was successful but the group itself did not match anything
		/// </returns>
        /// <throws>  IllegalStateException if no match has been attempted or if the previous match operation failed</throws>
        /// <throws>  IndexOutOfBoundsException if there is no capturing group in the pattern with the given index</throws>
        public System.String group(int i)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.regex.Matcher", "group(i)");
        }

        /// <summary>         
		/// Returns the number of capturing groups in this matcher's pattern.
		/// Group zero denotes the entire pattern by convention. It is not included in this count.
		/// Any non-negative integer smaller than or equal to the value returned by this method is guaranteed to be a valid group index for this m
		///     atcher.
		/// </summary>
        /// <returns>
		/// The number of capturing groups in this matcher's pattern
		/// </returns>
        public int groupCount()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.regex.Matcher", "groupCount");
        }

        /// <summary>         
		/// Returns the start index of the subsequence matched by the previous match operation.
		/// </summary>
        /// <returns>
		/// The index of the first character matched
		/// </returns>
        /// <throws>  IllegalStateException if no match has yet been attempted, or if the previous match operation failed</throws>
        public int start()
        {
            // This uses the same precedence as end(): _currentMatch first, then the construction
            // match, otherwise IllegalStateException.
            if (_currentMatch != null)
            {
                if (!_currentMatch.Success)
                {
                    throw new IllegalStateException("Previous match operation failed.");
                }

                return _currentMatch.Index;
            }
            else if (_firstMatch != null && _firstMatch.Success)
            {
                return _firstMatch.Index;
            }
            else
            {
                throw new IllegalStateException("No match found.");
            }
        }

        /// <summary>         
		/// Returns the start index of the subsequence captured by the given group during the previous match operation.
		/// Capturing groups are indexed from left to right, starting at one. Group zero denotes the entire pattern, so the expression 
		/// m.start(0) is equivalent to m.start().
		/// </summary>
        /// <param name="i">
		/// The index of a capturing group in this matcher's patterns
		/// </param>
        /// <returns>
		/// The index of the first character captured by the group, or -1 if the match was successful but the group itself did not match anything
		/// </returns>
        /// <throws>  IndexOutOfBoundsException if there is no capturing group in the pattern with the given index</throws>
        /// <throws>  IllegalStateException if no match has yet been attempted, or if the previous match operation failed</throws>
        public int start(int i)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.regex.Matcher", "start(i)");
        }
	}
}
