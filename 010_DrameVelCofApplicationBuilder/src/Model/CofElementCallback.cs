/*
 * Keeps registries keyed by ribbon control id (action macros, get-pressed macros, profile
 * elements, custom elements and owning plugin ids) and answers ribbon callbacks from them:
 * visibility, enablement, label, image, pressed state, and button and toggle actions. Action and
 * pressed callbacks run the registered VBA macro in whichever Office host is active, prefixed with
 * the active document's name when no document is given. Registration has to happen before the
 * callbacks can see a control; ids with no entry fall back to visible and enabled. Exceptions in
 * the visibility and enablement checks are logged and read as true. Clear empties the two macro
 * maps and the two element maps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Ppt;
using DrameVel.Cof.Core.Word;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using PluginModeEnum = DrameVel.Cof.Interfaces.Plugin.PluginModeEnum;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
    internal class CofElementCallBack : ICofElementCallBack
    {
        /// <summary>
        /// Control id to the macro run on click or toggle; the indexer assignment means the last
        /// registration for an id wins.
        /// </summary>
        private readonly Dictionary<string, string> _customActionMacro = new Dictionary<string, string>();
        /// <summary>
        /// Control id to the macro whose boolean result becomes the control's pressed state.
        /// </summary>
        private readonly Dictionary<string, string> _customGetPressedMacro = new Dictionary<string, string>();
        /// <summary>
        /// Every registered profile element by id; this is the source for label, image, visibility
        /// and enablement lookups.
        /// </summary>
        private readonly Dictionary<string, ICofElement> _customUiProfileElements = new Dictionary<string, ICofElement>();
        /// <summary>
        /// The subset of registered elements whose IsCustomControl is true; only these are walked
        /// by InvalidateCustomControls.
        /// </summary>
        private readonly Dictionary<string, ICofElement> _customCofElements = new Dictionary<string, ICofElement>();
        /// <summary>
        /// Control id to owning plugin id, used by the enablement check to reach the plugin's
        /// activation state.
        /// </summary>
        private readonly Dictionary<string, string> _cofElementByPlugin = new Dictionary<string, string>();


        public void Clear()
        {
            _customActionMacro.Clear();
            _customGetPressedMacro.Clear();
            _customUiProfileElements.Clear();
            _customCofElements.Clear();
        }

        public void RegisterCustomActionMacro(string cofElementId, string macroName)
        {
            // Null, empty or whitespace names are ignored, so an earlier mapping for the id stays
            // in place.
            if (string.IsNullOrWhiteSpace(macroName))
            {
                return;
            }

            _customActionMacro[cofElementId] = macroName;
        }

        public void RegisterCustomGetPressedMacro(string cofElementId, string macroName)
        {
            // As with action macros, blank names leave any existing mapping untouched.
            if (string.IsNullOrWhiteSpace(macroName))
            {
                return;
            }

            _customGetPressedMacro[cofElementId] = macroName;
        }

        public void RegisterCustomUiControl(string id, ICofElement customUiProfileElement, string pluginId)
        {
            // Duplicate ids replace the earlier element instead of throwing.
            _customUiProfileElements[id] = customUiProfileElement;

            // With no plugin id recorded, an element that has activation rules later resolves as
            // disabled, because the plugin lookup fails.
            if (!string.IsNullOrEmpty(pluginId))
            {
                _cofElementByPlugin[id] = pluginId;
            }

            if (customUiProfileElement.IsCustomControl)
            {
                _customCofElements[id] = customUiProfileElement;
            }
        }

        /// <summary>
        /// Unknown ids return false rather than throwing.
        /// </summary>
        public bool IsCustomControl(string controlId)
        {
            return _customUiProfileElements.TryGetValue(controlId, out var cofElement) && cofElement.IsCustomControl;
        }

        [SuppressMessage("Microsoft.Performance", "CA1854:PreferDictionaryTryGetValue", Justification = "Intended behavior")]
        public void InvalidateCustomControls()
        {
            // If the factory is not a RibbonFactory the cast gives null, and the null-conditional
            // call below then skips invalidation.
            var ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
            foreach (var customElement in _customCofElements.Values)
            {
                // Only elements with activation rules are invalidated.
                if (customElement is ISupportActivation supportActivation
                    && supportActivation.Activation != null
                    && supportActivation.Activation.Count > 0)
                {
                    // Asks the ribbon to refresh this control by id, so its callbacks run again
                    // and pick up the current activation state.
                    ribbonFactory?.CofRibbon.Ribbon.InvalidateControl(customElement.Id);
                }
            }
        }

        public bool TryGetCofElement(string controlId, out ICofElement cofElement)
        {
            // Searches every registered element, not only the custom ones.
            return _customUiProfileElements.TryGetValue(controlId, out cofElement);
        }

        public bool IsTabControl(string controlId)
        {
            return _customUiProfileElements.TryGetValue(controlId, out var cofElement) && cofElement.Type == ControlType.Tab;
        }

        /// <summary>
        /// Resolves a referenced master control first, then checks the backstage suffix, the
        /// element's own flag, an optional dependency on enablement, and finally whether a tab has
        /// anything visible to show.
        /// </summary>
        public bool IsCustomUiControlVisible(string controlId)
        {
            try
            {
                ICofElement cofElement;
                var masterId = controlId;
                // A control that references a master takes its visibility from the master's
                // element.
                if (ProfileManager.TryGetMasterControl(controlId, out var referencedMasterId))
                {
                    masterId = referencedMasterId;
                }

                const string BackstageGrpCui = ".backstage.grp-cui";
                // Example: "tabA.backstage.grp-cui" looks up "tabA" and returns its IsVisible at
                // once, skipping the enablement and tab checks below.
                if (masterId.EndsWith(BackstageGrpCui) && _customUiProfileElements.TryGetValue(masterId.Substring(0, masterId.Length - BackstageGrpCui.Length), out cofElement))
                {
                    return cofElement.IsVisible;
                }

                ICofElement element = null;
                // Ids with no registered element count as visible.
                var result = true;

                if (_customUiProfileElements.TryGetValue(masterId, out element))
                {
                    result = element.IsVisible;
                }

                if (result == false)
                {
                    return false;
                }

                // Additional check for controls that are not visible if not enabled
                if (element is ISupportVisibilityDependencies supportVisibilityDependencies && supportVisibilityDependencies.VisibilityDependsOnEnablement)
                {
                    // Enablement is checked with the original controlId, not the resolved master
                    // id.
                    result = IsCustomUiElementEnabled(controlId);
                }

                if (element is CofTab cofTab)
                {
                    // A tab is hidden when it has no children, or when every child is hidden;
                    // groups count as hidden when empty or invisible, other controls when
                    // IsVisible is false. Example: a tab holding only one empty group is hidden.
                    if (!cofTab.HasChildren || cofTab.Controls.All(c => c is Group group ? group.IsEmptyOrInvisible : !c.IsVisible))
                    {
                        return false;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // On failure the control is shown rather than hidden.
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
                return true;
            }
        }

        /// <summary>
        /// Recursive through IsCustomUiElementEnabled: a parent with children is enabled as soon as
        /// one child is enabled; a parent with no children is enabled.
        /// </summary>
        private bool GetControlEnablementFromChildren(ICofElement cofElement)
        {
            var enabled = true;

            if (cofElement.HasChildren)
            {
                enabled = false;
                foreach (var control in cofElement.Controls)
                {
                    // Stops at the first enabled child, so later children are not evaluated.
                    if (IsCustomUiElementEnabled(control.Id))
                    {
                        enabled = true;
                        break;
                    }
                }
            }

            return enabled;
        }

        /// <summary>
        /// Only custom controls that support activation can come out disabled; everything else,
        /// including unknown ids, is enabled.
        /// </summary>
        public bool IsCustomUiElementEnabled(string controlId)
        {
            try
            {
                // GUI elements can be disabled by their also CofElement counterpart if it can be registered
                // Only disable CoF Elements. This implies the definition of the CofElement in the profile overrules
                // the one of the GUI
                if (!_customUiProfileElements.TryGetValue(controlId, out var cofElement) || !cofElement.IsCustomControl)
                {
                    return true;
                }

                // Since only controls that support activation can be disabled, this is the only relevant check here
                if (!(cofElement is ISupportActivation supportActivation))
                {
                    return true;
                }

                // Controls with no activation conditions take their enablement from their children.
                var requiredStates = supportActivation.Activation;
                if (requiredStates == null || requiredStates.Count == 0)
                {
                    // Example: a control without activation rules whose two children are one
                    // disabled and one enabled reports enabled.
                    return GetControlEnablementFromChildren(cofElement);
                }

                // CoF element was registered but not found in plugins list
                if (!_cofElementByPlugin.TryGetValue(controlId, out var pluginId) ||
                    !FrameworkGlobals.CofOfficeApplication.Plugins.TryGetValue(pluginId, out var plugin))
                {
                    return false;
                }

                // An element of a plugin that is not enabled renders as disabled.
                if (plugin.Mode != PluginModeEnum.Active)
                {
                    return false;
                }

                var activationState = plugin.GetImplementation<IPluginActivationState>();
                // Without a state provider the element is treated as enabled.
                return activationState == null || activationState.MatchesRequiredStates(requiredStates);
            }
            catch (Exception ex)
            {
                // On failure the control is left enabled.
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex);
                return true;
            }
        }

        /// <summary>
        /// Sets Pressed only when a macro is registered and returns a bool; otherwise the element
        /// keeps its current value.
        /// </summary>
        public void GetPressed(ICustomUiElement customUiElement)
        {
            if (customUiElement is ISupportPressedProperty supportPressed)
            {
                var macro = default(string);
                var pressed = default(object);
                if (_customGetPressedMacro.TryGetValue(customUiElement.Id, out macro) && !string.IsNullOrEmpty(macro))
                {
                    // No parameter is passed, so the macro receives only the control wrapper.
                    pressed = ExecMacro(macro, customUiElement.Id, null);
                }

                if (pressed is bool value)
                {
                    supportPressed.Pressed = value;
                }
            }
        }

        /// <summary>
        /// Returns false when no macro is registered, the macro fails, or the result is not a bool.
        /// </summary>
        public bool GetPressedFromEmbeddedProfile(string controlId)
        {
            var pressed = false;
            if (_customGetPressedMacro.TryGetValue(controlId, out var macro) && !string.IsNullOrEmpty(macro))
            {
                var macroResult = ExecMacro(macro, controlId, null);
                if (macroResult is bool value)
                {
                    pressed = value;
                }
            }

            return pressed;
        }

        public void GetLabel(ICustomUiElement customUiElement)
        {
            // Only if Custom Label is defined
            if (!(customUiElement is ISupportLabelProperty supportLabel))
            {
                return;
            }

            // Unregistered ids leave the label as it was.
            if (!TryGetCofElement(customUiElement.Id, out var cofElement))
            {
                return;
            }

            supportLabel.Label = cofElement.Label;
        }

        public void GetImage(ICustomUiElement customUiElement)
        {
            // Only if Custom Image is defined
            if (!(customUiElement is ISupportImageProperties supportImage))
            {
                return;
            }

            if (!TryGetCofElement(customUiElement.Id, out var cofElement))
            {
                return;
            }

            // Both the ribbon element and the registered element have to support image properties
            // for the image to be copied.
            if (!(cofElement is ISupportImageProperties cofElementSupportImageProperties))
            {
                return;
            }

            supportImage.Image = cofElementSupportImageProperties.Image;
        }

        public void OnButtonAction(ICustomUiElement customUiElement)
        {
            // Ribbon clicks and embedded-profile clicks share one path, so both run the same
            // registered action macro.
            InternalOnButtonAction(customUiElement.Id);
        }

        public void OnButtonActionFromEmbeddedProfile(string controlId)
        {
            InternalOnButtonAction(controlId);
        }

        public void OnPressedAction(ICustomUiElement icontrol, bool ipressed)
        {
            InternalOnPressedAction(icontrol.Id, ipressed);
        }

        public void OnPressedActionFromEmbeddedProfile(string id, bool pressed)
        {
            InternalOnPressedAction(id, pressed);
        }

        /// <summary>
        /// No registered macro means the click does nothing; the macro's return value is discarded.
        /// </summary>
        private void InternalOnButtonAction(string controlId)
        {
            var macro = default(string);
            _customActionMacro.TryGetValue(controlId, out macro);

            if (!string.IsNullOrEmpty(macro))
            {
                ExecMacro(macro, controlId, null);
            }
        }

        /// <summary>
        /// Toggles use the same action map as buttons, passing the new pressed state as the macro's
        /// second argument.
        /// </summary>
        private void InternalOnPressedAction(string controlId, bool pressed)
        {
            var macro = default(string);
            _customActionMacro.TryGetValue(controlId, out macro);

            if (!string.IsNullOrEmpty(macro))
            {
                ExecMacro(macro, controlId, pressed);
            }
        }


        /// <summary>
        /// Dispatches on the active host; any other host value leaves the result null. Failures are
        /// logged and give null, which pressed callers then treat as "not a bool".
        /// </summary>
        private static object ExecMacro(string macroName, string customUiElementId, object parameter)
        {
            var result = default(object);
            try
            {
                switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                {
                    case OfficeApplicationEnum.Excel:
                        result = ExecExcelMacro(macroName, customUiElementId, parameter);
                        break;
                    case OfficeApplicationEnum.PowerPoint:
                        result = ExecPptMacro(macroName, customUiElementId, parameter);
                        break;
                    case OfficeApplicationEnum.Word:
                        result = ExecWrdMacro(macroName, customUiElementId, parameter);
                        break;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, ex, "Unable to launch the vba function '{0}'", macroName);
            }

            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Intentional")]
        private static object ExecExcelMacro(string macroName, string customUiElementId, object parameter)
        {
            var result = default(object);

            var cofCallbackMacro = macroName;
            // When the global application is not the Excel wrapper, no macro runs and null is
            // returned.
            if (FrameworkGlobals.CofOfficeApplication is CofExcelApplication cofApplication)
            {
                if (cofApplication.ActiveWorkbook.Workbook != null && !macroName.Contains("!"))
                {
                    var workbookName = cofApplication.ActiveWorkbook.Workbook.Name;
                    // Quotes inside the name are doubled, so workbook O'Brien.xlsm with macro Go
                    // becomes 'O''Brien.xlsm'!Go; names already containing '!' are used as given.
                    cofCallbackMacro = $"'{workbookName.Replace("'", "''")}'!{macroName}";
                }

                // Run takes the macro name plus thirty optional arguments: the control wrapper,
                // then the parameter or Type.Missing so a null parameter is left out, then
                // Type.Missing for the rest.
                result = cofApplication.ExcelApplication.Run(cofCallbackMacro, new NativeRibbonControl(customUiElementId), parameter ?? Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }

            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Intentional")]
        private static object ExecPptMacro(string macroName, string customUiElementId, object parameter)
        {
            var result = default(object);

            var cofCallbackMacro = macroName;
            if (FrameworkGlobals.CofOfficeApplication is CofPptApplication cofApplication)
            {
                // Qualifies unqualified names with the active presentation's name, quoting it the
                // same way as for Excel.
                if (cofApplication.ActivePresentation.Presentation != null && !macroName.Contains("!"))
                {
                    var presentationName = cofApplication.ActivePresentation.Presentation.Name;
                    cofCallbackMacro = $"'{presentationName.Replace("'", "''")}'!{macroName}";
                }

                // Build parameter array - only skip macro argument if no parameter provided
                var args = new object[] { new NativeRibbonControl(customUiElementId) };
                if (parameter != null)
                {
                    args = new object[] { new NativeRibbonControl(customUiElementId), parameter };
                }

                // PowerPoint's Run takes the arguments as an object array passed by reference.
                result = cofApplication.PptApplication.Run(cofCallbackMacro, ref args);
            }

            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Intentional")]
        private static object ExecWrdMacro(string macroName, string customUiElementId, object parameter)
        {
            var result = default(object);

            var cofCallbackMacro = macroName;
            if (FrameworkGlobals.CofOfficeApplication is CofWordApplication cofApplication)
            {
                // Qualifies unqualified names with the active document's name, using the same
                // quoting.
                if (cofApplication.ActiveWordDocument.WordDocument != null && !macroName.Contains("!"))
                {
                    var documentName = cofApplication.ActiveWordDocument.WordDocument.Name;
                    cofCallbackMacro = $"'{documentName.Replace("'", "''")}'!{macroName}";
                }

                // Build parameter array - only skip macro argument if no parameter provided
                var args = new object[] { new NativeRibbonControl(customUiElementId) };
                if (parameter != null)
                {
                    args = new object[] { new NativeRibbonControl(customUiElementId), parameter };
                }

                // The array is held in an object variable because the ref parameter is typed
                // object.
                object argument = args;
                result = cofApplication.WordApplication.Run(cofCallbackMacro, ref argument);
            }

            return result;
        }
    }
}
