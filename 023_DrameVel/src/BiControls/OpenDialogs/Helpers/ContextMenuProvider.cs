/*
 * Builds WinForms context menus from a static registry of menu definitions, keyed first by system
 * type and then by menu type. Callers register entries with Setup, optionally attach visibility
 * and enablement evaluators, and then compose menus with WithSystemType and WithSeparator. Update
 * re-runs the evaluators before a menu is shown and hides separators that would be redundant.
 * Clear empties the shared registry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;

namespace BiControls.OpenDialogs.Helpers
{
    internal static class ContextMenuProvider
    {
        private const string Separator = "-";

        private static ContextMenu _empty;

        /// <summary>
        /// A single shared empty menu is created lazily on first access and reused after that.
        /// RefreshOnly, by contrast, builds a new menu on every access.
        /// </summary>
        public static ContextMenu Empty => _empty ?? (_empty = new ContextMenu());

        public static ContextMenu RefreshOnly => GetRefreshOnlyMenu();

        private static readonly ConcurrentDictionary<SystemType, ConcurrentDictionary<MenuType, MenuInfo>> MenuDefinitions = new ConcurrentDictionary<SystemType, ConcurrentDictionary<MenuType, MenuInfo>>();

        public static MenuInfo Setup(this MenuInfo menuInfo, Func<bool> visibilityEvaluator, Func<bool> enablementEvaluator = null)
        {
            menuInfo.VisibilityEvaluator = visibilityEvaluator;
            // A null enablementEvaluator replaces any earlier one. Update treats a missing
            // evaluator as true.
            menuInfo.EnablementEvaluator = enablementEvaluator;
            return menuInfo;
        }

        public static MenuInfo Setup(this SystemType type, MenuType menuType, string translationKey, string fallbackText, EventHandler clickEventHandler)
        {
            // The Unknown system type may only take menu types below Create. Any other system type
            // less than Unknown may only take menu types above Refresh.
            if ((type < SystemType.Unknown && menuType <= MenuType.Refresh) || (type == SystemType.Unknown && menuType >= MenuType.Create))
            {
                throw new ArgumentException($"Invalid combination of {type} and {menuType}");
            }

            var dict = MenuDefinitions.GetOrAdd(type, t => new ConcurrentDictionary<MenuType, MenuInfo>());

            // The first registration of a system and menu type pair wins. Later calls return that
            // existing MenuInfo and ignore the new text and handler.
            if (dict.TryGetValue(menuType, out var existing))
            {
                return existing;
            }

            var menuInfo = new MenuInfo(translationKey, fallbackText, clickEventHandler);
            dict[menuType] = menuInfo;
            return menuInfo;
        }

        public static ContextMenu WithSystemType(this ContextMenu existing, SystemType type, params MenuType[] menuTypes)
        {
            if (!MenuDefinitions.TryGetValue(type, out var definitions))
            {
                throw new InvalidOperationException($"The definitions for system type {type} has not been added.");
            }

            // With no menuTypes given, every definition for the system type is added. Items follow
            // the dictionary's enumeration order, not the order of menuTypes.
            var menus = menuTypes != null && menuTypes.Any()
                ? definitions.Where(m => menuTypes.Contains(m.Key)).Select(m => m.Value)
                : definitions.Values;

            foreach (var menu in menus)
            {
                existing.MenuItems.Add(menu.GetMenuItem());
            }

            return existing;
        }

        public static ContextMenu WithSeparator(this ContextMenu existing, Func<bool> visibilityEvaluator = null)
        {
            var separator = existing.MenuItems.Add(Separator);

            if (visibilityEvaluator != null)
            {
                // A separator with an evaluator carries a MenuInfo tag, so Update evaluates it
                // like a normal item rather than resetting it.
                separator.Tag = new MenuInfo(visibilityEvaluator);
            }

            return existing;
        }

        public static void Update(this ContextMenu contextMenu)
        {
            var menuList = new List<MenuItem>();

            foreach (var menuItem in contextMenu.MenuItems.OfType<MenuItem>())
            {
                if (!(menuItem.Tag is MenuInfo menuInfo))
                {
                    // Untagged separators are made visible again each time, so that the second
                    // pass can decide afresh whether they show. Other untagged items keep their
                    // current visibility.
                    if (Separator.Equals(menuItem.Text) && !menuItem.Visible)
                    {
                        menuItem.Visible = true;
                    }

                    if (menuItem.Visible)
                    {
                        menuList.Add(menuItem);
                    }

                    continue;
                }

                menuItem.Visible = menuInfo.VisibilityEvaluator?.Invoke() ?? true;
                menuItem.Enabled = menuInfo.EnablementEvaluator?.Invoke() ?? true;

                if (menuItem.Visible)
                {
                    menuList.Add(menuItem);
                }
            }

            // Each visible separator stays shown only if it has visible neighbours on both sides
            // and neither neighbour is a visible separator. For A, -, -, B the first separator
            // hides, because the next one is still visible. The second then sees its hidden
            // predecessor and A's neighbour B, so it shows, leaving one separator. Leading and
            // trailing separators always hide.
            for (var i = 0; i < menuList.Count; i++)
            {
                var separator = menuList[i];
                if (!Separator.Equals(separator.Text))
                {
                    continue;
                }

                var before = i == 0 ? null : menuList[i - 1];
                var after = i == menuList.Count - 1 ? null : menuList[i + 1];

                separator.Visible = before != null &&
                !(Separator.Equals(before.Text) && before.Visible) &&
                after != null &&
                !(Separator.Equals(after.Text) && after.Visible);
            }
        }

        public static void Clear()
        {
            MenuDefinitions.Values.ToList().ForEach(l => l.Clear());
            MenuDefinitions.Clear();
        }

        internal static bool HasDefinitions()
        {
            return MenuDefinitions.Count > 0;
        }

        internal static IDictionary<SystemType, ReadOnlyDictionary<MenuType, MenuInfo>> GetMenuDefinitions()
        {
            // Returns a new outer dictionary, but each inner one is only wrapped read-only, so it
            // reflects later registrations for that system type.
            return MenuDefinitions.ToDictionary(kvp => kvp.Key, kvp => new ReadOnlyDictionary<MenuType, MenuInfo>(kvp.Value));
        }

        private static ContextMenu GetRefreshOnlyMenu()
        {
            var refreshMenu = new ContextMenu();

            // With no definitions at all, an empty menu is returned after logging.
            if (MenuDefinitions.Count < 1)
            {
                CoLogger.Write("Cannot get Refresh menu as definitions are not available.", CoLogger.Severity.Information);
                return refreshMenu;
            }

            // When some definitions exist, this pair is assumed to be registered; the dictionary
            // indexer throws if it is not.
            var refresh = MenuDefinitions[SystemType.Unknown][MenuType.Refresh];
            refreshMenu.MenuItems.Add(refresh.GetMenuItem());
            return refreshMenu;
        }
    }
}
