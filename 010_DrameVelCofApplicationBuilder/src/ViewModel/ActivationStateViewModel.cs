/*
 * Wraps one activation state as a selectable row and keeps the owning property's list of selected
 * ids in step with the Selected flag. The initial selection is read from that list in the
 * constructor. Every change to Selected edits the list and then asks the owning property to
 * recompute which rows are enabled.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Interfaces.Plugin;
using System.Collections.Generic;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class ActivationStateViewModel : CofViewModelBase
    {
        private readonly ActivationStatePropertyViewModel _pluginStateProperty;
        private readonly ICofActivationState _pluginState;
        private bool _selected;
        private bool _isEnabled = true;

        public ActivationStateViewModel(ActivationStatePropertyViewModel pluginStateProperty, ICofActivationState pluginState)
        {
            this._pluginState = pluginState;
            this._pluginStateProperty = pluginStateProperty;
            // When the property value is not a List<string>, including when it is null, the state
            // starts unselected.
            var stateList = this._pluginStateProperty.ControlPoperty.Value as List<string>;

            if (stateList == null)
            {
                this._selected = false;
            }
            else
            {
                this._selected = stateList.Contains(this._pluginState.Id);
            }
        }

        public PropertyViewModel Property => this._pluginStateProperty;
        
        public string Caption => this._pluginState.Caption;
        
        public ICofActivationState ActivationState => this._pluginState;
        
        public bool IsEnabled
        {
            get { return this._isEnabled; }
            set
            {
                this.SetProperty(() => this.IsEnabled, ref this._isEnabled, value);
            }
        }
        
        /// <summary>
        /// The setter edits the shared list in place, so every other row of the same property sees
        /// the change immediately.
        /// </summary>
        public bool Selected
        {
            get { return this._selected; }
            set
            {
                this._selected = value;
                // The value is re-read on every set because the first selection may have replaced
                // a null value with a new list.
                var controlPropertyValue = this._pluginStateProperty.ControlPoperty.Value as List<string>;
                
                if (this._selected)
                {
                    if (controlPropertyValue == null)
                    {
                        this._pluginStateProperty.ControlPoperty.Value = new List<string> {this._pluginState.Id};
                    }
                    else
                    {
                        // The add does not check for an existing entry, so setting true twice
                        // stores the id twice. A later Remove takes out only one occurrence.
                        controlPropertyValue.Add(this._pluginState.Id);
                    }
                }
                else if (!this._selected && controlPropertyValue != null && controlPropertyValue.Count > 0)
                {
                    controlPropertyValue.Remove(this._pluginState.Id);
                }

                // Runs after every set, even when the value did not change, so the enabled flags
                // of sibling rows are always recomputed.
                this._pluginStateProperty.CheckStateCompatibility();
            }
        }
    }
}
