/*
 * Abstract base for ILongText implementations whose default getText yields no text; subclasses
 * such as PlainLongText override it to supply one.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Object = java.lang.Object;
using Locale = java.util.Locale;

namespace dramevel.ip.bi.@base.application.message {
    
    
    [Implements(new string[] {
            "dramevel.ip.bi.base.application.message.ILongText"})]
    public abstract class AbstractLongText : Object, ILongText {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)12)]
        public AbstractLongText() {
        }
        
        // Returns null for any locale, null included, until a subclass overrides it.
        public virtual string getText(Locale locale) {
            return null;
        }
    }
}
