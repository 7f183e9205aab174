/*
 * Element for one column of a backstage view. It accepts only Control children. On construction it
 * takes a localized name and is marked as a custom and configurable control.
 */
using System;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    /// <summary>
    /// Lets XmlSerializer read and write CustomBackstageColumn instances where a BackstageColumn is
    /// declared.
    /// </summary>
    [XmlInclude(typeof(CustomBackstageColumn))]
    public class BackstageColumn : CofElementBase
    {
        /// <summary>
        /// Chains with false, so the parameterless path never calls FillProperties.
        /// </summary>
        public BackstageColumn()
          : this(false)
        {
        }

        public override void AddChild(ICofElement element)
        {
            // A null element is not a Control either, so it also throws before base.AddChild runs.
            if (!(element is Control))
            {
                throw new InvalidOperationException("Only a Control element can be inserted as a Backstage column child");
            }

            base.AddChild(element);
        }

        public BackstageColumn(bool fillProperties)
        {
            Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Column", "Column", new object[0]);
            // Properties are filled only on request, but both flags below are set in every case.
            if (fillProperties)
            {
                FillProperties();
            }
            IsCustomControl = true;
            IsConfigurableControl = true;
        }
    }
}
