/*
 * Tab item for one backstage tab. All behaviour comes from CofArtefactTabItemViewModelImpl; the
 * wrapped element is passed through and the artefact kind is fixed to BackstageArtefact.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    class CofBackstageTabItemViewModel : CofArtefactTabItemViewModelImpl
    {
        public CofBackstageTabItemViewModel(CofElementThreeStateViewModel pluginBackstageViewModel, ProfileViewModel profileViewModel,
            ICofArtefactTabControlViewModel tabControlViewModel) : base(pluginBackstageViewModel, profileViewModel,
            tabControlViewModel)
        { }

        public override CofArtefact Artefact => CofArtefact.BackstageArtefact;
    }
}
