/*
 * Pairs a size option with its localised label for display, using "Normal" for normal and "Large"
 * for every other value.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using System;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class SizeViewModel
    {
        public SizePropertyEnum Type { get; set; }

        public string Value { get; set; }

        public SizeViewModel(SizePropertyEnum sizePropertyEnum)
        {
            Type = sizePropertyEnum;
            Value = (Type == SizePropertyEnum.normal) ? LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NormalButtonSize", "Normal") : LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LargeButtonSize", "Large");
        }

    }
}
