/*
 * A plugin context-menu control that loads its activation states by Id on first use and limits
 * which control types may be nested in it.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Interfaces.Plugin;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    public class CofPluginContextMenu : Control, ICofActivationStateContainer
    {
        /// <summary>
        /// Null until CofActivationStates is first read; it then holds the list
        /// ActivationStateManager returned for this Id.
        /// </summary>
        private List<ICofActivationState> _cofActivationStates;

        public override ICofElement CloneWithoutChildren()
        {
            CofElementBase copyControl = new CofPluginContextMenu();
            this.CloneProperties(copyControl);
            return copyControl;
        }

        public IReadOnlyCollection<ICofActivationState> CofActivationStates
        {
            get
            {
                if (this._cofActivationStates == null)
                {
                    // Loaded lazily, so the Id must be set before the first read; a later change
                    // of Id does not refresh the list.
                    this._cofActivationStates = ActivationStateManager.GetActivationStates(this.Id);
                }

                // Callers get a read-only wrapper, so they cannot add or remove states in the
                // cached list.
                return this._cofActivationStates.AsReadOnly();
            }
        }

        public bool HasActivationStates
        {
            get { return this.CofActivationStates != null && this.CofActivationStates.Count > 0; }
        }

        public override bool CanContain(ControlType controlType)
        {
            // Button, CheckBox, DynamicMenu, Menu, MenuSeparator, Gallery, SplitButton and
            // ToggleButton are allowed; every other type, for example Tab, returns false.
            switch (controlType)
            {
                case ControlType.Button:
                case ControlType.CheckBox:
                case ControlType.DynamicMenu:
                case ControlType.Menu:
                case ControlType.MenuSeparator:
                case ControlType.Gallery:
                case ControlType.SplitButton:
                case ControlType.ToggleButton:
                    return true;

                default:
                    return false;
            }
        }
    }
}
