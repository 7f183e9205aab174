/*
 * Backstage artefact kind, with id "Backstage" and a localized caption. It is supported in Excel,
 * PowerPoint and Word.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    public class CofBackstageArtefact : CofArtefact
    {
        private ReadOnlyCollection<OfficeApplicationEnum> _supportedOfficeApplication;

        /// <summary>
        /// Protected, so instances come only from subclasses such as the proxy in CofArtefact.
        /// </summary>
        protected CofBackstageArtefact()
          : base("Backstage", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Backstage", "Backstage View", new object[0]))
        {
        }

        /// <summary>
        /// The list is built on the first read and cached in the field, so every later read returns
        /// the same collection.
        /// </summary>
        public override ReadOnlyCollection<OfficeApplicationEnum> SupportedOfficeApplication => _supportedOfficeApplication ?? (_supportedOfficeApplication = new ReadOnlyCollection<OfficeApplicationEnum>(new OfficeApplicationEnum[3]
        {
      OfficeApplicationEnum.Excel,
      OfficeApplicationEnum.PowerPoint,
      OfficeApplicationEnum.Word
        }));
    }
}
