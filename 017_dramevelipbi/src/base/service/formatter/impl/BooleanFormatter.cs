/*
 * Converts booleans to text and back through the Java Boolean wrapper. formatObject accepts only
 * boxed Java Booleans, and parseObject returns a boxed Java Boolean instead of a .NET bool.
 */
namespace dramevel.ip.bi.@base.service.formatter.impl
{
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    #pragma warning disable 1591
    
    internal sealed class BooleanFormatter : java.lang.Object, dramevel.ip.bi.@base.service.formatter.IBooleanFormatter
    {
        private readonly java.util.Locale locale;
        
        [LineNumberTable(18)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string format(bool value)
        {
            return java.lang.Boolean.valueOf(value).ToString();
        }
        
        [LineNumberTable(new byte[] {
            159, 153, 104, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanFormatter(java.util.Locale locale)
        {
            this.locale = locale;
        }
        
        [LineNumberTable(new byte[] {
            159, 165, 107, 148
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string formatObject(object value)
        {
            // Any other object, including null, falls through to the empty string rather than
            // raising an error.
            if (value is java.lang.Boolean)
            {
                return this.format(((java.lang.Boolean) value).booleanValue());
            }
            return "";
        }
        
        [LineNumberTable(32)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object parseObject(string text)
        {
            // Java's Boolean.valueOf gives true only for "true" in any letter case; all other
            // text, and null, gives false, so parsing never throws.
            return java.lang.Boolean.valueOf(text);
        }
    }
}
