/*
 * Wraps a single CofArtefact for binding: it exposes the artefact, a caption read from it on each
 * access, and a settable IsSelected flag that raises no change notification.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class CofArtefactViewModel : CofViewModelBase
    {
        private readonly CofArtefact _artefact;

        public CofArtefactViewModel(CofArtefact artefact)
        {
            _artefact = artefact;
        }

        public CofArtefact CofArtefact => _artefact;

        public bool IsSelected { get; set; }
        public string Caption => _artefact.Caption;
    }
}
