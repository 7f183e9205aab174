/*
 * Builds an Office Backstage view from tabs, groups, menus, menu groups, buttons and toggle
 * buttons that add-ins create by id, and renders it as customUI XML. Each Create method stamps the
 * new element with an owner name, hooks its InvalidationRequired event to the ribbon and records
 * it by id, and tabs also go into the ordered Tabs list. GetXML first reorders tabs and the
 * contents of both columns of each tab by their InsertPosition settings, running each list again
 * until a pass changes nothing or 11 passes have run. Ribbon must be assigned before invalidation
 * requests reach Office.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Core.CustomUI.Backstage.Controls;

#endregion


namespace DrameVel.Cof.Core.CustomUI.Backstage
{
    /// <summary>
    /// The Factory that contains the Backstage content
    /// </summary>
    public class BackstageFactory : IBackstageFactory
    {
        #region Members

        /// <summary>
        /// Holds every element created through this factory, keyed by its Id, so GetControl and
        /// Controls can find it.
        /// </summary>
        private OrderedDictionary<string, IBackstageControl> _controls;
        /// <summary>
        /// When non-empty, this name becomes the Owner of each new element in place of the calling
        /// assembly's name.
        /// </summary>
        public string CurrentOwner { get; internal set; }

        /// <summary>
        /// Stays null until the host assigns it; while null, both InvalidateControl methods do
        /// nothing.
        /// </summary>
        public Microsoft.Office.Core.IRibbonUI Ribbon { internal get; set; }

        #endregion

        /// <summary>
        /// Only tabs live here, and their order is the order in which GetXML writes them once
        /// SortTabs has run.
        /// </summary>
        public List<IBackstageTab> Tabs { get; private set; }


        /// <summary>
        /// Each read copies the registry into a new dictionary, so the returned view does not show
        /// elements created later.
        /// </summary>
        public IReadOnlyDictionary<string, IBackstageControl> Controls
        {
            get
            {
                Dictionary<string, IBackstageControl> controls = new Dictionary<string, IBackstageControl>(_controls.Count);
                foreach (var control in _controls)
                {
                    controls.Add(control.Key, control.Value);
                }
                return new ReadOnlyDictionary<string, IBackstageControl>(controls);
            }
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public ICustomUiElement GetControl(string id)
        {
            if (_controls.ContainsKey(id))
            {
                return _controls[id];
            }
            return null;
        }

        public CofRibbon CofRibbon { get; set; }


        public BackstageFactory()
        {
            Tabs = new List<IBackstageTab>();
            _controls = new OrderedDictionary<string, IBackstageControl>();
        }

        #region Create methods

        /// <summary>
        /// The overload that takes a position would see this factory's own assembly as its caller,
        /// so the real caller's name is set as CurrentOwner first and the previous value is
        /// restored in finally, even if creation throws.
        /// </summary>
        public IBackstageTab CreateTab(string id)
        {
            string previousOwner = CurrentOwner;
            if (string.IsNullOrEmpty(previousOwner))
            {
                CurrentOwner = Assembly.GetCallingAssembly().GetName().Name;
            }
            try
            {
                return CreateTab(id, null);
            }
            finally
            {
                CurrentOwner = previousOwner;
            }
        }

        /// <summary>
        /// Ids are matched case-insensitively, so asking for "CofTab" after "coftab" returns the
        /// existing tab and ignores the new iPosition.
        /// </summary>
        public IBackstageTab CreateTab(string id, InsertPosition iPosition)
        {
            foreach (IBackstageTab backstageTab in Tabs)
            {
                if (backstageTab.Id.ToLower().Equals(id.ToLower()))
                {
                    return backstageTab;
                }
            }

            var tab = new BackstageTab(new RibbonId(id, RibbonId.IdTypeEnum.Addin), iPosition);
            // Falls back to the assembly that called this method when no owner has been set.
            tab.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            // Lets the tab ask the ribbon to redraw it through the private InvalidateControl
            // below.
            tab.InvalidationRequired += InvalidateControl;
            Tabs.Add(tab);
            _controls.Add(tab.Id, tab);

            return tab;
        }

        /// <summary>
        /// Unlike CreateTab, this lookup is case-sensitive.
        /// </summary>
        public IBackstageTab GetTab(string id)
        {
            return Tabs.FirstOrDefault(backstageTab => backstageTab.Id.Equals(id));
        }


        /// <summary>
        /// Only registers the group; it is not placed in any tab until the caller adds it to a
        /// column.
        /// </summary>
        public IBackstageGroup CreateGroup(string id)
        {
            var backstageGroup = new BackstageGroup(new RibbonId(id, RibbonId.IdTypeEnum.Addin));
            backstageGroup.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            backstageGroup.InvalidationRequired += InvalidateControl;
            _controls.Add(backstageGroup.Id, backstageGroup);
            return backstageGroup;
        }

        public IBackstageMenu CreateMenu(string id)
        {
            var backstageMenu = new BackstageMenu(new RibbonId(id, RibbonId.IdTypeEnum.Addin));
            backstageMenu.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            backstageMenu.InvalidationRequired += InvalidateControl;
            _controls.Add(backstageMenu.Id, backstageMenu);
            return backstageMenu;
        }

        public IBackstageMenuGroup CreateMenuGroup(string id)
        {
            var backstageMenuGroup = new BackstageMenuGroup(new RibbonId(id, RibbonId.IdTypeEnum.Addin));
            backstageMenuGroup.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            backstageMenuGroup.InvalidationRequired += InvalidateControl;
            _controls.Add(backstageMenuGroup.Id, backstageMenuGroup);
            return backstageMenuGroup;
        }

        public IBackstageButton CreateButton(string id)
        {
            var button = new BackstageButton(new RibbonId(id, RibbonId.IdTypeEnum.Addin));
            button.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            button.InvalidationRequired += InvalidateControl;
            _controls.Add(button.Id, button);
            return button;
        }

        public IBackstageToggleButton CreateToggleButton(string id)
        {
            var backstageToggleButton = new BackstageToggleButton(new RibbonId(id, RibbonId.IdTypeEnum.Addin));
            backstageToggleButton.Owner = string.IsNullOrEmpty(CurrentOwner) ? Assembly.GetCallingAssembly().GetName().Name : CurrentOwner;
            backstageToggleButton.InvalidationRequired += InvalidateControl;
            _controls.Add(backstageToggleButton.Id, backstageToggleButton);
            return backstageToggleButton;
        }

        #endregion

        /// <summary>
        /// Sorting happens before the empty check, so every call reorders Tabs and the column
        /// contents in place.
        /// </summary>
        public string GetXML()
        {
            SortBackstageControls();
            if (Tabs == null || Tabs.Count == 0)
            {
                // With no tabs, no backstage element is written at all.
                return string.Empty;
            }
            StringBuilder xml = new StringBuilder();
            // The onHide and onShow attributes name callbacks that Office calls by these exact
            // names.
            xml.Append("<backstage onHide=\"BackstageOnHide\" onShow=\"BackstageOnShow\">");
            foreach (BackstageTab backstageTab in Tabs)
            {
                xml.Append(backstageTab.GetXML());
            }
            xml.Append("</backstage>");
            return xml.ToString();
        }

        #region Ask core methods

        /// <summary>
        /// Handler for the InvalidationRequired event of every element created here; asks Office to
        /// refresh that element by its Id.
        /// </summary>
        private void InvalidateControl(CustomUiElement iControl)
        {
            if (iControl != null && Ribbon != null)
            {
                Ribbon.InvalidateControl(iControl.Id);
            }
        }

        /// <summary>
        /// Any exception thrown by the ribbon call is swallowed, so an invalidation request never
        /// fails for the caller.
        /// </summary>
        public void InvalidateControl(string id)
        {
            try
            {
                if (id != null && Ribbon != null)
                {
                    Ribbon.InvalidateControl(id);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Order Backstage Controls

        /// <summary>
        /// Sorts the backstage controls recursively
        /// </summary>
        private void SortBackstageControls()
        {
            // Each list is sorted in repeated passes, because moving one element can break a
            // position that an earlier element already met.
            int currentIteration = 0;
            bool itemsSorted = true;

            // The counter runs from 0 through 10, so at most 11 passes run; this stops the loop
            // when positions conflict in a cycle, e.g. A after B, B after C, C after A.
            while (itemsSorted && currentIteration <= 10)
            {
                itemsSorted = SortTabs();
                currentIteration++;
            }

            foreach (IBackstageTab tab in Tabs)
            {
                currentIteration = 0;
                itemsSorted = true;

                while (itemsSorted && currentIteration <= 10)
                {
                    // A fresh list is built from the column on every pass, so SortControls must
                    // write its changes back through UpdateControls for the next pass to see them.
                    itemsSorted = SortControls(tab.FirstColumn.Controls.Values.ToList(), (IUpdatableBackstageContainer)tab.FirstColumn);
                    currentIteration++;
                }

                currentIteration = 0;
                itemsSorted = true;

                while (itemsSorted && currentIteration <= 10)
                {
                    itemsSorted = SortControls(tab.SecondColumn.Controls.Values.ToList(), (IUpdatableBackstageContainer)tab.SecondColumn);
                    currentIteration++;
                }
            }
        }

        #region Tab reordering

        /// <summary>
        /// Sorts tabs within CofRibbon according to its InsertPosition property
        /// </summary>
        /// <returns>true if any changes have happened, false otherwise</returns>
        private bool SortTabs()
        {
            bool itemsSorted = false;

            // Iterates over a copy because SortTab removes and reinserts tabs in Tabs during the
            // loop.
            foreach (IBackstageTab tab in Tabs.ToArray())
            {
                if (SortTab(tab))
                {
                    itemsSorted = true;
                }
            }

            return itemsSorted;
        }


        /// <summary>
        /// Sorts a single tab within CofRibbon according to its InsertPosition property
        /// </summary>
        /// <param name="backstageTab">The tab to be reordered</param>
        /// <returns>true if any changes have happened, false otherwise</returns>
        private bool SortTab(IBackstageTab backstageTab)
        {
            // A tab without an InsertPosition stays where it was created.
            if (backstageTab.InsertPosition != null)
            {
                InsertPosition insertPosition = backstageTab.InsertPosition;
                // The self-check compares the raw id, while the target lookup below uses the id
                // without its prefix.
                if (insertPosition.Id == backstageTab.Id)
                {
                    return false;
                }
                // Only tabs created by this factory can be targets; an id that matches none of
                // them leaves the tab in place.
                IBackstageTab tabToPositionize = Tabs.FirstOrDefault(tab => tab.Id.Equals(RemoveNameSpace(insertPosition.Id)));
                if (tabToPositionize == null)
                {
                    return false;
                }
                if (tabToPositionize.InsertPosition != null)
                {
                    // Skips a pair that points at each other with the same position (A after B, B
                    // after A), which would otherwise swap them on every pass.
                    if (tabToPositionize.InsertPosition.Id == backstageTab.Id && tabToPositionize.InsertPosition.Position == insertPosition.Position)
                    {
                        return false;
                    }
                }
                // The index is looked up again after removal, since removing the tab can shift
                // the target down by one.
                int targetTabIndex = Tabs.IndexOf(tabToPositionize);
                // Any position other than the four handled here falls through and leaves Tabs
                // unchanged.
                if (insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfter || insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfterQ)
                {
                    Tabs.Remove(backstageTab);
                    targetTabIndex = Tabs.IndexOf(tabToPositionize);
                    Tabs.Insert(targetTabIndex + 1, backstageTab);
                    // Returns true after every remove-and-insert, even when the tab was already
                    // next to its target, so the tab passes can run to the limit.
                    return true;
                }
                else if (insertPosition.Position == InsertPosition.InsertPositionEnum.InsertBefore || insertPosition.Position == InsertPosition.InsertPositionEnum.InsertBeforeQ)
                {
                    Tabs.Remove(backstageTab);
                    targetTabIndex = Tabs.IndexOf(tabToPositionize);
                    Tabs.Insert(targetTabIndex, backstageTab);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region BackstageControl reordering

        /// <summary>
        /// Sorts controls within a container according to its InsertPosition property. Recursive method
        /// </summary>
        /// <param name="controls">Controls to be sorted</param>
        /// <param name="controlContainer">Container to be checked</param>
        /// <returns>true if any changes have happened, false otherwise</returns>
        private bool SortControls(List<IBackstageControl> controls, IUpdatableBackstageContainer controlContainer)
        {
            // Returns true only when this container or a nested one actually moved something,
            // which ends the caller's repeat loop once everything is in place.
            bool itemsSorted = false;

            // Iterates over a snapshot so controls can be removed and reinserted in the list
            // during the loop.
            foreach (IBackstageControl control in controls.ToArray())
            {
                if (control is IBackstageContainer)
                {
                    IBackstageContainer container = (IBackstageContainer)control;
                    // A change found here is added to any change found by earlier controls in the loop.
                    if (SortControls(container.Controls.Values.ToList(), (IUpdatableBackstageContainer)container))
                    {
                        itemsSorted = true;
                    }
                }

                if (control is IBackstageGroup)
                {
                    // Groups keep their top and bottom items in separate containers, and each one
                    // is sorted on its own.
                    IBackstageContainer topItems = ((IBackstageGroup)control).TopItems;
                    if (SortControls(topItems.Controls.Values.ToList(), (IUpdatableBackstageContainer)topItems))
                    {
                        itemsSorted = true;
                    }

                    IBackstageContainer bottomItems = ((IBackstageGroup)control).BottomItems;
                    if (SortControls(bottomItems.Controls.Values.ToList(), (IUpdatableBackstageContainer)bottomItems))
                    {
                        itemsSorted = true;
                    }
                }

                if (control is IBackstageMenu)
                {
                    // Menus are not searched as containers here, only their menu groups.
                    foreach (IBackstageMenuGroup menuGroup in ((IBackstageMenu)control).MenuGroups)
                    {
                        if (SortControls(((IBackstageContainer)menuGroup).Controls.Values.ToList(), (IUpdatableBackstageContainer)menuGroup))
                        {
                            itemsSorted = true;
                        }
                    }
                }

                ISupportInsertPositionProperty controlWithInsertPosition = control as ISupportInsertPositionProperty;
                if (controlWithInsertPosition != null)
                {
                    InsertPosition insertPosition = controlWithInsertPosition.InsertPosition;
                    if (insertPosition != null)
                    {
                        if (insertPosition.Id != control.Id) //Avoid inserting itself
                        {
                            // The target is looked up only among siblings in the same list, after
                            // any prefix before ':' is stripped; a control positioned against an
                            // element elsewhere does not move.
                            IBackstageControl ctrlContainer = controls.FirstOrDefault(controlInContainer => controlInContainer.Id.Equals(RemoveNameSpace(insertPosition.Id)));
                            if (ctrlContainer != null)
                            {
                                if (ctrlContainer is ISupportInsertPositionProperty)
                                {
                                    ISupportInsertPositionProperty c = (ISupportInsertPositionProperty)ctrlContainer;
                                    if (c.InsertPosition != null)
                                    {
                                        if (c.InsertPosition.Id == control.Id && c.InsertPosition.Position == insertPosition.Position)
                                        {
                                            // A pair pointing at each other with the same position
                                            // is left alone, so the two never swap back and forth.
                                            continue;
                                        }
                                    }
                                }
                                int currentControlIndex = controls.IndexOf(control);
                                int targetControlIndex = controls.IndexOf(ctrlContainer);
                                if (insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfter || insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfterQ)
                                {
                                    // No move is made if the control already follows its target.
                                    // Example: [A,B,C] with C after A gives current 2, target 0; 2
                                    // ≠ 1, so C is removed ([A,B]), A is still at 0, and C goes in
                                    // at 1, giving [A,C,B]. The next pass finds 1 = 0+1 and
                                    // reports no change.
                                    if (currentControlIndex != targetControlIndex + 1)
                                    {
                                        controls.Remove(control);
                                        targetControlIndex = controls.IndexOf(ctrlContainer);
                                        controls.Insert(targetControlIndex + 1, control);
                                        itemsSorted = true;
                                    }
                                }
                                else if (insertPosition.Position == InsertPosition.InsertPositionEnum.InsertBefore || insertPosition.Position == InsertPosition.InsertPositionEnum.InsertBeforeQ)
                                {
                                    // Example: [A,B,C] with A before C gives current 0, target 2;
                                    // 0 ≠ 1, so A is removed ([B,C]), C is now at 1, and A goes in
                                    // at 1, giving [B,A,C].
                                    if (currentControlIndex != targetControlIndex - 1)
                                    {
                                        controls.Remove(control);
                                        targetControlIndex = controls.IndexOf(ctrlContainer);
                                        controls.Insert(targetControlIndex, control);
                                        itemsSorted = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (itemsSorted)
            {
                // The container is written back only when the order changed.
                controlContainer.UpdateControls(controls);
            }

            return itemsSorted;
        }

        #endregion

        /// <summary>
        /// Keeps the part after the first ':'; "x:Tab1" becomes "Tab1", "a:b:c" becomes "b", and an
        /// id without ':' is returned as it is.
        /// </summary>
        private string RemoveNameSpace(string id)
        {
            if (id.Contains(":"))
            {
                return id.Split(':')[1];
            }
            return id;
        }

        #endregion

    }
}
