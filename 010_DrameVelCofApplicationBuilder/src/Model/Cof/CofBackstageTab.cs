/*
 * Restricts a backstage tab's children: AddChild accepts only BackstageColumn elements and passes
 * them to the base Tab.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Diagnostics.CodeAnalysis;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    /// <summary>
    /// Lets XmlSerializer recognise CustomBackstageTab instances wherever this type is serialized
    /// or deserialized.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(CustomBackstageTab))]
    public class CofBackstageTab : Tab
    {
        public override void AddChild(ICofElement element)
        {
            // Any other element, null included, fails the type test and throws before the base
            // child list is touched.
            if (!(element is BackstageColumn))
            {
                throw new InvalidOperationException("Only a Backstage Column can be inserted as a CofBackstageTab child");
            }
            else
            {
                base.AddChild(element);
            }
        }
    }
}
