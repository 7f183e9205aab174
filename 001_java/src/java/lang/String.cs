/*
 * Exposes Java's java.lang.String API over .NET System.String. The class is remapped onto
 * System.String, so it never has instances of its own. Each Java instance method is a static
 * instancehelper_ method that takes the .NET string as thisInstance, and each Java constructor is
 * a static newhelper factory that returns a string. NameSig and Modifiers attributes give every
 * method its Java name, descriptor and access. Bodies either call System.String members directly,
 * using ordinal comparison for searches and prefix or suffix tests, or forward to StringHelper.
 * The Java range rules are checked here before .NET can throw its own exceptions.
 */
using java.util;
using Java.runtime;
using ikvm.runtime;
using System;
using IKVM.Attributes;
using IKVM.Internal;

namespace java.lang {
    /// <summary>
    /// Implements lists the Java interfaces the remapped type presents, and Signature carries its
    /// generic form, in which Comparable is parameterised by String.
    /// </summary>
    [Implements(new string[]
        {
            "java.io.Serializable",
            "java.lang.Comparable", 
            "java.lang.CharSequence"
        })]
	    [IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/io/Serializable;Ljava/lang/Comparable<Ljava/lang/String;>;Ljava/lang/CharSequence;")]
	    [RemappedType(typeof(string))]
	    [Modifiers(Modifiers.Final | Modifiers.Public)]
	    public abstract class String : Object
	    {
            // Each read builds the class name from StringConstants.NAMESPACEPREFIX and calls
            // Class.forName again; nothing here caches the result.
            public static Class @class
            {
                get => Class.forName(StringConstants.NAMESPACEPREFIX + ".lang.String");
            }

		    // The constructor throws, so no instance of this abstract class is ever completed; all
		    // behaviour lives in static members that act on a System.String.
		    private String() {  throw null; }

		    // Takes the interface form of CharSequence and forwards to the same helper as the
		    // CharSequence overload further down.
		    public static bool instancehelper_contains(string thisInstance, CharSequence.__Interface s)
		    {
			    return StringHelper.contains(thisInstance, s);
		    }

            public static readonly Comparator CASE_INSENSITIVE_ORDER;

            // Both parameters are typed object, so == compares references, not text: two separate
            // strings holding "ab" give false unless both are the same instance, for example after
            // intern.
            public static bool ReferenceEquals(object objA, object objB)
            {
                return objA == objB;
            }

            public byte[] getBytes()
            {
                return System.Text.Encoding.Default.GetBytes("");
            }

            internal static int instancehelper_hashCode(string thisInstance)
            {
                throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".lang.String", "instancehelper_hashCode(string)");
            }

            // Forwards to the inherited Equals, so whatever equality the base type defines decides
            // the result.
            public bool equals(Object obj)
            {
                return Equals(obj);
            }

            // new string(char[]) copies the characters, so later writes to data do not change the
            // returned string.
            public static string copyValueOf(char[] data)
            {
                return new string(data);
            }

            // Takes count characters starting at offset, e.g. data {'a','b','c','d'}, offset 1,
            // count 2 gives "bc"; a bad range raises the .NET argument exception, not a Java one.
            public static string copyValueOf(char[] data, int offset, int count)
            {
                return new string(data, offset, count);
            }

            // object.Equals gives true when both are null, false when only one is null, and
            // otherwise asks objA.Equals(objB).
            public static bool equals(Object objA, Object objB)
            {
                return object.Equals(objA, objB);
            }

            public static string format(string format, params object[] args)
            {
                return StringHelper.format(format, args);
            }

            // Array-based search over two char ranges, forwarded unchanged to StringHelper.
            internal static int lastIndexOf(char[] source, int sourceOffset, int sourceCount, char[] target, int targetOffset, int targetCount, int fromIndex)
            {
                return StringHelper.lastIndexOf(source, sourceOffset, sourceCount, target, targetOffset, targetCount, fromIndex);
            }

            // NameSig publishes this override to Java as hashCode()I.
            [Modifiers(Modifiers.Public)]
            [NameSig("hashCode", "()I")]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            // NameSig publishes this override to Java as toString.
            [Modifiers(Modifiers.Public)]
            [NameSig("toString", "()Ljava.lang.String;")]
            public override string ToString()
            {
                return base.ToString();
            }

            // The indexer throws for index < 0 or index >= Length. Any exception from it is turned
            // into the Java StringIndexOutOfBoundsException. For "abc", index 2 gives 'c' and
            // index 3 throws.
            [NameSig("charAt", "(I)C")]
            [Modifiers(Modifiers.Public)]
            public static char instancehelper_charAt(string thisInstance, int index)
            {
                try
                {
                    return thisInstance[index];
                }
                catch (System.Exception)
                {
                    throw new StringIndexOutOfBoundsException("The index argument is negative or not less than the length of the string.");
                }
            }

            // Index and surrogate handling are left to StringHelper.codePointAt.
            [NameSig("codePointAt", "(I)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_codePointAt(string thisInstance, int index)
            {
                return StringHelper.codePointAt(thisInstance, index);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("codePointBefore", "(I)I")]
            public static int instancehelper_codePointBefore(string thisInstance, int index)
            {
                return StringHelper.codePointBefore(thisInstance, index);
            }

            [NameSig("codePointCount", "(II)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_codePointCount(string thisInstance, int beginIndex, int endIndex)
            {
                return StringHelper.codePointCount(thisInstance, beginIndex, endIndex);
            }

            // The cast to string runs before the helper, so passing a non-string object fails with
            // InvalidCastException rather than a Java exception.
            [Modifiers(Modifiers.Public)]
            [NameSig("compareTo", "(Ljava.lang.Object;)I")]
            public static int instancehelper_compareTo(string thisInstance, object o)
            {
                return StringHelper.CompareTo(thisInstance, (string)o);
            }

            [Modifiers(Modifiers.Public)]
            [LineNumberTable(689)]
            [NameSig("compareTo", "(Ljava.lang.String;)I")]
            public static int instancehelper_compareTo(string thisInstance, string anotherString)
            {
                return StringHelper.CompareTo(thisInstance, anotherString);
            }

            // Case folding is left to StringHelper, unlike the ordinal comparisons used in
            // startsWith and endsWith.
            [Modifiers(Modifiers.Public)]
            [NameSig("compareToIgnoreCase", "(Ljava.lang.String;)I")]
            public static int instancehelper_compareToIgnoreCase(string thisInstance, string str)
            {
                return StringHelper.compareToIgnoreCase(thisInstance, str);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("concat", "(Ljava.lang.String;)Ljava.lang.String;")]
            public static string instancehelper_concat(string thisInstance, string str)
            {
                return StringHelper.concat(thisInstance, str);
            }

            [NameSig("contains", "(Ljava.lang.CharSequence;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_contains(string thisInstance, CharSequence s)
            {
                return StringHelper.contains(thisInstance, s);
            }

            // Lets .NET callers pass a StringBuffer; the explicit cast selects the interface
            // overload of StringHelper.contains.
            [HideFromJava]
            public static bool instancehelper_contains(string thisInstance, StringBuffer s)
            {
                return StringHelper.contains(thisInstance, (CharSequence.__Interface)s);
            }

            // HideFromJava keeps this interface-typed overload visible only to .NET callers; Java
            // sees the CharSequence form below.
            [HideFromJava]
            public static bool instancehelper_contentEquals(string thisInstance, CharSequence.__Interface cs)
            {
                return StringHelper.contentEquals(thisInstance, cs);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("contentEquals", "(Ljava.lang.CharSequence;)Z")]
            public static bool instancehelper_contentEquals(string thisInstance, CharSequence cs)
            {
                return StringHelper.contentEquals(thisInstance, cs);
            }

            // Kept separate from the CharSequence overload because Java declares
            // contentEquals(StringBuffer) as its own descriptor.
            [NameSig("contentEquals", "(Ljava.lang.StringBuffer;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_contentEquals(string thisInstance, StringBuffer sb)
            {
                return StringHelper.contentEquals(thisInstance, sb);
            }

            // Ordinal comparison checks UTF-16 code units one by one with no culture rules, so
            // "abc" ends with "bc" and with "", but not with "BC".
            [NameSig("endsWith", "(Ljava.lang.String;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_endsWith(string thisInstance, string suffix)
            {
                return thisInstance.EndsWith(suffix, StringComparison.Ordinal);
            }

            // string.Equals(object) is true only when anObject is a string with exactly the same
            // characters; null or any other type gives false.
            [Modifiers(Modifiers.Public)]
            [NameSig("equals", "(Ljava.lang.Object;)Z")]
            public static bool instancehelper_equals(string thisInstance, object anObject)
            {
                return thisInstance.Equals(anObject);
            }

            [NameSig("equalsIgnoreCase", "(Ljava.lang.String;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_equalsIgnoreCase(string thisInstance, string anotherString)
            {
                return StringHelper.equalsIgnoreCase(thisInstance, anotherString);
            }

            [LineNumberTable(707)]
            [NameSig("getBytes", "()[B")]
            [Modifiers(Modifiers.Public)]
            public static byte[] instancehelper_getBytes(string thisInstance)
            {
                return StringHelper.getBytes(thisInstance);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("getBytes", "(Ljava.nio.charset.Charset;)[B")]
            public static byte[] instancehelper_getBytes(string thisInstance, java.nio.charset.Charset charset)
            {
                return StringHelper.getBytes(thisInstance, charset);
            }

            // Throws declares the checked UnsupportedEncodingException to Java callers; the lookup
            // of the charset name happens in StringHelper.
            [NameSig("getBytes", "(Ljava.lang.String;)[B")]
            [Modifiers(Modifiers.Public)]
            [Throws(new string[] {"java.io.UnsupportedEncodingException"})]
            public static byte[] instancehelper_getBytes(string thisInstance, string charsetName)
            {
                return StringHelper.getBytes(thisInstance, charsetName);
            }

            [Obsolete]
            [NameSig("getBytes", "(II[BI)V")]
            [Modifiers(Modifiers.Public)]
            public static void instancehelper_getBytes(string thisInstance, int srcBegin, int srcEnd, byte[] dst, int dstBegin)
            {
                StringHelper.getBytes(thisInstance, srcBegin, srcEnd, dst, dstBegin);
            }

            // Copies srcEnd - srcBegin characters. For "hello", srcBegin 1, srcEnd 4 writes "ell"
            // into dst starting at dstBegin. Any exception CopyTo raises, including a negative
            // count when srcEnd < srcBegin, becomes IndexOutOfBoundsException.
            [NameSig("getChars", "(II[CI)V")]
            [Modifiers(Modifiers.Public)]
            public static void instancehelper_getChars(string thisInstance, int srcBegin, int srcEnd, char[] dst, int dstBegin)
            {
                try
                {
                    thisInstance.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin);
                }
                catch (System.Exception)
                {
                    throw new IndexOutOfBoundsException();
                }
            }

            // The int is narrowed with an unchecked cast, so only its low 16 bits take part in the
            // search; the result is -1 when the char is absent.
            [NameSig("indexOf", "(I)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_indexOf(string thisInstance, int ch)
            {
                return thisInstance.IndexOf((char)ch);
            }

            // Ordinal search matches code units exactly; an empty str gives 0.
            [NameSig("indexOf", "(Ljava.lang.String;)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_indexOf(string thisInstance, string str)
            {
                return thisInstance.IndexOf(str, StringComparison.Ordinal);
            }

            // Java treats fromIndex leniently while .NET IndexOf throws outside 0..Length. A
            // negative fromIndex is clamped to 0, and one past the end returns -1 directly. For
            // "abcab" and 'b': fromIndex 2 gives 4, -5 gives 1, and 9 gives -1. fromIndex equal to
            // Length is passed on, and .NET returns -1.
            [NameSig("indexOf", "(II)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_indexOf(string thisInstance, int ch, int fromIndex)
            {
                if (fromIndex < 0)
                    fromIndex = 0;
                else
                if ((fromIndex > thisInstance.Length))
                    return -1;

                return thisInstance.IndexOf((char)ch, fromIndex);
            }

            // Same clamping as the char overload, so .NET never receives a start outside
            // 0..Length; the search itself is ordinal.
            [NameSig("indexOf", "(Ljava.lang.String;I)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_indexOf(string thisInstance, string str, int fromIndex)
            {
                if (fromIndex < 0)
                    fromIndex = 0;
                else
                if ((fromIndex > thisInstance.Length))
                    return -1;

                return thisInstance.IndexOf(str, fromIndex, StringComparison.Ordinal);
            }

            // string.Intern returns the pooled instance for this text, so two interned strings
            // with equal contents are the same reference.
            [NameSig("intern", "()Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_intern(string thisInstance)
            {
                return string.Intern(thisInstance);
            }

            [NameSig("isEmpty", "()Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_isEmpty(string thisInstance)
            {
                return thisInstance.Length == 0;
            }

            // Like indexOf(int), the code point is narrowed to a char, and -1 means not found.
            [NameSig("lastIndexOf", "(I)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_lastIndexOf(string thisInstance, int ch)
            {
                return thisInstance.LastIndexOf((char)ch);
            }

            [NameSig("lastIndexOf", "(Ljava.lang.String;)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_lastIndexOf(string thisInstance, string str)
            {
                return thisInstance.LastIndexOf(str, StringComparison.Ordinal);
            }

            // Negative or oversized fromIndex values are handled inside StringHelper.lastIndexOf.
            [NameSig("lastIndexOf", "(II)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_lastIndexOf(string thisInstance, int ch, int fromIndex)
            {
                return StringHelper.lastIndexOf(thisInstance, ch, fromIndex);
            }

            [NameSig("lastIndexOf", "(Ljava.lang.String;I)I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_lastIndexOf(string thisInstance, string str, int fromIndex)
            {
                return StringHelper.lastIndexOf(thisInstance, str, fromIndex);
            }

            // Length counts UTF-16 code units, so a character outside the Basic Multilingual
            // Plane, stored as a surrogate pair, counts as 2.
            [NameSig("length", "()I")]
            [Modifiers(Modifiers.Public)]
            public static int instancehelper_length(string thisInstance)
            {
                return thisInstance.Length;
            }

            // Regex matching over the whole string is left to StringHelper.matches.
            [NameSig("matches", "(Ljava.lang.String;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_matches(string thisInstance, string regex)
            {
                return StringHelper.matches(thisInstance, regex);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("offsetByCodePoints", "(II)I")]
            public static int instancehelper_offsetByCodePoints(string thisInstance, int index, int codePointOffset)
            {
                return StringHelper.offsetByCodePoints(thisInstance, index, codePointOffset);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("regionMatches", "(ILjava.lang.String;II)Z")]
            public static bool instancehelper_regionMatches(string thisInstance, int toffset, string other, int ooffset, int len)
            {
                return StringHelper.regionMatches(thisInstance, toffset, other, ooffset, len);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("regionMatches", "(ZILjava.lang.String;II)Z")]
            public static bool instancehelper_regionMatches(string thisInstance,  bool ignoreCase, int toffset, string other, int ooffset, int len)
            {
                return StringHelper.regionMatches(thisInstance, ignoreCase, toffset, other, ooffset, len);
            }

            // Both arguments are taken as CharSequence and passed unchanged to
            // StringHelper.replace.
            [Modifiers(Modifiers.Public)]
            [NameSig("replace", "(Ljava.lang.CharSequence;Ljava.lang.CharSequence;)Ljava.lang.String;")]
            public static string instancehelper_replace(string thisInstance, CharSequence target, CharSequence replacement)
            {
                return StringHelper.replace(thisInstance, target, replacement);
            }
            // Overload for StringBuffer arguments; it has no NameSig, so it carries no Java name
            // of its own.
            public static string instancehelper_replace(string thisInstance, StringBuffer target, StringBuffer replacement)
            {
                return StringHelper.replace(thisInstance, target, replacement);
            }

            [NameSig("replace", "(CC)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_replace(string thisInstance, char oldChar, char newChar)
            {
                return StringHelper.replace(thisInstance, oldChar, newChar);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("replaceAll", "(Ljava.lang.String;Ljava.lang.String;)Ljava.lang.String;")]
            public static string instancehelper_replaceAll(string thisInstance, string regex, string replacement)
            {
                return StringHelper.replaceAll(thisInstance, regex, replacement);
            }

            [NameSig("replaceFirst", "(Ljava.lang.String;Ljava.lang.String;)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_replaceFirst(string thisInstance, string regex, string replacement)
            {
                return StringHelper.replaceFirst(thisInstance, regex, replacement);
            }

            // The pattern is compiled again on every call, and limit 0 is passed; the two-argument
            // overload below differs only in forwarding the caller's limit.
            [NameSig("split", "(Ljava.lang.String;)[Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string[] instancehelper_split(string thisInstance, string regex)
            {
                return java.util.regex.Pattern.compile(regex).split(thisInstance, 0);
            }

            [NameSig("split", "(Ljava.lang.String;I)[Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string[] instancehelper_split(string thisInstance, string regex, int limit)
            {
                return java.util.regex.Pattern.compile(regex).split(thisInstance, limit);
            }

            [NameSig("startsWith", "(Ljava.lang.String;)Z")]
            [Modifiers(Modifiers.Public)]
            public static bool instancehelper_startsWith(string thisInstance, string prefix)
            {
                return thisInstance.StartsWith(prefix, StringComparison.Ordinal);
            }

            // An offset outside 0..Length gives false instead of throwing. Otherwise the tail from
            // toffset is copied and tested ordinally: "hello", "ll", 2 tests "llo" and gives true;
            // toffset 5 tests "", which only an empty prefix matches.
            [Modifiers(Modifiers.Public)]
            [NameSig("startsWith", "(Ljava.lang.String;I)Z")]
            public static bool instancehelper_startsWith(string thisInstance, string prefix, int toffset)
            {
                if ((toffset < 0) | (toffset > thisInstance.Length))
                    return false;

                return thisInstance.Substring(toffset).StartsWith(prefix, StringComparison.Ordinal);
            }

            // Java's range check runs before Substring. beginIndex equal to Length is allowed and
            // yields "", and anything outside 0..Length raises IndexOutOfBoundsException.
            [NameSig("substring", "(I)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_substring(string thisInstance, int beginIndex)
            {
                if ((beginIndex < 0) | (beginIndex > thisInstance.Length))
                    throw(new IndexOutOfBoundsException("beginIndex is negative or larger than the length of this String object!"));
                return thisInstance.Substring(beginIndex);
            }

            // Once the three checks pass, 0 <= beginIndex <= endIndex <= Length, so the derived
            // length is never negative. For "hamburger", 4 and 8 give Substring(4, 4), which is
            // "urge".
            [NameSig("substring", "(II)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_substring(string thisInstance, int beginIndex, int endIndex)
            {
                if ((beginIndex < 0) | (endIndex > thisInstance.Length) | (beginIndex > endIndex))
                    throw(new IndexOutOfBoundsException("The beginIndex is negative, or endIndex is larger than the length of this String object, or beginIndex is larger than endIndex!"));

                return thisInstance.Substring(beginIndex, (endIndex - beginIndex));
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("subSequence", "(II)Ljava.lang.CharSequence;")]
            public static CharSequence instancehelper_subsequence(string thisInstance, int beginIndex, int endIndex)
            {
                // The return type is CharSequence, so the substring is wrapped by starting from
                // default and storing it in the __ref field rather than returned as a bare string.
                CharSequence sequence = default(CharSequence);
                sequence.__ref = StringHelper.substring(thisInstance, beginIndex, endIndex);
                return sequence;
            }

            [NameSig("toCharArray", "()[C")]
            [Modifiers(Modifiers.Public)]
            public static char[] instancehelper_toCharArray(string thisInstance)
            {
                return StringHelper.toCharArray(thisInstance);
            }

            [NameSig("toLowerCase", "()Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_toLowerCase(string thisInstance)
            {
                return StringHelper.toLowerCase(thisInstance);
            }

            [NameSig("toLowerCase", "(Ljava.util.Locale;)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_toLowerCase(string thisInstance, Locale locale)
            {
                return StringHelper.toLowerCase(thisInstance, locale);
            }

            [NameSig("toString", "()Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_toString(string thisInstance)
            {
                // string.ToString returns the same instance, so no copy is made.
                return thisInstance.ToString();
            }

            [NameSig("toUpperCase", "()Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_toUpperCase(string thisInstance)
            {
                // ToUpper with no argument uses the current culture's casing rules, while
                // toLowerCase goes through StringHelper.
                return thisInstance.ToUpper();
            }

            [NameSig("toUpperCase", "(Ljava.util.Locale;)Ljava.lang.String;")]
            [Modifiers(Modifiers.Public)]
            public static string instancehelper_toUpperCase(string thisInstance, Locale locale)
            {
                return StringHelper.toUpperCase(thisInstance, locale);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("trim", "()Ljava.lang.String;")]
            public static string instancehelper_trim(string thisInstance)
            {
                return StringHelper.trim(thisInstance);
            }

            // Java constructors become static factories that return the finished string, because
            // the remapped type holds no state a constructor could fill in.
            [NameSig("<init>", "()V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper()
            {
                return string.Copy("");
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "(Ljava.lang.StringBuffer;)V")]
            public static string newhelper(StringBuffer buffer)
            {
                return StringHelper.NewString(buffer);
            }

            [NameSig("<init>", "(Ljava.lang.StringBuilder;)V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper(StringBuilder builder)
            {
                return builder.ToString();
            }

            // string.Copy returns a separate instance with the same characters, so the result is
            // not reference-equal to original, as with Java's new String(s); a null original
            // throws.
            [NameSig("<init>", "(Ljava.lang.String;)V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper(string original)
            {
                return string.Copy(original);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([B)V")]
            public static string newhelper(byte[] bytes)
            {
                return StringHelper.NewString(bytes);
            }

            // new string(char[]) copies value, so later changes to the array do not reach the
            // string.
            [NameSig("<init>", "([C)V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper(char[] value)
            {
                int i = value.Length;
                return new string(value);
            }

            [NameSig("<init>", "([BI)V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper(byte[] ascii, int hibyte)
            {
                return StringHelper.NewString(ascii, hibyte);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([BLjava.lang.String;)V")]
            public static string newhelper(byte[] bytes, string charsetName)
            {
                return StringHelper.NewString(bytes, charsetName);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([BII)V")]
            public static string newhelper(byte[] bytes, int offset, int length)
            {
                return StringHelper.NewString(bytes, offset, length);
            }

            // Same range rule as copyValueOf: value {'x','y','z'} with offset 1, count 2 gives
            // "yz", and a bad range raises the .NET argument exception.
            [NameSig("<init>", "([CII)V")]
            [Modifiers(Modifiers.Public)]
            public static string newhelper(char[] value, int offset, int count)
            {
                return new string(value, offset, count);
            }

            // Code points may need surrogate pairs, so decoding is left to StringHelper.NewString.
            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([III)V")]
            public static string newhelper(int[] codePoints, int offset, int count)
            {
                return StringHelper.NewString(codePoints, offset, count);
            }

            [Obsolete]
            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([BIII)V")]
            public static string newhelper(byte[] ascii, int hibyte, int offset, int count)
            {
                return StringHelper.NewString(ascii, hibyte, offset, count);
            }

            [Modifiers(Modifiers.Public)]
            [NameSig("<init>", "([BIILjava.lang.String;)V")]
            [Throws(new string[] {"java.io.UnsupportedEncodingException"})]
            public static string newhelper(byte[] bytes, int offset, int length, string charsetName)
            {
                return StringHelper.NewString(bytes, offset, length, charsetName);
            }

            // Internal, with the array last in the parameter list; it forwards unchanged to
            // StringHelper.NewString.
            [NameSig("<init>", "(II[C)V")]
            [Modifiers(Modifiers.Public)]
            internal static string newhelper(int offset, int count, char[] value)
            {
                return StringHelper.NewString(offset, count, value);
            }

            // Int32.ToString() with no format uses the current culture for the negative sign; -42
            // normally becomes "-42".
            public static string valueOf(int i)
            {
                return i.ToString();
            }

            // Same formatting as the int overload, applied to a 64-bit value.
            public static string valueOf(long l)
            {
               return l.ToString();
            }

            // The remaining valueOf overloads forward to StringHelper, which decides the text for
            // each primitive, char array and object.
            public static string valueOf(bool b)
            {
                return StringHelper.valueOf(b);
            }

            public static string valueOf(char c)
            {
                return StringHelper.valueOf(c);
            }

            public static string valueOf(double d)
            {
                return StringHelper.valueOf(d);
            }

            public static string valueOf(char[] data)
            {
                return StringHelper.valueOf(data);
            }

            public static string valueOf(object obj)
            {
                return StringHelper.valueOf(obj);
            }

            public static string valueOf(float f)
            {
                return StringHelper.valueOf(f);
            }

            // Takes a slice of data given by offset and count; the range handling belongs to
            // StringHelper.valueOf.
            public static string valueOf(char[] data, int offset, int count)
            {
                return StringHelper.valueOf(data, offset, count);
            }
        }
}
