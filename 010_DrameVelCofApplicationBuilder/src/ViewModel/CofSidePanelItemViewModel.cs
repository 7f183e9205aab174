/*
 * Side panel tab item that passes its root element, profile and tab control straight to its base
 * class and overrides only Artefact.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class CofSidePanelItemViewModel : CofArtefactTabItemViewModelImpl
    {
        public CofSidePanelItemViewModel(CofElementThreeStateViewModel tabItemRootViewModel, ProfileViewModel profileViewModel, ICofArtefactTabControlViewModel tabControlViewModel) : base(tabItemRootViewModel, profileViewModel, tabControlViewModel)
        {
        }

        public override CofArtefact Artefact { get; }
    }
}
