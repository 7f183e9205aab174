/*
 * Supplies fixed sample data for the WPF designer. The constructor builds a new custom group,
 * wraps it in a three-state view model for the ribbon artefact, and hands both to a properties
 * panel view model. Both commands are left null, because their get-only auto-properties are never
 * assigned.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using System.Windows.Input;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.DesignTime
{
    /// <summary>
    /// design-time implementation of <see cref="INewControlViewModel"/>
    /// </summary>
    internal class DesignTimeNewControlViewModel : INewControlViewModel
    {
        public DesignTimeNewControlViewModel()
        {
            this.Title = "New Custom Group";
            this.NewControl = new CustomGroup(true);
            // The wrapper view model has to exist before the properties panel is created, because
            // the panel constructor takes both the raw element and its wrapper.
            CofElementThreeStateViewModel control = new CofElementThreeStateViewModel(this.NewControl, CofArtefact.RibbonArtefact);
            this.CustomPropertiesPanelViewModel = new PropertiesPanelViewModel(this.NewControl, control, CofArtefact.RibbonArtefact);
        }
        #region Properties

        public string Title { get; set; }

        public PropertiesPanelViewModel CustomPropertiesPanelViewModel { get; set; }

        public ICofElement NewControl { get; }

        #endregion

        #region Commands

        public ICommand CreateCustomControlCommand { get; }

        public ICommand CancelCommand { get; }

        #endregion
    }
}
