using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.Utilities.Bridge;
using DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles;
using DrameVel.Cof.ApplicationBuilder.View;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.Core;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.ContextMenu.Controls;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Framework.Utils.Collections;

namespace DrameVel.Cof.ApplicationBuilder
{
    /// <summary>
    /// Defines the <see cref="ApplicationBuilderManager" />
    /// Main manager for embedded profiles, setup and activation of user interface customization through the Application Builder framework.
    /// </summary>
    public class ApplicationBuilderManager : IApplicationBuilder, IInternalApplicationBuilder
    {
        /// <summary>
        /// Defines the _cofElementCallBack.
        /// </summary>
        private ICofElementCallBack _cofElementCallBack;

        private IList<string> _loadedWorkbookIds = new List<string>();

        /// <summary>
        /// Defines the _embeddedProfilesCallbacks.
        /// </summary>
        private readonly Dictionary<string, ICofElementCallBack> _embeddedProfilesCallbacks = new Dictionary<string, ICofElementCallBack>();

        /// <summary>
        /// Value that will be used to know if the applied profile has been initialized or not.
        /// This variable is shared between my addon instances thanks to the "internal static" modifier.
        /// </summary>
        internal static ProfileChangeStatus ProfileChanges;

        /// <inheritdoc/>
        public void ActivateDocument(ICofDocument cofDocument)
        {
            try
            {
                if (cofDocument is IInternalCofWorkbook iInternalCofWorkbook)
                {
                    EnsureEmbeddedProfileBridgeIsLoaded(iInternalCofWorkbook);

                    // The ribbon is invalidated whenever any embedded profile callback exists, not
                    // only when this workbook has one, so switching back to a plain workbook
                    // redraws with the default callback.
                    if (_embeddedProfilesCallbacks.Count > 0)
                    {
                        FrameworkGlobals.CofOfficeApplication.RibbonFactory.Invalidate();
                    }
                }
            }
            catch (Exception exception)
            {
                // Activation errors are only logged, so a bad embedded profile never stops a
                // document from activating.
                TraceLog.Error(ApplicationBuilderLogCategory.Default, exception);
            }
        }

        /// <inheritdoc/>
        public void UpdateIsWorkbookProfile(bool isWorkbookProfile)
        {
            IsWorkbookProfile = isWorkbookProfile;
        }

        /// <inheritdoc/>
        public void RemoveDocument(string documentId)
        {
            // RemoveDocument drops both the callback and the cache entry, so reopening the
            // workbook under the same id reads its profile afresh.
            _embeddedProfilesCallbacks.Remove(documentId);
            EmbeddedProfileHelper.ClearCache(documentId);
        }

        /// <inheritdoc/>
        public bool IsWorkbookProfile
        {
            // The getter always reads EmbeddedProfileHelper and the setter only traces, so
            // UpdateIsWorkbookProfile has no effect on the value returned.
            get { return EmbeddedProfileHelper.ActiveDocumentContainsProfile; }
            private set
            {
                TraceLog.Verbose(
                    ApplicationBuilderLogCategory.Default,
                    $"-------------------- Setting value of {nameof(this.IsWorkbookProfile)} to {value}. Real value: {EmbeddedProfileHelper.ActiveDocumentContainsProfile} --------------------");
            }
        }

        /// <inheritdoc/>
        public ICofElementCallBack CofElementCallBack
        {
            get
            {
                // With no active Excel workbook, ActiveDocumentId is null and the default callback
                // is created on first use.
                if (string.IsNullOrEmpty(ActiveDocumentId))
                {
                   // The ??= creates the default callback lazily, so callers never get null even
                   // before Initialize has run.
                   return _cofElementCallBack ??= new CofElementCallBack();
                }

                if (ActiveDocumentId != null && _embeddedProfilesCallbacks.TryGetValue(
                        ActiveDocumentId, out var cofElementCallBack))
                {
                    return cofElementCallBack;
                }

                 /* Return the default callback, if no custom callback has been defined.
                 * This callback will contain the Application Builder controls only. */
                 return _cofElementCallBack ??= new CofElementCallBack();
            }
        }

        /// <inheritdoc/>
        public bool IsTabControl(string controlId)
        {
            return CofElementCallBack.IsTabControl(controlId);
        }

        /// <inheritdoc/>
        public void PopulateCofTabs()
        {
            try
            {
               // The cache is disabled for the whole restart and re-enabled in finally, so an
               // exception from the restart cannot leave the cache switched off.
               EmbeddedProfileHelper.IsCacheDisabled = true;
               // RestartApplicationBuilder is async void, so this call returns at its first await.
               // The finally therefore re-enables the cache before the delayed dialog is shown,
               // and exceptions thrown after that await are not caught here.
               RestartApplicationBuilder(null);
            }
            finally
            {
               EmbeddedProfileHelper.IsCacheDisabled = false;
            }
        }

        /// <summary>
        /// The method that restarts ApplicationBuilder.
        /// </summary>
        /// <param name="viewModel"> The Application Builder main View Model.</param>
        internal static async void RestartApplicationBuilder(ApplicationBuilderViewModel viewModel)
        {
            ApplicationBuilderView.CloseAll();
            // The using block disposes mainView as soon as the method returns, and it returns only
            // after the dialog call has completed.
            using var mainView = ApplicationBuilderView.Get(viewModel);
            // When the view is already visible it only takes focus. Otherwise it is shown after a
            // 200 ms delay at ApplicationIdle priority, once pending UI work has finished.
            if (mainView.Visibility != Visibility.Visible)
            {
                await System.Threading.Tasks.Task.Delay(200).ConfigureAwait(false);
                await Application.Current.Dispatcher.InvokeAsync(
                    () =>
                    {
                       ViewManager.ShowAsOfficeDialog(mainView, false);
                    }, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                return;
            }

             mainView.Focus();
        }

        /// <inheritdoc />
        public void EnsureEmbeddedProfileBridgeIsLoaded(ICofWorkbook cofWorkbook)
        {
            // Exits early for a null or id-less workbook, for any type other than
            // IInternalCofWorkbook, and for ids in _loadedWorkbookIds. That list is never added to
            // here, so the last check only matters if it is filled elsewhere.
            if (string.IsNullOrEmpty(cofWorkbook?.Id)
                || !(cofWorkbook is IInternalCofWorkbook iInternalCofWorkbook)
                || _loadedWorkbookIds.Contains(iInternalCofWorkbook.Id))
            {
                return;
            }

            bool success = ReadProfileFromWorkbookAndAssignCallback(iInternalCofWorkbook);

            // do not unload the profile if our check / deserialization failed
            if (!success)
            {
                // do not unload the profile if someone else has it registered
                if (BridgeManagerFactory.BridgeManager.BridgeIsRegistered || EmbeddedProfileHelper.IsCached(iInternalCofWorkbook))
                {
                    return;
                }
            }

            // The cache is cleared before the bridge is registered, so the bridge reads the
            // workbook's current profile rather than a stale copy.
            EmbeddedProfileHelper.ClearCache(iInternalCofWorkbook.Id);

            // load profile only if it has CustomUI
            // (the deserialization may have succeeded although the profile is empty or there is some other issue)
            if (success && EmbeddedProfileHelper.HasExcelCustomUi(iInternalCofWorkbook))
            {
                BridgeManagerFactory.BridgeManager.RegisterBridge(cofWorkbook);
            }
        }

        /// <inheritdoc />
        public void UnloadEmbeddedProfileBridge()
        {
            try
            {
               BridgeManagerFactory.BridgeManager.UnregisterBridge();
            }
            finally
            {
               EmbeddedProfileHelper.ClearCache(null);
            }
        }

        /// <inheritdoc/>
        public void Initialize(IHandleExceptionService exceptionHandler)
        {
           try
            {
               // A failed ProfileManager.Initialize is reported but does not stop the attempt to
               // apply a default profile.
               ProfileManager.Initialize();
            }
            catch (Exception ex)
            {
               ManageUnhandledException(exceptionHandler, ex);
            }

           // Tries the default-profile levels 0, 1 and 2 in order and stops at the first one that
           // loads, validates and applies. A failure at one level is reported and then the next
           // level is tried.
           for (int i = 0; i < 3; i++)
           {
               if (ApplyDefaultProfileFromLevel((ProfileManager.DefaultProfileLevel)i, exceptionHandler))
               {
                  break;
               }
           }
        }

        private bool ApplyDefaultProfileFromLevel(ProfileManager.DefaultProfileLevel level, IHandleExceptionService exceptionHandler)
        {
            try
            {
                Profile defaultProfile = ProfileManager.GetDefaultProfileFromLevel(level);
                if (defaultProfile == null)
                {
                    return false;
                }

                // AppliedProfile is set before validation, so even when this level's profile turns
                // out invalid, it remains the applied profile for ManageUnhandledException to name
                // and for the next level to overwrite.
                ProfileManager.AppliedProfile = defaultProfile;
                // Reading CofCustomUi forces the profile to load here, so load errors reach this
                // level's catch instead of surfacing later.
                _ = ProfileManager.AppliedProfile.CofCustomUi; // this line is used to force the load of the default profile.
                return ValidateAndApplyDefaultProfile(exceptionHandler);
            }
            catch (Exception ex)
            {
                ManageUnhandledException(exceptionHandler, ex);
            }

            return false;
        }

        /// <inheritdoc/>
        public bool IsContextMenuVisible(string controlId)
        {
            return IsCustomUiControlVisible(controlId);
        }

        /// <inheritdoc/>
        public bool IsRibbonEnabled(string controlId)
        {
            return CofElementCallBack.IsCustomUiElementEnabled(controlId);
        }

        /// <inheritdoc/>
        public bool IsContextMenuEnabled(string controlId)
        {
            return CofElementCallBack.IsCustomUiElementEnabled(controlId);
        }

        /// <inheritdoc/>
        public bool IsRibbonControlVisible(string controlId)
        {
            return IsCustomUiControlVisible(controlId);
        }

        /// <inheritdoc/>
        public bool IsSidePanelVisible(string controlId)
        {
            return IsCustomUiControlVisible(controlId);
        }

        /// <inheritdoc/>
        public bool IsBackstageControlVisible(string controlId)
        {
            return IsCustomUiControlVisible(controlId);
        }

        /// <inheritdoc/>
        public void InvalidateCustomControls()
        {
            CofElementCallBack.InvalidateCustomControls();
        }

        /// <summary>
        ///  Gets the context menu container name.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        private string GetContextMenuContainerName()
        {
            switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
            {
                case OfficeApplicationEnum.Excel:
                    return "ContextMenuCell";
                case OfficeApplicationEnum.PowerPoint:
                    return "ContextMenuTable";
                case OfficeApplicationEnum.Word:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Applies the profile to Context Menus. It builds the Context Menus including the controls on it including the ribbon controls.
        /// </summary>
        private void ApplyProfileToContextMenus()
        {
            var contextMenu = new List<ICustomUiElement>();
            foreach (CofPluginContextMenu cofPluginContextMenu in ProfileManager.AppliedProfile.CofCustomUi.CofContextMenus)
            {
               // A context menu with no children is skipped completely, including any custom
               // controls it declares.
               if (cofPluginContextMenu.HasChildren == false)
               {
                  continue; // do not use this empty ribbon group, not even for custom controls
               }

               foreach (ICofElement cofGroup in cofPluginContextMenu.Controls)
               {
                  // Every group is registered with the menu's id as plugin id before the factory
                  // lookup, so the registration stands even when no factory control is found.
                  _cofElementCallBack?.RegisterCustomUiControl(cofGroup.Id, cofGroup, cofPluginContextMenu.Id);
                  ICustomUiElement factoryControl = GetFactoryControlFromProfileControl(cofGroup, CofArtefact.ContextMenuArtefact, cofPluginContextMenu.Id);
                  if (factoryControl == null)
                  {
                     continue; // do not add empty containers, even for custom controls
                  }

                  contextMenu.Add(factoryControl);
                  // For a split button, children are attached to its inner Menu rather than to the
                  // button itself.
                  ICustomUiElement elementWithControls = GetControlContainerFromSplitButton(factoryControl, cofGroup, cofPluginContextMenu.Id);
                  ApplyProfileToFactoryControlChildren(cofGroup, elementWithControls as IUpdatableControlContainer, CofArtefact.ContextMenuArtefact, cofPluginContextMenu.Id);
               }
            }

            // When no controls were built, the existing context menu is left untouched instead of
            // being cleared.
            if (!contextMenu.Any())
            {
               return;
            }
            
            var contextMenus = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.ContextMenus;
            if (contextMenus == null || !contextMenus.Any())
            {
                // Word has no container name, so for Word nothing is created and the method
                // returns without changing anything.
                var name = GetContextMenuContainerName();
                if (string.IsNullOrEmpty(name))
                {
                   return;
                }

                FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.CreateContextMenu(name);
                contextMenus = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.ContextMenus;
            }

            // Only the first context menu is replaced; its controls are cleared and then refilled
            // with every plugin's controls in one step.
            if (!(contextMenus[0] is ContextMenu cofContextMenu))
            {
               return;
            }

            cofContextMenu.Controls.Clear();
            cofContextMenu.Controls.AddRange(contextMenu); // take the re-construction of ribbon elements of every plugin + finally send the update call
        }

        /// <summary>
        /// Applies the profile to side panels.
        /// </summary>
        private void ApplyProfileToSidePanels()
        {
            var sidePanels = ProfileManager.AppliedProfile?.CofCustomUi?.CofSidePanels;
            if (sidePanels == null)
            {
                return;
            }

            foreach (CofSidePanel cofSidePanel in sidePanels)
            {
               // A side panel with null Controls is skipped. Side panels are only registered,
               // never built through a factory.
               if (cofSidePanel.Controls == null)
               {
                  continue; // do not use this empty side panel, not even for custom controls
               }

               foreach (ICofElement item in cofSidePanel.Controls)
               {
                    _cofElementCallBack?.RegisterCustomUiControl(item.Id, item, cofSidePanel.Id);
               }
            }
        }

        /// <summary>
        /// Applies the profile to ribbon controls. It builds tabs, groups and other ribbon related elements of the current profile.
        /// </summary>
        private void ApplyProfileToRibbonControls()
        {
            foreach (Tab cofTab in ProfileManager.AppliedProfile.CofCustomUi.CofTabs)
            {
                _cofElementCallBack?.RegisterCustomUiControl(cofTab.Id, cofTab);

                // The tab is registered before the factory lookup, so it stays registered even
                // when no RibbonTabControl exists for it.
                if (!(GetFactoryControlFromProfileControl(cofTab, CofArtefact.RibbonArtefact) is RibbonTabControl cofTabControl))
                {
                    continue;
                }

                var owner = cofTabControl.Owner;
                // Group ids must be unique within one tab. The ordered dictionary keeps the
                // profile order and makes a duplicate id detectable.
                var groups = new OrderedDictionary<string, ICustomUiElement>();

                // A tab with null Controls is skipped, so its factory groups keep their previous
                // state rather than being emptied.
                if (cofTab.Controls == null)
                {
                    continue;
                }
            
                foreach (ICofElement cofGroup in cofTab.Controls)
                {
                    _cofElementCallBack?.RegisterCustomUiControl(cofGroup.Id, cofGroup);
                    ICustomUiElement factoryControl = GetFactoryControlFromProfileControl(cofGroup, CofArtefact.RibbonArtefact, owner);
                    if (factoryControl == null)
                    {
                        continue;
                    }

                    ApplyProfileToFactoryControlChildren(cofGroup, factoryControl as IUpdatableControlContainer, CofArtefact.RibbonArtefact, owner);

                    // A duplicate group id is logged and then thrown, which aborts the whole
                    // profile in ValidateAndApplyDefaultProfile.
                    if (groups.ContainsKey(factoryControl.Id))
                    {
                        TraceLog.Error(ApplicationBuilderLogCategory.Default, LocalisationGlobals.CofTexts.GetLogText("lbl.DuplicateGroupId", "The Group identifier '{0}' is duplicated.", factoryControl.Id));
                        throw new Exception(LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DuplicateGroupId", "The Group identifier '{0}' is duplicated.", factoryControl.Id));
                    }

                    groups.Add(factoryControl.Id, factoryControl);
                }

                cofTabControl.UpdateControls(groups.GetEnumerator());
            }
        }

        /// <summary>
        /// Applies the profile to backstage controls.
        /// </summary>
        private void ApplyProfileToBackstageControls()
        {
            foreach (Tab cofTab in ProfileManager.AppliedProfile.CofCustomUi.CofBackstageTabs)
            {
                if (!(GetFactoryControlFromProfileControl(cofTab, CofArtefact.BackstageArtefact) is BackstageTab factoryBackstageTab))
                {
                    continue;
                }

                var ownerInFactoryBackstage = factoryBackstageTab.Owner;
                _cofElementCallBack?.RegisterCustomUiControl(cofTab.Id, cofTab);

                // Only FirstColumn and SecondColumn children are applied; a child of any other
                // type builds its groups and then drops them.
                foreach (ICofElement cofChild in cofTab.Controls)
                {
                    var controlGroups = new List<IBackstageControl>();
                    if (cofChild.HasChildren)
                    {
                        foreach (ICofElement cofGroup in cofChild.Controls)
                        {
                            _cofElementCallBack?.RegisterCustomUiControl(cofGroup.Id, cofGroup);
                            ICustomUiElement controlFromFactory = GetFactoryControlFromProfileControl(cofGroup, CofArtefact.BackstageArtefact, ownerInFactoryBackstage);

                            if (controlFromFactory != null)
                            {
                                // No pluginId is passed here, so backstage child controls are
                                // registered with a null plugin id.
                                ApplyProfileToFactoryControlChildren(cofGroup, controlFromFactory as IUpdatableControlContainer, CofArtefact.BackstageArtefact);
                                controlGroups.Add(controlFromFactory as IBackstageControl);
                            }
                        }
                    }
                    if (cofChild.Type == ControlType.FirstColumn)
                    {
                        if (factoryBackstageTab.FirstColumn is BackstageTabFirstColumn factoryFirstColumn)
                        {
                            factoryFirstColumn.UpdateControls(controlGroups);
                        }
                    }
                    else if (cofChild.Type == ControlType.SecondColumn)
                    {
                        if (factoryBackstageTab.SecondColumn is BackstageTabSecondColumn factorySecondColumn)
                        {
                            factorySecondColumn.UpdateControls(controlGroups);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the profile to factory control children.
        /// </summary>
        /// <param name="containerFromProfile">The container from profile.</param>
        /// <param name="containerFromFactoryToUpdate">The container from factory to update.</param>
        /// <param name="artefact">The artefact.</param>
        private void ApplyProfileToFactoryControlChildren(
           ICofElement containerFromProfile,
           IUpdatableControlContainer containerFromFactoryToUpdate,
           CofArtefact artefact,
           string pluginId = null)
        {
            if (containerFromProfile == null || containerFromFactoryToUpdate == null)
            {
                return;
            }

            // When the profile container has no children, the factory container is emptied if it
            // currently has any, so removed children do not linger. A DynamicMenu is left alone
            // because its content is provided at run time.
            if (!containerFromProfile.HasChildren)
            {
                if (containerFromProfile.Type == ControlType.DynamicMenu)
                {
                    return;
                }

                bool hasContainerChild = false;

                if (containerFromFactoryToUpdate is IRibbonControlContainer container)
                {
                    hasContainerChild = container.Controls.Count > 0;
                }

                if (containerFromFactoryToUpdate is RibbonDropDownControl ribbonDropDownControl)
                {
                    // A drop-down counts as non-empty when it has either controls or buttons.
                    hasContainerChild = ribbonDropDownControl.Controls.Count > 0 || ribbonDropDownControl.mButtons.Count > 0;
                }

                if (containerFromFactoryToUpdate is ContextMenuControlContainer contextMenuControlContainer)
                {
                    hasContainerChild = contextMenuControlContainer.Controls.Count > 0;
                }

                if (containerFromFactoryToUpdate is IBackstageContainer backstageContainer)
                {
                    hasContainerChild = backstageContainer.Controls.Count > 0;
                }

                // A backstage group's primary menu and its top and bottom item containers are each
                // emptied on their own, because they are not children of the group.
                if (containerFromFactoryToUpdate is BackstageGroup backstageGroup)
                {
                    if (backstageGroup.PrimaryItem.Control is BackstageMenu backstageMenu && backstageMenu.MenuGroups.Count > 0)
                    {
                        backstageMenu.UpdateControls(new OrderedDictionary<string, ICustomUiElement>().GetEnumerator());
                    }

                    if (backstageGroup.TopItems is IUpdatableControlContainer topContainerControl)
                    {
                        if (topContainerControl is IBackstageContainer topContainer && topContainer.Controls.Count > 0)
                        {
                            topContainerControl.UpdateControls(new OrderedDictionary<string, ICustomUiElement>().GetEnumerator());
                        }
                    }

                    if (backstageGroup.BottomItems is IUpdatableControlContainer bottomContainerControl)
                    {
                        if (bottomContainerControl is IBackstageContainer bottomContainer && bottomContainer.Controls.Count > 0)
                        {
                            bottomContainerControl.UpdateControls(new OrderedDictionary<string, ICustomUiElement>().GetEnumerator());
                        }
                    }
                }

                if (hasContainerChild)
                {
                    containerFromFactoryToUpdate.UpdateControls(new OrderedDictionary<string, ICustomUiElement>().GetEnumerator());
                }

                return;
            }

            var cofChildrenControls = new OrderedDictionary<string, ICustomUiElement>();
            if (containerFromProfile.HasChildren)
            {
                foreach (ICofElement cofChild in containerFromProfile.Controls)
                {
                    _cofElementCallBack?.RegisterCustomUiControl(cofChild.Id, cofChild, pluginId);
                    ICustomUiElement el = GetFactoryControlFromProfileControl(cofChild, artefact, pluginId);
                    if (el == null)
                    {
                        continue;
                    }

                    // Children of anything other than a Group ignore the size attribute. Ribbon
                    // groups need sizes for row heights, so only inside a Group is the size kept.
                    if (containerFromProfile.Type != ControlType.Group) // Group with Image but without size attribute or non supported size in the ribbons case falls apart when building the children appropriate row height values are missing.
                    {
                        if (el is ISupportIgnoreSizeProperty supported)
                        {
                           supported.IgnoreSize = true;
                        }
                    }

                    ICustomUiElement elementWithControls = GetControlContainerFromSplitButton(el, cofChild, pluginId);

                    ApplyProfileToFactoryControlChildren(cofChild, elementWithControls as IUpdatableControlContainer, artefact, pluginId);

                   // Child ids must be unique within one container. A duplicate throws after its
                   // subtree has already been processed, which aborts applying the profile.
                   if (cofChildrenControls.ContainsKey(el.Id))
                   {
                      TraceLog.Error(ApplicationBuilderLogCategory.Default, LocalisationGlobals.CofTexts.GetLogText("lbl.DuplicateControlId","The {0} identifier '{1}' is duplicated.", cofChild.Type, el.Id));
                        throw new Exception(LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DuplicateControlId", "The {0} identifier '{1}' is duplicated.", cofChild.Type, el.Id));
                   }

                   cofChildrenControls.Add(el.Id, el);
                }
            }

            containerFromFactoryToUpdate.UpdateControls(cofChildrenControls.GetEnumerator());
        }

        /// <summary>
        /// Gets the control container from split button.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="cofElement">The cof element.</param>
        /// <returns>The <see cref="ICustomUiElement"/>.</returns>
        private ICustomUiElement GetControlContainerFromSplitButton(
           ICustomUiElement control, ICofElement cofElement, string pluginId)
        {
            ICustomUiElement element = control;
            // A context menu split button's children live in its Menu, which is also registered
            // under the same profile element.
            if (control is IContextMenuSplitButton menuSplitButton)
            {
               element = menuSplitButton.Menu;

               if (_cofElementCallBack != null)
                {
                    _cofElementCallBack.RegisterCustomUiControl(element.Id, cofElement, pluginId);
                }
            }

            return element;
        }

        /// <summary>
        /// Gets the Custom Ui control from the factory based on the given id.
        /// </summary>
        /// <param name="cofElement"> The control to be look for.</param>
        /// <param name="artefact">The type of artefact.</param>
        /// <param name="pluginId">The owner plugin id.</param>
        /// <returns> The <see cref="ICustomUiElement"/> recently created. </returns>
        ICustomUiElement GetFactoryControlFromProfileControl(ICofElement cofElement, CofArtefact artefact, string pluginId = null)
        {
            ICustomUiElement factoryControl;

            if (artefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                factoryControl =  GetContextMenuControlFromFactory(cofElement.Id);
            }
            else if (artefact.Equals(CofArtefact.RibbonArtefact))
            {
                factoryControl = GetRibbonControlFromFactory(cofElement.Id);
            }
            else if (artefact.Equals(CofArtefact.BackstageArtefact))
            {
                factoryControl = GetBackstageControlFromFactory(cofElement.Id);
            }
            else
            {
                 throw new NotImplementedException(string.Format("Artefact Customization {0} is not yet implemented", artefact.Id));
            }
            
            // Only custom controls are created when missing. A built-in id with no factory control
            // returns null and is skipped by the callers.
            if (cofElement.IsCustomControl)
            {
                if (factoryControl == null)
                {
                    // Create new factory control if it does not exist
                    factoryControl = cofElement.CreateUiElement(_cofElementCallBack, artefact, pluginId);
                }
                else
                {
                    // repopulate custom control dictionary with macros and controls for existing custom factory control.
                    RegisterExistingCustomControl (cofElement, factoryControl, artefact, pluginId);
                }
            }

            return factoryControl;
        }

        /// <summary>
        /// Register interactions for existing factory control.
        /// </summary>
        /// <param name="cofElement">The Cof Element</param>
        /// <param name="controlFromFactory">The control already existing in the factory.</param>
        /// <param name="artefact">The artefact type.</param>
        /// <param name="pluginId">The plugin id.</param>
        private void RegisterExistingCustomControl (ICofElement cofElement, ICustomUiElement controlFromFactory, CofArtefact artefact, string pluginId)
        {
            if (cofElement is ISupportMacro supportsMacro)
            {
                var controlId = cofElement.Id;
                // On a split button, the macro is bound to the button part's id rather than to the
                // element id. The context menu check comes second, so it wins if both apply.
                if (controlFromFactory is IRibbonSplitButtonControl ribbonSplitButton && ribbonSplitButton.Button != null)
                {
                    controlId = ribbonSplitButton.Button.Id;
                }
                if (controlFromFactory is IContextMenuSplitButton menuSplitButton && menuSplitButton.Button != null)
                {
                    controlId = (menuSplitButton.Button as IContextMenuButton)?.Id;
                }

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    _cofElementCallBack.RegisterCustomActionMacro(controlId, supportsMacro.Macro);
                }
            }

            if (cofElement is ISupportMacroPressedState supportsButtonPressedState)
            {
                _cofElementCallBack.RegisterCustomGetPressedMacro(cofElement.Id, supportsButtonPressedState.MacroPressedState);
            }

            if (cofElement is CustomBackstageGroupMenu || cofElement is CustomBackstageGroupButton)
            {
                // Backstage custom group menus and buttons are also registered under the id +
                // ".backstage.grp-cui" suffix.
                _cofElementCallBack.RegisterCustomUiControl(cofElement.Id + ".backstage.grp-cui", cofElement, pluginId);
            }

            // Only in the ribbon is the inner button of a split button registered separately,
            // because in the ribbon a split button is never a top-level element.
            if (artefact.Id == CofArtefact.RibbonArtefact.Id && cofElement is CustomSplitButton) //RibbonSplitButton is never available as top-level element, that works for context menu
            {
                var ribbonSplitButton = controlFromFactory as IRibbonSplitButtonControl;
                if (ribbonSplitButton?.Button != null)
                {
                    _cofElementCallBack?.RegisterCustomUiControl(ribbonSplitButton.Button.Id, cofElement, pluginId);
                }
            }
        }
       
        public static RibbonControl GetRibbonControlFromFactory(string id)
        {
            return (FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory)?.GetControl(id) as RibbonControl;
        }

        public static ICustomUiElement GetContextMenuControlFromFactory(string id)
        {
            return (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as ContextMenuFactory)?.Controls.TryGetValue(id, out ICustomUiElement control) == true ? control : null;
        }

        public static IBackstageControl GetBackstageControlFromFactory(string id)
        {
            return (FrameworkGlobals.CofOfficeApplication.BackstageFactory as BackstageFactory)?.Controls.TryGetValue(id, out IBackstageControl control) == true ? control : null;
        }

        /// <summary>
        /// Validates the current profile checking customization level(Developer, Key User) and applies all changes defined in the current profile.
        /// </summary>
        internal bool ValidateAndApplyDefaultProfile(IHandleExceptionService exceptionHandler)
        {
            /* Verify customization level */
            try
            {
                if (ProfileManager.AppliedProfile != null)
                {
                    // Validating the profile have been added because of cross field validation
                    var profileviewmodel = new ProfileViewModel(ProfileManager.AppliedProfile);
                    // CurrentProfile must point at the applied profile before Validate runs,
                    // because cross-field validation checks against it.
                    ProfileManager.CurrentProfile = ProfileManager.AppliedProfile;
                    profileviewmodel.Validate();
                    if (!profileviewmodel.IsValid)
                    {
                       throw new Exception(LocalisationGlobals.CofTexts.GetLocalizedText("lbl.DfltProfileIsNotValid", "The default User Interface Customization profile '{0}' is not valid and cannot be applied.", ProfileManager.AppliedProfile.Name));
                    }
                    // The callback is reused and cleared rather than replaced, so anyone already
                    // holding a reference to the default callback sees the new registrations.
                    if (_cofElementCallBack == null)
                    {
                        _cofElementCallBack = new CofElementCallBack();
                    }
                    else
                    {
                        _cofElementCallBack.Clear();
                    }

                    /* Apply profiles for Custom UI */
                    ApplyProfileToRibbonControls();
                    ApplyProfileToContextMenus();
                    ApplyProfileToBackstageControls();
                    ApplyProfileToSidePanels();
                    // The Application Builder controls are hidden only after all registrations are
                    // done, because hiding needs the elements to be present in the callback.
                    if (AppBuilderConfiguration.CanCustomizeUserInterface.Value == false)
                    {
                        HideApplicationBuilderUi();
                    }

                   return true;
                }
            }
            catch (Exception ex)
            {
                ManageUnhandledException(exceptionHandler, ex);
            }

            return false;
        }

        /// <summary>
        /// Hides the UI elements of the Application Builder
        /// </summary>
        private void HideApplicationBuilderUi()
        {
            // The customize-mode menu group is hidden on its own in addition to the listed control
            // ids.
            var id = "Backstage.Cof.CustomizeUserInterface.Menu.MenuGroup.CustomizeMode";
            if (CofElementCallBack.TryGetCofElement(id, out ICofElement cofElement))
            {
                cofElement.IsVisible = false;
            }

            foreach (string controlId in ProfileManager.ApplicationBuilderControlIds)
            {
               if (CofElementCallBack.TryGetCofElement(controlId, out cofElement))
               {
                  cofElement.IsVisible = false;
               }
            }
        }

        private void ManageUnhandledException(IHandleExceptionService exceptionHandler, Exception ex)
        {
            // The profile name is added to the message only when a profile has been applied;
            // otherwise the message has no name in it.
            var profileName = ProfileManager.AppliedProfile != null ? string.Format(" '{0}'", ProfileManager.AppliedProfile.Name) : string.Empty;
            var message = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ApplyDfltProfileError", "An error has occurred when trying to apply the default User Interface Customization profile{0}.", profileName);
            message += Environment.NewLine;
            message += LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FixErrorInAppBuilder", "Please make sure that the profile exists and contains valid XML, then open the User Interface Customization dialog box from the Backstage view and fix the possible issues.");
            message += Environment.NewLine;

            exceptionHandler.ProcessUnhandledException(ex, message);
        }

        /// <summary>
        /// Determines whether [is custom UI control visible] [the specified control identifier].
        /// The <paramref name="controlId"/> in the profile must be the same as the control's <see cref="P:ICustomUiElement.Id" />
        /// </summary>
        /// <param name="controlId">The control identifier.</param>
        /// <returns>
        ///   <c>true</c> if [is custom UI control visible] [the specified control identifier]; otherwise, <c>false</c>.
        /// </returns>
        bool IsCustomUiControlVisible(string controlId)
        {
            return CofElementCallBack.IsCustomUiControlVisible(controlId);
        }

        #region Embedded profiles

        /// <summary>
        /// Gets the ID of the document that currently has focus.
        /// </summary>
        private string ActiveDocumentId
        {
            get
            {
                // Only Excel has workbook ids. Every other host yields null, which selects the
                // default callback.
                if (FrameworkGlobals.CofOfficeApplication.OfficeApplication != OfficeApplicationEnum.Excel)
                {
                    return null;
                }

                if (!(FrameworkGlobals.CofOfficeApplication is CofExcelApplication excelApplication))
                {
                    return null;
                }

                if (!(excelApplication.ActiveWorkbook is IInternalCofWorkbook activeIInternalCofWorkbook))
                {
                    return null;
                }

                return activeIInternalCofWorkbook.Id;
            }
        }

        /// <summary>
        /// Reads an embedded Application Builder profile from the workbook's parts and assigns the created
        /// callback to the workbook.
        /// It returns true when the deserialization has been finished without errors, otherwise returns false
        /// even when no profile was stored in the workbook.
        /// </summary>
        /// <param name="cofWorkbook">The workbook from which the profile should be read.</param>
        /// <returns>True when the deserialization has been finished without errors.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        bool ReadProfileFromWorkbookAndAssignCallback(IInternalCofWorkbook cofWorkbook)
        {
            try
            {
                if (string.IsNullOrEmpty(cofWorkbook?.Id))
                {
                    return false;
                }

                // try to read profile from the workbook
                var embeddedProfile = EmbeddedProfileHelper.GetEmbeddedProfile();
                if (embeddedProfile == null)
                {
                    return false;
                }

                // An existing callback is kept, so a second read of the same workbook returns true
                // without registering the controls again. RemoveDocument must run first for a
                // changed profile to be picked up.
                if (!(_embeddedProfilesCallbacks.TryGetValue(cofWorkbook.Id, out var runtimeProfileCallback)
                      && runtimeProfileCallback is CofElementCallBack))
                {
                    // created a new callback that will be used instead of the default callback whenever the workbook is activated.
                    ICofElementCallBack profileCallBacks = new CofElementCallBack();
                    CofArtefactManager.ForEachArtefact(
                        artefact => RegisterCustomUiControlsForEmbeddedProfile(embeddedProfile, artefact, profileCallBacks));

                    _embeddedProfilesCallbacks[cofWorkbook.Id] = profileCallBacks;
                }

                // True only means no exception was thrown; the profile may still have no custom
                // UI, which is why the caller checks HasExcelCustomUi separately.
                return true;
            }
            catch (Exception exception)
            {
                TraceLog.Error(
                    ApplicationBuilderLogCategory.Default,
                    exception,
                    "An error occurred while trying to read the embedded profile from Custom Xml parts.");
            }

            return false;
        }

        /// <summary>
        /// Registers the custom Ui control for embedded profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <param name="artefact">The artefact.</param>
        /// <param name="profileCallBacks">The profile call backs.</param>
        private void RegisterCustomUiControlsForEmbeddedProfile(
        Profile profile,
        CofArtefact artefact,
        ICofElementCallBack profileCallBacks)
        {
            foreach (ICofElement cofElement in profile.CofCustomUi.GetArtefactControls(artefact))
            {
                // A context menu element is its own plugin, so its own id becomes the pluginId.
                // Every other top-level element gets its pluginId from ActivationStateManager.
                string pluginId = null;
                if (cofElement is CofPluginContextMenu cofPluginContextMenu)
                {
                    pluginId = cofPluginContextMenu.Id;
                }
                else
                {
                    pluginId = ActivationStateManager.GetPluginId(cofElement.Id);
                }

                RegisterCustomuiControlsForEmbeddedProfile(cofElement, profileCallBacks, artefact, pluginId);
            }
        }

        /// <summary>
        /// Registers the custom Ui control defined in the cof element for given profile instance.
        /// </summary>
        /// <param name="cofElement">Cof element that defines a control.</param>
        /// <param name="profileCallBacks">The profile call backs.</param>
        /// <param name="artefact">The artefact.</param>
        /// <param name="pluginId">The plugin id.</param>
        private void RegisterCustomuiControlsForEmbeddedProfile(
        ICofElement cofElement,
        ICofElementCallBack profileCallBacks,
        CofArtefact artefact,
        string pluginId)
        {
            if (cofElement == null)
            {
                return;
            }

            // Only tabs get a rewritten id through IdManager; every other element keeps its
            // profile id, so a group in the embedded profile maps onto the same id as the matching
            // factory control.
            var controlToBeRegisteredId = cofElement.Id;
            if (cofElement is CustomTab || cofElement is CustomBackstageTab) // We need to only change id for tabs since, sometimes we want to keep the same id of other cof elements, group for instance
            {
                // this method will create unique control id for embedded profile control.
                controlToBeRegisteredId =
                    IdManager.GetEmbeddedProfileControlId(cofElement.Id, artefact);
            }

            profileCallBacks.RegisterCustomUiControl(controlToBeRegisteredId, cofElement, pluginId);

            if (cofElement.IsCustomControl)
            {
                // A split button is registered three times, under its own id, under id + "_Main"
                // and under id + "_Main.menu", so visibility and enabled lookups succeed for
                // whichever sub-control the host asks about.
                if (cofElement.Type == ControlType.SplitButton) //making sure with split buttons that both of the subcontrols are registered
                {
                    profileCallBacks.RegisterCustomUiControl(cofElement.Id + "_Main.menu", cofElement, pluginId);
                    profileCallBacks.RegisterCustomUiControl(cofElement.Id + "_Main", cofElement, pluginId);
                }

                if (cofElement is ISupportMacro supportsMacro)
                {
                    string controlId = cofElement.Id;
                    // remember macro and bind it later
                    if (cofElement is CustomSplitButton) // split button are special to make sure the macro is mapped to the right control ('main part' of split button)
                    {
                        // The action macro goes on the "_Main" part, which is the clickable half
                        // of the split button. Binding it to the plain id would leave the button
                        // with no action.
                        controlId = cofElement.Id + "_Main";
                    }
                    profileCallBacks.RegisterCustomActionMacro(controlId, supportsMacro.Macro);
                }
                
                if (cofElement is ISupportMacroPressedState supportsButtonPressedState)
                {
                    profileCallBacks.RegisterCustomGetPressedMacro(cofElement.Id, supportsButtonPressedState.MacroPressedState);
                }
            }

            // Recursion stops at leaves. Every descendant inherits the pluginId worked out for its
            // top-level element.
            if (!cofElement.HasChildren)
            {
                return;
            }

            foreach (ICofElement cof in cofElement.Controls)
            {
                RegisterCustomuiControlsForEmbeddedProfile(cof, profileCallBacks, artefact, pluginId);
            }
        }

        #endregion Embedded profiles
    }
}
