using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.Localisation
{
	/// <summary>
	/// Service to existing create `CustomUi`ements which use `TranslateKeys`
	/// and update all of the UI texts
	/// </summary>
	internal static class CustomUiLanguageUpdateService
	{
		/// <summary>
		/// Keys are only ever added, so Update re-applies every registered text, including those of
		/// elements created earlier.
		/// </summary>
		private static List<TranslationKey> _translationKeys = new List<TranslationKey>();

		public static void AddTranslationKey(string iKey, string iDefaultText, TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
		{
			_translationKeys.Add(new TranslationKey(iKey, iDefaultText, iType, iUiElement));
		}

		public static void AddTranslationMultiKey(string iPattern, string[] iKeys, string[] iDefaultTexts, TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
		{
			_translationKeys.Add(new TranslationKey(iPattern, iKeys, iDefaultTexts, iType, iUiElement));
		}

		/// <summary>
		/// Recomputes each text from the current language and writes it into the matching property;
		/// elements lacking the property for their text type are skipped.
		/// </summary>
		public static void Update()
		{
			foreach (var tk in _translationKeys)
			{
				var text = tk.GetText();
				switch (tk.TextType)
				{
					case TranslationKeyBase.TranslationTextType.Label:
						if (tk.UiElement is ISupportLabelProperty tkLabel)
						{
							tkLabel.Label = text;
						}

						break;

					case TranslationKeyBase.TranslationTextType.HelperText:
						// Helper text is applied while it is empty or still holds the text applied
						// here before, so it follows the current language; a helper text set
						// elsewhere, such as the support group's mode text, is kept.
						if ((tk.UiElement is ISupportHelperTextProperty tkHelperText) && (string.IsNullOrWhiteSpace(tkHelperText.HelperText) || tkHelperText.HelperText == tk.AppliedText))
						{
							tkHelperText.HelperText = text;
							tk.AppliedText = text;
						}

						break;

					case TranslationKeyBase.TranslationTextType.Screentip:
						if (tk.UiElement is ISupportTipProperties tkScreenTip)
						{
							tkScreenTip.Screentip = text;
						}

						break;

					case TranslationKeyBase.TranslationTextType.Supertip:
						if (tk.UiElement is ISupportTipProperties tkSuperTip)
						{
							tkSuperTip.Supertip = text;
						}

						break;

					case TranslationKeyBase.TranslationTextType.Title:
						if (tk.UiElement is ISupportTitleProperty tkTitle)
						{
							tkTitle.Title = text;
						}

						break;

					case TranslationKeyBase.TranslationTextType.Description:
						if (tk.UiElement is ISupportDescriptionProperty tkDescription)
						{
							tkDescription.Description = text;
						}

						break;
				}
			}
		}
	}
}
