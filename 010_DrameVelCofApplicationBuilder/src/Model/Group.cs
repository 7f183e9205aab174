/*
 * Abstract base for ribbon groups that accepts only controls as children and reports whether a
 * group counts as hidden.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    using System.Xml.Serialization;
    using Cof;
    using Utilities;

    [XmlInclude(typeof(CofGroup))]
    [XmlInclude(typeof(Custom.CustomGroup))]
    public abstract class Group : CofElementBase
    {
        public override void AddChild(ICofElement element)
        {
            // The as cast gives null for non-controls and for null input, so both throw.
            if (element as Control == null)
            {
                throw new InvalidOperationException("Only a Control element can be inserted as a Group child");
            }

            base.AddChild(element);
        }

        /// <summary>
        /// Tab visibility treats a group with no children or with IsVisible false as hidden.
        /// </summary>
        public bool IsEmptyOrInvisible
        {
            get { return HasChildren == false || IsVisible == false; }
        }
    }
}
