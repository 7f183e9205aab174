/*
 * Restricts a tab's children to Group elements by checking each child and throwing before the base
 * insertion runs, so no other kind of element reaches the tab.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    public class CofTab : Tab
    {
        public override void AddChild(ICofElement element)
        {
            // Subclasses such as CofGroup pass this test, and a null element fails it and throws.
            if (!(element is Group))
            {
                throw new InvalidOperationException("Only a Group element can be inserted as a Tab child");
            }
            base.AddChild(element);
        }
    }
}
