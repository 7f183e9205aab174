/*
 * Callback surface used by custom UI elements at run time. Pressed-state queries, button actions
 * and pressed actions each come in a pair: one form takes an ICustomUiElement and the other takes
 * a control id for embedded profiles. Label and image requests take only the element form. The
 * contract also covers registering controls and action or pressed-state macros against element
 * ids, querying visibility, enabled state and control kind by id, looking up an element by id, and
 * invalidating or clearing.
 */
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface ICofElementCallBack
    {
        void InvalidateCustomControls();
        void Clear();

        void GetPressed(ICustomUiElement customUiElement);
        bool GetPressedFromEmbeddedProfile(string controlId);

        void OnButtonAction(ICustomUiElement customUiElement);
        void OnButtonActionFromEmbeddedProfile(string controlId);

        void OnPressedAction(ICustomUiElement icontrol, bool ipressed);
        void OnPressedActionFromEmbeddedProfile(string id, bool pressed);

        /// <summary>
        /// Associates an element id with a macro name for actions, while
        /// RegisterCustomGetPressedMacro associates one for pressed state.
        /// </summary>
        void RegisterCustomActionMacro(string cofElementId, string macroName);
        void RegisterCustomGetPressedMacro(string cofElementId, string macroName);
        void RegisterCustomUiControl(string id, ICofElement customUiProfileElement, string pluginId = null);

        bool IsCustomUiControlVisible(string controlId);
        bool IsCustomUiElementEnabled(string controlId);
        bool IsTabControl(string controlId);
        bool IsCustomControl(string controlId);

        bool TryGetCofElement(string controlId, out ICofElement cofElement);

        void GetLabel(ICustomUiElement customUiElement);
        void GetImage(ICustomUiElement customUiElement);
    }
}
