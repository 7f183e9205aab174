/*
 * Keeps ribbon, context-menu and backstage controls in step with the commands they are bound to.
 * The binding map is keyed by command name and comes from OfficePlugin.Controls. AttachEvents
 * wires every bound control's click, press, selection and content events to handlers. Each handler
 * finds the control's command by reference, runs it through the main command processor and routes
 * any exception to CrSession. It also subscribes to each command's CommandChanged, after first
 * pushing the command's full state, so that label, tool tip, enabled, visible, pressed, image and
 * value-list changes reach the controls. When the add-in is disabled, every bound control and its
 * ancestors are disabled and the command subscriptions are removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BiCommon.commands;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework.Extensions.Excel;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace dramevel.ip.bi.pioneer.cofplugin.Commands
{
    public partial class RibbonCommandListener
    {
        /// <summary>
        /// Set only after a non-empty map has been wired, so repeated AttachEvents calls never
        /// subscribe twice. While the map is null or empty it stays false, so a later call tries
        /// again.
        /// </summary>
        private bool _commandsAttached;


        /// <summary>
        /// Maps a command name to the ribbon entries bound to it. Each entry supplies a Control and
        /// the PropertyFlags it follows. The field holds the same dictionary instance as
        /// OfficePlugin.Controls, not a copy.
        /// </summary>
        private Dictionary<string, List<RibbonEntry>> _commandsToControls;


        /// <summary>
        /// Subscribes to DisableAddin at construction, before AttachEvents has run, so the disable
        /// handler must cope with a map that is still null.
        /// </summary>
        public RibbonCommandListener()

        {

            CnSession.Instance.DisableAddin += CnSession_DisableAddin;
        }

        /// <summary>
        /// Wires control events before command events. The command step pushes each command's
        /// current state into the controls as it subscribes.
        /// </summary>
        public void AttachEvents()
        {
            if (_commandsAttached)
            {

                return;
            }


            // The map is re-read on each call until one succeeds, so controls registered after an
            // earlier empty attempt are picked up.
            _commandsToControls = OfficePlugin.Controls;

            if (_commandsToControls != null && _commandsToControls.Count > 0)
            {
                AttachToControlEvents();

                AttachToCommandEvents();

                _commandsAttached = true;
            }
        }

        /// <summary>
        /// Iterates an array copy of the keys, so the loop walks a snapshot rather than the live
        /// key collection. Keys that name no command are skipped.
        /// </summary>
        private void AttachToCommandEvents()
        {
            if (_commandsToControls == null || _commandsToControls.Count <= 0) return;



            foreach (string key in _commandsToControls.Keys.ToArray())
            {
                CoCommandBase command = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommand(key);

                if (command != null)
                {
                    // Pushes every property once before subscribing, so controls show the
                    // command's current state at once instead of waiting for its first change.
                    CommandOnCommandChanged(command, new CoCommandChangedEventArgs(CoeCommandChangedFlags.All));

                    command.CommandChanged += CommandOnCommandChanged;
                }
            }
        }


        /// <summary>
        /// Mirrors AttachToCommandEvents: commands are looked up again by name and the same handler
        /// is removed.
        /// </summary>
        private void DetachCommandsEvents()
        {
            if (_commandsToControls == null || _commandsToControls.Count <= 0) return;


            foreach (string commandName in _commandsToControls.Keys)
            {

                CoCommandBase command = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommand(commandName);

                if (command != null)
                {
                    command.CommandChanged -= CommandOnCommandChanged;
                }
            }
        }

        /// <summary>
        /// Carries a command's changed properties over to the ribbon controls bound to it, each only
        /// for the properties its entry follows.
        /// </summary>
        private void CommandOnCommandChanged(CoCommandBase sender, CoCommandChangedEventArgs eventArgs)
        {
            // Commands with no bound entries, and changes arriving before the map exists, are
            // ignored.
            if (sender == null || _commandsToControls == null ||
                !_commandsToControls.TryGetValue(sender.Name, out List<RibbonEntry> ribbonEntries))
            {
                return;
            }

            // The conversion goes through int, so it relies on CoeCommandChangedFlags and
            // RibbonEntry.UpdatePropertyFlags sharing bit values.
            var changed = (RibbonEntry.UpdatePropertyFlags)(int)eventArgs.ChangedProperty;
            foreach (RibbonEntry ribbonEntry in ribbonEntries)
            {
                // Only properties that both changed and are followed by this entry are applied.
                // For example, a Text|Enabled change on an entry following Enabled|Visible updates
                // only Enabled.
                RibbonEntry.UpdatePropertyFlags flags = changed & ribbonEntry.PropertyFlags;
                ICustomUiElement control = ribbonEntry.Control;

                // A null text leaves the control as it is. Text goes to the label when the control
                // has one, otherwise it becomes the tool tip.
                if ((flags & RibbonEntry.UpdatePropertyFlags.Text) != 0 && sender.Text != null)
                {
                    if (control is ISupportLabelProperty labelControl)
                    {
                        labelControl.Label = sender.Text;
                    }
                    else if (control is ISupportTipProperties tipControl)
                    {
                        SetToolTip(sender.Text, tipControl);
                    }
                }

                if ((flags & RibbonEntry.UpdatePropertyFlags.Enabled) != 0 && control is ISupportEnableProperty enableControl)
                {
                    enableControl.Enabled = sender.Enabled;
                }

                if ((flags & RibbonEntry.UpdatePropertyFlags.Visible) != 0 && control is ISupportVisibleProperty visibleControl)
                {
                    visibleControl.Visible = sender.Visible;
                }

                if ((flags & RibbonEntry.UpdatePropertyFlags.ToggleState) != 0 && control is ISupportPressedProperty pressedControl)
                {
                    pressedControl.Pressed = sender.ToggleState;
                }

                if ((flags & RibbonEntry.UpdatePropertyFlags.Image) != 0 && control is ISupportImageProperties imageControl)
                {
                    // As the command views take the icon: the small one, else the large one. A
                    // command without an icon leaves the image the configurator set.
                    Image image = sender.IconId != -1
                        ? CoSharedImageList.GetImage(sender.IconId, CoSharedImageList.ImageSizesEnum.Image16x16)
                        : CoSharedImageList.GetImage(sender.IconIdLarge, CoSharedImageList.ImageSizesEnum.Image32x32);
                    // A null image, such as when no icon is found for the id, keeps the control's
                    // current image.
                    if (image != null)
                    {
                        imageControl.Image = image;
                    }
                }

                // Only commands that expose a value list get their values shown; for any other
                // command this flag has no effect.
                if ((flags & RibbonEntry.UpdatePropertyFlags.Values) != 0 && sender is ISupportCoCommandValueList valueListCommand)
                {
                    ShowValues(control, valueListCommand.Values);
                }
            }
        }

        /// <summary>
        /// Shows a command's values in a control bound to it: a gallery or drop-down gets its items
        /// made again, one a value; a container of slot buttons (backstage menu group, the menu of a
        /// dynamic split button) shows one slot a value, with its text, tool tip and enabled state and
        /// the value's index as the slot's Tag, and hides the slots left over. The handlers read the index back from the Tag or from the
        /// selected index.
        /// </summary>
        private void ShowValues(ICustomUiElement control, List<CoCommandValue> values)
        {
            // Galleries and drop-downs are cleared and refilled in one AddItems call. Item ids are
            // the control id plus ".item" and the index, e.g. "gal.item0", "gal.item1".
            if (control is ISupportItemEvents itemControl)
            {
                itemControl.ClearItems();
                var items = new List<IRibbonItemControl>();
                for (int index = 0; index < values.Count; index++)
                {
                    IRibbonItemControl item = LoaderGlobals.CofApplication.RibbonFactory.CreateItem(control.Id + ".item" + index);
                    item.Label = values[index].Text;
                    SetToolTip(values[index].ToolTip, item);
                    item.Image = CoSharedImageList.GetImage(values[index].IconID, CoSharedImageList.ImageSizesEnum.Image16x16);
                    items.Add(item);
                }

                itemControl.AddItems(items);
                return;
            }

            // A dynamic menu or a container helper gets its entries made again, one a value: a
            // separator for "-", a toggle button pressed as the value says for a value that carries
            // a toggle state, else a button. The container reports a click on an entry with the
            // entry's position, which is the value's index.
            var contextMenu = control is IContextMenuDynamicMenu || control is IContextMenuControlContainerHelper ? (IContextMenuControlContainer)control : null;
            // These casts are null for other control types, and each non-null container receives
            // its own copy of every entry.
            var ribbonMenu = control as IRibbonDynamicMenuControl;
            var ribbonHelper = control as IRibbonControlContainerHelperControl;
            if (contextMenu != null || ribbonMenu != null || ribbonHelper != null)
            {
                IContextMenuFactory menuFactory = LoaderGlobals.CofApplication.ContextMenuFactory;
                IRibbonFactory ribbonFactory = LoaderGlobals.CofApplication.RibbonFactory;
                // Clearing first makes a repeated Values change replace the entries rather than
                // append to them.
                contextMenu?.ClearControls();
                ribbonMenu?.ClearControls();
                ribbonHelper?.ClearControls();
                for (int index = 0; index < values.Count; index++)
                {
                    // Ids follow the pattern "<control id>.value<index>", with ".separator" or
                    // ".toggle" appended for those kinds, e.g. "menu.value2.toggle".
                    string id = control.Id + ".value" + index;
                    // Only the exact text "-" makes a separator; a separator's other value data is
                    // not shown.
                    if (values[index].Text == "-")
                    {
                        contextMenu?.AddControl(menuFactory.CreateMenuSeparator(id + ".separator"));
                        ribbonMenu?.AddControl(ribbonFactory.CreateMenuSeparator(id + ".separator", null));
                        ribbonHelper?.AddControl(ribbonFactory.CreateMenuSeparator(id + ".separator", null));
                    }
                    else if (values[index].ToggleState.HasValue)
                    {
                        contextMenu?.AddControl(ShowValue(values[index], menuFactory.CreateToggleButton(id + ".toggle")));
                        ribbonMenu?.AddControl(ShowValue(values[index], ribbonFactory.CreateToggleButton(id + ".toggle")));
                        ribbonHelper?.AddControl(ShowValue(values[index], ribbonFactory.CreateToggleButton(id + ".toggle")));
                    }
                    else
                    {
                        contextMenu?.AddControl(ShowValue(values[index], menuFactory.CreateButton(id)));
                        ribbonMenu?.AddControl(ShowValue(values[index], ribbonFactory.CreateButton(id)));
                        ribbonHelper?.AddControl(ShowValue(values[index], ribbonFactory.CreateButton(id)));
                    }
                }

                return;
            }

            // Backstage containers and dynamic split buttons have a fixed set of slots that are
            // filled rather than rebuilt. Any other control type leaves nothing to do.
            IEnumerable<object> slots = control is IBackstageContainer container
                ? (IEnumerable<object>)container.GetControls()
                : (control as IRibbonDynamicSplitButtonControl)?.DynamicButtons;
            if (slots == null)
            {
                return;
            }

            // Example: 5 slots and 3 values fill slots 0 to 2 with Tags 0, 1 and 2 and hide slots
            // 3 and 4. With more values than slots, the extra values get no slot.
            int slotIndex = 0;
            foreach (object slot in slots)
            {
                // The casts require each slot to support label, tip, tag, enable and visible
                // properties. A hidden slot keeps its old text and Tag.
                if (slotIndex < values.Count)
                {
                    ((ISupportLabelProperty)slot).Label = values[slotIndex].Text;
                    SetToolTip(values[slotIndex].ToolTip, (ISupportTipProperties)slot);
                    ((ISupportTagProperty)slot).Tag = slotIndex;
                    ((ISupportEnableProperty)slot).Enabled = values[slotIndex].Enabled;
                }

                ((ISupportVisibleProperty)slot).Visible = slotIndex < values.Count;
                slotIndex++;
            }
        }

        /// <summary>
        /// Shows a value in a menu entry: its text, tool tip, image and enabled state, and for a
        /// toggle button its toggle state. Context menu entries start hidden, so the entry is
        /// made visible.
        /// </summary>
        private T ShowValue<T>(CoCommandValue value, T entry)
            where T : ISupportLabelProperty, ISupportTipProperties, ISupportImageProperties, ISupportEnableProperty, ISupportVisibleProperty
        {
            entry.Label = value.Text;
            SetToolTip(value.ToolTip, entry);
            entry.Image = CoSharedImageList.GetImage(value.IconID, CoSharedImageList.ImageSizesEnum.Image16x16);
            entry.Enabled = value.Enabled;
            entry.Visible = true;
            if (entry is ISupportPressedProperty toggle)
            {
                // A null toggle state counts as not pressed.
                toggle.Pressed = value.ToggleState == true;
            }

            return entry;
        }

        /// <summary>
        /// Splits at the first line break. "Save\r\nWrites the file" gives Screentip "Save" and
        /// Supertip "Writes the file". The two skipped characters are the length of "\r\n". Text
        /// without a break, or null, becomes the whole Screentip and leaves Supertip untouched.
        /// </summary>
        private void SetToolTip(string toolTip, ISupportTipProperties itemControl)
        {
            if (toolTip != null && toolTip.Contains(Environment.NewLine))
            {
                // take the text up to the line break as screentip, and the rest as supertip
                int idxCrLf = toolTip.IndexOf(Environment.NewLine);

                itemControl.Screentip = toolTip.Substring(0, idxCrLf);
                itemControl.Supertip = toolTip.Substring(idxCrLf + 2);
            }
            else
            {
                itemControl.Screentip = toolTip;
            }
        }

        /// <summary>
        /// A control is subscribed once for each event interface it supports, so one control can
        /// feed several handlers. Context menus are subscribed even if the map is empty, but
        /// AttachEvents calls this only with a non-empty map.
        /// </summary>
        private void AttachToControlEvents()
        {
            if (_commandsToControls != null && _commandsToControls.Count > 0)
            {

                foreach (List<RibbonEntry> ribbonEntries in _commandsToControls.Values)
                {
                    foreach (RibbonEntry ribbonEntry in ribbonEntries)
                    {
                        ICustomUiElement customUIElement = ribbonEntry.Control;

                        if (customUIElement is ISupportOnButtonActionEvent)
                        {
                            ((ISupportOnButtonActionEvent)customUIElement).OnButtonAction +=
                                RibbonCommandListener_OnButtonAction;
                        }

                        if (customUIElement is ISupportOnPressedActionEvent)
                        {
                            ((ISupportOnPressedActionEvent)customUIElement).OnPressedAction +=
                                RibbonCommandListener_OnPressedAction;
                        }


                        if (customUIElement is ISupportOnIndexChangedActionEvent)
                        {
                            ((ISupportOnIndexChangedActionEvent)customUIElement).OnIndexChangedAction +=
                                RibbonCommandListener_OnIndexChangedAction;
                        }

                        if (customUIElement is ISupportGetContentCallback)
                        {
                            ((ISupportGetContentCallback)customUIElement).GetContentCallback +=
                                RibbonCommandListener_GetContentCallback;
                        }
                    }
                }
            }
            // attach to all context menus
            foreach (IContextMenu menu in LoaderGlobals.CofApplication.ContextMenuFactory.ContextMenus)
            {
                menu.OnContextMenuOpening += OnOnContextMenuOpening;
            }
        }

        /// <summary>
        /// Disables every bound control and its ancestors. It then removes the command
        /// subscriptions, so a later CommandChanged cannot set Enabled back from the command.
        /// Finally it unsubscribes itself, so this runs at most once. With a null or empty map it
        /// does nothing and stays subscribed.
        /// </summary>
        private void CnSession_DisableAddin(CoEventArgs iEventArgs)
        {
            if (_commandsToControls != null && _commandsToControls.Count >= 1)
            {
                foreach (KeyValuePair<string, List<RibbonEntry>> keyValuePair in _commandsToControls)
                {
                    foreach (RibbonEntry ribbonEntry in keyValuePair.Value)
                    {
                        DisableControlAndParents(ribbonEntry.Control);
                    }
                }
                DetachCommandsEvents();

                CnSession.Instance.DisableAddin -= CnSession_DisableAddin;

            }
        }

        /// <summary>
        /// Walks up through GetParent until it returns null, disabling each level. The child
        /// dependency is switched off first, so the container's enablement stops following its
        /// children and the false set next governs it.
        /// </summary>
        private void DisableControlAndParents(ICustomUiElement iControl)
        {
            if (iControl == null)
            {
                return;
            }

            if (iControl is ISupportContainerToChildDependencies)
            {
                ((ISupportContainerToChildDependencies)(iControl)).EnablementDependsOnChildren = false;
            }

            if (iControl is ISupportEnableProperty)
            {
                ((ISupportEnableProperty)iControl).Enabled = false;
            }

            // Context-menu controls are also hidden, and their visibility no longer follows
            // enablement. The casts assume such a control supports both interfaces.
            if (iControl is IContextMenuControl)
            {
                ((ISupportVisibilityDependencies)(iControl)).VisibilityDependsOnEnablement = false;
                ((ISupportVisibleProperty)iControl).Visible = false;
            }
            ICustomUiElement parent = iControl.GetParent();
            if (parent != null)
            {
                DisableControlAndParents(parent);
            }
        }

        /// <summary>
        /// Every handler opens with EnsureCallbackNr(0) and CallbackStart. Its finally block calls
        /// CallbackEnd with the handler's name, which runs even on the edit-mode return or an
        /// exception. Only value-list commands react here, receiving the selected index as the
        /// parameter; other commands are ignored.
        /// </summary>
        private void RibbonCommandListener_OnIndexChangedAction(ICustomUiElement iControl, string iSelectedId, int iSelectedIndex)
        {
            try
            {
                CnSession.Instance.EnsureCallbackNr(0);
                CrSession.Instance.CallbackStart();

                if (IsExcelInEditMode())
                {
                    return;
                }

                CoCommandBase command = GetCommand(iControl);
                if (command != null)
                {
                    if (command is CoCommandValueListBase)
                    {
                        CoCommandParameters commandParameters =
                            new CoCommandValueListBaseParameters(iSelectedIndex);
                        CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command,
                            commandParameters);
                    }
                }
            }
            catch (Exception e)
            {
                CrSession.Instance.ProcessUnhandledException(e);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(nameof(RibbonCommandListener_OnIndexChangedAction));
            }
        }

        /// <summary>
        /// For a value-list command, the index comes from the control's Tag, which ShowValues sets
        /// to the slot's value index, so Tag must hold an int. Other commands run without
        /// parameters.
        /// </summary>
        private void RibbonCommandListener_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            try
            {
                CnSession.Instance.EnsureCallbackNr(0);
                CrSession.Instance.CallbackStart();

                if (IsExcelInEditMode())
                {
                    return;
                }

                CoCommandBase command = GetCommand(iControl);
                if (command != null)
                {
                    if (command is CoCommandValueListBase)
                    {
                        CoCommandValueListBase command1 = command as CoCommandValueListBase;
                        CoCommandValueListBaseParameters commandParameters =
                            new CoCommandValueListBaseParameters(
                                (int)((ISupportTagProperty)(iControl)).Tag);
                        CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command1, commandParameters);

                        // When the control sits at least three levels deep and its grandparent is
                        // bound to a command, that command's values are re-shown so the slots
                        // reflect the new state.
                        if (iControl.GetParent() != null && iControl.GetParent().GetParent().GetParent() != null &&
                            GetCommand(iControl.GetParent().GetParent()) != null)
                        {
                            CommandOnCommandChanged(GetCommand(iControl.GetParent().GetParent()),
                                new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                        }
                    }
                    else
                    {
                        CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command);
                    }

                    // The command's own ToggleState overrides the pressed state from the click, so
                    // a command that refuses the toggle snaps the control back.
                    if (iControl is ISupportPressedProperty)
                        ((ISupportPressedProperty)iControl).Pressed = command.ToggleState;
                }
            }
            catch (Exception e)
            {
                CrSession.Instance.ProcessUnhandledException(e);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(nameof(RibbonCommandListener_OnPressedAction));
            }
        }

        /// <summary>
        /// Follows the same path as the pressed handler, without syncing a pressed state
        /// afterwards.
        /// </summary>
        private void RibbonCommandListener_OnButtonAction(ICustomUiElement iControl)
        {
            try
            {
                CnSession.Instance.EnsureCallbackNr(0);
                CrSession.Instance.CallbackStart();

                if (IsExcelInEditMode())
                {
                    return;
                }

                CoCommandBase command = GetCommand(iControl);
                if (command != null)
                {

                    if (command is CoCommandValueListBase)
                    {
                        CoCommandValueListBase command1 = command as CoCommandValueListBase;
                        CoCommandValueListBaseParameters commandParameters =
                            new CoCommandValueListBaseParameters(
                                (int)((ISupportTagProperty)(iControl)).Tag);
                        CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command1, commandParameters);

                        if (iControl.GetParent() != null && iControl.GetParent().GetParent().GetParent() != null &&
                            GetCommand(iControl.GetParent().GetParent()) != null)
                        {
                            CommandOnCommandChanged(GetCommand(iControl.GetParent().GetParent()),
                                new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                        }
                    }
                    else
                    {
                        CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command);
                    }
                }
            }
            catch (Exception e)
            {
                CrSession.Instance.ProcessUnhandledException(e);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(nameof(RibbonCommandListener_OnButtonAction));
            }
        }

        /// <summary>
        /// Runs without the edit-mode check. It refreshes the value list of the control's own
        /// command and of the commands bound to its direct children. An unbound control yields
        /// null, which fails the type test.
        /// </summary>
        private void RibbonCommandListener_GetContentCallback(ICustomUiElement iControl)
        {
            try
            {
                CnSession.Instance.EnsureCallbackNr(0);
                CrSession.Instance.CallbackStart();

                CoCommandBase command = GetCommand(iControl);
                if (command is ISupportCoCommandRefreshValueList)
                {
                    ((ISupportCoCommandRefreshValueList)(command)).RefreshValueList();
                }

                if (iControl is ISupportControlsProperty)
                {
                    foreach (KeyValuePair<string, ICustomUiElement> keyValuePair in ((ISupportControlsProperty)(iControl)).Controls)
                    {
                        CoCommandBase command1 = GetCommand(keyValuePair.Value);
                        if (command1 is ISupportCoCommandRefreshValueList)
                        {
                            ((ISupportCoCommandRefreshValueList)(command1)).RefreshValueList();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrSession.Instance.ProcessUnhandledException(e);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(nameof(RibbonCommandListener_GetContentCallback));
            }
        }

        /// <summary>
        /// A missing Excel application counts as not in edit mode. In edit mode the action is
        /// logged, a warning toast is shown and the caller returns without executing.
        /// </summary>
        private bool IsExcelInEditMode()
        {
            if (!(LoaderGlobals.ExcelApplication?.IsExcelInEditMode() ?? false))
            {
                return false;
            }

            CoLogger.Write("AO is ignoring action because Excel is in edit mode", CoLogger.Severity.Information);
            BiControls.UiServices.MessagePresenterServiceAdapter.Instance.ShowToast(112010,
                        CoeMessageType.Warning);


            return true;
        }

        /// <summary>
        /// Compares controls by reference across every entry of every command and returns the first
        /// match's command, or null if the control is unbound. Cost grows with the total number of
        /// entries.
        /// </summary>
        private CoCommandBase GetCommand(ICustomUiElement iControl)
        {
            foreach (KeyValuePair<string, List<RibbonEntry>> controlListPair in _commandsToControls)
            {
                foreach (RibbonEntry ribbonEntry in controlListPair.Value)
                {
                    if (ribbonEntry.Control == iControl)
                    {
                        return CnSession.Instance.CommandManager.MainCommandProcessor
                            .GetCommand(controlListPair.Key);
                    }
                }
            }

            return null;
        }


        private void OnOnContextMenuOpening(ICustomUiElement iControl)
        {
        }
    }
}
