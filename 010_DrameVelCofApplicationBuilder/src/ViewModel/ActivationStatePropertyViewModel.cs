/*
 * Builds the checkbox list of activation states for a property and keeps each state's enabled flag
 * consistent with the states that are currently selected. The list is built lazily from the root
 * element's states, which must be an ICofActivationStateContainer. Each ActivationStateViewModel
 * reads and writes the selection through this property's ControlPoperty. Each time a selection
 * changes, CheckStateCompatibility runs again, so enabling always reflects the current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class ActivationStatePropertyViewModel : PropertyViewModel
    {
        private readonly ICofActivationStateContainer _cofActivationStateContainer;
        /// <summary>
        /// Stays null until ActivationStates is first read. CheckStateCompatibility iterates it, so
        /// it must not run before that first read.
        /// </summary>
        private IReadOnlyCollection<ActivationStateViewModel> _activationStates;

        public ActivationStatePropertyViewModel(ICofElement rootElement, Property property, CofArtefact artefact, PropertyMode displayMode) : base(property, artefact, displayMode)
        {
            // A root element that does not implement the interface fails here at construction
            // rather than later, when the states are first listed.
            this._cofActivationStateContainer = rootElement as  ICofActivationStateContainer;

            if (this._cofActivationStateContainer == null)
            {
                throw new ArgumentException("The root element must be a ICofActivationStateContainer");
            }
        }

        public IReadOnlyCollection<ActivationStateViewModel> ActivationStates
        {
            get
            {
                if (this._activationStates == null)
                {
                    // ToList makes a snapshot, so states added to the container after this first
                    // read are not shown. The compatibility check runs once here so the initial
                    // enabled flags match the stored selection.
                    this._activationStates = this._cofActivationStateContainer.CofActivationStates.Select(s => new ActivationStateViewModel(this, s)).ToList().AsReadOnly();
                    this.CheckStateCompatibility();
                }

                return this._activationStates;
            }
        }

        /// <summary>
        /// Runs in two passes. The first collects the ids that the selected states declare
        /// incompatible. The second disables the unselected states whose id is in that set.
        /// </summary>
        public void CheckStateCompatibility()
        {
            var incompatibleStates = new HashSet<string>();

            foreach (var state in this._activationStates)
            {
                // A state already marked incompatible does not add its own list, so the result
                // depends on list order. Example: with A selected and listing B, and B also
                // selected and listing C, B's list is skipped only if A comes first.
                if (!incompatibleStates.Contains(state.ActivationState.Id))
                {
                    if (state.Selected)
                    {
                        var currentStateIncompatibleStates = state.ActivationState.IncompatibleStates;
                        if (currentStateIncompatibleStates != null && currentStateIncompatibleStates.Length > 0)
                        {
                            foreach (var stateId in currentStateIncompatibleStates)
                            {
                                incompatibleStates.Add(stateId);
                            }
                        }
                    }
                }
            }

            foreach (var state in this._activationStates)
            {
                var isStateIncompatible = incompatibleStates.Contains(state.ActivationState.Id);
                // A state that is incompatible but already selected keeps its current IsEnabled,
                // so the user can still untick it.
                if (isStateIncompatible && !state.Selected)
                {
                    state.IsEnabled = false;
                }
                else if(!isStateIncompatible)
                {
                    state.IsEnabled = true;
                }
            }
        }
    }
}
