using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using System.Xml.Serialization;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control insert position property.
    /// </summary>
    [XmlInclude(typeof(InsertPosition))]
    public class InsertPositionProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="InsertPositionProperty"/> class.
        /// </summary>
        public InsertPositionProperty()
        {
            // Type is the key for PropertiesContainer lookups and must be unique per element.
            base.Type = PropertyType.InsertPosition;
            // The text in quotes is the fallback when no localised text exists.
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.InsertPosition", "Position");
        }
    }
}
