/*
 * Models a customisation of an Office add-in's custom UI as four top-level element trees: ribbon
 * tabs, plugin context menus, backstage tabs and side panels. These trees are written back out as
 * one customUI XML document. InitializeArtefacts fills each empty list from static initial data,
 * resolving ids, labels, visibility and configurability per element and recursing into container
 * elements through FindChildrenControls. A per-artefact count of control identifiers backs the
 * uniqueness check; it is filled lazily from the trees when a check finds it empty, and otherwise
 * changes only through RegisterIdentifier and UnregisterIdentifier. Image helpers walk all four
 * trees depth-first to read, test or strip image data, and GetCustomUiXml lets each element render
 * its own XML.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Localisation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    public class CofCustomUi
    {
        /// <summary>
        /// Default customisation source shared by all instances. InitializeArtefacts reads it only
        /// for a list that is null or empty and only when the current Office application supports
        /// that artefact.
        /// </summary>
        public static string InitialRibbonXml;
        public static string InitialContextMenuXml;
        public static string InitialBackstageXml;
        /// <summary>
        /// Maps side panel id to label; SetSidePanels turns each entry into one child panel.
        /// </summary>
        public static Dictionary<string, string> InitialSidePanels;

        /// <summary>
        /// For each artefact, how many times each control identifier is registered; a count above 1
        /// means the id occurs more than once in that artefact. Example: registering "a" twice
        /// under the ribbon artefact stores 2, and one UnregisterIdentifier leaves 1.
        /// </summary>
        private readonly Dictionary<CofArtefact, Dictionary<string, int>> _controlIdentifiersByArtefact = new();

        /// <summary>
        /// Increments the count for identifier under artefact, creating the inner dictionary on
        /// first use. A missing identifier starts from 0, so the first call stores 1. Nothing is
        /// rejected here; a duplicate simply raises the count.
        /// </summary>
        public void RegisterIdentifier(string identifier, CofArtefact artefact)
        {
            int count = 0; ;
            if (_controlIdentifiersByArtefact.TryGetValue(artefact, out Dictionary<string, int> controlIdentifiers) && controlIdentifiers != null)
            {
                if (controlIdentifiers.TryGetValue(identifier, out count))
                {
                    count = controlIdentifiers[identifier];
                }
                else
                {
                    count = 0;
                }
            }
            else
            {
                controlIdentifiers = new Dictionary<string, int>();
                _controlIdentifiersByArtefact[artefact] = controlIdentifiers;
            }

            controlIdentifiers[identifier] = count + 1;
        }

        /// <summary>
        /// Reverses one RegisterIdentifier: a count of 1 removes the key, and a higher count drops
        /// by one. An unknown artefact or identifier returns without raising the event. The
        /// artefact's inner dictionary is kept even when it becomes empty.
        /// </summary>
        public void UnregisterIdentifier(string identifier, CofArtefact artefact)
        {
            if (!_controlIdentifiersByArtefact.TryGetValue(artefact, out Dictionary<string, int> controlIdentifiers))
                return;
            if (controlIdentifiers == null || !controlIdentifiers.TryGetValue(identifier, out int count))
                return;

            if (count == 1)
            {
                controlIdentifiers.Remove(identifier);
            }
            else
            {
                controlIdentifiers[identifier] = count - 1;
            }

            // Reached only when the identifier was found and its count changed.
            if (null != IdentifierUnregistered)
            {
                IdentifierUnregistered.Invoke(identifier, null);
            }
        }

        /// <summary>
        /// Returns true when identifier is not registered for artefact. A registered identifier
        /// counts as unique only in PropertyMode.Validation with a count of exactly 1, where that
        /// single registration is the element being checked. Any other mode treats an existing
        /// registration as a clash. Example: count 1 gives true in Validation and false otherwise;
        /// count 2 gives false in every mode.
        /// </summary>
        public bool IsIdentifierUnique(string identifier, CofArtefact artefact,
            ApplicationBuilder.Model.Enum.PropertyMode mode)
        {
            // Fill control identifier dictionary if not initialized
            FillIdentifiersIfNeeded();

            if(!_controlIdentifiersByArtefact.TryGetValue(artefact, out Dictionary<string, int> controlsIdentifiers) || controlsIdentifiers == null)
            {
                return true;
            }
            if(!controlsIdentifiers.TryGetValue(identifier, out int count)) 
            {
                return true;
            }

            return mode == ApplicationBuilder.Model.Enum.PropertyMode.Validation && count == 1;
        }

        /// <summary>
        /// Scans the trees only while the outer dictionary has no entries at all. Any earlier
        /// RegisterIdentifier call gives it an entry, as does an artefact whose inner dictionary
        /// was emptied by unregistering. After that the scan is skipped and counts come only from
        /// explicit register calls.
        /// </summary>
        private void FillIdentifiersIfNeeded()
        {
            if (_controlIdentifiersByArtefact.Count == 0)
            {
                CofArtefactManager.ForEachArtefact(artefact =>
                {
                    RegisterIdentifiers(GetArtefactControls(artefact), artefact);
                });
            }
        }

        /// <summary>
        /// Registers every descendant before the element itself, depth-first. Plugin context menu
        /// wrappers are not counted, though their child controls are. A null collection, such as an
        /// unset side panel list, registers nothing.
        /// </summary>
        private void RegisterIdentifiers(ReadOnlyCollection<ICofElement> elements, CofArtefact artefact)
        {
            if (elements == null) 
                return;

            foreach (var element in elements)
            {
                RegisterIdentifiers(element.Controls, artefact);
                if (element is CofPluginContextMenu) 
                    continue;
                RegisterIdentifier(element.Id, artefact);
            }
        }

        /// <summary>
        /// Subscribers receive the unregistered identifier string as the sender and null as the
        /// event args.
        /// </summary>
        public event EventHandler IdentifierUnregistered;
        /// <summary>
        /// GetRibbonXml, GetBackstageXml and GetContextMenuXml iterate the tab, backstage and
        /// context menu lists without a null check. These lists must therefore be set, for example
        /// by InitializeArtefacts, before XML is produced.
        /// </summary>
        public List<Tab> CofTabs { get; set; }
        public List<CofPluginContextMenu> CofContextMenus { get; set; }
        public List<CofBackstageTab> CofBackstageTabs { get; set; }
        public List<CofSidePanel> CofSidePanels { get; set; }

        /// <summary>
        /// Returns a read-only copy of the artefact's top-level list, so later changes to the list
        /// are not reflected. Side panels give null when their list is null, which
        /// RegisterIdentifiers accepts. An artefact not handled here throws
        /// NotImplementedException.
        /// </summary>
        public ReadOnlyCollection<ICofElement> GetArtefactControls(CofArtefact artefact)
        {
            if (artefact.Equals(CofArtefact.RibbonArtefact))
            {
                return CofTabs.Cast<ICofElement>().ToList().AsReadOnly();
            }
            if (artefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                return CofContextMenus.Cast<ICofElement>().ToList().AsReadOnly();
            }
            if (artefact.Equals(CofArtefact.BackstageArtefact))
            {
                return CofBackstageTabs.Cast<ICofElement>().ToList().AsReadOnly();
            }
            if (artefact.Equals(CofArtefact.SidePanelArtefact))
            {
                return CofSidePanels?.Cast<ICofElement>().ToList().AsReadOnly();
            }

            throw new NotImplementedException(string.Format("Artefact Customization {0} is not yet implemented", artefact.Id));
        }

        /// <summary>
        /// A list that already has controls is kept as it is. A list whose artefact is not
        /// supported by the current Office application is also left alone and may stay null. Only
        /// SetSidePanels tolerates null input; the other setters parse their XML.
        /// </summary>
        public void InitializeArtefacts()
        {
            // If the lists do not contain any controls yet, fill them with the default controls from a profile
            if (CofTabs == null || CofTabs.Count == 0)
            {
                if (CofArtefact.RibbonArtefact.SupportedOfficeApplication.Contains(FrameworkGlobals.CofOfficeApplication.OfficeApplication))
                {
                    SetTabs(InitialRibbonXml);
                }
            }
            if (CofContextMenus == null || CofContextMenus.Count == 0)
            {
                if (CofArtefact.ContextMenuArtefact.SupportedOfficeApplication.Contains(FrameworkGlobals.CofOfficeApplication.OfficeApplication))
                {
                    SetContextMenus(InitialContextMenuXml);
                }
            }
            if (CofBackstageTabs == null || CofBackstageTabs.Count == 0)
            {
                if (CofArtefact.BackstageArtefact.SupportedOfficeApplication.Contains(FrameworkGlobals.CofOfficeApplication.OfficeApplication))
                {
                    SetBackstageTabs(InitialBackstageXml);
                }
            }
            if (CofSidePanels == null || CofSidePanels.Count == 0)
            {
                if (CofArtefact.SidePanelArtefact.SupportedOfficeApplication.Contains(FrameworkGlobals.CofOfficeApplication.OfficeApplication))
                {
                    SetSidePanels(InitialSidePanels);
                }
            }
        }

        /// <summary>
        /// Collects image name to image pairs from every element in the four trees, parents before
        /// children, in the order tabs, context menus, backstage tabs, side panels. When two
        /// elements report the same key, the one visited later overwrites the earlier entry.
        /// </summary>
        public IDictionary<string, System.Drawing.Image> GetAllImageInfo()
        {
            Dictionary<string, System.Drawing.Image> infoDic = new();
            var topLevelControls = GetTopLevelArtefacts();
            topLevelControls.ForEach(a => GetImageInfoRecursive(a, ref infoDic));
            return infoDic;
        }

        public void RemoveAllImageData()
        {
            // Go recursively through all the elements and remove their image data
            var topLevelControls = GetTopLevelArtefacts();
            topLevelControls.ForEach(RemoveImageDataRecursive);
        }

        /// <summary>
        /// Returns true as soon as any element, or any of its descendants, has an ImageData
        /// property that is not empty. With no argument it checks all four trees. An empty list
        /// yields false, and null entries count as having no image data.
        /// </summary>
        public bool HasImageData(List<CofElementBase> cofControls = null)
        {
            if (cofControls == null)
            {
                cofControls = GetTopLevelArtefacts();
            }
            return cofControls.Any(c =>
            {
                // The indexer yields the element's ImageData property or null; a property that
                // exists but IsEmpty does not count.
                var imageInfo = c?[PropertyType.ImageData];
                bool imageData = imageInfo != null && !imageInfo.IsEmpty;
                if (imageData)
                {
                    return true;
                }
                bool childImageData = false;
                if (c?.HasChildren == true)
                {
                    var children = c.GetChildren();
                    // Any stops at the first hit, so the recursion ends early once image data is
                    // found; a null child collection is treated as an empty list.
                    childImageData = HasImageData(children?.ToList() ?? new());
                }
                return childImageData;
            });
        }

        /// <summary>
        /// Combines the four top-level lists in a fixed order: tabs, context menus, backstage tabs,
        /// side panels. Only the side panel list may be null here; it is then skipped.
        /// </summary>
        private List<CofElementBase> GetTopLevelArtefacts()
        {
            // A new list is built on every call, so adding to or removing from it leaves the
            // property lists unchanged, although the elements themselves are shared.
            List<CofElementBase> topLevelControls = new(CofTabs);
            topLevelControls.AddRange(CofContextMenus);
            topLevelControls.AddRange(CofBackstageTabs);
            if (CofSidePanels != null)
                topLevelControls.AddRange(CofSidePanels);

            return topLevelControls;
        }

        /// <summary>
        /// Removes ImageDataProperty from the element and then from all of its descendants; a null
        /// element is ignored at any depth.
        /// </summary>
        private static void RemoveImageDataRecursive(CofElementBase cofElement)
        {
            cofElement?.RemoveProperty<ImageDataProperty>();

            if (cofElement?.HasChildren != true)
            {
                return;
            }

            var children = cofElement.GetChildren();
            foreach (var child in children)
            {
                RemoveImageDataRecursive(child);
            }
        }

        /// <summary>
        /// Unlike RemoveImageDataRecursive, this does not guard against a null element. The
        /// dictionary is passed by ref but is only written into, never replaced.
        /// </summary>
        private static void GetImageInfoRecursive(CofElementBase cofElement, ref Dictionary<string, System.Drawing.Image> infoDictionary)
        {
            if (cofElement.TryGetImageInfo(out KeyValuePair<string, System.Drawing.Image> imageFile))
            {
                infoDictionary[imageFile.Key] = imageFile.Value;
            }
            if (!cofElement.HasChildren)
            {
                return;
            }

            var children = cofElement.GetChildren();
            foreach (var child in children)
            {
                GetImageInfoRecursive(child, ref infoDictionary);
            }
        }

        /// <summary>
        /// Builds one root side panel with a fixed id and label, and adds every dictionary entry
        /// under it as a child, with the key as id and the value as label. Example: two entries
        /// give one root with two children. The whole list is replaced. A null dictionary leaves
        /// CofSidePanels untouched, and an empty one yields a root without children.
        /// </summary>
        private void SetSidePanels(Dictionary<string, string> sidePanels)
        {
            if (sidePanels == null) { return; }

            const ControlType analysisControlType = ApplicationBuilder.Model.Enum.ControlType.SidePanel;

            // We know that in this version we only care for Analysis side panels and assume that only one Analysis tab
            // (dramevel.ip.bi.pioneer) exists.
            CofSidePanel analysisSidePanel = new()
            {
                Id = "dramevel.ip.bi.pioneer",
                Label = "Analysis",
                Type = analysisControlType,
                IsConfigurableControl = true,
                IsVisible = true
            };

            foreach (var nav in sidePanels)
            {
                CofSidePanel navigation = new()
                {
                    Id = nav.Key,
                    Label = nav.Value,
                    Type = analysisControlType,
                    IsConfigurableControl = true,
                    IsVisible = true
                };
                analysisSidePanel.AddChild(navigation);
            }
            // There is currently no hierarchy in the Side Panels, we have only one Analysis outer tab
            CofSidePanels = new List<CofSidePanel>
            {
                analysisSidePanel
            };
        }

        /// <summary>
        /// Rebuilds CofTabs from ribbon XML. The first child of the root named tabs
        /// (case-insensitive) supplies the tabs, each child of a tab is read as a group, and
        /// FindChildrenControls reads everything below the groups. CofTabs is reset to an empty
        /// list before parsing, so null or malformed text throws with the list already empty. XML
        /// without a tabs element also leaves it empty.
        /// </summary>
        private void SetTabs(string xml)
        {
            CofTabs = new List<Tab>();

            var ribbonTabs = XElement.Parse(xml).Elements()
                .FirstOrDefault(x => x.Name.LocalName.Equals("tabs", StringComparison.OrdinalIgnoreCase))?.Elements();
            if (ribbonTabs == null)
            {
                return;
            }

            foreach (var ribbonTab in ribbonTabs)
            {
                // Localized Ribbon XML has id instead of idQ in custom UI tags
                var tabId = XElementHelper.GetXmlElementIdQOrId(ribbonTab);
                // An id listed in NotVisibleDefaultControls starts hidden, and one listed in
                // NotConfigurableControls cannot be configured; the same rule is used for groups
                // and child controls.
                Tab tab;
                // Only this exact, case-sensitive tab id gets the custom tab and group types with
                // IsDesignTab set, and all of its groups follow that choice.
                bool isDesignTab = tabId.Equals("dramevel.ip.bi.analysis.design.menu");
                if (isDesignTab)
                {
                    tab = new CustomTab
                    {
                        Id = tabId,
                        Label = GetControlLabel(ribbonTab, GetRibbonLabel),
                        IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(tabId),
                        IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(tabId),
                        Type = CofElementBase.GetType(ribbonTab.Name.LocalName, CofArtefact.RibbonArtefact),
                        IsDesignTab = true
                    };
                }
                else
                {
                    tab = new CofTab
                    {
                        Id = tabId,
                        Label = GetControlLabel(ribbonTab, GetRibbonLabel),
                        IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(tabId),
                        IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(tabId),
                        Type = CofElementBase.GetType(ribbonTab.Name.LocalName, CofArtefact.RibbonArtefact)
                    };
                }

                // Every direct child of a tab is treated as a group, whatever its element name;
                // its Type is still derived from that name.
                foreach (var ribbonGroup in ribbonTab.Elements())
                {
                    // Localized Ribbon XML has id instead of idQ in custom UI tags
                    var groupId = XElementHelper.GetXmlElementIdQOrId(ribbonGroup);
                    Group group;
                    if (isDesignTab)
                    {
                        group = new CustomGroup
                        {
                            Id = groupId,
                            Label = GetControlLabel(ribbonGroup, GetRibbonLabel),
                            IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(groupId),
                            Type = CofElementBase.GetType(ribbonGroup.Name.LocalName, CofArtefact.RibbonArtefact),
                            IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(groupId),
                            IsDesignTab = true
                        };
                    }
                    else
                    {
                        group = new CofGroup
                        {
                            Id = groupId,
                            Label = GetControlLabel(ribbonGroup, GetRibbonLabel),
                            IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(groupId),
                            Type = CofElementBase.GetType(ribbonGroup.Name.LocalName, CofArtefact.RibbonArtefact),
                            IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(groupId),
                        };
                    }

                    // Children are read before the group is attached, so the tab receives a fully
                    // built group.
                    FindChildrenControls(group, ribbonGroup, GetRibbonLabel, CofArtefact.RibbonArtefact);
                    tab.AddChild(group);
                }

                CofTabs.Add(tab);
            }
        }

        /// <summary>
        /// Attaches master/slave grouping information only when the profile lists the id as a
        /// master or as having a master; otherwise GroupedControlInfo is left as it was. Both flags
        /// can be true at once. It is applied only to controls created by FindChildrenControls, not
        /// to tabs, groups, backstage columns or top-level context menu entries.
        /// </summary>
        private void FillGroupedControlInfos(ICofElement element)
        {
            var isMasterControl = ProfileManager.IsMasterControl(element.Id);
            var isSlaveControl = ProfileManager.TryGetMasterControl(element.Id, out string masterControl);
            var isGroupedControl = isMasterControl || isSlaveControl;
            if (isGroupedControl)
            {
                GroupedControlInfo groupedControlInfo = new();
                groupedControlInfo.IsMasterGroupedControl = isMasterControl;
                groupedControlInfo.IsSlaveGroupedControl = isSlaveControl;
                groupedControlInfo.MasterRelatedControl = masterControl;
                element.GroupedControlInfo = groupedControlInfo;
            }
        }

        /// <summary>
        /// Recursively turns the child elements of control into CofControl children of
        /// parentControl, depth-first. Ids fall back from idQ to id to idMso. A null or childless
        /// element adds nothing, which also ends the recursion. Each child is fully filled before
        /// it is added to its parent.
        /// </summary>
        private void FindChildrenControls(ICofElement parentControl, XElement control,
            Func<string, string> getLabel, CofArtefact cofArtefact)
        {
            if(control == null)
            {
                return;
            }

            if(!control.HasElements)
            {
                return;
            }

            foreach (var childControl in control.Elements())
            {
                var controlId = XElementHelper.GetXmlElementIdQOrIdOrIdMso(childControl);
                var type = CofElementBase.GetType(childControl.Name.LocalName, cofArtefact);
                // Menu separators are never configurable, whatever the profile says.
                Control child = new CofControl
                {
                    Id = controlId,
                    Label = GetControlLabel(childControl, getLabel),
                    IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(controlId),
                    IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(controlId) && type != ControlType.MenuSeparator,
                    Type = type,
                };

                FillGroupedControlInfos(child);

                // Descends through wrapper elements. Example: splitButton > (button, menu > (a,
                // b)) yields one control with children a and b; the inner button only supplies the
                // label through GetControlLabel.
                var containerXmlElement = GetContainerXmlElement(childControl, cofArtefact);
                // A backstage group button whose container element maps to a menu type is retyped
                // as BackstageGroupMenu before its children are read.
                if (child.Type == ApplicationBuilder.Model.Enum.ControlType.BackstageGroupButton &&
                    CofElementBase.GetType(containerXmlElement.Name.LocalName, cofArtefact) == ApplicationBuilder.Model.Enum.ControlType.Menu)
                {
                    child.Type = ControlType.BackstageGroupMenu;
                }

                FindChildrenControls(child, containerXmlElement, getLabel, cofArtefact);
                parentControl.AddChild(child);
            }
        }

        /// <summary>
        /// Creates one context menu wrapper per plugin and publishes them in CofContextMenus. Each
        /// top-level context menu control from the XML is then added to the wrapper of the plugin
        /// that owns it. The list and the dictionary hold the same wrapper objects, so children
        /// added later appear in CofContextMenus too. Empty XML leaves only the empty wrappers.
        /// </summary>
        private void SetContextMenus(string xml)
        {
            Dictionary<string, CofPluginContextMenu> contextMenusByPlugin = new();
            CreateContextMenuPlugins(contextMenusByPlugin);
            CofContextMenus = contextMenusByPlugin.Values.ToList();

            if (string.IsNullOrEmpty(xml))
            {
                // There are no default controls (such as safe space)
                return;
            }

            // Only the first child of the root named contextMenu (case-insensitive) is read; each
            // of its children becomes one top-level control.
            var contextMenus = XElement.Parse(xml).Elements()
                .FirstOrDefault(x => x.Name.LocalName.Equals("contextMenu", StringComparison.OrdinalIgnoreCase))
                ?.Elements();
            if (contextMenus == null)
            {
                return;
            }

            foreach (var contextMenu in contextMenus)
            {
                // Localized Context Menu XML has id instead of idQ in custom UI tags
                var contextMenuId = XElementHelper.GetXmlElementIdQOrId(contextMenu);
                var plugin = GetContextMenuPlugin(contextMenuId, contextMenusByPlugin);
                // A control that the context menu factory does not know, or whose owning plugin
                // has no wrapper, is dropped.
                if (plugin == null)
                {
                    continue;
                }

                ControlType type = CofElementBase.GetType(contextMenu.Name.LocalName, CofArtefact.ContextMenuArtefact);
                // Unlike ribbon controls, top-level context menu controls ignore
                // NotConfigurableControls; only menu separators are made non-configurable.
                Control control = new CofControl
                {
                    Id = contextMenuId,
                    Label = GetControlLabel(contextMenu, GetContextMenuLabel),
                    IsVisible = !ProfileManager.NotVisibleDefaultControls.Contains(contextMenuId),
                    IsConfigurableControl = type != ControlType.MenuSeparator,
                    Type = type
                };

                var containerXmlElement = GetContainerXmlElement(contextMenu, CofArtefact.ContextMenuArtefact);
                FindChildrenControls(control, containerXmlElement, GetContextMenuLabel, CofArtefact.ContextMenuArtefact);
                plugin.AddChild(control);
            }
        }

        /// <summary>
        /// Looks the id up in the live context menu factory and uses the control's Owner as the
        /// plugin key. Returns null when either lookup fails.
        /// </summary>
        private CofPluginContextMenu GetContextMenuPlugin(string contextMenuId,
            Dictionary<string, CofPluginContextMenu> contextMenusByPlugin)
        {
            CofPluginContextMenu plugin = null;
            if (!FrameworkGlobals.CofOfficeApplication.ContextMenuFactory.Controls
                .TryGetValue(contextMenuId, out var control))
            {
                return null;
            }

            string pluginName = control.Owner;

            if (!contextMenusByPlugin.TryGetValue(pluginName, out plugin))
            {
                return null;
            }

            return plugin;
        }

        /// <summary>
        /// Wrapper ids are the plugin keys, which GetContextMenuPlugin matches against each
        /// control's Owner.
        /// </summary>
        private static void CreateContextMenuPlugins(Dictionary<string, CofPluginContextMenu> contextMenusByPlugin)
        {
            foreach (var plugin in FrameworkGlobals.CofOfficeApplication.Plugins)
            {
                var pluginDetails = plugin.Value.GetImplementation<DrameVel.Cof.Interfaces.Plugin.IPluginDetails>();
                if (pluginDetails == null)
                {
                    return;
                }

                // Label is not configured in manifests (yet), so we use the short text
                var pluginLabel = pluginDetails.PluginShortText;
                // An empty short text falls back to the full plugin text.
                if (string.IsNullOrEmpty(pluginLabel))
                    pluginLabel = pluginDetails.PluginText;

                CofPluginContextMenu contextMenu = new()
                {
                    Id = plugin.Key,
                    Label = pluginLabel,
                    Type = ControlType.Menu,
                    IsVisible = true
                };
                contextMenusByPlugin[plugin.Key] = contextMenu;
            }
        }

        /// <summary>
        /// Rebuilds CofBackstageTabs from backstage XML: each child of the root is a tab, each
        /// child of a tab is a column, and FindChildrenControls reads the column contents. It also
        /// records in ProfileManager which element ids sit under which primary item of each cof
        /// control. That mapping is cleared first, so it reflects only this XML.
        /// </summary>
        private void SetBackstageTabs(string xml)
        {
            ProfileManager.ClearBackstageGroupMappingForEmbeddedProfile();

            CofBackstageTabs = new List<CofBackstageTab>();

            var xElObjbackstageTabs = XElement.Parse(xml).Elements();
            foreach (var xElObjbackstageTab in xElObjbackstageTabs)
            {
                var tabId = XElementHelper.GetXmlElementIdQOrId(xElObjbackstageTab);
                // Backstage tabs are always visible; NotVisibleDefaultControls is not consulted
                // here.
                var backstageTab = new CofBackstageTab()
                {
                    Id = tabId,
                    Label = GetControlLabel(xElObjbackstageTab, GetBackstageLabel),
                    IsVisible = true,
                    IsConfigurableControl = !ProfileManager.NotConfigurableControls.Contains(tabId),
                    Type = CofElementBase.GetType(xElObjbackstageTab.Name.LocalName, CofArtefact.BackstageArtefact),
                };

                foreach (var backstageColumn in xElObjbackstageTab.Elements())
                {
                    // Left BackstageColumn (firstColumn) and Right Column (secondColumn) does not have Id XML tag, so we need to generate the Id for it here
                    var column = new BackstageColumn()
                    {
                        Type = CofElementBase.GetType(backstageColumn.Name.LocalName, CofArtefact.BackstageArtefact),
                        IsVisible = true,
                    };
                    // The generated id joins the tab id with a constant suffix, so column ids
                    // differ per tab. A column element named anything other than firstColumn or
                    // secondColumn gets no id and no label.
                    if (backstageColumn.Name.LocalName == "firstColumn")
                    {
                        column.Id = $"backstageFirstColumnId-{backstageTab.Id}-885DF9B2-1738-4B3C-B22E-A1A57360F6F5";
                        column.Label = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LeftColumn", "Left Column");
                    }

                    if (backstageColumn.Name.LocalName == "secondColumn")
                    {
                        column.Id = $"backstageSecondColumnId-{backstageTab.Id}-885DF9B2-1738-4B3C-B22E-A1A57360F6F5";
                        column.Label = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.RightColumn", "Right Column");
                    }

                    // Assumption: cofBackstage tag comes now, then idQ.
                    foreach (var backstageCOFControl in backstageColumn.Elements())
                    {
                        // Walks three levels below the column. The cof control's idQ or id is the
                        // mapping key, its children's element names are recorded as the primary
                        // item name, and their children's ids are recorded as members.
                        var cofIdQId = XElementHelper.GetXmlElementIdQOrId(backstageCOFControl);
                        foreach (var backstagePrimaryItem in backstageCOFControl.Elements())
                        {
                            foreach (var backstageElement in backstagePrimaryItem.Elements())
                            {
                                var backstageElementId = XElementHelper.GetXmlElementIdQOrId(backstageElement);
                                ProfileManager.AddBackstageGroupMappingForEmbeddedProfile(cofIdQId, backstagePrimaryItem.Name.LocalName,
                                    backstageElementId);
                            }
                        }
                    }
                    FindChildrenControls(column, backstageColumn, GetBackstageLabel, CofArtefact.BackstageArtefact);
                    backstageTab.AddChild(column);
                }
                CofBackstageTabs.Add(backstageTab);
            }
        }
            /// <summary>
            /// Returns the element whose children hold another element's sub-controls: the menu
            /// inside a splitButton, the first child of primaryItem inside a backstage group, and
            /// otherwise the element itself. It returns null for a splitButton without a menu
            /// child, an empty backstage group or an empty primaryItem. A backstage group without a
            /// primaryItem is returned unchanged, and the group rule applies only to the backstage
            /// artefact.
            /// </summary>
            private XElement GetContainerXmlElement(XElement xmlElement, CofArtefact cofArtefact)
        {
            if (xmlElement.Name.LocalName == "splitButton")
            {
                if (!xmlElement.HasElements)
                {
                    return null;
                }

                return xmlElement.Elements().FirstOrDefault(e => e.Name.LocalName == "menu");
            }

            if (cofArtefact.Equals(CofArtefact.BackstageArtefact) && xmlElement.Name.LocalName == "group")
            {
                if (!xmlElement.HasElements)
                {
                    return null;
                }
                var primaryItems = xmlElement.Elements().FirstOrDefault(e => e.Name.LocalName == "primaryItem");
                if (primaryItems != null)
                {
                    if (!primaryItems.HasElements)
                    {
                        return null;
                    }
                    return primaryItems.Elements().First();
                }
            }
            return xmlElement;
        }

        /// <summary>
        /// Separators, menu separators and menu groups get fixed localized texts; any other element
        /// has its id resolved through getLabel. If no id is found, or getLabel returns nothing,
        /// the element name is used. Example: a splitButton with no button or toggleButton child
        /// gets a null default id and falls back to its own idQ, id or idMso. If that id yields an
        /// empty label, the control is labelled splitButton.
        /// </summary>
        private string GetControlLabel(XElement xmlElement, Func<string, string> getLabel)
        {
            // Separators do not have a label
            if (xmlElement.Name.LocalName == "separator")
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Separator", "Separator");
            }
            // Menu Separator do not have a label
            if (xmlElement.Name.LocalName == "menuSeparator")
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuSeparator", "Menu Separator");
            }
            // Ribbon Context Menu does not have a label
            if (xmlElement.Name.LocalName == "menuGroup")
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuGroup", "Menu Group");
            }

            string controlId;
            if (xmlElement.Name.LocalName == "splitButton")
            {
                controlId = GetSplitDefaultButtonIdQ(xmlElement);
            }
            else
            {
                // Localized Ribbon XML has id instead of idQ in custom UI tags
                controlId = XElementHelper.GetXmlElementIdQOrId(xmlElement);
            }

            if (string.IsNullOrEmpty(controlId))
            {
                controlId = XElementHelper.GetXmlElementIdQOrIdOrIdMso(xmlElement);
                if (string.IsNullOrEmpty(controlId))
                {
                    return xmlElement.Name.LocalName;
                }
            }

            // Provide the default button id; the default button id is always available, even for SplitButtons
            string label = getLabel(controlId);
            if (string.IsNullOrEmpty(label))
            {
                label = xmlElement.Name.LocalName;
            }

            return label;
        }

        /// <summary>
        /// Returns the idQ or id of the first button or toggleButton directly inside a splitButton.
        /// Any other element, or a splitButton without such a child, gives null.
        /// </summary>
        private string GetSplitDefaultButtonIdQ(XElement xmlElement)
        {
            if (xmlElement.Name.LocalName == "splitButton")
            {
                if (!xmlElement.HasElements)
                {
                    return null;
                }

                var defaultButton = xmlElement.Elements().FirstOrDefault(e =>
                    e.Name.LocalName == "button" || e.Name.LocalName == "toggleButton");
                if (defaultButton == null)
                {
                    return null;
                }

                // Localized Ribbon XML has id instead of idQ in custom UI tags
                return XElementHelper.GetXmlElementIdQOrId(defaultButton);
            }
            return null;
        }

        /// <summary>
        /// Each of the three label getters queries the handler of its own factory. When the factory
        /// is not the expected concrete type or has no handler, the label stays empty, and
        /// GetControlLabel then uses the element name.
        /// </summary>
        private string GetContextMenuLabel(string controlId)
        {
            string label = string.Empty;
            if ((FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as ContextMenuFactory)?.CofRibbon is { } cofRibbon)
            {
                label = cofRibbon.ContextMenuGetLabelFromId(controlId);
            }
            return CofLabelPostProcess(label);
        }

        private string GetRibbonLabel(string controlId)
        {
            string label = string.Empty;
            if ((FrameworkGlobals.CofOfficeApplication.RibbonFactory as DrameVel.Cof.Core.CustomUI.Ribbon.RibbonFactory)?.CofRibbon is { } cofRibbon)
            {
                label = cofRibbon.GetLabelFromId(controlId);
            }
            return CofLabelPostProcess(label);
        }

        /// <summary>
        /// Backstage labels are looked up by wrapping the id in a NativeRibbonControl rather than
        /// by passing the string.
        /// </summary>
        private string GetBackstageLabel(string controlId)
        {
            string label = string.Empty;
            if ((FrameworkGlobals.CofOfficeApplication.BackstageFactory as BackstageFactory)?.CofRibbon is { } cofRibbon)
            {
                label = cofRibbon.BackstageGetLabel(new NativeRibbonControl(controlId));
            }
            return CofLabelPostProcess(label);
        }

        /// <summary>
        /// Every &amp;&amp; becomes a single &amp;, so Save &amp;&amp; Close becomes Save &amp;
        /// Close. The literal text System.Reflection.Missing is then replaced by a localized
        /// placeholder. Null or empty input is returned unchanged.
        /// </summary>
        private string CofLabelPostProcess(string cofLabel)
        {
            if (!string.IsNullOrEmpty(cofLabel) && cofLabel.Contains("&&"))
            {
                // the first ampersand is needed so that a character is underlined; however, we don't currently
                // support this, so we remove this extra ampersand
                cofLabel = cofLabel.Replace("&&", "&");
            }

            if (!string.IsNullOrEmpty(cofLabel) && cofLabel.Contains("System.Reflection.Missing"))
            {
                return cofLabel.Replace(
                    "System.Reflection.Missing",
                    LocalisationGlobals.CofTexts.GetLocalizedText(
                        "lbl.CustomElmtParamSubst",
                        "(unknown name)"));
            }

            return cofLabel;
        }

        /// <summary>
        /// Wraps all artefact XML in a customUI root in the 2009/07 namespace, plus a second
        /// namespace whose value depends on the Office application. PowerPoint and Word each have
        /// their own value, and every other application gets the third. The onLoad attribute is
        /// always WorkbookProfile_OnLoad.
        /// </summary>
        public string GetCustomUiXml()
        {
            StringBuilder customUi = new();
            customUi.Append("<customUI xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\" ");
            customUi.Append("xmlns:sapcui=\"SapCustomizeUserInterface\" ");
            customUi.Append("xmlns:x=\"");
            if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
            {
                customUi.Append("SapPptAddIn");
            }
            else if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.Word)
            {
                customUi.Append("SapWordAddIn");
            }
            else
            {
                customUi.Append("SapExcelAddIn");
            }
            customUi.Append("\" ");
            customUi.Append(string.Format("onLoad=\"{0}OnLoad\">", "WorkbookProfile_"));

            customUi.Append(GetArtefactsXml());

            customUi.Append("</customUI>");

            return customUi.ToString();
        }

        /// <summary>
        /// Fragments are appended in the order commands, ribbon, backstage, context menus, which is
        /// the element order the customUI schema requires. Side panels are not written into this
        /// XML.
        /// </summary>
        private string GetArtefactsXml()
        {
            StringBuilder artefactsXml = new();

            artefactsXml.Append(GetCommandXml());
            artefactsXml.Append(GetRibbonXml());
            artefactsXml.Append(GetBackstageXml());
            artefactsXml.Append(GetContextMenuXml());

            return artefactsXml.ToString();
        }

        /// <summary>
        /// No commands are produced, so the output never contains a commands element.
        /// </summary>
        private string GetCommandXml()
        {
            return string.Empty;
        }

        /// <summary>
        /// Always writes ribbon and tabs elements, even when there are no tabs; each tab writes its
        /// own subtree through GetXml.
        /// </summary>
        private string GetRibbonXml()
        {
            StringBuilder tabs = new StringBuilder();

            tabs.Append("<ribbon>");
            tabs.Append("<tabs>");
            foreach (Tab tab in CofTabs)
            {
                tabs.Append(tab.GetXml(CofArtefact.RibbonArtefact, ControlType.None));
            }
            tabs.Append("</tabs>");
            tabs.Append("</ribbon>");

            return tabs.ToString();
        }

        /// <summary>
        /// Always writes a backstage element, which is empty when there are no backstage tabs.
        /// </summary>
        private string GetBackstageXml()
        {
            StringBuilder backstageTabs = new StringBuilder();

            backstageTabs.Append("<backstage>");
            foreach (CofBackstageTab backstageTab in CofBackstageTabs)
            {
                backstageTabs.Append(backstageTab.GetXml(CofArtefact.BackstageArtefact, ControlType.None));
            }
            backstageTabs.Append("</backstage>");

            return backstageTabs.ToString();
        }

        /// <summary>
        /// Only the controls inside each plugin wrapper are written; the wrappers themselves
        /// produce no XML, so controls from all plugins end up in one menu. A wrapper with null
        /// Controls is skipped.
        /// </summary>
        private string GetContextMenuXml()
        {
            StringBuilder contextMenuControls = new StringBuilder();

            foreach (CofPluginContextMenu contextMenu in CofContextMenus)
            {
                if (contextMenu.Controls != null)
                {
                    foreach (ICofElement control in contextMenu.Controls)
                    {
                        contextMenuControls.Append(control.GetXml(CofArtefact.ContextMenuArtefact, ControlType.None));
                    }
                }
            }

            // Context Menu is empty, return empty xml fragment.
            if (contextMenuControls.Length == 0)
            {
                return string.Empty;
            }

            StringBuilder filterContextMenus = new StringBuilder();
            filterContextMenus.Append("<contextMenus>");
            // All collected controls go under the single built-in menu with idMso ContextMenuCell.
            filterContextMenus.Append("<contextMenu idMso=\"ContextMenuCell\">");
            filterContextMenus.Append(contextMenuControls);
            filterContextMenus.Append("</contextMenu>");
            filterContextMenus.Append("</contextMenus>");

            return filterContextMenus.ToString();
        }
    }
}
