/*
 * Reports which pasted strings have no equivalent among the validated strings. Both collections
 * are turned into dictionaries keyed by a normalized form: trimmed, one space after a leading
 * comparison operator removed, then unescaped. The chosen case comparer is applied. Each key maps
 * to the first original string that produced it. GetUnmatchedElements rebuilds both dictionaries
 * on every call and returns the original pasted text of each key missing from the validated set.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    internal class CrClipboardElementsMatcher
    {        
        private readonly ICollection<string> _pastedElements;
        private readonly ICollection<string> _validatedElements;

        /// <summary>
        /// These fields are filled only by BuildDictionaries and stay null until
        /// GetUnmatchedElements reaches it.
        /// </summary>
        private Dictionary<string, string> _pastedElementsDictionary;
        private Dictionary<string, string> _validatedElementsDictionary;

        public CrClipboardElementsMatcher(ICollection<string> pastedElements, ICollection<string> validatedElements)
        {
            _pastedElements = pastedElements;
            _validatedElements = validatedElements;            
        }

        /// <summary>
        /// Both dictionaries use the same comparer, so the ignoreCase setting applies equally to
        /// pasted and validated keys.
        /// </summary>
        private void BuildDictionaries(bool ignoreCase)
        {
            IEqualityComparer<string> comparer = null;
            if (ignoreCase) {
                comparer = StringComparer.InvariantCultureIgnoreCase;
            }
            else {
                comparer = StringComparer.InvariantCulture;
            }
            _pastedElementsDictionary= BuildDictionary(_pastedElements, comparer);
            _validatedElementsDictionary = BuildDictionary(_validatedElements, comparer);
        }

        /// <summary>
        /// Capacity is the input count; duplicates after normalization leave the dictionary with
        /// fewer entries.
        /// </summary>
        private static Dictionary<string, string> BuildDictionary(ICollection<string> collection, IEqualityComparer<string> comparer)
        {
            var dictionary = new Dictionary<string, string>(collection.Count, comparer);
            foreach (var element in collection) {
                string normalizedElement = NormalizeKey(element);
                if (!dictionary.ContainsKey(normalizedElement)) {        // keep the first occurrence of the value in the list
                    dictionary.Add(normalizedElement, element);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Makes "&gt; 5" and "&gt;5" produce the same key. Only the single character right after
        /// the operator is removed, so "&gt;  5" keeps one space.
        /// </summary>
        private static string NormalizeKey(string element)
        {
            string normalizedElement = CoEscapeUtil.Trim(element); 
            // The "> " test cannot catch ">= 5", because there the character after ">" is "=", not
            // a space.
            if (normalizedElement.StartsWith(">" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(1, 1);         
            }
            else if (normalizedElement.StartsWith("<" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(1, 1);
            }
            else if (normalizedElement.StartsWith(">=" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(2, 1);
            }
            else if (normalizedElement.StartsWith("<=" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(2, 1);
            }
            // This block runs independently of the first one; the two cannot both match, because
            // only this one needs a leading "!". Example: "!<= 5" becomes "!<=5".
            if (normalizedElement.StartsWith("!" + ">" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(2, 1);
            }
            else if (normalizedElement.StartsWith("!" + "<" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(2, 1);
            }
            else if (normalizedElement.StartsWith("!" + ">=" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(3, 1);
            }
            else if (normalizedElement.StartsWith("!" + "<=" + " ", StringComparison.InvariantCulture)) {
                normalizedElement = normalizedElement.Remove(3, 1);
            }
            normalizedElement = CoEscapeUtil.UnEscape(normalizedElement);           
            return normalizedElement;
        }
        public ICollection<string> GetUnmatchedElements()
        {
            return GetUnmatchedElements(false);
        }

        /// <summary>
        /// The parameterless overload calls this with ignoreCase false, so the default match is
        /// case-sensitive.
        /// </summary>
        public ICollection<string> GetUnmatchedElements(bool ignoreCase)
        {
            // Null pasted input gives an empty list rather than null.
            if (_pastedElements == null) {
                return new List<string>(0);
            }
            // With nothing to validate against, the pasted collection itself is returned as is:
            // not normalized and with duplicates kept.
            if (_validatedElements == null || _validatedElements.Count == 0) {
                return _pastedElements;
            }
            BuildDictionaries(ignoreCase);
            var unmatched = new List<string>();
            // Iterates over the dictionary, not the raw list, so pasted entries that share a
            // normalized key are reported once, as their first occurrence.
            foreach (var element in _pastedElementsDictionary) {
                if (!_validatedElementsDictionary.ContainsKey(element.Key)) {
                    unmatched.Add(element.Value);
                }
            }
            return unmatched;
        }

    }

}
