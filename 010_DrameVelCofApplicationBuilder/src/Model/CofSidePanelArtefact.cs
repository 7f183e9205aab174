/*
 * Side panel artefact kind, with id "SidePanel" and a localized caption. It is supported only in
 * Excel.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    public class CofSidePanelArtefact : CofArtefact
    {
        private ReadOnlyCollection<OfficeApplicationEnum> _supportedOfficeApplication;

        /// <summary>
        /// Public, unlike the other kinds, so it can be created directly as well as through
        /// CofArtefact's shared instance.
        /// </summary>
        public CofSidePanelArtefact()
          : base("SidePanel", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.SidePanel", "SidePanel View", new object[0]))
        {
        }

        /// <summary>
        /// A one-entry list, built on the first read and then cached.
        /// </summary>
        public override ReadOnlyCollection<OfficeApplicationEnum> SupportedOfficeApplication => _supportedOfficeApplication ?? (_supportedOfficeApplication = new ReadOnlyCollection<OfficeApplicationEnum>(new OfficeApplicationEnum[1]
        {
      OfficeApplicationEnum.Excel
        }));
    }
}
