/*
 * Decides whether a member text matches a selection text by treating the selection as a regular
 * expression that must match the whole member text. Both texts are lowercased with English locale
 * rules first, so the match ignores case. Any Java-level exception during lowercasing or matching
 * makes the method return false instead of propagating.
 */
using System;

using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector {
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderStructureMemberTextSearch"
    })]
    public class ProviderStructureMemberTextSearchNoSplit : java.lang.Object, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderStructureMemberTextSearch {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 152, 130, 127, 74, 102, 130})]
        public virtual bool searchText(string selectionText, string memberText) {
            try {
                // Lowercasing both sides makes the match case-insensitive: selection "sales.*"
                // matches member "SALES 2".
                string selectionInLowerCase = java.lang.String.instancehelper_toLowerCase(selectionText, java.util.Locale.ENGLISH);
                string memberTextInLowerCase = java.lang.String.instancehelper_toLowerCase(memberText, java.util.Locale.ENGLISH);
                java.lang.CharSequence memberTextSequence;
                memberTextSequence.__ref = memberTextInLowerCase;
                // Pattern.matches needs the whole member text to match, so selection "sales" does
                // not match member "sales 2".
                return java.util.regex.Pattern.matches(selectionInLowerCase, memberTextSequence);
            } catch (System.Exception ex) {
                // Only exceptions that map to java.lang.Exception are swallowed, such as a syntax
                // error in the selection pattern; anything else is rethrown.
                if (java.lang.Throwable.__map(ex, typeof(java.lang.Exception), true) == null) {
                    throw;
                }
            }
            // Reached only after a swallowed exception.
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)6)]
        public ProviderStructureMemberTextSearchNoSplit() : 
                base() {
        }
    }
}
