using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;

using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
    /// <summary>
    /// Defines control label property.
    /// </summary>
    [OnTheFly(CustomUi.CustomUINameSpace.Ribbon, CustomUi.CustomUINameSpace.Backstage)]
    public class LabelProperty : Property
    {
        /// <summary>
        /// Initializes a new instance of <see cref="LabelProperty"/> class.
        /// </summary>
        public LabelProperty()
        {
            // Type is the key for container lookups; the name is the localised display text.
            base.Type = PropertyType.Label;
            base.Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Label", "Label");
        }

        /// <summary>
        /// The label is always mandatory.
        /// </summary>

        [XmlIgnore]
        public override bool IsMandatory => true;
    }
}
