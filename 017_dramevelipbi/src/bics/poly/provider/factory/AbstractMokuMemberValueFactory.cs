/*
 * Picks the concrete IMokuMemberValue class from which arguments are null, so each object is built
 * only with the values actually given. A null key and an empty key each get their own class, and
 * displayKey is dropped for both. Otherwise the presence of text and displayKey chooses among four
 * key classes. newMemberValueExtended first checks for non-compound keys, then for any of three
 * texts, and falls back to newMemberValue with no text.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using global::dramevel.ip.bi.bics.poly.provider.obj.member.value;
using global::dramevel.ip.bi.bics.poly.provider.obj.member.value.special;
using global::java.lang;

namespace dramevel.ip.bi.bics.poly.provider.factory
{
	public abstract class AbstractMokuMemberValueFactory : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			189,
			102,
			137
		})]
		private IMokuMemberValue newNullMemberValue(string text)
		{
			// A null key with text, e.g. (null, "D", "T"), yields MokuMemberValueNullKeyText("T").
			if (text != null)
			{
				return new MokuMemberValueNullKeyText(text);
			}
			return new MokuMemberValueNullKey();
		}

		[LineNumberTable(new byte[]
		{
			4,
			102,
			137
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuMemberValue newEmptyMemberValue(string text)
		{
			if (text != null)
			{
				return new MokuMemberValueEmptyKeyText(text);
			}
			return new MokuMemberValueEmptyKey();
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			102,
			138,
			112,
			138,
			102,
			102,
			139,
			138,
			102,
			138
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMemberValue newMemberValue(string key, string displayKey, string text)
		{
			// A null key is routed before the empty-key check. The equals call is made on the
			// literal, so a null key would not throw there either.
			if (key == null)
			{
				return newNullMemberValue(text);
			}
			if (global::java.lang.String.instancehelper_equals("", key))
			{
				return newEmptyMemberValue(text);
			}
			// Examples: ("K", null, "T") gives MokuMemberValueKeyText. ("K", "D", "T") gives
			// MokuMemberValueKeyTextDisplayKey. ("K", "D", null) gives
			// MokuMemberValueKeyDisplayKey.
			if (text != null)
			{
				if (displayKey != null)
				{
					return new MokuMemberValueKeyTextDisplayKey(key, text, displayKey);
				}
				return new MokuMemberValueKeyText(key, text);
			}
			if (displayKey != null)
			{
				return new MokuMemberValueKeyDisplayKey(key, displayKey);
			}
			return new MokuMemberValueKey(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(15)]
		public AbstractMokuMemberValueFactory()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			179,
			110,
			147,
			116,
			143
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMemberValue newMemberValueExtended(string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound)
		{
			// Non-compound values take precedence over texts. In this branch and the next, a null
			// or empty key is passed through as is, not routed to the null or empty classes.
			if (keyNotCompound != null || displayKeyNotCompound != null)
			{
				return new MokuMemberValueAllPresentations(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
			}
			// Example: only mediumText is non-null, so the result is
			// MokuMemberValueKeyDisplayKeyAllText, with the short and long texts null.
			if (shortText != null || mediumText != null || longText != null)
			{
				return new MokuMemberValueKeyDisplayKeyAllText(key, displayKey, shortText, mediumText, longText);
			}
			// Text is passed as null, so the fallback never yields a text class.
			return newMemberValue(key, displayKey, null);
		}
	}
}
