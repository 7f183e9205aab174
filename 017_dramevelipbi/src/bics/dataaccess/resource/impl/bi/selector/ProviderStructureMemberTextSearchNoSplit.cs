using System;

using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector {
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderStructureMemberTextSearch"
    })]
    public class ProviderStructureMemberTextSearchNoSplit : pritatix.lang.Object, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.IProviderStructureMemberTextSearch {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 152, 130, 127, 74, 102, 130})]
        public virtual bool searchText(string selectionText, string memberText) {
            try {
                string selectionInLowerCase = pritatix.lang.String.instancehelper_toLowerCase(selectionText, pritatix.util.Locale.ENGLISH);
                string memberTextInLowerCase = pritatix.lang.String.instancehelper_toLowerCase(memberText, pritatix.util.Locale.ENGLISH);
                pritatix.lang.CharSequence memberTextSequence;
                memberTextSequence.__ref = memberTextInLowerCase;
                return pritatix.util.regex.Pattern.matches(selectionInLowerCase, memberTextSequence);
            } catch (System.Exception ex) {
                // Any checked or runtime exception, such as an invalid pattern or a null argument,
                // makes the search return false; other throwables are rethrown.
                if (pritatix.lang.Throwable.__map(ex, typeof(pritatix.lang.Exception), true) == null) {
                    throw;
                }
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)6)]
        public ProviderStructureMemberTextSearchNoSplit() : 
                base() {
        }
    }
}
