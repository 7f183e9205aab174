/*
 * Ribbon artefact kind, with id "Ribbon" and a localized caption. It is supported in Excel,
 * PowerPoint and Word.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    public class CofRibbonArtefact : CofArtefact
    {
        private ReadOnlyCollection<OfficeApplicationEnum> _supportedOfficeApplication;

        /// <summary>
        /// Protected, so instances come only from subclasses such as CofArtefact's proxy.
        /// </summary>
        protected CofRibbonArtefact()
          : base("Ribbon", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Ribbon", "Ribbon", new object[0]))
        {
        }

        /// <summary>
        /// The list is built on the first read and then cached, so later reads return the same
        /// collection.
        /// </summary>
        public override ReadOnlyCollection<OfficeApplicationEnum> SupportedOfficeApplication => _supportedOfficeApplication ?? (_supportedOfficeApplication = new ReadOnlyCollection<OfficeApplicationEnum>(new OfficeApplicationEnum[3]
        {
      OfficeApplicationEnum.Excel,
      OfficeApplicationEnum.PowerPoint,
      OfficeApplicationEnum.Word
        }));
    }
}
