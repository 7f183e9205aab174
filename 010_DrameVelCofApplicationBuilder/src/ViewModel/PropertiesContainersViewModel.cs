/*
 * Holds a display name together with a list of property containers, raising change notifications
 * when either one is replaced.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using System.Collections.Generic;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    public class PropertiesContainersViewModel : CofViewModelBase
    {
        private string _name;
        private List<IPropertiesContainer> _propertiesContainers;

        public string Name
        {
            get { return this._name; }
            set { this.SetProperty(() => this.Name, ref this._name, value); }
        }

        /// <summary>
        /// Only replacing the whole list raises a notification. Adding to or removing from the
        /// existing list does not.
        /// </summary>
        public List<IPropertiesContainer> PropertiesContainers
        {
            get { return this._propertiesContainers; }
            set { this.SetProperty(() => this.PropertiesContainers, ref this._propertiesContainers, value); }
        }
    }
}
