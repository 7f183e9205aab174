/*
 * Context menu artefact kind, with id "ContextMenu" and a localized caption. It is supported in
 * Excel, PowerPoint and Word.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    public class CofContextMenuArtefact : CofArtefact
    {
        private ReadOnlyCollection<OfficeApplicationEnum> _supportedOfficeApplication;

        /// <summary>
        /// Protected, so instances come only from subclasses such as CofArtefact's proxy.
        /// </summary>
        protected CofContextMenuArtefact()
          : base("ContextMenu", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ContextMenu", "Context Menu", new object[0]))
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
