/*
 * Lets a control carry an ImageMso value or a System.Drawing.Image, both settable.
 */
using System.Drawing;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportImageProperties
    {
        ImageMsoProperty ImageMso { get; set; }

        Image Image { get; set; }
    }
}
