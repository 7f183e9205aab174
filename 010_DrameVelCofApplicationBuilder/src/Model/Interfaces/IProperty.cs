/*
 * A named, typed property value that has a separate read-only display form and a visibility flag.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface IProperty
    {
        PropertyType Type { get; }
        string Name { get; set; }
        object Value { get; set; }
        object DisplayValue { get; }
        bool IsVisible { get; set; }
    }
}
