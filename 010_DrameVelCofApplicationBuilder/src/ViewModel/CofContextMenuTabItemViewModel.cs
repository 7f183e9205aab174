/*
 * Tab item for one plugin context menu. The wrapped element, profile and owning control pass to
 * CofArtefactTabItemViewModelImpl, and only the artefact kind is fixed here, to
 * ContextMenuArtefact.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    class CofContextMenuTabItemViewModel : CofArtefactTabItemViewModelImpl
    {
        public CofContextMenuTabItemViewModel(CofElementThreeStateViewModel pluginContextMenuViewModel, ProfileViewModel profileViewModel,
            ICofArtefactTabControlViewModel tabControlViewModel) : base(pluginContextMenuViewModel, profileViewModel,
            tabControlViewModel)
        { }

        public override CofArtefact Artefact => CofArtefact.ContextMenuArtefact;
    }
}
