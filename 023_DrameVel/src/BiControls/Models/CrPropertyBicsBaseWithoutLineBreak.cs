/*
 * Wraps a copied property so that its text form holds no line breaks; the constructor and
 * AssignFrom both copy state through CreateFrom and then set CrBICSBaseValue from the given
 * source.
 */
using System;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.Models
{
    public class CrPropertyBicsBaseWithoutLineBreak : CrPropertyBICSBase
    {
        public CrPropertyBicsBaseWithoutLineBreak(CrPropertyBICSBase baseInstance, CrBicsBase bicsBase)
        {
            this.CreateFrom(baseInstance);
            this.CrBICSBaseValue = bicsBase;
        }

        public override string ToString()
        {
            // CRLF is replaced first so that a Windows break becomes one space, not two: "a\r\nb"
            // gives "a b".
            return base.ToString().Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ");
        }

        public void AssignFrom(CrPropertyBicsBaseWithoutLineBreak propertyBicsBaseWithoutLineBreak)
        {
            if (propertyBicsBaseWithoutLineBreak == null)
            {
                throw new ArgumentNullException("propertyBicsBaseWithoutLineBreak");
            }

            this.CreateFrom(propertyBicsBaseWithoutLineBreak);
            this.CrBICSBaseValue = propertyBicsBaseWithoutLineBreak.CrBICSBaseValue;
        }
    }
}
