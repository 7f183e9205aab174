/*
 * Binds one or more translation keys, each with a default text, to a custom UI element and a kind
 * of text. GetText resolves each key through the subclass and either returns the single text or
 * fills a format pattern with all of them. The language update service reads TextType, UiElement
 * and AppliedText to decide which property to write and whether to write it.
 */
using System;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.Core.Localisation
{
	public abstract class TranslationKeyBase
	{
		protected TranslationKeyBase(string iPattern, string[] iKeys, string[] iDefaultTexts, TranslationTextType iType, ICustomUiElement iUiElement)
		{
			// Each key needs a default text at the same index; extra default texts are allowed and
			// GetText ignores them.
			if (iKeys.Length > iDefaultTexts.Length)
			{
				throw new Exception("keys without default text are not allowed");
			}

			Pattern = iPattern;
			Keys = iKeys;
			DefaultTexts = iDefaultTexts;
			TextType = iType;
			UiElement = iUiElement;
		}

		protected TranslationKeyBase(string iKey, string iDefaultText, TranslationTextType iType, ICustomUiElement iUiElement)
			: this(null, new[] { iKey }, new[] { iDefaultText }, iType, iUiElement)
		{
		}

		public string GetText()
		{
			var keysLength = Keys.Length;
			// A single key without a pattern skips formatting. Otherwise key i fills placeholder
			// {i}: pattern "{0} ({1})" with texts Save and Ctrl+S gives Save (Ctrl+S).
			if (string.IsNullOrEmpty(Pattern) && keysLength == 1)
			{
				return GetText(0);
			}

			var texts = new string[keysLength];
			for (var id = 0; id < keysLength; id++)
			{
				texts[id] = GetText(id);
			}

			return string.Format(Pattern, texts);
		}

		protected abstract string GetText(int index);

		public string Pattern { get; set; }
		public string[] Keys { get; set; }
		public string[] DefaultTexts { get; set; }
		public TranslationTextType TextType { get; set; }
		public ICustomUiElement UiElement { get; set; }

		/// <summary>
		/// The text last applied to the element, or null before the first time.
		/// </summary>
		internal string AppliedText { get; set; }

		public enum TranslationTextType
		{
			Label,
			HelperText,
			Screentip,
			Supertip,
			Title,
			Description
		}
	}

	internal class TranslationKey : TranslationKeyBase
	{
		public TranslationKey(string iKey, string iDefaultText, TranslationTextType iType, ICustomUiElement iUiElement)
			: base(iKey, iDefaultText, iType, iUiElement)
		{
		}

		public TranslationKey(string iPattern, string[] iKeys, string[] iDefaultTexts, TranslationTextType iType, ICustomUiElement iUiElement)
			: base(iPattern, iKeys, iDefaultTexts, iType, iUiElement)
		{
		}

		protected override string GetText(int index)
		{
			return LocalisationGlobals.CofTexts.GetLocalizedText(Keys[index], DefaultTexts[index]);
		}
	}
}
