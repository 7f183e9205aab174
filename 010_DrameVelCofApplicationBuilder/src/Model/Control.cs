/*
 * Abstract base for ribbon control elements; the XmlInclude attributes list the concrete types the
 * XML serializer may meet, and AddChild admits only Control children.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    using System.Xml.Serialization;
    using Cof;
    using Utilities;

    [XmlInclude(typeof(CofMenu))]
    [XmlInclude(typeof(CofControl))]
    [XmlInclude(typeof(Custom.CustomControl))]
    // Context menus are also controls
    [XmlInclude(typeof(CofPluginContextMenu))]
    public abstract class Control : CofElementBase
    {
        public override void AddChild(ICofElement element)
        {
            // A null element also fails the is test and throws.
            if (element is Control == false)
            {
                throw new InvalidOperationException("Only a Control element can be inserteed as a Control child");
            }

            base.AddChild(element);
        }
    }
}
